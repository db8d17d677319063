namespace Melridor
{
    /// <summary>
    /// The program's settings, kept in the registry through RS.
    /// </summary>
    public class Settings
    {
        private const string KEY_OLENABLED = "OLEnabled";

        private bool _OLEnabled = true;

        public bool OLEnabled
        {
            get { return _OLEnabled; }
            set { _OLEnabled = value; }
        }

        /// <summary>
        /// False on the first start, before any settings were saved.
        /// </summary>
        public static bool IsStored()
        {
            return RS.GetValueRegistry(KEY_OLENABLED) != "";
        }

        public static Settings Load()
        {
            Settings s = new Settings();
            s.OLEnabled = RS.DefuscateBool(RS.GetValueRegistry(KEY_OLENABLED), true);
            return s;
        }

        public void Save()
        {
            RS.SetValueRegistry(KEY_OLENABLED, RS.ObfuscateBool(_OLEnabled));
        }
    }
}
