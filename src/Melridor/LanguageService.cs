using System.Resources;

namespace Melridor
{
    /// <summary>
    /// The UI texts, from the Strings resource file.
    /// </summary>
    public class LanguageService
    {
        private static ResourceManager _resources = new ResourceManager("Melridor.Strings", typeof(LanguageService).Assembly);

        public static string GetResourceString(string key)
        {
            return _resources.GetString(key);
        }
    }
}
