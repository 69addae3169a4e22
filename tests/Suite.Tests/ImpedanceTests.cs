using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Xml;
using Xunit;
using ZALNERO.Imp.ImpCommon.Enums;
using ZALNERO.Imp.ImpSettingsData;
using ZALNERO.Imp.ImpSettingsData.Settings;
using ZALNERO.Imp.ImpTestData;
using ZALNERO.Imp.ImpUIControlSettings;
using ZALNERO.Titan.Suite.Impedance.ImpTestUIPrint.ReflexTable;
using ZenveNo.DatabaseInterface;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.ModuleControlInterface;
using ZenveNo.PrintWizard;
using ZenveNo.XmlTools;

namespace Suite.Tests
{
    /// <summary>
    /// The impedance parts: protocol files (036), the printed reflex table (037), view options (038).
    /// </summary>
    public class ImpedanceTests : IDisposable
    {
        private readonly string settingsPath;

        public ImpedanceTests()
        {
            settingsPath = Path.Combine(Path.GetTempPath(), "imp-" + Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;
            string protocolsDir = Path.Combine(settingsPath, "Protocols");
            Directory.CreateDirectory(protocolsDir);
            // The shipped factory protocol file and the schemas, as an installed suite has them.
            foreach (string file in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Protocols")))
            {
                File.Copy(file, Path.Combine(protocolsDir, Path.GetFileName(file)));
            }
        }

        public void Dispose()
        {
            Directory.Delete(settingsPath, true);
        }

        [Fact]
        public void UserAndFactoryProtocolsAreMerged()
        {
            var first = new ProtocolManager(new Suite(settingsPath));
            first.Add(new Protocol { Name = "Mine" });
            first.Save();

            var manager = new ProtocolManager(new Suite(settingsPath));

            Assert.False(manager.HasFaildToLoadXMLFile, manager.ErrorMessageOnStart);
            Protocol factory = manager.Single(p => p.Name == "Tympanometry");
            Protocol mine = manager.Single(p => p.Name == "Mine");
            Assert.True(factory.IsFactoryProtocol);
            Assert.Equal(TestType.Tympanometry, factory.TestsList.Single().Testtype);
            Assert.False(mine.IsFactoryProtocol);
            Assert.True(mine.IsVisible);
        }

        [Fact]
        public void UserCopyOfAFactoryProtocolLoadsOnce()
        {
            var first = new ProtocolManager(new Suite(settingsPath));
            Protocol factory = first.Single(p => p.Name == "Tympanometry");
            first.Remove(factory);
            // A copy keeps the factory protocol's GUID and is saved to the user file.
            first.Add(factory.Clone());
            first.Save();

            var manager = new ProtocolManager(new Suite(settingsPath));

            Assert.Single(manager, p => p.Name == "Tympanometry");
        }

        [Fact]
        public void LastProtocolIsSavedToTheUserFileItIsLoadedFrom()
        {
            var manager = new ProtocolManager(new Suite(settingsPath));
            manager.UpdatePcControlledMode(true);

            manager.CurrentProtocol = manager.Procotocols.First();

            Assert.True(File.Exists(Path.Combine(settingsPath, "Protocols", "user.settings.xml")));
            Assert.False(File.Exists(Path.Combine(settingsPath, "user.settings.xml")));
        }

        [Fact]
        public void ExportedProtocolIsImportedAgain()
        {
            var manager = new ProtocolManager(new Suite(settingsPath));
            var protocol = new Protocol { Name = "Exported", Marked = RegionCode.UK };
            string zipFile = Path.Combine(settingsPath, "export.impzip");

            manager.ExportProtocol(zipFile, protocol, "");

            Assert.False(File.Exists(Path.Combine(settingsPath, "export_protocol.xml")));
            string extracted = Path.Combine(settingsPath, "extracted");
            ZipFile.ExtractToDirectory(zipFile, extracted);
            Protocol imported = manager.ImportProtocol(Path.Combine(extracted, "export_protocol.xml"));
            Assert.Equal("Exported", imported.Name);
            Assert.Equal(protocol.Guid, imported.Guid);
            Assert.Equal(RegionCode.UK, imported.Marked);
            Assert.Contains(imported, manager);
        }

        [Fact]
        public void SavedUserProtocolKeepsItsTestsAndSettings()
        {
            var first = new ProtocolManager(new Suite(settingsPath));
            // Not read-only: a protocol read without the flag counts as read-only.
            var protocol = new Protocol { Name = "Mine", IsReadOnly = false, PrintTempletId = "template-1" };
            foreach (TestType type in new[] { TestType.Tympanometry, TestType.Reflex, TestType.ReflexDecay, TestType.ReflexLatency, TestType.ETF1, TestType.ETF2, TestType.ETF3, TestType.Pause })
            {
                protocol.AddTest(type);
            }
            var tymp = (TympanometrySettings)protocol.GetTest(0);
            tymp.StartPressure = 150;
            XmlDocument document = XmlHelper.CreateDocument("Test");
            XmlElement views = XmlHelper.AddElement(document.DocumentElement, "TestViewSettings");
            new TympControlSettings { showY = false }.SaveToXML(views);
            tymp.TestViewSettings.LoadFromXml(views);
            protocol.CombinedViewSettings = tymp.TestViewSettings;
            protocol.RunTestInCombinedView = true;
            ((ETF2Settings)protocol.GetTest(5)).PauseSettings.MediaPath = "swallow.wav";
            ((PauseSettings)protocol.GetTest(7)).MediaPath = "rest.wav";
            first.Add(protocol);
            first.Save();

            var manager = new ProtocolManager(new Suite(settingsPath));

            Assert.False(manager.HasFaildToLoadXMLFile, manager.ErrorMessageOnStart);
            Protocol mine = manager.Single(p => p.Name == "Mine");
            Assert.Equal(protocol.TestsList.Select(test => test.Testtype), mine.TestsList.Select(test => test.Testtype));
            Assert.Equal(150, ((TympanometrySettings)mine.GetTest(0)).StartPressure);
            Assert.False(mine.GetTest(0).TestViewSettings.UseDefaultView);
            Assert.Equal("swallow.wav", ((ETF2Settings)mine.GetTest(5)).PauseSettings.MediaPath);
            Assert.Equal("rest.wav", ((PauseSettings)mine.GetTest(7)).MediaPath);
            Assert.False(mine.CombinedViewSettings.UseDefaultView);
            Assert.True(mine.RunTestInCombinedView);
            Assert.False(mine.IsReadOnly);
            Assert.Equal("template-1", mine.PrintTempletId);
        }

        [Fact]
        public void SortOrderOfVisibleProtocolsIsKept()
        {
            var first = new ProtocolManager(new Suite(settingsPath));
            var mine = new Protocol { Name = "Mine" };
            first.Add(mine);
            first.Single(p => p.Name == "Tympanometry").SortIndex = 0;
            mine.SortIndex = 1;
            first.Sort();
            first.Save();

            var manager = new ProtocolManager(new Suite(settingsPath));

            Assert.Equal(new[] { "Tympanometry", "Mine" }, manager.Select(p => p.Name));
        }

        [Fact]
        public void VisibilityFileIsReadFromTheProtocolsFolder()
        {
            string hidden = Guid.NewGuid().ToString();
            File.WriteAllText(Path.Combine(settingsPath, "Protocols", "protocol.visibility.xml"),
                "<ImpSettings><OtherSettings><HiddenProtocols><Guid>" + hidden + "</Guid></HiddenProtocols></OtherSettings></ImpSettings>");

            var manager = new ProtocolManager(new Suite(settingsPath));

            // The manager keeps the file's content in a private document.
            var visibility = (XmlDocument)typeof(ProtocolManager).GetField("m_hiddenProtocolXmlfile", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(manager);
            Assert.Equal(hidden, XmlHelper.SelectSingleNode(visibility.DocumentElement, "OtherSettings/HiddenProtocols/Guid").InnerText);
        }

        [Fact]
        public void MalformedUserFileIsReportedAndTheFactoryProtocolsLoad()
        {
            File.WriteAllText(Path.Combine(settingsPath, "Protocols", "user.settings.xml"), "<ImpSettings><Protocol>");

            var manager = new ProtocolManager(new Suite(settingsPath));

            Assert.True(manager.HasFaildToLoadXMLFile);
            Assert.Contains(manager, p => p.Name == "Tympanometry" && p.IsFactoryProtocol);
        }

        [Fact]
        public void ReflexSettingsWithoutTestStopCriteriaFallBackToAutomatic()
        {
            XmlDocument document = XmlHelper.CreateDocument("StandardReflex");
            new StandardReflexSettings(TestType.StandardReflex).SaveSettingsToXML(document.DocumentElement);
            // As a file from an older version has them: without the test stop criteria.
            XmlHelper.SelectSingleNode(document.DocumentElement, "TestStopCriteria").Remove();
            XmlHelper.SelectSingleNode(document.DocumentElement, "ReflexAutoSearchTestStopCriteria").Remove();
            var settings = new StandardReflexSettings(TestType.StandardReflex) { TestStopCriteria = TestStopCriteria.Robust, ReflexAutoSearchTestStopCriteria = TestStopCriteria.Robust };

            settings.LoadSettingsFromXML(document.DocumentElement);

            Assert.Equal(TestStopCriteria.Automatic, settings.TestStopCriteria);
            Assert.Equal(TestStopCriteria.Automatic, settings.ReflexAutoSearchTestStopCriteria);
        }

        [Fact]
        public void ReflexTablePrintsIntoABitmap()
        {
            var table = new PrintReflexTableControl { EarSide = EarSide.Left };
            table.SetTableData(ReflexData());

            using (var page = new Bitmap(600, 300))
            {
                using (Graphics graphics = Graphics.FromImage(page))
                {
                    graphics.Clear(Color.White);
                    table.Print(graphics, new ElementBounds(new RectangleF(10, 10, 580, 280)), false);
                }

                Assert.Equal(2, table.ReflexTableRows.Count);
                Assert.Contains(Enumerable.Range(0, 600).SelectMany(x => Enumerable.Range(0, 300).Select(y => page.GetPixel(x, y))), pixel => pixel.R < 128);
            }
        }

        [Fact]
        public void ReflexTableChecksEachEarsOwnResults()
        {
            var table = new PrintReflexTableControl { EarSide = EarSide.Both };

            table.SetTableData(ReflexData());

            // Left: a result at 80 dB; right: none at any level.
            Assert.Equal(new[] { "Left", "Left", "90 DbHL" }, table.TableRowData[0].Where((cell, i) => i != 2).ToArray());
            Assert.Equal(new[] { "Right", "Right", "DidNotTest" }, table.TableRowData[2].Where((cell, i) => i != 2).ToArray());
        }

        [Fact]
        public void ViewOptionsAreSavedAndLoaded()
        {
            XmlDocument document = XmlHelper.CreateDocument("Test");
            XmlElement stored = XmlHelper.AddElement(document.DocumentElement, "TestViewSettings");
            new TympControlSettings { showY = false, showG = true, earSide = EarSide.Right }.SaveToXML(stored);
            var settings = new TestViewSettings();

            settings.LoadFromXml(stored);
            XmlElement saved = settings.SaveToXml(document.DocumentElement);

            Assert.False(settings.UseDefaultView);
            XmlElement display = XmlHelper.SelectSingleNode(saved, "TympUIControl/Settings/Display");
            Assert.Equal("false", display["showY"].InnerText);
            Assert.Equal("true", display["showG"].InnerText);
            Assert.Equal("Right", display["earSide"].InnerText);
        }

        [Fact]
        public void WidebandViewOptionsAreReadWhereTheyAreWritten()
        {
            XmlDocument document = XmlHelper.CreateDocument("Views");
            var saved = new WBRFrequencyControlSettings { Name = "WBRFrequencyModule", showLeft = true, showRight = true, showSelectedEar = false };
            XmlElement element = saved.SaveToXML(document.DocumentElement);
            var loaded = new WBRFrequencyControlSettings();

            loaded.LoadFromXML(element);

            Assert.True(loaded.showLeft);
            Assert.True(loaded.showRight);
            Assert.False(loaded.showSelectedEar);
        }

        /// <summary>
        /// One ipsilateral 1 kHz row at 80 and 90 dB and one contralateral row: the left ear has a
        /// result at 80 dB in the first row, the right ear none.
        /// </summary>
        private static ReflexTestData ReflexData()
        {
            var matrix = new ReflexMatrixData(
                new[] { Output.Ipsilateral, Output.Contra },
                new[] { Stimulus._1_kHz, Stimulus._1_kHz },
                new[] { 80, 90 });
            matrix.SetTestData(0, 0, new ReflexCellData(EarSide.Left));
            var data = new ReflexTestData { ProbeToneFrequency = 226, Pressure = -20 };
            data.SetReflexMatrixData(EarSide.Left, matrix);
            data.SetReflexMatrixData(EarSide.Right, matrix);
            return data;
        }

        private sealed class Suite : ISuiteLogic
        {
            public Suite(string settingsPath)
            {
                SuiteSettingsPath = settingsPath;
            }

            public string SuiteSettingsPath { get; private set; }

            public Icon SuiteIcon
            {
                get { return null; }
            }

            public IDatabase Database
            {
                get { return null; }
            }

            public event EventHandler SessionsChanged = delegate { };

            public IModule GetModuleLogic(ModuleId moduleId)
            {
                return null;
            }

            public T GetInterface<T>()
            {
                return default(T);
            }

            public void SaveAndExit()
            {
            }

            public void Print(PrintMode printMode, string printTemplateId)
            {
            }

            public string ChoosePrintTemplate(string templateId)
            {
                return null;
            }
        }
    }
}
