using System.Globalization;
using System.Resources;

namespace ZALNERO.AUD.TestUI
{
    /// <summary>
    /// The chart logic's texts: placeholders of their keys.
    /// </summary>
    public static class strings
    {
        private static ResourceManager resourceManager;

        public static ResourceManager ResourceManager
        {
            get
            {
                // Built on first use; the base name must match the embedded resource's full name.
                if (resourceManager == null)
                    resourceManager = new ResourceManager("ZALNERO.AUD.TestUI.strings", typeof(strings).Assembly);
                return resourceManager;
            }
        }

        /// <summary>
        /// Left null, GetString looks up the current UI culture.
        /// </summary>
        public static CultureInfo Culture { get; set; }

        public static string ToneUILogic_checkHideLine_PreviouseToneMustNotBeNull
        {
            get { return ResourceManager.GetString("ToneUILogic_checkHideLine_PreviouseToneMustNotBeNull", Culture); }
        }
    }
}
