using System;
using System.Collections.Generic;
using System.Xml;
using REMCommon;
using ZenveNo.FittingPrescription;

namespace ZALNERO.REM.SettingsData
{
    /// <summary>
    /// A REM protocol: a named, ordered list of test setups with the target settings (fitting
    /// prescription) its targets come from and its print template. Protocols are kept as XML
    /// (SaveSettings/LoadSettings). TemporaryTargetSettings holds a prescription chosen for the
    /// session without changing the stored protocol.
    /// </summary>
    public class ProtocolSetup : ICloneable
    {
        public ProtocolSetup()
        {
            Guid = Guid.NewGuid();
            ProtocolName = string.Empty;
            Tests = new List<TestSetup>();
            PrintTemplateID = string.Empty;
            TargetSettings = new TargetSettingsNAL_NL2();
            Visible = true;
        }

        public Guid Guid { get; set; }

        public string ProtocolName { get; set; }

        public List<TestSetup> Tests { get; set; }

        public string PrintTemplateID { get; set; }

        public bool Visible { get; set; }

        public bool Readonly { get; set; }

        public bool FactoryProtocol { get; set; }

        public bool DisplayCombinedScreen { get; set; }

        public bool TemporaryMode { get; set; }

        public bool IsCurrentProtocol { get; set; }

        public TargetSettingsCommon TargetSettings { get; set; }

        /// <summary>
        /// The target settings in use: the stored ones until a prescription is chosen for the
        /// session only.
        /// </summary>
        public TargetSettingsCommon TemporaryTargetSettings
        {
            get { return temporaryTargetSettings ?? TargetSettings; }
            set { temporaryTargetSettings = value; }
        }

        private TargetSettingsCommon temporaryTargetSettings;

        /// <summary>
        /// The setup of the protocol's test of that name (null when there is none).
        /// </summary>
        public TestSetup GetTest(string testName)
        {
            return Tests.Find(t => t.TestName == testName);
        }

        /// <summary>
        /// The protocol's first test of that kind (null when there is none).
        /// </summary>
        public TestSetup GetTest(REMTestType testType)
        {
            return Tests.Find(t => t.TestType == testType);
        }

        public object Clone()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement element = doc.CreateElement("Protocol");
            SaveSettings(element);
            ProtocolSetup copy = new ProtocolSetup();
            copy.LoadSettings(element);
            copy.TemporaryMode = TemporaryMode;
            copy.IsCurrentProtocol = IsCurrentProtocol;
            return copy;
        }

        public void SaveSettings(XmlElement element)
        {
            XmlDocument doc = element.OwnerDocument;
            element.SetAttribute("Guid", Guid.ToString());
            element.SetAttribute("Name", ProtocolName);
            element.SetAttribute("PrintTemplateID", PrintTemplateID ?? string.Empty);
            element.SetAttribute("Visible", Visible.ToString());
            element.SetAttribute("Readonly", Readonly.ToString());
            element.SetAttribute("FactoryProtocol", FactoryProtocol.ToString());
            element.SetAttribute("DisplayCombinedScreen", DisplayCombinedScreen.ToString());
            XmlElement target = doc.CreateElement("TargetSettings");
            TargetSettings.SaveSettings(target);
            element.AppendChild(target);
            foreach (TestSetup test in Tests)
            {
                XmlElement child = doc.CreateElement("TestSetup");
                test.SaveSettings(child);
                element.AppendChild(child);
            }
        }

        public void LoadSettings(XmlElement element)
        {
            Guid = new Guid(element.GetAttribute("Guid"));
            ProtocolName = element.GetAttribute("Name");
            PrintTemplateID = element.GetAttribute("PrintTemplateID");
            Visible = bool.Parse(element.GetAttribute("Visible"));
            Readonly = bool.Parse(element.GetAttribute("Readonly"));
            FactoryProtocol = bool.Parse(element.GetAttribute("FactoryProtocol"));
            DisplayCombinedScreen = bool.Parse(element.GetAttribute("DisplayCombinedScreen"));
            XmlElement target = (XmlElement)element.SelectSingleNode("TargetSettings");
            if (target != null)
            {
                TargetSettings = TargetSettingsCommon.CreateTargetSettings(target);
            }
            Tests = new List<TestSetup>();
            foreach (XmlElement child in element.SelectNodes("TestSetup"))
            {
                Tests.Add(TestSetup.CreateTestSetup(child));
            }
        }

        public override string ToString()
        {
            return ProtocolName;
        }
    }
}
