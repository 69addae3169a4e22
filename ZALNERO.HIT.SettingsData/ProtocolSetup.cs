using System;
using System.Collections.Generic;
using System.Xml;
using ZALNERO.HIT.HITCommon;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.HIT.SettingsData
{
    /// <summary>
    /// A HIT protocol: a named, ordered list of test setups following a standard (or the user's
    /// own), with its print template and the markets it is shown in. Protocols are kept as XML
    /// (SaveSettings/LoadSettings); a temporary protocol holds tried, not yet saved changes.
    /// </summary>
    public class ProtocolSetup : ICloneable
    {
        public ProtocolSetup()
        {
            Guid = Guid.NewGuid();
            ProtocolName = string.Empty;
            ProtocolType = ProtocolType.CustomSetup;
            Tests = new List<TestSetup>();
            PrintTemplateID = string.Empty;
            Market = RegionCode.NotSpecified;
            Visible = true;
        }

        public Guid Guid { get; set; }

        public string ProtocolName { get; set; }

        public ProtocolType ProtocolType { get; set; }

        public List<TestSetup> Tests { get; set; }

        public string PrintTemplateID { get; set; }

        public RegionCode Market { get; set; }

        public bool Visible { get; set; }

        public bool Readonly { get; set; }

        /// <summary>
        /// A protocol that came with the module (not made by the user).
        /// </summary>
        public bool FactoryProtocol { get; set; }

        public bool DisplayCombinedScreen { get; set; }

        public bool TemporaryMode { get; set; }

        public bool IsCurrentProtocol { get; set; }

        public object Clone()
        {
            XmlDocument doc = new XmlDocument();
            XmlElement element = doc.CreateElement("Protocol");
            SaveSettings(element);
            ProtocolSetup copy = new ProtocolSetup();
            copy.LoadSettings(element, false);
            copy.TemporaryMode = TemporaryMode;
            copy.IsCurrentProtocol = IsCurrentProtocol;
            return copy;
        }

        public void SaveSettings(XmlElement element)
        {
            element.SetAttribute("Guid", Guid.ToString());
            element.SetAttribute("Name", ProtocolName);
            element.SetAttribute("Type", ProtocolType.ToString());
            element.SetAttribute("PrintTemplateID", PrintTemplateID ?? string.Empty);
            element.SetAttribute("Market", ((int)Market).ToString());
            element.SetAttribute("Visible", Visible.ToString());
            element.SetAttribute("Readonly", Readonly.ToString());
            element.SetAttribute("FactoryProtocol", FactoryProtocol.ToString());
            element.SetAttribute("DisplayCombinedScreen", DisplayCombinedScreen.ToString());
            foreach (TestSetup test in Tests)
            {
                XmlElement child = element.OwnerDocument.CreateElement("TestSetup");
                test.SaveSettings(child);
                element.AppendChild(child);
            }
        }

        /// <summary>
        /// Reads a protocol written by SaveSettings. An imported protocol keeps the read-only flag of
        /// its file and is never a factory protocol; a stored one keeps both.
        /// </summary>
        public void LoadSettings(XmlElement element, bool imported)
        {
            Guid = new Guid(element.GetAttribute("Guid"));
            ProtocolName = element.GetAttribute("Name");
            ProtocolType = (ProtocolType)Enum.Parse(typeof(ProtocolType), element.GetAttribute("Type"));
            PrintTemplateID = element.GetAttribute("PrintTemplateID");
            Market = (RegionCode)int.Parse(element.GetAttribute("Market"));
            Visible = bool.Parse(element.GetAttribute("Visible"));
            Readonly = bool.Parse(element.GetAttribute("Readonly"));
            FactoryProtocol = !imported && bool.Parse(element.GetAttribute("FactoryProtocol"));
            DisplayCombinedScreen = bool.Parse(element.GetAttribute("DisplayCombinedScreen"));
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
