using System;
using System.Drawing;
using System.IO;
using Xunit;
using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.MainLogic;
using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.TestData;
using ZenveNo.DatabaseInterface;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.ModuleControlInterface;
using ZenveNo.PrintWizard;

namespace Suite.Tests
{
    /// <summary>
    /// The HIT module: protocols kept and read back, exported and imported, sessions saved and
    /// picked again from the session list. The module logic's state is static (Instance, the
    /// settings folder), so the tests run one after the other.
    /// </summary>
    [Collection("HIT")]
    public class HitTests : IDisposable
    {
        /// <summary>
        /// A suite with a settings folder of its own and no database.
        /// </summary>
        private class TestSuiteLogic : ISuiteLogic
        {
            public TestSuiteLogic(string folder)
            {
                SuiteSettingsPath = folder + Path.DirectorySeparatorChar;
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

            public event EventHandler SessionsChanged;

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
                return templateId;
            }
        }

        private readonly string folder = Path.Combine(Path.GetTempPath(), "HitTests" + Guid.NewGuid().ToString("N"));

        private MainLogic NewLogic()
        {
            MainLogic logic = new MainLogic();
            logic.Initialize(new TestSuiteLogic(folder), null);
            return logic;
        }

        public void Dispose()
        {
            if (Directory.Exists(folder))
            {
                Directory.Delete(folder, true);
            }
        }

        private static ProtocolSetup NewProtocol(string name)
        {
            ProtocolSetup protocol = new ProtocolSetup();
            protocol.ProtocolName = name;
            protocol.ProtocolType = ProtocolType.ANSI2003;
            TestSetupCommon response = new TestSetupCommon(HITTestTypes.ResponseCurve, ProtocolType.ANSI2003);
            response.TestName = "Response";
            response.AutoRun = true;
            response.UpperLimits.Add(1000, 120d);
            TestSetupHarmonicDistortion distortion = new TestSetupHarmonicDistortion(HITTestTypes.HarmonicDistortion, ProtocolType.ANSI2003);
            distortion.FrequencyLimits.Add(new FrequencyLimit { Frequency = 500, Level = 70d, PercentTHD = 3d });
            distortion.BatterySimulator[0] = new BatterySimulatorType(BatterySimulatorTypes.USER, "Zinc-air", 1.4d, 6.6d);
            protocol.Tests.Add(response);
            protocol.Tests.Add(distortion);
            return protocol;
        }

        [Fact]
        public void ProtocolIsKeptAndReadBackWithItsTests()
        {
            MainLogic logic = NewLogic();
            logic.InsertNewProtocol(NewProtocol("Ansi"));

            MainLogic again = NewLogic();
            ProtocolSetup read = again.GetProtocolByName("Ansi");

            Assert.NotNull(read);
            Assert.Equal(ProtocolType.ANSI2003, read.ProtocolType);
            Assert.Equal(2, read.Tests.Count);
            TestSetupCommon response = Assert.IsType<TestSetupCommon>(read.Tests[0]);
            Assert.True(response.AutoRun);
            Assert.Equal(120d, response.UpperLimits[1000]);
            TestSetupHarmonicDistortion distortion = Assert.IsType<TestSetupHarmonicDistortion>(read.Tests[1]);
            Assert.Equal(3d, distortion.FrequencyLimits[0].PercentTHD);
            Assert.Equal("Zinc-air", distortion.BatterySimulator[0].Text);
        }

        [Fact]
        public void TemporaryProtocolIsNotKept()
        {
            MainLogic logic = NewLogic();
            ProtocolSetup temporary = NewProtocol("Tried");
            logic.InsertTemporaryProtocol(temporary);
            logic.SaveSettings(logic.Protocols[0]);

            Assert.Same(temporary, logic.CurrentProtocol);
            Assert.Null(NewLogic().GetProtocolByName("Tried"));
        }

        [Fact]
        public void ExportedProtocolUnpacksForImport()
        {
            MainLogic logic = NewLogic();
            string file = Path.Combine(folder, "p.proto");
            logic.Export(file, NewProtocol("Exported"), "<template/>");

            string protocolPath = null;
            string templatePath = null;
            logic.PrepareSettingsForImport(file, ref protocolPath, ref templatePath);

            System.Xml.XmlDocument doc = new System.Xml.XmlDocument();
            doc.Load(protocolPath);
            ProtocolSetup imported = new ProtocolSetup();
            imported.LoadSettings((System.Xml.XmlElement)doc.DocumentElement.FirstChild.NextSibling, true);
            Assert.Equal("Exported", imported.ProtocolName);
            Assert.Equal("<template/>", File.ReadAllText(templatePath));
        }

        [Fact]
        public void ImportOfAFileThatIsNoProtocolGivesNoPath()
        {
            MainLogic logic = NewLogic();
            string file = Path.Combine(folder, "bad.proto");
            File.WriteAllText(file, "no protocol");

            string protocolPath = null;
            string templatePath = null;
            logic.PrepareSettingsForImport(file, ref protocolPath, ref templatePath);

            Assert.Equal(string.Empty, protocolPath);
        }

        [Fact]
        public void SavedSessionIsListedAndShowsItsCurvesReadOnly()
        {
            MainLogic logic = NewLogic();
            logic.CurrentProtocol = NewProtocol("Session");
            logic.SessionLogic.InitializeSessions();
            TestData curve = new TestData(logic.CurrentProtocol.Tests[0], EarSide.Left);
            curve.MeasurementData.Add(new XYPoint(1000, 95.5));
            logic.SessionLogic.TestLogics[0].TestDataSet.Add(curve);

            logic.SaveSession(logic.SessionLogic.SelectedSession);
            logic.SessionLogic.InitializeSessions();

            Assert.Equal(2, logic.SessionLogic.Sessions.Count);
            SessionData stored = logic.SessionLogic.Sessions[1];
            Assert.False(stored.IsActualSession);
            logic.SessionLogic.SelectSession(stored);
            TestData read = logic.SessionLogic.TestLogics[0].TestDataSet.CurrentTest;
            Assert.Equal(95.5, read.MeasurementData[0].Y);
            Assert.True(read.ReadOnly);
        }

        [Fact]
        public void TestWithoutUnitEndsAtOnceWithoutCurve()
        {
            MainLogic logic = NewLogic();
            logic.SessionLogic.InitializeSessions();
            bool? ended = null;
            logic.SessionLogic.MeasurementEndedEvent += ok => ended = ok;

            logic.SessionLogic.Start(EarSide.Left);

            Assert.False(ended);
            Assert.False(logic.SessionLogic.HasData(EarSide.Left));
            Assert.Equal(TestRunningState.NotRunning, logic.SessionLogic.GetTestRunningState());
        }

        [Fact]
        public void BackedUpSessionComesBackIntoTheActualSession()
        {
            MainLogic logic = NewLogic();
            logic.CurrentProtocol = NewProtocol("Backup");
            logic.SessionLogic.InitializeSessions();
            TestData curve = new TestData(logic.CurrentProtocol.Tests[0], EarSide.Right);
            curve.MeasurementData.Add(new XYPoint(2000, 101d));
            logic.SessionLogic.TestLogics[0].TestDataSet.Add(curve);
            var backup = new SessionStore.StoredSession(ModuleId.HIT, DateTime.Now, null);

            logic.WriteSession(backup, logic.SessionLogic.SelectedSession);
            logic.SessionLogic.InitializeSessions();
            Assert.False(logic.SessionLogic.HasData(EarSide.Right));
            logic.RestoreSession(backup);

            Assert.True(logic.SessionLogic.SelectedSession.IsActualSession);
            TestData read = logic.SessionLogic.TestLogics[0].TestDataSet.CurrentTest;
            Assert.Equal(101d, read.MeasurementData[0].Y);
            Assert.False(read.ReadOnly);
        }
    }
}
