namespace ZALNERO.Titan.Suite.Impedance.ImpTestUIPrint.Properties
{
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The texts of the printed impedance results, read from Resources.resx.
    /// </summary>
    public class Resources
    {
        private static ResourceManager resourceMan;

        /// <summary>
        /// Null means the current UI culture is used for every lookup.
        /// </summary>
        private static CultureInfo resourceCulture;

        /// <summary>
        /// Every member is static; no instance is needed.
        /// </summary>
        internal Resources()
        {
        }

        internal static ResourceManager ResourceManager
        {
            get
            {
                // Created on first use and kept for every later lookup.
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // The base name must match the embedded resource name; otherwise every lookup
                    // throws MissingManifestResourceException.
                    resourceMan = new ResourceManager("ZALNERO.Titan.Suite.Impedance.ImpTestUIPrint.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string ReflexTableHeader1
        {
            // Null when the key is in no resource set for the culture or its fallbacks.
            get { return ResourceManager.GetString("ReflexTableHeader1", resourceCulture); }
        }

        internal static string ReflexTableHeader2
        {
            get { return ResourceManager.GetString("ReflexTableHeader2", resourceCulture); }
        }

        internal static string ReflexTableHeader3
        {
            get { return ResourceManager.GetString("ReflexTableHeader3", resourceCulture); }
        }

        internal static string ReflexTableHeader4
        {
            get { return ResourceManager.GetString("ReflexTableHeader4", resourceCulture); }
        }

        internal static string Ipsi
        {
            get { return ResourceManager.GetString("Ipsi", resourceCulture); }
        }

        internal static string Contra
        {
            get { return ResourceManager.GetString("Contra", resourceCulture); }
        }

        internal static string DbHL
        {
            get { return ResourceManager.GetString("DbHL", resourceCulture); }
        }

        internal static string DidNotTest
        {
            get { return ResourceManager.GetString("DidNotTest", resourceCulture); }
        }

        internal static string Reflex
        {
            get { return ResourceManager.GetString("Reflex", resourceCulture); }
        }

        internal static string StringProbeToneFreqSmall
        {
            get { return ResourceManager.GetString("StringProbeToneFreqSmall", resourceCulture); }
        }

        internal static string Hz
        {
            get { return ResourceManager.GetString("Hz", resourceCulture); }
        }

        internal static string PressureTextShort
        {
            get { return ResourceManager.GetString("PressureTextShort", resourceCulture); }
        }

        internal static string DaPa
        {
            get { return ResourceManager.GetString("DaPa", resourceCulture); }
        }
    }
}
