using System;
using System.IO;
using System.Xml;
using Xunit;
using ZenveNo.XmlTools;

namespace Suite.Tests
{
    public class XmlHelperTests
    {
        [Fact]
        public void SettingsValuesSurviveSaveAndLoad()
        {
            XmlDocument document = XmlHelper.CreateDocument("Settings");
            XmlElement settings = document.DocumentElement;
            Guid guid = Guid.NewGuid();
            // One value of each kind the settings files use: bool, negative int, fractional
            // double, enum, string with a backslash and Guid.
            XmlHelper.WriteValue(settings, "Show", true);
            XmlHelper.WriteValue(settings, "StartPressure", -200);
            XmlHelper.WriteValue(settings, "ZoomValue", 0.36);
            XmlHelper.WriteValue(settings, "Day", DayOfWeek.Friday);
            XmlHelper.WriteValue(settings, "SaveDirectory", "out\\");
            XmlHelper.WriteValue(settings, "Guid", guid);

            string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            XmlHelper.Save(document, file);
            XmlElement loaded = XmlHelper.Load(file).DocumentElement;
            // Deleted before the asserts, so a failing assertion leaves no temp file behind.
            File.Delete(file);

            // Booleans are written in lowercase text.
            Assert.Equal("true", XmlHelper.SelectSingleNode(loaded, "Show").InnerText);
            Assert.True(XmlHelper.ReadValue<bool>(loaded, "Show", false));
            Assert.Equal(-200, XmlHelper.ReadValue<int>(loaded, "StartPressure", 0));
            // Exact equality: the text written for 0.36 must parse back to the same double.
            Assert.Equal(0.36, XmlHelper.ReadValue<double>(loaded, "ZoomValue", 0));
            Assert.Equal(DayOfWeek.Friday, XmlHelper.ReadValue(loaded, "Day", DayOfWeek.Monday));
            Assert.Equal("out\\", XmlHelper.ReadValue<string>(loaded, "SaveDirectory", ""));
            Assert.Equal(guid, XmlHelper.ReadValue<Guid>(loaded, "Guid", Guid.Empty));
        }

        [Fact]
        public void MissingNodeGivesTheCallersFallback()
        {
            XmlElement root = XmlHelper.CreateDocument("Protocol").DocumentElement;
            // A present but empty element, to set apart from an absent one.
            XmlHelper.AddElement(root, "Empty", "");

            // Settings loaders: an absent entry takes the fallback given with the call.
            Assert.True(XmlHelper.ReadValue(root, "IsReadOnly", true));
            Assert.Equal(-100, XmlHelper.ReadValue<int>(root, "NormativeBoxMinPRessure", -100));
            // A node that is absent gives null, not an exception.
            Assert.Null(XmlHelper.SelectSingleNode(root, "TestTypeSettings"));
            // Converters use null as the "not found" marker, so a present empty element wins.
            Assert.Null(XmlHelper.ReadValue(root, "A_12_G_MA/RAUTH_2_MA", null));
            Assert.Equal("", XmlHelper.ReadValue(root, "Empty", null));
        }
    }
}
