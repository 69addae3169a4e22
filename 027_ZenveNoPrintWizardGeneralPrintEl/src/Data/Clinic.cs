namespace ZenveNo.PrintWizard.GeneralPrintElements.Data
{
    using System;
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Xml.Serialization;
    using DatabaseInterface;
    using ZenveNo.UI;
    using ZenveNo.UI.Logic;
    using Properties;

    /// <summary>
    ///     Clinic class.
    /// </summary>
    public class Clinic
    {
        /// <summary>
        ///     The settings data.
        /// </summary>
        private readonly LocalSettings settingsData;

        /// <summary>
        /// Determines whether the global settings for print and labels are being used or not.
        /// </summary>
        private bool useGlobalSettings;

        #region Constructor

        /// <summary>
        ///     Initializes a new instance of the <see cref="Clinic" /> class.
        /// </summary>
        public Clinic()
        {
            // Every field starts as an empty string so that printing and XML serialization never
            // meet a null value.
            this.Name = string.Empty;
            this.Number = string.Empty;
            this.Address1 = string.Empty;
            this.Address2 = string.Empty;
            this.City = string.Empty;
            this.ZipCode = string.Empty;
            this.Country = string.Empty;
            this.Telephone1 = string.Empty;
            this.Telephone2 = string.Empty;
            this.Createdate = string.Empty;
            this.Email = string.Empty;
        }

        /// <summary>
        ///     Initializes a new instance of the <see cref="Clinic" /> class.
        /// </summary>
        /// <param name="data">The settings data.</param>
        public Clinic(SettingsData data)
        {
            // This instance is built only to resolve field settings. Its clinic values stay null,
            // so it is not meant to be saved.
            this.UseGlobalSettings = data.UseGlobalSettings;
            this.settingsData = data.LocalSettings;
        }

        #endregion

        /// <summary>
        ///     Determines whether the global print settings is being used or not.
        /// </summary>
        [XmlIgnore]
        [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1623:PropertySummaryDocumentationMustMatchAccessors", Justification = "Reviewed. Suppression is OK here.")]
        [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1629:DocumentationTextMustEndWithAPeriod", Justification = "Reviewed. Suppression is OK here.")]
        public bool UseGlobalSettings
        {
            get { return this.useGlobalSettings; }
            private set { this.useGlobalSettings = value; }
        }

        /// <summary>
        ///     Gets or sets the Name.
        /// </summary>
        /// <value>
        ///     The Name.
        /// </value>
        public string Name { get; set; }

        /// <summary>
        ///     Gets or sets the number.
        /// </summary>
        /// <value>
        ///     The number.
        /// </value>
        public string Number { get; set; }

        /// <summary>
        ///     Gets or sets the address1.
        /// </summary>
        /// <value>
        ///     The address1.
        /// </value>
        public string Address1 { get; set; }

        /// <summary>
        ///     Gets or sets the address2.
        /// </summary>
        /// <value>
        ///     The address2.
        /// </value>
        public string Address2 { get; set; }

        /// <summary>
        ///     Gets or sets the city.
        /// </summary>
        /// <value>
        ///     The city.
        /// </value>
        public string City { get; set; }

        /// <summary>
        ///     Gets or sets the zip code.
        /// </summary>
        /// <value>
        ///     The zip code.
        /// </value>
        public string ZipCode { get; set; }

        /// <summary>
        ///     Gets or sets the country.
        /// </summary>
        /// <value>
        ///     The country.
        /// </value>
        public string Country { get; set; }

        /// <summary>
        ///     Gets or sets the telephone1.
        /// </summary>
        /// <value>
        ///     The telephone1.
        /// </value>
        public string Telephone1 { get; set; }

        /// <summary>
        ///     Gets or sets the telephone2.
        /// </summary>
        /// <value>
        ///     The telephone2.
        /// </value>
        public string Telephone2 { get; set; }

        /// <summary>
        ///     Gets or sets the email.
        /// </summary>
        /// <value>
        ///     The email.
        /// </value>
        public string Email { get; set; }

        /// <summary>
        ///     Gets or sets the createdate.
        /// </summary>
        /// <value>
        ///     The createdate.
        /// </value>
        public string Createdate { get; set; }

        /// <summary>
        ///     Gets the properties.
        /// </summary>
        /// <param name="clinic">The clinic.</param>
        /// <returns>Clinic properties</returns>
        public IEnumerable<IProperty> GetProperties(object clinic)
        {
            string[] names = Resources.ClinicFields.Split(new[] { ", " }, StringSplitOptions.None);

            foreach (var field in this.GetSortedClinicFields())
            {
                string description;
                var isGenerated = false;

                if (field != null)
                {
                    // Sets the translation
                    try
                    {
                        // The translated label is taken by the field's position in
                        // Settings.Default.ClinicFields, so that list and the comma-space
                        // separated Resources.ClinicFields must stay in the same order. A field
                        // missing from the settings list gives -1, and a position past the end of
                        // names throws; both reach the catch below.
                        var position = Settings.Default.ClinicFields.IndexOf(field);
                        description = names[position].Trim();
                    }
                    catch (IndexOutOfRangeException)
                    {
                        // An untranslatable field shows its raw key as the label, except
                        // SaveLabel, which shows the empty-field text. It is then marked as
                        // generated.
                        description = field != @"SaveLabel" ? field : Resources.EmptyField;

                        // Name is not translated
                        isGenerated = true;
                    }
                }
                else
                {
                    // Name is not translated
                    description = Resources.EmptyField;
                    isGenerated = true;
                }

                Property property;
                // SaveLabel is a pseudo-field that carries the save icon as an image property
                // instead of a clinic value. Every other field gets its text through GetValue.
                if (field != @"SaveLabel")
                {
                    property = new Property(field, description, GetValue(clinic, field), PropertyType.String);
                }
                else
                {
                    property = new Property(
                        field,
                        description,
                        ZenveNo.UI.Properties.Resources.Save_24x24,
                        PropertyType.Image);
                }

                property.IsGenerated = isGenerated;

                // The selection list is copied again for every field, so one enumeration of
                // GetProperties copies it once per sorted field.
                if (this.GetSelectedClinicFields().Contains(field))
                {
                    property.IsChecked = true;
                }

                yield return property;
            }
        }

        /// <summary>
        ///     Gets the selected clinic fields.
        /// </summary>
        /// <returns>Selected clinic fields</returns>
        [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1623:PropertySummaryDocumentationMustMatchAccessors", Justification = "Reviewed. Suppression is OK here.")]
        [SuppressMessage("StyleCop.CSharp.DocumentationRules", "SA1629:DocumentationTextMustEndWithAPeriod", Justification = "Reviewed. Suppression is OK here.")]
        public List<string> GetSelectedClinicFields()
        {
            // The global settings are also used when no per-layout settings were passed, which is
            // always the case after the parameterless constructor.
            if (this.UseGlobalSettings || this.settingsData == null)
            {
                // The stored collection is copied into a new list, so callers can change the
                // result without touching the saved selection.
                var selected = new string[Settings.Default.SelectedClinicFields.Count];
                Settings.Default.SelectedClinicFields.CopyTo(selected, 0);
                return new List<string>(selected);
            }

            string[] selected2 = new string[this.settingsData.SelectedClinicFields.Count];
            this.settingsData.SelectedClinicFields.CopyTo(selected2, 0);
            return new List<string>(selected2);
        }

        /// <summary>
        ///     Gets the sorted clinic fields.
        /// </summary>
        /// <returns>Clinic fields (sorted)</returns>
        public IEnumerable<string> GetSortedClinicFields()
        {
            // This mirrors the condition in GetSelectedClinicFields, so sorting and selection
            // always come from the same source.
            if (!this.UseGlobalSettings && this.settingsData != null)
            {
                foreach (var item in this.settingsData.SortedClinicFields)
                {
                    yield return item;
                }
            }
            else
            {
                foreach (var item in Settings.Default.SortedClinicFields)
                {
                    yield return item;
                }
            }
        }

        /// <summary>
        ///     Gets the value.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="propertyName">Name of the property.</param>
        /// <returns>Property value in requested clinic</returns>
        public static string GetValue(object sender, string propertyName)
        {
            // A null source yields the empty-field text, while an unknown field name on a real
            // source falls through to string.Empty at the end.
            if (sender == null)
            {
                return Resources.EmptyField;
            }

            // IClinic and Data.Clinic use different field keys for similar data, for example
            // Telephone against PhoneNumber1 and CountryId against Country. The keys in the
            // sorted-field settings must match the source type in use.
            if (sender is IClinic)
            {
                var clinic = (IClinic)sender;
                switch (propertyName)
                {
                    case "UniqueId":
                        return clinic.UniqueId;
                    case "Name":
                        return clinic.Name;
                    case "CompanyNumber":
                        return clinic.CompanyNumber;
                    case "Address1":
                        return clinic.Address1;
                    case "Address2":
                        return clinic.Address2;
                    case "City":
                        return clinic.City;
                    case "ZipCode":
                        return clinic.ZipCode;
                    case "State":
                        return clinic.State;
                    case "County":
                        return clinic.County;
                    case "CountryId":
                        // RegionInfo throws ArgumentException when CountryId is not a recognised
                        // region name, and this gives an empty value here.
                        try
                        {
                            return new RegionInfo(clinic.CountryId).EnglishName;
                        }
                        catch (ArgumentException)
                        {
                            return string.Empty;
                        }
                    case "Telephone":
                        return clinic.Telephone;
                    case "FaxNumber":
                        return clinic.FaxNumber;
                    case "Email":
                        return clinic.Email;
                    case "CreateDate":
                        return clinic.CreateDate;
                    case "UpdateDate":
                        return clinic.UpdateDate;
                }
            }
            else
            {
                // May also be Data.Clinic
                var clinic = (Clinic)sender;
                switch (propertyName)
                {
                    case "Name":
                        return clinic.Name;
                    case "Number":
                        return clinic.Number;
                    case "Address1":
                        return clinic.Address1;
                    case "Address2":
                        return clinic.Address2;
                    case "City":
                        return clinic.City;
                    case "ZipCode":
                        return clinic.ZipCode;
                    case "Country":
                        return clinic.Country;
                    case "PhoneNumber1":
                        return clinic.Telephone1;
                    case "PhoneNumber2":
                        return clinic.Telephone2;
                    case "Email":
                        return clinic.Email;
                    case "Createdate":
                        return clinic.Createdate;
                }
            }

            return string.Empty;
        }

        /// <summary>
        ///     Saves this instance.
        /// </summary>
        public void Save()
        {
            var instanceFile =
                Path.Combine(
                         Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                         Settings.Default.ClinicDataPath);

            TextWriter tw;

            // The old file is deleted first so that a locked file is reported to the user before
            // anything is written. Only an IOException is caught, so other delete failures still
            // propagate.
            try
            {
                if (File.Exists(instanceFile))
                {
                    File.Delete(instanceFile);
                }
            }
            catch (IOException)
            {
                MessageBox.Show(Resources.FileInUse);
                return;
            }

            // File.CreateText throws if the folder named by ClinicDataPath does not exist under
            // common application data, because no directory is created here.
            using (tw = File.CreateText(instanceFile))
            {
                // Write the clinic data locale-independant.
                this.Createdate = DateTime.Now.ToString("yyyy-MM-ddTHH':'mm':'ss", CultureInfo.InvariantCulture);
                var xmlstring = Serializer.XmlSerialize(this);
                tw.Write(xmlstring);
                tw.Flush();
                tw.Close();
            }
        }

        /// <summary>
        ///     Loads this instance.
        /// </summary>
        /// <returns>New clinic instance</returns>
        public static Clinic Load()
        {
            var instanceFile =
                   Path.Combine(
                            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
                            Settings.Default.ClinicDataPath);

            // A missing file gives a clinic with all fields empty rather than null. The
            // deserialized clinic has no settings data, so it always falls back to the global
            // field settings.
            if (File.Exists(instanceFile))
            {
                string xmlstring;
                using (TextReader tr = new StreamReader(instanceFile))
                {
                    xmlstring = tr.ReadToEnd();
                    tr.Close();
                }

                // Only the public read-write properties are restored. UseGlobalSettings is marked
                // XmlIgnore, so it is neither saved nor loaded.
                return (Clinic)Serializer.XmlDeserialize(xmlstring, typeof(Clinic));
            }

            return new Clinic();
        }
    }
}
