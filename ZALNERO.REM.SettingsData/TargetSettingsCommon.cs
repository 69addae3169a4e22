using System;
using System.Globalization;
using System.Reflection;
using System.Xml;
using ZenveNo.FittingPrescription;

namespace ZALNERO.REM.SettingsData
{
    /// <summary>
    /// The fitting prescription a protocol's targets come from, with the parameters every
    /// prescription takes; the subclasses add the parameters of DSL m[i/o], NAL-NL1 and NAL-NL2.
    /// GetPrescriptionSetting gives the settings object the prescription engines read.
    /// </summary>
    public class TargetSettingsCommon
    {
        public TargetSettingsCommon(FittingPrescriptionType fittingPrescriptionType)
        {
            FittingPrescriptionType = fittingPrescriptionType;
            ReserveGain = ReserveGain.Gain0;
            ClientType = ClientType.Adult;
            HeadOrientation = AzimuthAngle.Undefined;
        }

        public FittingPrescriptionType FittingPrescriptionType { get; set; }

        public ReserveGain ReserveGain { get; set; }

        public ClientType ClientType { get; set; }

        public AzimuthAngle HeadOrientation { get; set; }

        /// <summary>
        /// Set once the user picked the transducer himself; it then no longer follows the client's age.
        /// </summary>
        public bool TransducerManuallyChanged { get; set; }

        /// <summary>
        /// The prescription's own settings object for these settings, made once on first use; the
        /// screens set the client's age, gender and experience on it.
        /// </summary>
        public FittingPrescriptionCommonSettings FittingPrescriptionSettings
        {
            get { return fittingPrescriptionSettings ?? (fittingPrescriptionSettings = GetPrescriptionSetting()); }
        }

        private FittingPrescriptionCommonSettings fittingPrescriptionSettings;

        /// <summary>
        /// The settings object the prescription engine of this type reads.
        /// </summary>
        public virtual FittingPrescriptionCommonSettings GetPrescriptionSetting()
        {
            FittingPrescriptionCommonSettings setting = new FittingPrescriptionCommonSettings(FittingPrescriptionType);
            CopyCommon(setting);
            return setting;
        }

        /// <summary>
        /// Writes the settings into the element (their kind as attribute Type).
        /// </summary>
        public void SaveSettings(XmlElement element)
        {
            element.SetAttribute("Type", GetType().Name);
            foreach (PropertyInfo property in GetType().GetProperties(BindingFlags.Public | BindingFlags.Instance))
            {
                if (property.CanRead && property.CanWrite)
                {
                    XmlElement child = element.OwnerDocument.CreateElement(property.Name);
                    child.InnerText = Convert.ToString(property.GetValue(this, null), CultureInfo.InvariantCulture);
                    element.AppendChild(child);
                }
            }
        }

        /// <summary>
        /// Creates the settings an element written by SaveSettings describes.
        /// </summary>
        public static TargetSettingsCommon CreateTargetSettings(XmlElement element)
        {
            Type type = typeof(TargetSettingsCommon).Assembly.GetType(typeof(TargetSettingsCommon).Namespace + "." + element.GetAttribute("Type"), true);
            TargetSettingsCommon settings = type == typeof(TargetSettingsCommon)
                ? new TargetSettingsCommon(FittingPrescriptionType.Custom)
                : (TargetSettingsCommon)Activator.CreateInstance(type);
            foreach (XmlElement child in element.ChildNodes)
            {
                PropertyInfo property = type.GetProperty(child.Name, BindingFlags.Public | BindingFlags.Instance);
                if (property == null || !property.CanWrite)
                {
                    continue;
                }
                object value = property.PropertyType.IsEnum
                    ? Enum.Parse(property.PropertyType, child.InnerText)
                    : Convert.ChangeType(child.InnerText, property.PropertyType, CultureInfo.InvariantCulture);
                property.SetValue(settings, value, null);
            }
            return settings;
        }

        protected void CopyCommon(FittingPrescriptionCommonSettings setting)
        {
            setting.FittingPrescriptionType = FittingPrescriptionType;
            setting.ReserveGain = ReserveGain;
            setting.ClientType = ClientType;
            if (HeadOrientation != AzimuthAngle.Undefined)
            {
                setting.HeadOrientation = HeadOrientation;
            }
        }
    }
}
