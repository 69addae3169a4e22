namespace ZenveNo.PrintWizard.GeneralPrintElements.Properties
{
    using System.Collections.Specialized;
    using System.Configuration;

    /// <summary>
    /// The settings of the general print elements: which client and clinic fields are shown, in
    /// which order, and where the locally entered clinic is kept. The defaults show the name and
    /// address fields of the database's client and clinic.
    /// </summary>
    internal sealed class Settings : ApplicationSettingsBase
    {
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        /// <summary>The client field keys, in the order of the labels in Resources.ClientFields.</summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><string>UniqueId</string><string>FirstName</string><string>LastName</string><string>BirthDate</string><string>Gender</string><string>Address1</string><string>Address2</string><string>City</string><string>ZipCode</string><string>County</string><string>Telephone1</string><string>Telephone2</string><string>PersonNumber</string><string>CreateDate</string></ArrayOfString>")]
        public StringCollection ClientFields
        {
            get { return (StringCollection)this["ClientFields"]; }
        }

        /// <summary>The client fields shown by every ClientInfo element that uses the global choice.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><string>FirstName</string><string>LastName</string><string>BirthDate</string><string>Gender</string><string>Address1</string><string>Address2</string><string>City</string><string>ZipCode</string><string>Telephone1</string></ArrayOfString>")]
        public StringCollection SelectedClientFields
        {
            get { return (StringCollection)this["SelectedClientFields"]; }
            set { this["SelectedClientFields"] = value; }
        }

        /// <summary>The order of the client fields in the global choice, shown or not.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><string>UniqueId</string><string>FirstName</string><string>LastName</string><string>BirthDate</string><string>Gender</string><string>Address1</string><string>Address2</string><string>City</string><string>ZipCode</string><string>County</string><string>Telephone1</string><string>Telephone2</string><string>PersonNumber</string><string>CreateDate</string></ArrayOfString>")]
        public StringCollection SortedClientFields
        {
            get { return (StringCollection)this["SortedClientFields"]; }
            set { this["SortedClientFields"] = value; }
        }

        /// <summary>The clinic field keys, in the order of the labels in Resources.ClinicFields.</summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><string>UniqueId</string><string>Name</string><string>CompanyNumber</string><string>Address1</string><string>Address2</string><string>City</string><string>ZipCode</string><string>State</string><string>County</string><string>CountryId</string><string>Telephone</string><string>FaxNumber</string><string>Email</string><string>CreateDate</string><string>UpdateDate</string></ArrayOfString>")]
        public StringCollection ClinicFields
        {
            get { return (StringCollection)this["ClinicFields"]; }
        }

        /// <summary>The clinic fields shown by every ClinicInfo element that uses the global choice.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><string>Name</string><string>Address1</string><string>Address2</string><string>City</string><string>ZipCode</string><string>Telephone</string><string>Email</string></ArrayOfString>")]
        public StringCollection SelectedClinicFields
        {
            get { return (StringCollection)this["SelectedClinicFields"]; }
            set { this["SelectedClinicFields"] = value; }
        }

        /// <summary>The order of the clinic fields in the global choice, shown or not.</summary>
        [UserScopedSetting]
        [DefaultSettingValue("<?xml version=\"1.0\" encoding=\"utf-16\"?>\r\n<ArrayOfString xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><string>UniqueId</string><string>Name</string><string>CompanyNumber</string><string>Address1</string><string>Address2</string><string>City</string><string>ZipCode</string><string>State</string><string>County</string><string>CountryId</string><string>Telephone</string><string>FaxNumber</string><string>Email</string><string>CreateDate</string><string>UpdateDate</string></ArrayOfString>")]
        public StringCollection SortedClinicFields
        {
            get { return (StringCollection)this["SortedClinicFields"]; }
            set { this["SortedClinicFields"] = value; }
        }

        /// <summary>The locally entered clinic's file, relative to the common application data folder.</summary>
        [ApplicationScopedSetting]
        [DefaultSettingValue("ClinicData.xml")]
        public string ClinicDataPath
        {
            get { return (string)this["ClinicDataPath"]; }
        }
    }
}
