using System.Globalization;
using System.Resources;

namespace ZALNERO.AUD.AUDCommon.Properties
{
    /// <summary>
    /// The AUD module's shortcut messages: placeholders of their keys (with the #Key#, #CommandName# and #ModuleName# fields the caller fills).
    /// </summary>
    public static class Resources
    {
        private static ResourceManager resourceManager;

        public static ResourceManager ResourceManager
        {
            get
            {
                if (resourceManager == null)
                    resourceManager = new ResourceManager("ZALNERO.AUD.AUDCommon.Properties.Resources", typeof(Resources).Assembly);
                return resourceManager;
            }
        }

        public static CultureInfo Culture { get; set; }

        public static string textShortcut1
        {
            get { return ResourceManager.GetString("textShortcut1", Culture); }
        }

        public static string textShortcut2
        {
            get { return ResourceManager.GetString("textShortcut2", Culture); }
        }
    }
}
