/*
 * Builds the list of client fields a print element can show, and reads each field's value from an
 * IClient. Field order and the checked set come from a LocalSettings object when global settings
 * are off and local settings exist, and from the application-wide Settings otherwise.
 * GetClientProperties walks GetFieldNames lazily and pairs each name with a display text from the
 * semicolon-separated ClientFields resource. It fills each property's value through
 * GetClientFieldValue and marks it checked when GetSelectedFields lists the name.
 * GetClientFieldValue picks a client member by the first segment of the field name, as split by
 * SplitFieldList.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZenveNo.DatabaseInterface;
using System.Diagnostics.CodeAnalysis;
using ZenveNo.PrintWizard.GeneralPrintElements.Data;
using ZenveNo.PrintWizard.GeneralPrintElements.Properties;
using ZenveNo.UI;
using ZenveNo.UI.Logic;
using Resources = ZenveNo.PrintWizard.GeneralPrintElements.Properties.Resources;
using Settings = ZenveNo.PrintWizard.GeneralPrintElements.Properties.Settings;
namespace ClientFieldProviders
{
    internal partial class ClientFieldResolver
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used; it is read only while m_isGlobal
        /// is false.
        /// </summary>
        private readonly LocalSettings m_localSettings;
        private bool m_isGlobal;

        public bool GetUseGlobalSettings()
        {
            return m_isGlobal;
        }

        private void SetUseGlobalSettings(bool value)
        {
            m_isGlobal = value;
        }

        [SuppressMessage("Microsoft.Performance", "CA1806:DoNotIgnoreMethodResults", MessageId = "System.Boolean.TryParse(System.String,System.Boolean@)")]
        public ClientFieldResolver()
        {
            SetUseGlobalSettings(true);
            m_localSettings = null;
        }

        /// <summary>
        /// The data argument is dereferenced at once, so null throws here rather than falling back
        /// to global settings.
        /// </summary>
        public ClientFieldResolver(SettingsData data)
        {
            SetUseGlobalSettings(data.UseGlobalSettings);
            m_localSettings = data.LocalSettings;
        }

        /// <summary>
        /// Runs lazily as an iterator, so settings are read while the caller enumerates, not when
        /// the method is called.
        /// </summary>
        public IEnumerable<IProperty> GetClientProperties(IClient client)
        {

            string[] fields = Resources.ClientFields.Split(new[] { ";" }, StringSplitOptions.None);
            foreach (string propName in GetFieldNames())
            {
                string propValue;
                bool generated = false;
                if (propName != null)
                {
                    try
                    {
                        // The position of the name in Settings.Default.ClientFields selects the
                        // matching entry in the resource split above, so both lists must stay in
                        // the same order.
                        int index = Settings.Default.ClientFields.IndexOf(propName);
                        // If the name is not found, IndexOf gives -1 and fields[-1] throws, which
                        // sends control to the fallback below.
                        propValue = fields[index].Trim();
                    }
                    catch (IndexOutOfRangeException)
                    {
                        // An unmatched name is shown as its own text, except the unique-id name,
                        // which gets the empty-field text; either way the property is flagged as
                        // generated.
                        propValue = propName != FieldTranslation[(int)ClientFieldIndex.UniqueId]
                        ? propName
                        : Resources.EmptyField;
                        generated = true;
                    }
                }
                else
                {
                    propValue = Resources.EmptyField;
                    generated = true;
                }
                Property property;
                // The setup element carries an image instead of a client value; a null name always
                // takes the string branch with an empty value.
                if (propName != FieldTranslation[(int)ClientFieldIndex.IsSetupElement])
                {
                    property = new Property(propName, propValue, propName != null ? GetClientFieldValue(client, propName) : string.Empty,
                                                     PropertyType.String);
                }
                else
                {
                    property = new Property(propName, propValue, ZenveNo.UI.Properties.Resources.Setup_green_32x32,
                                                     PropertyType.Image);
                }

                property.IsGenerated = generated;
                // GetSelectedFields rebuilds its list from settings on every pass of this loop.
                if (GetSelectedFields().Contains(propName))
                {
                    property.IsChecked = true;
                }

                yield return property;
            }
        }

        /// <summary>
        /// Method to retrieve selected client fields as a list
        /// </summary>
        /// <returns>List containing the selected client fields.</returns>
        public List<string> GetSelectedFields()
        {
            string[] settings;
            // Local settings win only when global use is off and a local object exists; otherwise
            // the global defaults are used.
            if (!GetUseGlobalSettings() && m_localSettings != null)
            {
                settings = new string[m_localSettings.SelectedClientFields.Count];
                m_localSettings.SelectedClientFields.CopyTo(settings, 0);
            }
            else
            {
                settings = new string[Settings.Default.SelectedClientFields.Count];
                Settings.Default.SelectedClientFields.CopyTo(settings, 0);
            }
            return new List<string>(settings);
        }


        /// <summary>
        /// Uses the same local-or-global rule as GetSelectedFields, so order and selection always
        /// come from the same source.
        /// </summary>
        public IEnumerable<string> GetFieldNames()
        {

            if (!GetUseGlobalSettings() && m_localSettings != null)
            {
                foreach (string s in m_localSettings.SortedClientFields)
                {
                    yield return s;
                }
            }
            else
            {
                foreach (string s in Settings.Default.SortedClientFields)
                {
                    yield return s;
                }
            }
        }

        public static string[] SplitFieldList(string blockedString)
        {
            // Replaces each separator with character 16 and splits on that one character; with no
            // separator present the result is a one-element array holding the whole string.
            string translatedString = blockedString.Replace(ClientFieldItemSeparator, (char)16 + "");
            return translatedString.Split(new[] { (char)16 });
        }

        public static string GetClientFieldValue(IClient client, string blockName)
        {
            if (client != null)
            {
                // Only the first segment chooses the member, so any text after the separator does
                // not change the value returned.
                switch (SplitFieldList(blockName)[0])
                {
                    case BlockDefinition.UniqueId:
                        {
                            return client.UniqueId.ToString();
                        }
                    case BlockDefinition.FirstName:
                        {
                            return client.FirstName;
                        }
                    case BlockDefinition.LastName:
                        {
                            return client.LastName;
                        }
                    case BlockDefinition.BirthDate:
                        {
                            // "d" gives the short date pattern of the current thread culture, for
                            // example 3/14/2020 under en-US.
                            return client.BirthDate.Date.ToString("d");
                        }
                    case BlockDefinition.Gender:
                        switch (client.Gender)
                        {
                            case Gender.Male:
                                return Resources.Male;
                            case Gender.Female:
                                return Resources.Female;
                            default:
                                // Any gender other than male or female prints as an empty string.
                                return "";
                        }
                    case BlockDefinition.Address1:
                        {
                            return client.Address1;
                        }
                    case BlockDefinition.Address2:
                        {
                            return client.Address2;
                        }
                    case BlockDefinition.City:
                        {
                            return client.City;
                        }
                    case BlockDefinition.ZipCode:
                        {
                            return client.ZipCode;
                        }
                    case BlockDefinition.County:
                        {
                            return client.County;
                        }
                    case BlockDefinition.Telephone1:
                        {
                            return client.Telephone1;
                        }
                    case BlockDefinition.Telephone2:
                        {
                            return client.Telephone2;
                        }
                    case BlockDefinition.PersonNumber:
                        {
                            return client.PersonNumber;
                        }
                    case BlockDefinition.CreateDate:
                        {
                            return client.CreateDate.ToString("d");
                        }
                }
            }
            // Reached for a null client or for a first segment that matches no case.
            return string.Empty;
        }
    }
}
