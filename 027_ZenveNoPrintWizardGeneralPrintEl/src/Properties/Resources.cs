namespace ZenveNo.PrintWizard.GeneralPrintElements.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// The resources of the general print elements (Properties/Resources.resx).
    /// </summary>
    internal class Resources
    {
        /// <summary>
        /// Created on first use and kept for the process.
        /// </summary>
        private static ResourceManager resourceMan;

        /// <summary>
        /// While null, each lookup passes null, and ResourceManager then uses the calling thread's
        /// current UI culture.
        /// </summary>
        private static CultureInfo resourceCulture;

        internal Resources()
        {
        }

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    // The base name must match the namespace-qualified name of the embedded
                    // Resources.resx. If it does not match, every lookup throws
                    // MissingManifestResourceException.
                    resourceMan = new ResourceManager("ZenveNo.PrintWizard.GeneralPrintElements.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        /// <summary>
        /// Static, so a culture set here applies to every property of this class on every thread.
        /// Set it back to null to follow the thread's UI culture again.
        /// </summary>
        internal static CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string Border
        {
            // Each string property returns null when its key exists neither in the culture nor in
            // its fallbacks.
            get { return ResourceManager.GetString("Border", resourceCulture); }
        }

        internal static string ClientFields
        {
            get { return ResourceManager.GetString("ClientFields", resourceCulture); }
        }

        internal static string ClientInfo
        {
            get { return ResourceManager.GetString("ClientInfo", resourceCulture); }
        }

        internal static string ClinicFields
        {
            get { return ResourceManager.GetString("ClinicFields", resourceCulture); }
        }

        internal static string ClinicInfo
        {
            get { return ResourceManager.GetString("ClinicInfo", resourceCulture); }
        }

        internal static string DateTime
        {
            get { return ResourceManager.GetString("DateTime", resourceCulture); }
        }

        internal static string DisplayText
        {
            get { return ResourceManager.GetString("DisplayText", resourceCulture); }
        }

        internal static string EmptyField
        {
            get { return ResourceManager.GetString("EmptyField", resourceCulture); }
        }

        internal static string EmptyFieldValue
        {
            get { return ResourceManager.GetString("EmptyFieldValue", resourceCulture); }
        }

        internal static string EnterClinicInfo
        {
            get { return ResourceManager.GetString("EnterClinicInfo", resourceCulture); }
        }

        internal static string EnterSetup
        {
            get { return ResourceManager.GetString("EnterSetup", resourceCulture); }
        }

        internal static string Female
        {
            get { return ResourceManager.GetString("Female", resourceCulture); }
        }

        internal static string FileInUse
        {
            get { return ResourceManager.GetString("FileInUse", resourceCulture); }
        }

        internal static string Format
        {
            get { return ResourceManager.GetString("Format", resourceCulture); }
        }

        internal static string FormatClient
        {
            get { return ResourceManager.GetString("FormatClient", resourceCulture); }
        }

        internal static string FormatClinic
        {
            get { return ResourceManager.GetString("FormatClinic", resourceCulture); }
        }

        internal static string Male
        {
            get { return ResourceManager.GetString("Male", resourceCulture); }
        }

        internal static string ModuleList
        {
            get { return ResourceManager.GetString("ModuleList", resourceCulture); }
        }

        internal static string Modules
        {
            get { return ResourceManager.GetString("Modules", resourceCulture); }
        }

        internal static string ProtocolName
        {
            get { return ResourceManager.GetString("ProtocolName", resourceCulture); }
        }

        internal static string Rotate
        {
            get { return ResourceManager.GetString("Rotate", resourceCulture); }
        }

        internal static string SelectFields
        {
            get { return ResourceManager.GetString("SelectFields", resourceCulture); }
        }

        internal static string SessionDate
        {
            get { return ResourceManager.GetString("SessionDate", resourceCulture); }
        }

        internal static string ShowLabels
        {
            get { return ResourceManager.GetString("ShowLabels", resourceCulture); }
        }

        internal static string String_ShowDatesFrom
        {
            get { return ResourceManager.GetString("String_ShowDatesFrom", resourceCulture); }
        }

        internal static string textInformation
        {
            get { return ResourceManager.GetString("textInformation", resourceCulture); }
        }

        internal static string textNoClinicEditing
        {
            get { return ResourceManager.GetString("textNoClinicEditing", resourceCulture); }
        }

        internal static string Unknown
        {
            get { return ResourceManager.GetString("Unknown", resourceCulture); }
        }

        internal static Bitmap Down_white_24x24
        {
            // The cast throws InvalidCastException if the entry is not a Bitmap. A missing entry
            // casts to null.
            get { return (Bitmap)ResourceManager.GetObject("Down_white_24x24", resourceCulture); }
        }

        internal static Bitmap Insert_white_24x24
        {
            get { return (Bitmap)ResourceManager.GetObject("Insert_white_24x24", resourceCulture); }
        }

        internal static Bitmap Remove_24x24
        {
            get { return (Bitmap)ResourceManager.GetObject("Remove_24x24", resourceCulture); }
        }

        internal static Bitmap Up_white_24x24
        {
            get { return (Bitmap)ResourceManager.GetObject("Up_white_24x24", resourceCulture); }
        }

        internal static Bitmap pdf_24x24
        {
            get { return (Bitmap)ResourceManager.GetObject("pdf_24x24", resourceCulture); }
        }

    }
}
