using System;
using System.Collections.Generic;
using System.Drawing;
using System.Reflection;
using System.IO;
using System.Threading;
using MeasuringUnit;
using Xunit;
using ZALNERO.Landetor.Common.Hardware;
using ZALNERO.Landetor.Common.HardwareControl;
using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.MainLogic;
using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.TestData;
using ZenveNo.DatabaseInterface;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralHardware.HitRem;
using ZenveNo.HardwareControl;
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
        /// A suite with a settings folder of its own and the store given (or none).
        /// </summary>
        internal class TestSuiteLogic : ISuiteLogic
        {
            public TestSuiteLogic(string folder)
                : this(folder, null)
            {
            }

            public TestSuiteLogic(string folder, IDatabase database)
            {
                SuiteSettingsPath = folder + Path.DirectorySeparatorChar;
                Database = database;
            }

            public string SuiteSettingsPath { get; private set; }

            public Icon SuiteIcon
            {
                get { return null; }
            }

            public IDatabase Database { get; private set; }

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

        /// <summary>
        /// The measuring unit's stand-in through part 045's control, its HitRem measurements made by
        /// the HitRem logic, which is granted the unit through its own seam to the device (as in
        /// CoreTests) instead of the unit's licence check.
        /// </summary>
        internal class GrantedUnit : IGeneralHardware, IMeasurementLogic
        {
            private readonly ZenveNo.HitRemCore.MainHitRemLogic logic;

            public GrantedUnit()
            {
                MeasuringUnitLink unit = new MeasuringUnitLink();
                IHardwareControl control = LandetorControlCreator.CreateLandetorControl(unit, 0);
                control.ConnectionEstablished += c => { };
                Assert.True(unit.Connect(unit.FindDevices()[0]));
                control.Connect();
                logic = new ZenveNo.HitRemCore.MainHitRemLogic(control, this, HardwareLocalSettings.LocalSettings.Instance);
            }

            public bool Connected
            {
                get { return true; }
            }

            public ConnectionType ConnectionType
            {
                get { return ConnectionType.Usb; }
            }

            public string ProductName
            {
                get { return "unit"; }
            }

            public bool Connect(long serial)
            {
                return true;
            }

            public void Disconnect()
            {
            }

            public T CreateMeasurement<T>()
            {
                return logic.CreateMeasurement<T>();
            }

            public T GetInterface<T>()
            {
                return default(T);
            }

            public bool GetFeatureSupported(string feature)
            {
                return false;
            }

            public event ConnectionLostDelegate ConnectionLost;

            public IMeasurement ActiveMeasurement { get; private set; }

            public bool RequestStart(IMeasurement measurement)
            {
                ActiveMeasurement = measurement;
                return true;
            }

            public bool RequestStart(IMonitorActivity activity)
            {
                return true;
            }

            public void StopMeasurement(IMeasurement measurement)
            {
                ActiveMeasurement = null;
            }
        }

        private readonly string folder = Path.Combine(Path.GetTempPath(), "HitTests" + Guid.NewGuid().ToString("N"));

        private MainLogic NewLogic()
        {
            return NewLogic(null, null);
        }

        private MainLogic NewLogic(IGeneralHardware hardware, IDatabase database = null)
        {
            MainLogic logic = new MainLogic();
            logic.Initialize(new TestSuiteLogic(folder, database), hardware);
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
        public void SavedSessionIsStoredListedAndShowsItsCurvesAndCommentsReadOnly()
        {
            var db = new SessionStore.FileDatabase(folder, DatabaseType.ia_pro_q);
            db.CurrentClient = db.NewClient("Ada", "Lovelace");
            MainLogic logic = NewLogic(null, db);
            logic.CurrentProtocol = NewProtocol("Session");
            logic.SessionLogic.InitializeSessions();
            TestData curve = new TestData(logic.CurrentProtocol.Tests[0], EarSide.Left);
            curve.MeasurementData.Add(new XYPoint(1000, 95.5));
            logic.SessionLogic.TestLogics[0].TestDataSet.Add(curve);
            using (ZALNERO.HIT.TestUI.CurveCommentDialog comment = new ZALNERO.HIT.TestUI.CurveCommentDialog(curve))
            {
                comment.Show();
                Field<System.Windows.Forms.TextBox>(comment, "CommentTextBox").Text = "left aid";
                Field<System.Windows.Forms.Button>(comment, "m_okButton").PerformClick();
            }

            logic.SaveSession(logic.SessionLogic.SelectedSession);
            logic.SaveSession(logic.SessionLogic.SelectedSession);
            var reopened = new SessionStore.FileDatabase(folder, DatabaseType.ia_pro_q);
            reopened.CurrentClient = reopened.GetClients()[0];
            Assert.Equal(ModuleId.HIT, Assert.Single(reopened.GetSessions(reopened.CurrentClient)).Module);
            MainLogic again = NewLogic(null, reopened);
            again.SessionLogic.InitializeSessions();

            Assert.Equal(2, again.SessionLogic.Sessions.Count);
            SessionData stored = again.SessionLogic.Sessions[1];
            Assert.False(stored.IsActualSession);
            again.SessionLogic.SelectSession(stored);
            TestData read = again.SessionLogic.TestLogics[0].TestDataSet.CurrentTest;
            Assert.Equal(95.5, read.MeasurementData[0].Y);
            Assert.Equal("left aid", read.CurveComment);
            Assert.True(read.ReadOnly);
        }

        [Fact]
        public void ChartAreaShowsTheCurrentTestOfTheSelectedSessionAndItsInformation()
        {
            MainLogic logic = NewLogic();
            logic.CurrentProtocol = NewProtocol("Chart");
            using (ZALNERO.HIT.TestUI.ContentArea area = new ZALNERO.HIT.TestUI.ContentArea())
            {
                ZALNERO.HIT.TestUI.TestInformations information = new ZALNERO.HIT.TestUI.TestInformations();
                area.TestInformationControl = information;
                area.Initialize();
                logic.SessionLogic.InitializeSessions();

                Assert.Equal("Response", area.HITGraph.TitleText);
                System.Windows.Forms.Control details = Field<System.Windows.Forms.Control>(information, "tableLayoutPanel2");
                Assert.Equal("textTest:", details.Controls[0].Text);
                Assert.Equal("Response:", details.Controls[1].Text);
            }
        }

        [Fact]
        public void TestsOfOneCombinedScreenShowTogetherOnlyWithTheProtocolsDisplayTestsUsedTogether()
        {
            MainLogic logic = NewLogic();
            ProtocolSetup protocol = new ProtocolSetup { ProtocolName = "Combined", DisplayCombinedScreen = true };
            protocol.Tests.Add(new TestSetupCommon(HITTestTypes.ResponseCurve, ProtocolType.Manual) { CombinedScreenIndex = 1 });
            protocol.Tests.Add(new TestSetupInputOutput(HITTestTypes.InputOutput, ProtocolType.Manual) { CombinedScreenIndex = 1 });
            SessionData session = new SessionData(protocol, true);
            foreach (TestData curve in new TestData[] { new ResponseCurveTest(protocol.Tests[0], EarSide.Left), new InputOutputTest(protocol.Tests[1], EarSide.Left) })
            {
                curve.MeasurementData.Add(new XYPoint(1000, 90d));
                session.TestDataSets.Add(new TestDataSet(curve.Settings.TestType));
                session.TestDataSets[session.TestDataSets.Count - 1].Add(curve);
            }
            using (ZALNERO.HIT.TestUI.ContentArea area = new ZALNERO.HIT.TestUI.ContentArea())
            {
                area.TestInformationControl = new ZALNERO.HIT.TestUI.TestInformations();
                area.Initialize();

                logic.SessionLogic.SelectSession(session);
                Assert.Equal(2, Field<System.Collections.IList>(area, "testUis").Count);

                protocol.DisplayCombinedScreen = false;
                logic.SessionLogic.SelectSession(session);
                Assert.Equal(1, Field<System.Collections.IList>(area, "testUis").Count);

                // On no combined screen (0) a test shows singly, as with the setting off: no input/output response beside it.
                protocol.DisplayCombinedScreen = true;
                protocol.Tests.ForEach(test => test.CombinedScreenIndex = 0);
                logic.SessionLogic.SelectSession(session);
                Assert.False(Field<bool>(area, "hasCombinedResponse"));
            }
        }

        [Fact]
        public void CombinedScreenDeletedAndCancelledKeepsItsTests()
        {
            NewLogic();
            List<TestSetup> tests = new List<TestSetup>();
            for (int i = 0; i < 4; i++)
            {
                tests.Add(new TestSetupCommon(HITTestTypes.ResponseCurve, ProtocolType.Manual) { TestName = "Response " + i, CombinedScreenIndex = 1 + i / 2 });
            }
            foreach (string button in new[] { "bt_Cancel", "bt_OK" })
            {
                // The user deletes the first screen and closes with the button.
                using (ZALNERO.HIT.SettingsUI.SettingsCombinedScreen editor = new ZALNERO.HIT.SettingsUI.SettingsCombinedScreen(tests))
                {
                    editor.Show();
                    Field<System.Windows.Forms.TabControl>(editor, "tabControl").SelectedIndex = 0;
                    Field<System.Windows.Forms.Button>(editor, "bt_ButtonDown").PerformClick();
                    Field<System.Windows.Forms.Button>(editor, button).PerformClick();
                }
                int[] expected = button == "bt_Cancel" ? new[] { 1, 1, 2, 2 } : new[] { 0, 0, 1, 1 };
                Assert.Equal(expected, tests.ConvertAll(test => test.CombinedScreenIndex).ToArray());
            }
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
        public void ResponseTestMeasuresACurveOnTheUnit()
        {
            MainLogic logic = NewLogic(new GrantedUnit());
            logic.SessionLogic.ApplyProtocol(NewProtocol("Measured"));
            bool? ended = null;
            ManualResetEvent done = new ManualResetEvent(false);
            logic.SessionLogic.MeasurementEndedEvent += ok => { ended = ok; done.Set(); };

            logic.SessionLogic.Start(EarSide.Left);

            Assert.True(done.WaitOne(10000));
            Assert.True(ended);
            TestData curve = logic.SessionLogic.CurrentTestLogic.TestDataSet.CurrentTest;
            Assert.True(curve.TestIsFinished);
            Assert.Equal(161, curve.MeasurementData.Count);
            Assert.Equal(100d, curve.MeasurementData[0].X);
            Assert.Equal(10000d, curve.MeasurementData[160].X);
            Assert.All(curve.MeasurementData, p => Assert.Equal(curve.InputLevel, p.Y, 3));
        }

        [Fact]
        public void UnlicensedUnitRefusesTheTestWithTheWarning()
        {
            IGeneralHardware hardware = LandetorHardwareCreator.CreateHardware();
            Assert.True(hardware.Connect(0));
            try
            {
                MainLogic logic = NewLogic(hardware);
                logic.SessionLogic.ApplyProtocol(NewProtocol("Refused"));
                WarningCode? warning = null;
                bool? ended = null;
                logic.SessionLogic.CurrentTestLogic.ShowWarningEvent += code => warning = code;
                logic.SessionLogic.MeasurementEndedEvent += ok => ended = ok;

                logic.SessionLogic.Start(EarSide.Left);

                Assert.Equal(WarningCode.None, warning);
                Assert.False(ended);
                Assert.False(logic.SessionLogic.HasData(EarSide.Left));
            }
            finally
            {
                hardware.Disconnect();
            }
        }

        [Fact]
        public void ProtocolTestsReadBackShowTheirOwnViewAndAreRefusedWithTheWarning()
        {
            IGeneralHardware hardware = LandetorHardwareCreator.CreateHardware();
            Assert.True(hardware.Connect(0));
            try
            {
                ProtocolSetup protocol = new ProtocolSetup { ProtocolName = "Distortion" };
                protocol.Tests.Add(new TestSetupHarmonicDistortion(HITTestTypes.HarmonicDistortion, ProtocolType.Manual));
                protocol.Tests.Add(new TestSetupIntermodulationDistortion(HITTestTypes.IntermodulationDistortion, ProtocolType.Manual) { InputLevel = 80 });
                protocol.Tests.Add(new TestSetupAttactRecoveryTime(HITTestTypes.AttackRecovery, ProtocolType.Manual));
                protocol.Tests.Add(new TestSetupTestGain(HITTestTypes.ReferenceTestGain, ProtocolType.Manual));
                string[] views = { "LineCurveTestUi", "IntermodulationCurveView", "TestUIAttackRecoveryTime", "ReferenceGainCurveView" };
                NewLogic().InsertNewProtocol(protocol);
                MainLogic logic = NewLogic(hardware);
                using (ZALNERO.HIT.TestUI.ContentArea area = new ZALNERO.HIT.TestUI.ContentArea())
                {
                    area.TestInformationControl = new ZALNERO.HIT.TestUI.TestInformations();
                    area.Initialize();
                    logic.SessionLogic.InitializeSessions();
                    logic.SessionLogic.ApplyProtocol(logic.GetProtocolByName("Distortion"));
                    Assert.Equal(80, ((TestSetupIntermodulationDistortion)logic.SessionLogic.TestLogics[1].TestSetup).InputLevel);
                    List<double> gridLines = null;
                    for (int i = 0; i < views.Length; i++)
                    {
                        TestLogic test = logic.SessionLogic.TestLogics[i];
                        WarningCode? warning = null;
                        string view = null;
                        test.ShowWarningEvent += code => warning = code;
                        logic.SessionLogic.CurrentTestLogic = test;
                        test.TestCreatedEvent += (type, data) => view = Field<List<ZALNERO.HIT.TestUI.TestUI>>(area, "testUis").Find(ui => ui.TestData == data).GetType().Name;
                        // The frequency axis's grid lines as the new view has drawn them.
                        test.TestCreatedEvent += (type, data) => gridLines = new List<double>((List<double>)typeof(ZenveNo.MelleFen.Axis).GetField("gridLinePositions", BindingFlags.NonPublic | BindingFlags.Instance)
                            .GetValue(Field<ZenveNo.MelleFen.Curve>(Field<List<ZALNERO.HIT.TestUI.TestUI>>(area, "testUis").Find(ui => ui.TestData == data), "curve").CoordinateSystem.XAxis));

                        logic.SessionLogic.Start(EarSide.Left);

                        Assert.Equal(views[i], view);
                        Assert.Equal(WarningCode.None, warning);
                    }
                    // The reference test gain's view, last, draws its setup's reference frequencies.
                    Assert.Contains(1600d, gridLines);
                }
            }
            finally
            {
                hardware.Disconnect();
            }
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        [Fact]
        public void ProtocolManagerTakesTheProtocolTypeChosenLast()
        {
            NewLogic();
            using (ZALNERO.HIT.SettingsUI.ProtocolManager manager = new ZALNERO.HIT.SettingsUI.ProtocolManager(false))
            {
                manager.Show();
                System.Windows.Forms.ComboBox types = Field<System.Windows.Forms.ComboBox>(manager, "comboBoxProtocolType");

                types.SelectedIndex = types.Items.Count - 1;

                Assert.Equal(ProtocolType.IEC60118_7_2005, Field<ProtocolType>(manager, "currentProtocol"));
            }
        }

        [Fact]
        public void ProtocolManagerSavesTheRemovalOfTheOnlyTest()
        {
            MainLogic logic = NewLogic();
            ProtocolSetup protocol = NewProtocol("One");
            protocol.Tests.RemoveAt(1);
            logic.InsertNewProtocol(protocol);
            logic.CurrentProtocol = protocol;
            using (ZALNERO.HIT.SettingsUI.ProtocolManager manager = new ZALNERO.HIT.SettingsUI.ProtocolManager(false))
            {
                manager.Show();
                Field<System.Windows.Forms.ListView>(manager, "fullListOfAllActivatedProtocolTests").Items[0].Selected = true;
                Field<System.Windows.Forms.Button>(manager, "btnRemove").PerformClick();

                Field<System.Windows.Forms.Button>(manager, "btnSave").PerformClick();
            }

            Assert.Empty(logic.GetProtocolByName("One").Tests);
        }

        [Fact]
        public void ChartAreaReloadsTheLimitsOfAProtocolWithoutTests()
        {
            MainLogic logic = NewLogic();
            logic.CurrentProtocol = NewProtocol("Empty");
            using (ZALNERO.HIT.TestUI.ContentArea area = new ZALNERO.HIT.TestUI.ContentArea())
            {
                area.Initialize();
                // MainUi.OnProtocolChanged passes null when the saved protocol has no current test.
                area.ReloadLimitCurves(null);
            }
        }

        [Fact]
        public void ProtocolManagerCancelAnsweredYesSavesAndAsksOnce()
        {
            MainLogic logic = NewLogic();
            ProtocolSetup protocol = NewProtocol("Two");
            logic.InsertNewProtocol(protocol);
            logic.CurrentProtocol = protocol;
            int asked = 0;
            // The user answers each question with Yes.
            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 200 };
            answer.Tick += delegate
            {
                foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
                {
                    if (form.GetType().Name.Contains("MessageBox") && form.Visible)
                    {
                        asked++;
                        form.DialogResult = System.Windows.Forms.DialogResult.Yes;
                        return;
                    }
                }
            };
            using (ZALNERO.HIT.SettingsUI.ProtocolManager manager = new ZALNERO.HIT.SettingsUI.ProtocolManager(false))
            {
                manager.Show();
                Field<System.Windows.Forms.ListView>(manager, "fullListOfAllActivatedProtocolTests").Items[1].Selected = true;
                Field<System.Windows.Forms.Button>(manager, "btnRemove").PerformClick();
                answer.Start();

                Field<System.Windows.Forms.Button>(manager, "btnCancel").PerformClick();

                Assert.False(manager.Visible);
            }
            answer.Dispose();

            Assert.Equal(1, asked);
            Assert.Single(logic.GetProtocolByName("Two").Tests);
        }

        [Fact]
        public void ProtocolManagerHandsTheCurveToTheTestsLimitEditor()
        {
            MainLogic logic = NewLogic();
            logic.InsertNewProtocol(NewProtocol("Limits"));
            logic.CurrentProtocol = logic.GetProtocolByName("Limits");
            List<XYPoint> curve = new List<XYPoint> { new XYPoint(1000, 90d) };
            IList<XYPoint> handed = null;
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 };
            closer.Tick += delegate
            {
                foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
                {
                    if (form is ZALNERO.HIT.SettingsUI.SettingsTest)
                    {
                        handed = Field<IList<XYPoint>>(Field<object>(form, "selectedControl"), "limitCurve");
                        form.Close();
                        closer.Stop();
                        return;
                    }
                }
            };
            closer.Start();
            using (ZALNERO.HIT.SettingsUI.ProtocolManager manager = new ZALNERO.HIT.SettingsUI.ProtocolManager(0, HITTestTypes.ResponseCurve, false, false, curve))
            {
                manager.Show();
                manager.GetType().GetMethod("ProtocolManagerMenu_Activated", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(manager, new object[] { manager, EventArgs.Empty });
            }
            closer.Dispose();

            Assert.Same(curve, handed);
        }

        [Fact]
        public void DistortionEditorHandsTheMovedLevelBackToTheTestsLimits()
        {
            NewLogic();
            TestSetupHarmonicDistortion distortion = new TestSetupHarmonicDistortion(HITTestTypes.HarmonicDistortion, ProtocolType.Manual);
            distortion.TestName = "Distortion";
            System.Windows.Forms.Timer mover = new System.Windows.Forms.Timer { Interval = 200 };
            mover.Tick += delegate
            {
                foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
                {
                    if (form is ZALNERO.HIT.SettingsUI.SettingsHarmonicDistortionGraph)
                    {
                        mover.Stop();
                        ZenveNo.MelleFen.PointMarker marker = Field<ZenveNo.MelleFen.PointMarker[]>(form, "markers")[0];
                        marker.ScreenPosition = marker.CoordinateSystem.ToScreen(new XYPoint(500, 4));
                        form.DialogResult = System.Windows.Forms.DialogResult.OK;
                        return;
                    }
                }
            };
            using (ZALNERO.HIT.SettingsUI.SettingsTest settings = new ZALNERO.HIT.SettingsUI.SettingsTest(new List<TestSetup> { distortion }, distortion))
            {
                settings.Show();
                object panel = Field<object>(settings, "selectedControl");
                Field<System.Windows.Forms.ComboBox>(panel, "comboxHarmonicDistortion500Hz").SelectedIndex = 2;
                mover.Start();
                panel.GetType().GetMethod("OnDBButtonClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(panel, new object[] { null, EventArgs.Empty });
                mover.Dispose();

                FrequencyLimit limit = Assert.Single(Field<List<FrequencyLimit>>(panel, "limitsInDb"));
                Assert.Equal(500, limit.Frequency);
                Assert.Equal(4d, limit.PercentTHD);
                Assert.Equal(65d, limit.Level);
            }
        }

        [Fact]
        public void DistortionPanelSavesTheLevelsItShows()
        {
            NewLogic();
            TestSetupHarmonicDistortion distortion = new TestSetupHarmonicDistortion(HITTestTypes.HarmonicDistortion, ProtocolType.Manual);
            distortion.TestName = "Distortion";
            distortion.FrequencyLimits.Add(new FrequencyLimit { Frequency = 500, Level = 70d, PercentTHD = 3d });
            distortion.FrequencyLimits.Add(new FrequencyLimit { Frequency = 1000, Level = 70d, PercentTHD = 3d });
            using (ZALNERO.HIT.SettingsUI.SettingsTest settings = new ZALNERO.HIT.SettingsUI.SettingsTest(new List<TestSetup> { distortion }, distortion))
            {
                settings.Show();
                object panel = Field<object>(settings, "selectedControl");
                // 500 Hz at 65 dB, 1 kHz off.
                Field<System.Windows.Forms.ComboBox>(panel, "comboxHarmonicDistortion500Hz").SelectedIndex = 2;
                Field<System.Windows.Forms.ComboBox>(panel, "comboxHarmonicDistortion1kHz").SelectedIndex = 0;

                Field<System.Windows.Forms.Button>(settings, "applyCommandButton").PerformClick();

                FrequencyLimit limit = Assert.Single(distortion.FrequencyLimits);
                Assert.Equal(500, limit.Frequency);
                Assert.Equal(65d, limit.Level);
                Assert.Equal(3d, limit.PercentTHD);
            }
        }

        [Fact]
        public void DistortionEditorKeepsTheTypedLevel()
        {
            NewLogic();
            List<double> levels = new List<double> { 10d, 10d };
            using (ZALNERO.HIT.SettingsUI.SettingsHarmonicDistortionGraph editor = new ZALNERO.HIT.SettingsUI.SettingsHarmonicDistortionGraph(new List<int> { 500, 1000 }, levels, HITTestTypes.HarmonicDistortion))
            {
                editor.Show();
                Field<ZenveNo.UI.TextBox[]>(editor, "textBoxes")[1].Text = "4";
                editor.GetType().GetMethod("OnLeaveGotFocusEventHandler", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(editor, new object[] { null, EventArgs.Empty });

                Assert.Equal(new List<double> { 10d, 4d }, editor.DistortionLevels);
            }
        }

        [Fact]
        public void DistortionEditorResetsAllLevels()
        {
            NewLogic();
            List<double> levels = new List<double> { 3d, 4d };
            using (ZALNERO.HIT.SettingsUI.SettingsHarmonicDistortionGraph editor = new ZALNERO.HIT.SettingsUI.SettingsHarmonicDistortionGraph(new List<int> { 500, 1000 }, levels, HITTestTypes.HarmonicDistortion))
            {
                editor.Show();

                Field<System.Windows.Forms.Button>(editor, "ResetAllButton").PerformClick();

                Assert.Equal(new List<double> { 10d, 10d }, editor.DistortionLevels);
                Assert.Equal(10d, Field<ZenveNo.MelleFen.PointMarker[]>(editor, "markers")[1].Position.Y);
            }
        }

        [Fact]
        public void LimitsEditorSetsTheLimitsFromACurveBetweenTheStandardFrequencies()
        {
            NewLogic();
            List<XYPoint> curve = new List<XYPoint>();
            for (double frequency = 90d; frequency < 12000d; frequency *= 1.05d)
            {
                curve.Add(new XYPoint(frequency, 80d));
            }
            using (ZALNERO.HIT.SettingsUI.SettingsLimitsGraph limits = new ZALNERO.HIT.SettingsUI.SettingsLimitsGraph())
            {
                limits.Show();
                limits.SetMeasurementLimit(curve);

                limits.GetType().GetMethod("HigherUpClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(limits, new object[] { null, EventArgs.Empty });

                Assert.All(Field<IList<ZALNERO.HIT.SettingsUI.SettingsFrequencyLowHighLimit>>(limits, "frequencyLimits"), row => Assert.Equal(81d, row.HighLimit));
            }
        }

        [Fact]
        public void TestSettingsOpenForAnInternalNoiseTest()
        {
            NewLogic();
            TestSetupCommon noise = new TestSetupCommon(HITTestTypes.InternalNoise, ProtocolType.Manual) { TestName = "Noise" };
            TestSetupCommon response = new TestSetupCommon(HITTestTypes.ResponseCurve, ProtocolType.Manual) { TestName = "Response" };
            using (ZALNERO.HIT.SettingsUI.SettingsTest settings = new ZALNERO.HIT.SettingsUI.SettingsTest(new List<TestSetup> { noise, response }, response))
            {
                settings.Show();

                Assert.Equal(2, Field<System.Windows.Forms.ListView>(settings, "mainListControl").Items.Count);
                Assert.IsType<ZALNERO.HIT.SettingsUI.SettingsCommonDialog>(Field<object>(settings, "selectedControl"));
            }
        }

        [Fact]
        public void TestSettingsOpenForTheTestsWithAStimulusList()
        {
            NewLogic();
            TestSetup noise = new TestSetupEquivalentInputNoise(HITTestTypes.EquivalentInputNoise, ProtocolType.Manual) { TestName = "EIN" };
            TestSetup gain = new TestSetupTestGain(HITTestTypes.ReferenceTestGain, ProtocolType.Manual) { TestName = "Gain" };
            TestSetup single = new TestSetupSingleFrequency(HITTestTypes.SingleFrequency, ProtocolType.Manual) { TestName = "Single" };
            using (ZALNERO.HIT.SettingsUI.SettingsTest settings = new ZALNERO.HIT.SettingsUI.SettingsTest(new List<TestSetup> { noise, gain, single }, noise))
            {
                settings.Show();

                Assert.Equal(3, Field<System.Windows.Forms.ListView>(settings, "mainListControl").Items.Count);
                Assert.IsType<ZALNERO.HIT.SettingsUI.SettingsEquivalentInputNoiseDialog>(Field<object>(settings, "selectedControl"));
            }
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

        [Fact]
        public void GeneralSettingsRemoveTheSelectedBatteryAndAddAnotherAfterwards()
        {
            MainLogic logic = NewLogic();
            logic.GeneralSettings.CustomBatteries.Add(new BatterySimulatorType(BatterySimulatorTypes.USER, "Zinc-air", 1.4d, 6.6d));
            logic.GeneralSettings.CustomBatteries.Add(new BatterySimulatorType(BatterySimulatorTypes.USER, "Silver", 1.5d, 5d));
            bool opened = false;
            System.Windows.Forms.Timer closer = new System.Windows.Forms.Timer { Interval = 200 };
            closer.Tick += delegate
            {
                foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
                {
                    if (form is ZALNERO.HIT.SettingsUI.AddBattery)
                    {
                        opened = true;
                        closer.Stop();
                        form.DialogResult = System.Windows.Forms.DialogResult.Cancel;
                        return;
                    }
                }
            };
            using (ZALNERO.HIT.SettingsUI.GeneralSettings settings = new ZALNERO.HIT.SettingsUI.GeneralSettings())
            {
                settings.Show();
                settings.GetType().GetMethod("OnRemoveClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(settings, new object[] { null, EventArgs.Empty });
                Assert.Single(Field<System.Windows.Forms.ComboBox>(settings, "cbBatteries").Items);

                // With the remaining battery not selected, Add opens an empty dialog.
                closer.Start();
                settings.GetType().GetMethod("OnAddClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(settings, new object[] { null, EventArgs.Empty });
            }
            closer.Dispose();

            Assert.True(opened);
        }

        [Fact]
        public void GeneralSettingsCancelAnsweredYesSavesAndAsksOnce()
        {
            MainLogic logic = NewLogic();
            bool gridlines = !logic.GeneralSettings.ShowAdvancedGridlines;
            int asked = 0;
            // The user answers each save question with Yes.
            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 200 };
            answer.Tick += delegate
            {
                foreach (System.Windows.Forms.Form form in System.Windows.Forms.Application.OpenForms)
                {
                    if (form.GetType().Name.Contains("MessageBox") && form.Visible)
                    {
                        asked++;
                        form.DialogResult = System.Windows.Forms.DialogResult.Yes;
                        return;
                    }
                }
            };
            using (ZALNERO.HIT.SettingsUI.GeneralSettings settings = new ZALNERO.HIT.SettingsUI.GeneralSettings())
            {
                // The user changes a setting and presses Cancel.
                settings.Shown += delegate
                {
                    Field<System.Windows.Forms.CheckBox>(settings, "cbAdvancedGridlines").Checked = gridlines;
                    answer.Start();
                    Field<System.Windows.Forms.Button>(settings, "btnCancel").PerformClick();
                };
                settings.ShowDialog();
            }
            answer.Dispose();

            Assert.Equal(1, asked);
            Assert.Equal(gridlines, logic.GeneralSettings.ShowAdvancedGridlines);
        }

        [Fact]
        public void PercentileButtonsReportTheFourthRowUnchecked()
        {
            using (ZALNERO.HIT.SettingsUI.PercentileButtons buttons = new ZALNERO.HIT.SettingsUI.PercentileButtons())
            {
                buttons.Percentiles = new List<int> { 30, 65, 90, 95 };
                List<int> reported = null;
                buttons.SettingsChangedEvent += () => reported = buttons.Percentiles;

                // As a click on it does.
                Field<System.Windows.Forms.CheckBox>(buttons, "_checkBox4").CheckState = System.Windows.Forms.CheckState.Unchecked;

                Assert.Equal(new List<int> { 30, 65, 90 }, reported);
            }
        }

        [Fact]
        public void PercentileButtonsReportTheFirstRowCheckedAgain()
        {
            using (ZALNERO.HIT.SettingsUI.PercentileButtons buttons = new ZALNERO.HIT.SettingsUI.PercentileButtons())
            {
                buttons.Percentiles = new List<int> { 30 };
                System.Windows.Forms.CheckBox first = Field<System.Windows.Forms.CheckBox>(buttons, "_checkBox1");
                first.CheckState = System.Windows.Forms.CheckState.Unchecked;
                List<int> reported = null;
                buttons.SettingsChangedEvent += () => reported = buttons.Percentiles;

                first.CheckState = System.Windows.Forms.CheckState.Checked;

                Assert.Equal(new List<int> { 30 }, reported);
            }
        }

        [Fact]
        public void PercentileButtonsShowJustTheShorterListSetAfterALongerOne()
        {
            using (ZALNERO.HIT.SettingsUI.PercentileButtons buttons = new ZALNERO.HIT.SettingsUI.PercentileButtons())
            {
                buttons.Percentiles = new List<int> { 30, 65, 90 };

                buttons.Percentiles = new List<int> { 70 };

                Assert.Equal(new List<int> { 70 }, buttons.Percentiles);
            }
        }

        [Fact]
        public void IntermodulationPanelShowsAndSavesTheTestName()
        {
            NewLogic();
            TestSetupIntermodulationDistortion distortion = new TestSetupIntermodulationDistortion(HITTestTypes.IntermodulationDistortion, ProtocolType.Manual) { TestName = "IMD" };
            using (ZALNERO.HIT.SettingsUI.SettingsIntermodulationDistortionDialog panel = new ZALNERO.HIT.SettingsUI.SettingsIntermodulationDistortionDialog(distortion, true))
            {
                System.Windows.Forms.TextBox name = Field<System.Windows.Forms.TextBox>(panel, "textBox1");
                Assert.Equal("IMD", name.Text);

                name.Text = "IMD 70 dB";

                Assert.True(panel.Save(false));
                Assert.Equal("IMD 70 dB", distortion.TestName);
            }
        }

        [Fact]
        public void EquivalentInputNoisePanelLeftUneditedWritesNothing()
        {
            NewLogic();
            TestSetupEquivalentInputNoise noise = new TestSetupEquivalentInputNoise(HITTestTypes.EquivalentInputNoise, ProtocolType.Manual) { TestName = "EIN" };
            ReferenceFrequency reference = noise.ReferenceFrequencies;
            using (ZALNERO.HIT.SettingsUI.SettingsTest settings = new ZALNERO.HIT.SettingsUI.SettingsTest(new List<TestSetup> { noise }, noise))
            {
                settings.Show();

                Field<System.Windows.Forms.Button>(settings, "okCommandButton").PerformClick();

                Assert.Same(reference, noise.ReferenceFrequencies);
            }
        }

        [Fact]
        public void TestGainPanelShowsAndSavesTheTestName()
        {
            NewLogic();
            TestSetupTestGain gain = new TestSetupTestGain(HITTestTypes.ReferenceTestGain, ProtocolType.Manual) { TestName = "Gain" };
            using (ZALNERO.HIT.SettingsUI.SettingsTestGainDialog panel = new ZALNERO.HIT.SettingsUI.SettingsTestGainDialog(gain, true))
            {
                System.Windows.Forms.TextBox name = Field<System.Windows.Forms.TextBox>(panel, "textBoxTestName");
                Assert.Equal("Gain", name.Text);

                name.Text = "Gain 60 dB";

                Assert.True(panel.Save(false));
                Assert.Equal("Gain 60 dB", gain.TestName);
            }
        }

        [Fact]
        public void CurvesBuiltForPrintingKeepTheirPrintOrderLabel()
        {
            NewLogic();
            TestData common = new TestData(new TestSetupCommon(HITTestTypes.ResponseCurve, ProtocolType.Manual), EarSide.Right) { CurveHandleString = "A" };
            SingleFrequencyTest single = new SingleFrequencyTest(new TestSetupCommon(HITTestTypes.SingleFrequency, ProtocolType.Manual), EarSide.Right) { CurveHandleString = "B", Frequency = 1000 };
            EquivalentInputNoiseTest noise = new EquivalentInputNoiseTest(new TestSetupEquivalentInputNoise(HITTestTypes.EquivalentInputNoise, ProtocolType.Manual), EarSide.Right) { CurveHandleString = "C" };
            foreach (TestData curve in new TestData[] { common, single, noise })
            {
                curve.MeasurementData.Add(new XYPoint(500, 80d));
                curve.MeasurementData.Add(new XYPoint(2000, 85d));
            }
            using (ZALNERO.HIT.TestUI.ContentArea area = new ZALNERO.HIT.TestUI.ContentArea())
            {
                ZenveNo.MelleFen.CoordinateSystem coordinates = area.HITGraph.NewCoordinateSystem();
                ZALNERO.HIT.TestUI.TestUI[] views =
                {
                    new ZALNERO.HIT.TestUI.TestUICommon(common, coordinates, area.HITGraph, 1),
                    new ZALNERO.HIT.TestUI.TestUISingleFrequency(single, coordinates, area.HITGraph, 2),
                    new EquivalentInputNoiseCurves.EquivalentInputNoiseTestUi(noise, coordinates, area.HITGraph, 3),
                };
                views[1].UpdateCurve();

                Assert.Equal(new[] { "1", "2", "3" }, Array.ConvertAll(views, view => view.TestCurve.CurveTextMarker.Text));
            }
        }
    }
}
