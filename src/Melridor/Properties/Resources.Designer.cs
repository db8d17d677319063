namespace Melridor.Properties
{
    /// <summary>
    /// The program's images, from Properties/Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static System.Resources.ResourceManager resourceMan;

        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                    resourceMan = new System.Resources.ResourceManager("Melridor.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        /// <summary>
        /// The picture of the applications that GumNotes works with, shown by the intro wizard.
        /// </summary>
        internal static System.Drawing.Bitmap apps
        {
            get { return (System.Drawing.Bitmap)ResourceManager.GetObject("apps"); }
        }
    }
}
