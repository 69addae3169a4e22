using System.ComponentModel;
using System.Xml;
using ZenveNo.XmlTools;
using ZALNERO.Imp.ImpCommon;

namespace ZALNERO.Imp.ImpSettingsData.Settings
{
    /// <summary>
    /// Advanced options of the standard reflex test, stored in their own ReflexAdvancedSettings
    /// element. Any change marks them unsaved.
    /// </summary>
    public class ReflexAdvancedSettings : INotifyPropertyChanged
    {
        private bool noPressureCompensation;
        private bool agc;
        private bool unsavedSettings;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Reads the options from the ReflexAdvancedSettings element; a missing element or value
        /// keeps the current one.
        /// </summary>
        public void LoadFromXML(XmlElement element)
        {
            if (element == null)
                return;
            // Goes through the properties, so a loaded value that differs from the current one
            // marks the settings unsaved.
            NoPressureCompensation = XmlHelper.ReadValue(element, Constant.NoPressureCompensation, noPressureCompensation);
            AGC = XmlHelper.ReadValue(element, Constant.AGC, agc);
        }

        /// <summary>
        /// Writes the options into a new ReflexAdvancedSettings element under parent.
        /// </summary>
        public XmlElement SaveToXML(XmlElement parent)
        {
            // Each call adds a new element; calling twice leaves two under parent.
            XmlElement element = XmlHelper.AddElement(parent, Constant.ReflexAdvancedSettings);
            XmlHelper.WriteValue(element, Constant.NoPressureCompensation, noPressureCompensation);
            XmlHelper.WriteValue(element, Constant.AGC, agc);
            // Cleared only after both values are written.
            HasUnsavedSettings = false;
            return element;
        }

        public bool NoPressureCompensation
        {
            get { return noPressureCompensation; }
            set
            {
                // An equal value raises no event and leaves the unsaved flag as it is.
                if (value == noPressureCompensation)
                    return;
                noPressureCompensation = value;
                OnPropertyChanged("NoPressureCompensation");
            }
        }

        public bool AGC
        {
            get { return agc; }
            set
            {
                if (value == agc)
                    return;
                agc = value;
                OnPropertyChanged("AGC");
            }
        }

        public bool HasUnsavedSettings
        {
            get { return unsavedSettings; }
            set
            {
                if (value == unsavedSettings)
                    return;
                unsavedSettings = value;
                OnPropertyChanged("HasUnsavedSettings");
            }
        }

        private void OnPropertyChanged(string propertyName)
        {
            // Without this check, clearing the flag would raise a change that sets it straight
            // back to true.
            if (propertyName != "HasUnsavedSettings")
                HasUnsavedSettings = true;
            // Copied first so a handler removed meanwhile is not called through a null field.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
                handler(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
