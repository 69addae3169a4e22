using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Reflection;
using System.Windows.Forms;
using REMCommon;
using SessionStore;
using Xunit;
using ZALNERO.REM.MainLogic;
using ZALNERO.REM.SettingsData;
using ZALNERO.REM.TestData;
using ZenveNo.DatabaseInterface;
using ZenveNo.FittingPrescription;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZALNERO.Landetor.Common.Hardware;
using ZALNERO.REM.TestUI;
using ZenveNo.HitRemCommon;
using ZenveNo.MelleFen;

namespace Suite.Tests
{
    /// <summary>
    /// The REM module: targets from the prescription chosen for the session, protocols kept and
    /// read back, a measured curve stored in the session store and read back, a start without a
    /// unit. The module logic's state is static (Instance, the settings folder), so the
    /// tests run one after the other.
    /// </summary>
    [Collection("REM")]
    public class RemTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "rem" + Guid.NewGuid().ToString("N"));

        public RemTests()
        {
            Directory.CreateDirectory(folder);
            ZALNERO.REM.SettingsData.GeneralSettings.SetSettingsFolder(folder);
        }

        public void Dispose()
        {
            Directory.Delete(folder, true);
        }

        private static ProtocolSetup Protocol(params TestSetup[] tests)
        {
            ProtocolSetup protocol = new ProtocolSetup();
            protocol.ProtocolName = "P";
            protocol.Tests.AddRange(tests);
            return protocol;
        }

        private static TestSetupCommon Reig()
        {
            TestSetupCommon reig = new TestSetupCommon(REMTestType.REIG);
            reig.TestName = "REIG";
            return reig;
        }

        [Fact]
        public void PrescriptionChosenForTheSessionGivesTheTargetOfTheAudiogram()
        {
            MainLogic logic = new MainLogic();
            logic.ProtocolManager.CurrentProtocol = Protocol(Reig());
            logic.SessionLogic.ApplyProtocol(logic.ProtocolManager.CurrentProtocol);
            logic.SessionLogic.TargetLogic.SetAudiogram(EarSide.Left,
                new List<ThressholdPoint> { new ThressholdPoint(500, 40), new ThressholdPoint(1000, 60), new ThressholdPoint(2000, 80) }, null);

            logic.ProtocolManager.SetTemporaryTarget(new TargetSettingsCommon(FittingPrescriptionType.Half_Gain));
            TargetData half = logic.SessionLogic.GetTargetDataToShow().Single();
            logic.ProtocolManager.SetTemporaryTarget(new TargetSettingsCommon(FittingPrescriptionType.Third_Gain));
            TargetData third = logic.SessionLogic.GetTargetDataToShow().Single();

            Assert.Equal(new[] { 20d, 30d, 40d }, half.TargetDataList.Select(p => p.Y));
            Assert.Equal(FittingPrescriptionType.Third_Gain, third.TargetSettings.FittingPrescriptionSettings.FittingPrescriptionType);
            Assert.NotEqual(half.TargetDataList.Select(p => p.Y), third.TargetDataList.Select(p => p.Y));
            // The stored protocol keeps its own prescription.
            Assert.Equal(FittingPrescriptionType.NAL_NL2, logic.ProtocolManager.CurrentProtocol.TargetSettings.FittingPrescriptionSettings.FittingPrescriptionType);
        }

        [Fact]
        public void NoTargetWithoutAnAudiogramOfTheEar()
        {
            MainLogic logic = new MainLogic();
            logic.ProtocolManager.CurrentProtocol = Protocol(Reig());
            logic.SessionLogic.ApplyProtocol(logic.ProtocolManager.CurrentProtocol);
            logic.ProtocolManager.SetTemporaryTarget(new TargetSettingsCommon(FittingPrescriptionType.Half_Gain));

            Assert.Empty(logic.SessionLogic.GetTargetDataToShow());
        }

        [Fact]
        public void ProtocolsAreSavedAndReadBackWithTheirTestsAndTarget()
        {
            MainLogic logic = new MainLogic();
            logic.ProtocolManager.Load(folder);
            Assert.Equal("Manual", logic.ProtocolManager.CurrentProtocol.ProtocolName);
            TestSetupCommon reig = Reig();
            reig.InputLevel = new List<int> { 55, 65, 80 };
            reig.FMMode = FMMode.FittingClinical;
            TestSetupSpeechMap speech = new TestSetupSpeechMap(REMTestType.SpeechMap) { TestName = "Map", InputLevel = 70 };
            Guid overlay = Guid.NewGuid();
            speech.ListOverlays.Add(overlay);
            speech.PercentileAnalysisSettings.Percentiles.AddRange(new[] { 30, 99 });
            TestSetupResponseGainInputOutput combined = new TestSetupResponseGainInputOutput(REMTestType.ResponseGainInputOutput) { TestName = "RG" };
            combined.InputOutputSetup.EndInputLevel = 85;
            ProtocolSetup protocol = Protocol(reig, speech, combined);
            protocol.TargetSettings = new TargetSettingsNAL_NL2 { Tubing = TubingNAL_NL2.ThinTube, WideBandCompressionThresshold = 45 };
            logic.ProtocolManager.Protocols.Add(protocol);
            logic.ProtocolManager.Save();

            MainLogic again = new MainLogic();
            again.ProtocolManager.Load(folder);
            ProtocolSetup read = again.ProtocolManager.GetProtocolByName("P");

            Assert.Equal(2, again.ProtocolManager.Protocols.Count);
            Assert.Equal(new[] { "REIG", "Map", "RG" }, read.Tests.Select(t => t.TestName));
            TestSetupCommon readReig = (TestSetupCommon)read.Tests[0];
            Assert.Equal(new[] { 55, 65, 80 }, readReig.InputLevel);
            Assert.Equal(FMMode.FittingClinical, readReig.FMMode);
            TestSetupSpeechMap readSpeech = (TestSetupSpeechMap)read.Tests[1];
            Assert.Equal(70, readSpeech.InputLevel);
            Assert.Equal(new[] { overlay }, readSpeech.ListOverlays);
            Assert.Equal(new[] { 30, 99 }, readSpeech.PercentileAnalysisSettings.Percentiles);
            Assert.Equal(85, ((TestSetupResponseGainInputOutput)read.Tests[2]).InputOutputSetup.EndInputLevel);
            TargetSettingsNAL_NL2 target = (TargetSettingsNAL_NL2)read.TargetSettings;
            Assert.Equal(TubingNAL_NL2.ThinTube, target.Tubing);
            Assert.Equal(45, target.WideBandCompressionThresshold);
        }

        [Fact]
        public void MeasuredCurveIsStoredInTheSessionAndReadBackThroughTheStore()
        {
            MainLogic logic = new MainLogic();
            logic.ProtocolManager.CurrentProtocol = Protocol(Reig(), new TestSetupRECD(REMTestType.RECD) { TestName = "RECD" });
            logic.SessionLogic.ApplyProtocol(logic.ProtocolManager.CurrentProtocol);
            TestLogic reig = logic.SessionLogic.TestLogics[0];
            REARTest curve = new REARTest(reig.TestSetup, EarSide.Right) { InputLevel = 65, CurveComment = "aided" };
            reig.TestDataSet.Add(curve);
            reig.AddMeasurementData(new[] { new XYPoint(500, 70.5), new XYPoint(1000, 82.25) });
            logic.SessionLogic.CollectTestData();

            FileDatabase db = new FileDatabase(folder, DatabaseType.ia_pro_q);
            StoredClient client = db.NewClient("Ada", "Lovelace");
            ISession session = db.NewSession(ModuleId.REM, false, client);
            SessionManager.Write(session, logic.SessionLogic.SelectedSession);
            db.SaveSession(session);

            SessionData read = SessionManager.Read(db.GetSessions(client).Single());

            Assert.False(read.IsCurrentSession);
            Assert.Equal(new[] { "REIG", "RECD" }, read.Settings.Tests.Select(t => t.TestName));
            TestData stored = read.TestDataSets[0].Tests.Single();
            Assert.Equal(EarSide.Right, stored.EarSide);
            Assert.Equal("aided", stored.CurveComment);
            Assert.Equal(new[] { 500d, 1000d }, stored.MeasurementData.Select(p => p.X));
            Assert.Equal(new[] { 70.5, 82.25 }, stored.MeasurementData.Select(p => p.Y));
            Assert.Empty(read.TestDataSets[1].Tests);
            Assert.True(stored.ReadOnly);
        }

        /// <summary>
        /// The module connected to the unit, with a protocol of one REIG test.
        /// </summary>
        private MainLogic MeasuringLogic(IGeneralHardware hardware)
        {
            MainLogic logic = new MainLogic();
            logic.Initialize(new HitTests.TestSuiteLogic(folder), hardware);
            logic.ProtocolManager.CurrentProtocol = Protocol(Reig());
            logic.SessionLogic.ApplyProtocol(logic.ProtocolManager.CurrentProtocol);
            return logic;
        }

        [Fact]
        public void AidedResponseIsMeasuredOnTheUnit()
        {
            MainLogic logic = MeasuringLogic(new HitTests.GrantedUnit());
            ManualResetEvent done = new ManualResetEvent(false);
            logic.SessionLogic.MeasurementEndedEvent += () => done.Set();

            logic.SessionLogic.Start(EarSide.Right);

            Assert.True(done.WaitOne(10000));
            REARTest curve = Assert.IsType<REARTest>(logic.SessionLogic.CurrentTestLogic.TestDataSet.CurrentTest);
            Assert.Equal(EarSide.Right, curve.EarSide);
            Assert.Equal(161, curve.MeasurementData.Count);
            Assert.Equal(1000d, curve.MeasurementData[80].X);
            Assert.All(curve.MeasurementData, p => Assert.Equal(curve.InputLevel, p.Y, 3));
        }

        [Fact]
        public void UnlicensedUnitRefusesTheTestWithItsMessage()
        {
            IGeneralHardware hardware = LandetorHardwareCreator.CreateHardware();
            Assert.True(hardware.Connect(0));
            try
            {
                MainLogic logic = MeasuringLogic(hardware);
                string message = null;
                logic.ShowWarningEvent += text => message = text;

                logic.SessionLogic.Start(EarSide.Left);

                Assert.Equal(new ZenveNo.License.NotLicensedException().Message, message);
                Assert.Empty(logic.SessionLogic.CurrentTestLogic.TestDataSet.Tests);
                Assert.Equal(TestRunningState.NotRunning, logic.SessionLogic.CurrentTestLogic.TestRunningState);
            }
            finally
            {
                hardware.Disconnect();
            }
        }

        [Fact]
        public void WithoutAUnitAStartEndsAtOnceWithoutACurve()
        {
            MainLogic logic = new MainLogic();
            logic.ProtocolManager.CurrentProtocol = Protocol(Reig());
            logic.SessionLogic.ApplyProtocol(logic.ProtocolManager.CurrentProtocol);
            int ended = 0;
            logic.SessionLogic.MeasurementEndedEvent += () => ended++;

            logic.SessionLogic.Start(EarSide.Left);

            Assert.Equal(1, ended);
            Assert.Empty(logic.SessionLogic.CurrentTestLogic.TestDataSet.Tests);
            Assert.Equal(TestRunningState.NotRunning, logic.SessionLogic.CurrentTestLogic.TestRunningState);
        }
    

        [Fact]
        public void CurveLabelMenuTransfersACurveToTheOtherEarAsANewCurveOfTheTest()
        {
            MainLogic logic = new MainLogic();
            logic.ProtocolManager.CurrentProtocol = Protocol(Reig());
            logic.SessionLogic.ApplyProtocol(logic.ProtocolManager.CurrentProtocol);
            TestLogic reig = logic.SessionLogic.TestLogics[0];
            REARTest left = new REARTest(reig.TestSetup, EarSide.Left) { InputLevel = 65 };
            reig.TestDataSet.Add(left);
            reig.AddMeasurementData(new[] { new XYPoint(1000, 80) });

            logic.SessionLogic.TransferToOppositeEar(left);

            TestData right = reig.TestDataSet.GetTestDataByEarSide(EarSide.Right).Single();
            Assert.IsType<REARTest>(right);
            Assert.Equal(65, right.InputLevel);
            Assert.Equal(new[] { 80d }, right.MeasurementData.Select(p => p.Y));
            Assert.Same(left, reig.TestDataSet.GetTestDataByEarSide(EarSide.Left).Single());
        }

        // The curve-label menu's Delete removes the selected curve; Delete all removes the ear's
        // curves of the test and keeps the other ear's.
        [Fact]
        public void CurveLabelMenuDeletesTheSelectedCurveAndAllCurvesOfTheEar()
        {
            MainLogic logic = new MainLogic();
            logic.ProtocolManager.CurrentProtocol = Protocol(Reig());
            logic.SessionLogic.ApplyProtocol(logic.ProtocolManager.CurrentProtocol);
            TestLogic reig = logic.SessionLogic.TestLogics[0];
            REARTest first = new REARTest(reig.TestSetup, EarSide.Left);
            REARTest second = new REARTest(reig.TestSetup, EarSide.Left);
            REARTest right = new REARTest(reig.TestSetup, EarSide.Right);
            reig.TestDataSet.Add(first);
            reig.TestDataSet.Add(right);
            reig.TestDataSet.Add(second);
            reig.TestDataSet.CurrentTest = first;

            logic.SessionLogic.DeleteCurrentTestData();
            Assert.Same(second, reig.TestDataSet.GetTestDataByEarSide(EarSide.Left).Single());

            logic.SessionLogic.DeleteAllTestDataForCurrentLogic(EarSide.Left);
            Assert.Same(right, reig.TestDataSet.Tests.Single());
        }

        [Fact]
        public void ResettingAnEditedTargetBringsBackThePrescriptionsTarget()
        {
            MainLogic logic = new MainLogic();
            logic.ProtocolManager.CurrentProtocol = Protocol(Reig());
            logic.SessionLogic.ApplyProtocol(logic.ProtocolManager.CurrentProtocol);
            logic.SessionLogic.TargetLogic.SetAudiogram(EarSide.Left,
                new List<ThressholdPoint> { new ThressholdPoint(500, 40), new ThressholdPoint(1000, 60) }, null);
            logic.ProtocolManager.SetTemporaryTarget(new TargetSettingsCommon(FittingPrescriptionType.Half_Gain));
            TestLogic reig = logic.SessionLogic.TestLogics[0];
            TargetData computed = logic.SessionLogic.GetTargetDataToShow().Single();
            reig.TestDataSet.AddNewTarget(EarSide.Left, REMTestType.REIG, new List<XYPoint> { new XYPoint(500, 5), new XYPoint(1000, 5) },
                computed.TargetSettings, computed.InputLevel);
            TargetData edited = logic.SessionLogic.GetTargetDataToShow().Single();

            logic.SessionLogic.ResetTarget(edited);

            TargetData shown = logic.SessionLogic.GetTargetDataToShow().Single();
            Assert.Equal(RecordedMethod.UserSelectedOrEdited, edited.TargetType);
            Assert.Equal(RecordedMethod.CalculatedTarget, shown.TargetType);
            Assert.Equal(new[] { 20d, 30d }, shown.TargetDataList.Select(p => p.Y));
        }


        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        /// <summary>
        /// The REM main screen shown on the form with REAR chosen in its test list.
        /// </summary>
        private static ZALNERO.REM.MainUI.MainUi ShowOnRear(Form form, MainLogic logic)
        {
            ZALNERO.REM.MainUI.MainUi mainUi = new ZALNERO.REM.MainUI.MainUi(logic, null);
            form.Controls.Add(mainUi);
            form.Show();
            System.Windows.Forms.ComboBox tests = Field<System.Windows.Forms.ComboBox>(mainUi, "testSelector");
            tests.SelectedIndex = tests.Items.IndexOf("REAR");
            return mainUi;
        }

        /// <summary>
        /// A started timer that hands the user's steps the dialog of the type once it is open.
        /// </summary>
        private static System.Windows.Forms.Timer OnDialog<T>(Action<T> steps) where T : Form
        {
            System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 200 };
            user.Tick += delegate
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault();
                if (dialog != null)
                {
                    user.Stop();
                    steps(dialog);
                }
            };
            user.Start();
            return user;
        }

        [Fact]
        public void SingleChartShowsTheTargetOfThePrescriptionChosenInItsPanel()
        {
            MainLogic logic = new MainLogic();
            logic.ProtocolManager.CurrentProtocol = Protocol(Reig());
            logic.SessionLogic.ApplyProtocol(logic.ProtocolManager.CurrentProtocol);
            logic.SessionLogic.TargetLogic.SetAudiogram(EarSide.Left,
                new List<ThressholdPoint> { new ThressholdPoint(500, 40), new ThressholdPoint(1000, 60), new ThressholdPoint(2000, 80) }, null);
            TestInformations panel = new TestInformations();
            ContentArea area = new ContentArea();
            IContentClient screen = area;
            screen.TestInformationControl = panel;
            screen.Initialize();
            screen.Enable();
            using (Form form = new Form())
            {
                form.Controls.Add(area);
                form.Show();
                screen.Show();
                logic.CurrentEarSide = EarSide.Left;

                // The user picks Half Gain in the panel's prescription list.
                ZenveNo.UI.ComboBox prescriptions = Field<ZenveNo.UI.ComboBox>(panel, "cbPreset1");
                prescriptions.SelectedIndex = prescriptions.Items.IndexOf("Half Gain");
                typeof(System.Windows.Forms.ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(prescriptions, new object[] { EventArgs.Empty });

                Assert.Equal(FittingPrescriptionType.Half_Gain, logic.ProtocolManager.CurrentProtocol.TemporaryTargetSettings.FittingPrescriptionType);
                LineCurve target = Field<List<LineCurve>>(area, "targetCurves").Single();
                Assert.Equal(new[] { 20d, 30d, 40d }, target.DataList.Select(p => p.Y));
            }
        }

        [Fact]
        public void DualScreenShowsItsTwoChartsFollowingTheCurrentTest()
        {
            MainLogic logic = new MainLogic();
            logic.ProtocolManager.CurrentProtocol = Protocol(Reig());
            logic.SessionLogic.ApplyProtocol(logic.ProtocolManager.CurrentProtocol);
            ContentAreaDualScreen dual = new ContentAreaDualScreen();
            IContentClient screen = dual;
            screen.TestInformationControl = new TestInformations();
            screen.Initialize();
            using (Form form = new Form())
            {
                form.Controls.Add(dual);
                form.Show();
                screen.Show();

                Assert.True(Field<REMChart>(dual, "leftChart").Visible);
                Assert.True(Field<REMChart>(dual, "primaryChart").Visible);
                Assert.Same(logic.SessionLogic.TestLogics[0], Field<TestLogic>(dual, "testLogic"));
            }
        }

        [Fact]
        public void MainScreenRunAsDualScreenDrawsEachTestOnTheChartOfItsGroup()
        {
            MainLogic logic = new MainLogic();
            TestSetupInputOutput inputOutput = new TestSetupInputOutput(REMTestType.AC);
            inputOutput.TestName = "IO";
            logic.ProtocolManager.CurrentProtocol = Protocol(Reig(), inputOutput);
            logic.SessionLogic.ApplyProtocol(logic.ProtocolManager.CurrentProtocol);
            ZALNERO.REM.SettingsData.GeneralSettings.Instance.RunAsDualScreen = true;
            try
            {
                using (Form form = new Form())
                {
                    ZALNERO.REM.MainUI.MainUi mainUi = new ZALNERO.REM.MainUI.MainUi(logic, null);
                    form.Controls.Add(mainUi);
                    form.Show();
                    ContentAreaDualScreen dual = Field<ContentAreaDualScreen>(mainUi, "contentArea");

                    Field<System.Windows.Forms.ComboBox>(mainUi, "testSelector").SelectedIndex = 1;
                    Assert.Equal("IO", Field<REMChart>(dual, "primaryChart").TitleText);
                    Field<System.Windows.Forms.ComboBox>(mainUi, "testSelector").SelectedIndex = 0;
                    Assert.Equal("REIG", Field<REMChart>(dual, "leftChart").TitleText);
                }
            }
            finally
            {
                ZALNERO.REM.SettingsData.GeneralSettings.Instance.RunAsDualScreen = false;
            }
        }

        [Fact]
        public void CombinedScreenMeasuresTheResponseUntilItsInputOutputChartIsClicked()
        {
            MainLogic logic = new MainLogic();
            logic.ProtocolManager.CurrentProtocol = Protocol(new TestSetupResponseGainInputOutput(REMTestType.ResponseGainInputOutput) { TestName = "RG" });
            logic.SessionLogic.ApplyProtocol(logic.ProtocolManager.CurrentProtocol);
            ResponseGainInputOutputLogic combined = (ResponseGainInputOutputLogic)logic.SessionLogic.TestLogics[0];
            ResponseGainInputOutput screen = new ResponseGainInputOutput();
            screen.TestInformationControl = new TestInformations();
            screen.Initialize();
            using (Form form = new Form())
            {
                form.Controls.Add(screen);
                form.Show();
                logic.SessionLogic.CurrentTestLogic = combined;
                Assert.Same(combined.ResponseLogic, Field<TestLogic>(screen, "logic"));

                typeof(Control).GetMethod("OnMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(Field<REMChart>(screen, "chart"), new object[] { new MouseEventArgs(MouseButtons.Left, 1, 10, 10, 0) });

                Assert.Equal(REMTestType.InputOutputIndependentTest, combined.ActiveTestType);
                Assert.Same(combined.InputOutputLogic, Field<TestLogic>(screen, "logic"));
            }
        }

        [Fact]
        public void TubeCalibrationScreenDrawsTheMeasuredTubeCurveInTheEarsColour()
        {
            MainLogic logic = new MainLogic();
            TubeCalibration screen = new TubeCalibration();
            screen.TestInformationControl = new TestInformations();
            using (Form form = new Form())
            {
                form.Controls.Add(screen);
                form.Show();
                TubeCalibrationLogic tube = logic.SessionLogic.TubeCalibration;
                tube.AddCopy(new ZALNERO.REM.TestData.TestData(tube.TestSetup, EarSide.Left), EarSide.Left);
                tube.AddMeasurementData(new[] { new XYPoint(1000, 2), new XYPoint(2000, -3) });

                TubeCalibrationOverlay overlay = Field<TubeCalibrationOverlay>(screen, "m_overlay");
                LineCurve curve = Field<LineCurve>(overlay, "tubeCurve");
                Assert.Equal(new[] { 2d, -3d }, curve.DataList.Select(p => p.Y));
                Assert.Equal(System.Drawing.Color.Red, curve.Color);
                Assert.False(curve.Hidden);
            }
        }

        [Fact]
        public void ProbePlacementScreenShowsTheLevelMeasuredAtTheProbe()
        {
            MainLogic logic = MeasuringLogic(new HitTests.GrantedUnit());
            PropePlacement screen = new PropePlacement();
            screen.TestInformationControl = new TestInformations();
            screen.Initialize();
            using (Form form = new Form())
            {
                form.Controls.Add(screen);
                form.Show();
                ManualResetEvent done = new ManualResetEvent(false);
                logic.SessionLogic.PropeMeasurement.MesurementEndedEvent += () => done.Set();

                logic.SessionLogic.PropeMeasurement.Start(EarSide.Right);
                Assert.True(done.WaitOne(10000));
                for (int i = 0; i < 20 && Field<Curve>(screen, "curve") == null; i++)
                {
                    Application.DoEvents();
                    Thread.Sleep(50);
                }

                BarCurve bar = Assert.IsType<BarCurve>(Field<Curve>(screen, "curve"));
                Assert.NotEmpty(bar.DataList);
                Assert.Equal(logic.SessionLogic.PropeMeasurement.GetCurveText(), bar.CurveTextMarker.Text);
            }
        }

        [Fact]
        public void VisibleSpeechScreenShowsTheAidedSpectrumLeftAndTheUnaidedRight()
        {
            MainLogic logic = new MainLogic();
            logic.CurrentEarSide = EarSide.Right;
            TestSetupVisibleSpeech setup = new TestSetupVisibleSpeech(REMTestType.VSP);
            setup.DisplayStyle = DisplayStyle.FillStyle;
            VisibleSpeechLogic speech = new VisibleSpeechLogic(logic, setup);
            logic.SessionLogic.TestLogics.Add(speech);
            VisibleSpeech screen = new VisibleSpeech();
            screen.Initialize();
            using (Form form = new Form())
            {
                form.Controls.Add(screen);
                form.Show();
                logic.SessionLogic.CurrentTestLogic = speech;
                VisibleSpeechTest source = new VisibleSpeechTest(setup, EarSide.Right);
                speech.AddCopy(source, EarSide.Right);
                VisibleSpeechTest test = (VisibleSpeechTest)speech.GetTestData(EarSide.Right);
                test.UnAidedData.Add(new XYPoint(1000, 30));
                test.AudibilityAided = 0.657;
                test.AudibilityUnAided = 0.2;
                speech.AddMeasurementData(new[] { new XYPoint(1000, 55) });

                Curve aided = Field<TestCurveBinding>(screen, "leftCurveMethods").AllCurves().Single();
                Curve unaided = Field<TestCurveBinding>(screen, "rightCurveMethods").AllCurves().Single();
                Assert.Equal(new[] { 55d }, aided.DataList.Select(p => p.Y));
                Assert.Equal(new[] { 30d }, unaided.DataList.Select(p => p.Y));
                Assert.EndsWith(": 65%", Field<Chart>(screen, "Chart_Left").TitleText);
            }
        }

        [Fact]
        public void VisibleSpeechLevelAxisIsReversedOnlyWhenSetSo()
        {
            new MainLogic();
            using (VisibleSpeech screen = new VisibleSpeech())
            {
                Axis level = Field<CoordinateSystem>(screen, "leftCoordinateSystem").YAxis;
                screen.ReversedCoordinateSystem = false;
                Assert.Equal(new[] { 0d, 130d }, new[] { level.Min, level.Max });
                screen.ReversedCoordinateSystem = true;
                screen.ReversedCoordinateSystem = true;
                Assert.Equal(new[] { 130d, 0d }, new[] { level.Min, level.Max });
            }
        }

        [Fact]
        public void SpeechMapScreenShowsTheTargetAndTheMeasuredSpeech()
        {
            MainLogic logic = new MainLogic();
            logic.CurrentEarSide = EarSide.Right;
            TestSetupSpeechMap setup = new TestSetupSpeechMap(REMTestType.SpeechMap);
            logic.ProtocolManager.CurrentProtocol = Protocol(setup);
            logic.SessionLogic.ApplyProtocol(logic.ProtocolManager.CurrentProtocol);
            TestLogic speech = logic.SessionLogic.FindLogic(REMTestType.SpeechMap);
            List<XYPoint> targetPoints = new List<XYPoint> { new XYPoint(1000, 60), new XYPoint(2000, 58) };
            speech.TestDataSet.SetTarget(new TargetData(EarSide.Right, targetPoints, null, speech.CurrentInputLevelToMeasure(), REMTestType.SpeechMap));
            SpeechMap screen = new SpeechMap();
            screen.TestInformationControl = new TestInformations();
            screen.Initialize();
            using (Form form = new Form())
            {
                form.Controls.Add(screen);
                form.Show();
                logic.SessionLogic.CurrentTestLogic = speech;
                screen.Enable();
                SpeechMapTest source = new SpeechMapTest(setup, EarSide.Right);
                source.MeasurementData.Add(new XYPoint(1000, 55));
                speech.AddCopy(source, EarSide.Right);

                Assert.Contains(Field<List<LineCurve>>(screen, "targetLineCurves"), c => c.DataList.Select(p => p.Y).SequenceEqual(new[] { 60d, 58d }));
                Assert.Contains(Field<List<TestUI>>(screen, "testUis"), t => t.TestCurve.DataList.Select(p => p.Y).SequenceEqual(new[] { 55d }));
            }
        }

        [Fact]
        public void MainScreenShowsEachTestOnTheScreenOfItsKindAndTheToolsAfterTheTests()
        {
            MainLogic logic = new MainLogic();
            logic.CurrentEarSide = EarSide.Right;
            TestSetupResponseGainInputOutput combined = new TestSetupResponseGainInputOutput(REMTestType.ResponseGainInputOutput) { TestName = "RG" };
            TestSetupVisibleSpeech speech = new TestSetupVisibleSpeech(REMTestType.VSP) { TestName = "VSP" };
            logic.ProtocolManager.CurrentProtocol = Protocol(Reig(), combined, speech);
            logic.SessionLogic.ApplyProtocol(logic.ProtocolManager.CurrentProtocol);
            using (Form form = new Form())
            {
                ZALNERO.REM.MainUI.MainUi mainUi = new ZALNERO.REM.MainUI.MainUi(logic, null);
                form.Controls.Add(mainUi);
                form.Show();
                System.Windows.Forms.ComboBox tests = Field<System.Windows.Forms.ComboBox>(mainUi, "testSelector");
                Assert.Equal(new object[] { "REIG", "RG", "VSP", "Tube calibration", "Probe placement" }, tests.Items.Cast<object>());

                tests.SelectedIndex = 1;
                Assert.True(Field<ResponseGainInputOutput>(mainUi, "responseGainInputOutput").Visible);
                Assert.False(Field<UserControl>(mainUi, "contentArea").Visible);

                // A new visible-speech test keeps its default display: its curve is drawn as a line.
                tests.SelectedIndex = 2;
                VisibleSpeech screen = Field<VisibleSpeech>(mainUi, "visibleSpeech");
                Assert.True(screen.Visible);
                logic.SessionLogic.CurrentTestLogic.AddCopy(new VisibleSpeechTest(speech, EarSide.Right), EarSide.Right);
                Assert.IsType<LineCurve>(Field<TestCurveBinding>(screen, "leftCurveMethods").AllCurves().Single());

                tests.SelectedIndex = 3;
                Assert.True(Field<TubeCalibration>(mainUi, "tubeCalibration").Visible);
                Assert.False(screen.Visible);
                tests.SelectedIndex = 4;
                Assert.True(Field<PropePlacement>(mainUi, "propePlacement").Visible);
                tests.SelectedIndex = 0;
                Assert.True(Field<UserControl>(mainUi, "contentArea").Visible);
            }
        }

        [Fact]
        public void SessionSavedFromTheMainScreenIsListedAndReopenedReadOnly()
        {
            FileDatabase db = new FileDatabase(folder, DatabaseType.ia_pro_q);
            db.CurrentClient = db.NewClient("Ada", "Lovelace");
            MainLogic logic = new MainLogic();
            logic.Initialize(new HitTests.TestSuiteLogic(folder, db), null);
            TestLogic reig = logic.SessionLogic.TestLogics[0];
            reig.TestDataSet.Add(new REARTest(reig.TestSetup, EarSide.Left) { InputLevel = 65 });
            reig.AddMeasurementData(new[] { new XYPoint(1000, 70) });
            using (Form form = new Form())
            {
                ZALNERO.REM.MainUI.MainUi mainUi = new ZALNERO.REM.MainUI.MainUi(logic, null);
                form.Controls.Add(mainUi);
                form.Show();
                SessionData inProgress = logic.SessionLogic.SelectedSession;

                ((Button)mainUi.Controls.Find("saveButton", true).Single()).PerformClick();
                System.Windows.Forms.ComboBox sessionList = Field<System.Windows.Forms.ComboBox>(mainUi, "sessionSelector");
                Assert.Equal(2, sessionList.Items.Count);
                sessionList.SelectedIndex = 1;

                TestData reopened = logic.SessionLogic.TestLogics[0].TestDataSet.Tests.Single();
                Assert.False(logic.SessionLogic.SelectedSession.IsCurrentSession);
                Assert.True(reopened.ReadOnly);
                Assert.Equal(new[] { 70d }, reopened.MeasurementData.Select(p => p.Y));
                sessionList.SelectedIndex = 0;
                Assert.Same(inProgress, logic.SessionLogic.SelectedSession);
            }
        }

        /// <summary>
        /// The single chart of a REIG protocol on the left ear, shown in a window, after a curve of
        /// the test was added.
        /// </summary>
        private static Form ShowSingleChartWithCurve(out ContentArea area, out TestInformations information, out TestLogic reig)
        {
            MainLogic logic = new MainLogic();
            logic.ProtocolManager.CurrentProtocol = Protocol(Reig());
            logic.SessionLogic.ApplyProtocol(logic.ProtocolManager.CurrentProtocol);
            logic.CurrentEarSide = EarSide.Left;
            area = new ContentArea();
            IContentClient screen = area;
            information = new TestInformations();
            screen.TestInformationControl = information;
            screen.Initialize();
            screen.Enable();
            Form form = new Form();
            form.Controls.Add(area);
            form.Show();
            screen.Show();
            reig = logic.SessionLogic.TestLogics[0];
            reig.AddCopy(new REARTest(reig.TestSetup, EarSide.Left) { InputLevel = 65, MeasurementData = { new XYPoint(1000, 20) } }, EarSide.Left);
            return form;
        }

        // A note typed in the information panel becomes the comment of the current curve.
        [Fact]
        public void NoteTypedInTheInformationPanelIsTheCurrentCurvesComment()
        {
            ContentArea area;
            TestInformations information;
            TestLogic reig;
            using (ShowSingleChartWithCurve(out area, out information, out reig))
            {
                Field<TextBox>(information, "tbAdditionalNotes").Text = "open fit";

                Assert.Equal("open fit", reig.TestDataSet.CurrentTest.CurveComment);
            }
        }

        [Fact]
        public void CurveLabelMenuHidesTheCurveWhoseLabelWasClicked()
        {
            ContentArea area;
            TestInformations information;
            TestLogic reig;
            using (ShowSingleChartWithCurve(out area, out information, out reig))
            {
                TestUI shown = Field<List<TestUI>>(area, "testUIs").Single();
                CurveTextMarker label = ((LineCurve)shown.TestCurve).CurveTextMarker;

                // A click on the curve's label selects it; the menu's Hide entry marks it hidden.
                typeof(Marker).GetMethod("OnMouseClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(label, new object[] { label, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
                MenuItem hide = new MenuItem("Hide") { Tag = shown.TestCurve };
                typeof(ContentArea).GetMethod("ToggleCurveHiddenClicked", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(area, new object[] { hide, EventArgs.Empty });

                Assert.Same(shown.TestData, reig.TestDataSet.CurrentTest);
                Assert.True(shown.TestData.HideCurve);
            }
        }

        [Fact]
        public void TestSettingsDialogAppliesTheEditedPanelToTheProtocolAndTheSession()
        {
            MainLogic logic = new MainLogic();
            logic.ProtocolManager.CurrentProtocol = Protocol(Reig());
            logic.SessionLogic.ApplyProtocol(logic.ProtocolManager.CurrentProtocol);
            System.Windows.Forms.Timer editor = new System.Windows.Forms.Timer { Interval = 200 };
            editor.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is ZALNERO.REM.SettingsUI.SettingsTest)
                    {
                        editor.Stop();
                        object panel = Field<List<UserControl>>(form, "controls").Single();
                        Field<ZenveNo.UI.TextBox>(panel, "testNameTextBox").Text = "REIG aided";
                        Field<Button>(form, "btnOk").PerformClick();
                        return;
                    }
                }
            };
            editor.Start();

            DialogResult result = logic.ProtocolManager.EditTests(logic.ProtocolManager.CurrentProtocol, logic.ProtocolManager.CurrentProtocol.Tests[0]);
            editor.Dispose();

            Assert.Equal(DialogResult.OK, result);
            Assert.Equal("REIG aided", logic.ProtocolManager.CurrentProtocol.Tests[0].TestName);
            Assert.Equal("REIG aided", logic.SessionLogic.CurrentTestLogic.TestSetup.TestName);
        }

        [Fact]
        public void TargetEditedOnTheChartFromTheMainScreenIsKeptAsTheUsersTarget()
        {
            MainLogic logic = new MainLogic();
            logic.ProtocolManager.CurrentProtocol = Protocol(Reig());
            logic.SessionLogic.ApplyProtocol(logic.ProtocolManager.CurrentProtocol);
            logic.CurrentEarSide = EarSide.Left;

            // A click on the chart sets the point under the marker (1 kHz).
            TargetData edited = TargetEditedByAClickOnTheChart(logic);
            Assert.Equal(RecordedMethod.UserSelectedOrEdited, edited.TargetType);
            Assert.Equal(new[] { 1000d }, edited.TargetDataList.Select(p => p.X));
        }

        [Fact]
        public void TargetWithPointsIsEditedOnTheChartPointByPoint()
        {
            MainLogic logic = new MainLogic();
            logic.ProtocolManager.CurrentProtocol = Protocol(Reig());
            logic.SessionLogic.ApplyProtocol(logic.ProtocolManager.CurrentProtocol);
            logic.CurrentEarSide = EarSide.Left;
            logic.SessionLogic.TargetLogic.SetAudiogram(EarSide.Left,
                new List<ThressholdPoint> { new ThressholdPoint(500, 40), new ThressholdPoint(1000, 60), new ThressholdPoint(2000, 80) }, null);
            logic.ProtocolManager.SetTemporaryTarget(new TargetSettingsCommon(FittingPrescriptionType.Half_Gain));

            // The marker starts at 1 kHz, 50 dB: the click moves the Half Gain target's 1 kHz point there.
            TargetData edited = TargetEditedByAClickOnTheChart(logic);
            Assert.Equal(RecordedMethod.UserSelectedOrEdited, edited.TargetType);
            Assert.Equal(new[] { 20d, 50d, 40d }, edited.TargetDataList.Select(p => p.Y));
        }

        /// <summary>
        /// Shows the REM main screen on the logic; with Edit target on, clicks the single chart
        /// once (at the marker), turns Edit target off and gives the target then shown.
        /// </summary>
        private static TargetData TargetEditedByAClickOnTheChart(MainLogic logic)
        {
            using (Form form = new Form())
            {
                ZALNERO.REM.MainUI.MainUi mainUi = new ZALNERO.REM.MainUI.MainUi(logic, null);
                form.Controls.Add(mainUi);
                form.Show();
                ContentArea area = Field<ContentArea>(mainUi, "contentArea");
                CheckBox edit = (CheckBox)mainUi.Controls.Find("editTargetButton", true).Single();
                edit.Checked = true;
                typeof(ContentArea).GetMethod("OnChartMouseClick", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(area, new object[] { area, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0) });
                edit.Checked = false;
                return logic.SessionLogic.GetTargetDataToShow().Single();
            }
        }

        [Fact]
        public void NalRWithoutA500HzThresholdLeavesTheTestWithoutATarget()
        {
            MainLogic logic = new MainLogic();
            logic.ProtocolManager.CurrentProtocol = Protocol(Reig());
            logic.SessionLogic.ApplyProtocol(logic.ProtocolManager.CurrentProtocol);
            logic.CurrentEarSide = EarSide.Right;
            logic.SessionLogic.TargetLogic.SetAudiogram(EarSide.Right,
                new List<ThressholdPoint> { new ThressholdPoint(1000, 30), new ThressholdPoint(2000, 40), new ThressholdPoint(4000, 50) }, null);
            using (Form form = new Form())
            {
                ZALNERO.REM.MainUI.MainUi mainUi = new ZALNERO.REM.MainUI.MainUi(logic, null);
                form.Controls.Add(mainUi);
                form.Show();

                // The user picks NAL-R in the information panel's prescription list.
                ZenveNo.UI.ComboBox prescriptions = Field<ZenveNo.UI.ComboBox>(Field<TestInformations>(mainUi, "testInformations"), "cbPreset1");
                prescriptions.SelectedIndex = prescriptions.Items.IndexOf("NAL-R");
                typeof(System.Windows.Forms.ComboBox).GetMethod("OnSelectionChangeCommitted", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(prescriptions, new object[] { EventArgs.Empty });

                Assert.Equal(FittingPrescriptionType.NAL_R, logic.ProtocolManager.CurrentProtocol.TemporaryTargetSettings.FittingPrescriptionType);
                Assert.Empty(Field<List<LineCurve>>(Field<ContentArea>(mainUi, "contentArea"), "targetCurves"));
            }
        }

        [Fact]
        public void InputOutputTestOfTheSingleChartScreenIsDrawnOnTheDualChart()
        {
            MainLogic logic = new MainLogic();
            logic.ProtocolManager.CurrentProtocol = Protocol(Reig(), new TestSetupInputOutput(REMTestType.AC) { TestName = "IO" });
            logic.SessionLogic.ApplyProtocol(logic.ProtocolManager.CurrentProtocol);
            using (Form form = new Form())
            {
                ZALNERO.REM.MainUI.MainUi mainUi = new ZALNERO.REM.MainUI.MainUi(logic, null);
                form.Controls.Add(mainUi);
                form.Show();

                Field<System.Windows.Forms.ComboBox>(mainUi, "testSelector").SelectedIndex = 1;

                ContentAreaDualScreen shown = Assert.IsType<ContentAreaDualScreen>(Field<Control>(mainUi, "shownScreen"));
                Assert.True(shown.Visible);
                Assert.Equal("IO", Field<REMChart>(shown, "primaryChart").TitleText);
            }
        }

        [Fact]
        public void TestSettingsDialogAsksBeforeDroppingAnEditAndKeepsItOnYes()
        {
            MainLogic logic = new MainLogic();
            logic.ProtocolManager.CurrentProtocol = Protocol(Reig());
            logic.SessionLogic.ApplyProtocol(logic.ProtocolManager.CurrentProtocol);
            bool asked = false;
            // The user answers the question with Yes (the question runs inside the Cancel click).
            System.Windows.Forms.Timer answer = new System.Windows.Forms.Timer { Interval = 200 };
            answer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form.GetType().Name.Contains("MessageBox"))
                    {
                        asked = true;
                        answer.Stop();
                        form.DialogResult = DialogResult.Yes;
                        return;
                    }
                }
            };
            // The user renames the test and cancels.
            System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 200 };
            user.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is ZALNERO.REM.SettingsUI.SettingsTest)
                    {
                        user.Stop();
                        Field<ZenveNo.UI.TextBox>(Field<List<UserControl>>(form, "controls").Single(), "testNameTextBox").Text = "REIG open fit";
                        answer.Start();
                        Field<Button>(form, "btnCancel").PerformClick();
                        return;
                    }
                }
            };
            user.Start();

            DialogResult result = logic.ProtocolManager.EditTests(logic.ProtocolManager.CurrentProtocol, logic.ProtocolManager.CurrentProtocol.Tests[0]);
            user.Dispose();
            answer.Dispose();

            Assert.True(asked);
            Assert.Equal(DialogResult.Cancel, result);
            Assert.Equal("REIG open fit", logic.ProtocolManager.CurrentProtocol.Tests[0].TestName);
        }

        [Fact]
        public void TestSettingsPanelsLayTheirControlsApartWithinTheirBoxes()
        {
            MainLogic logic = new MainLogic();
            logic.ProtocolManager.CurrentProtocol = Protocol(Reig(), new TestSetupRECD(REMTestType.RECD) { TestName = "RECD" },
                new TestSetupCommon(REMTestType.SRT) { TestName = "REAR" }, new TestSetupVisibleSpeech(REMTestType.VSP) { TestName = "VSP" },
                new TestSetupSpeechMap(REMTestType.SpeechMap) { TestName = "Map" }, new TestSetupInputOutput(REMTestType.AC) { TestName = "IO" });
            logic.SessionLogic.ApplyProtocol(logic.ProtocolManager.CurrentProtocol);
            List<string> overlaps = new List<string>();
            System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 200 };
            user.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is ZALNERO.REM.SettingsUI.SettingsTest)
                    {
                        user.Stop();
                        List<UserControl> panels = Field<List<UserControl>>(form, "controls");
                        Assert.Equal(6, panels.Count);
                        panels.ForEach(panel => CollectOverlaps(panel, overlaps));
                        Field<Button>(form, "btnCancel").PerformClick();
                        return;
                    }
                }
            };
            user.Start();

            logic.ProtocolManager.EditTests(logic.ProtocolManager.CurrentProtocol, logic.ProtocolManager.CurrentProtocol.Tests[0]);
            user.Dispose();

            Assert.Empty(overlaps);
        }

        /// <summary>Names the controls of a box (and of the group boxes and panels in it) that lie over another or past the box's edge.</summary>
        private static void CollectOverlaps(Control box, List<string> overlaps)
        {
            List<Control> children = box.Controls.Cast<Control>().ToList();
            foreach (Control child in children)
            {
                if (child.Right > box.Width && !(box is UserControl))
                {
                    overlaps.Add(child.Name + " past " + box.Name);
                }
                if (children.Any(other => other != child && other.Bounds.IntersectsWith(child.Bounds)))
                {
                    overlaps.Add(child.Name + " in " + box.Name);
                }
                if (child is GroupBox || child is Panel)
                {
                    CollectOverlaps(child, overlaps);
                }
            }
        }

        [Fact]
        public void PrescriptionDialogOfTheMainScreenMakesTheTargetsOfThePrescriptionChosen()
        {
            MainLogic logic = new MainLogic();
            logic.ProtocolManager.CurrentProtocol = Protocol(Reig());
            logic.SessionLogic.ApplyProtocol(logic.ProtocolManager.CurrentProtocol);
            logic.CurrentEarSide = EarSide.Left;
            logic.SessionLogic.TargetLogic.SetAudiogram(EarSide.Left,
                new List<ThressholdPoint> { new ThressholdPoint(500, 40), new ThressholdPoint(1000, 60), new ThressholdPoint(2000, 80) }, null);
            // The user chooses NAL-NL1 (the fourth of the dialog's prescriptions), sees its vents and presses OK.
            int vents = 0;
            System.Windows.Forms.Timer user = new System.Windows.Forms.Timer { Interval = 200 };
            user.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is ZALNERO.REM.SettingsUI.FittingPrescriptionSettings)
                    {
                        user.Stop();
                        Field<ComboBox>(form, "comboBoxPrescription").SelectedIndex = 3;
                        vents = Field<ComboBox>(form, "comboBoxVent").Items.Count;
                        Field<Button>(form, "buttonOk").PerformClick();
                        return;
                    }
                }
            };
            using (Form form = new Form())
            {
                ZALNERO.REM.MainUI.MainUi mainUi = new ZALNERO.REM.MainUI.MainUi(logic, null);
                form.Controls.Add(mainUi);
                form.Show();
                user.Start();
                ((Button)mainUi.Controls.Find("prescriptionButton", true).Single()).PerformClick();
                user.Dispose();

                Assert.Equal(6, vents);
                Assert.Equal(FittingPrescriptionType.NAL_NL1, logic.SessionLogic.GetTargetDataToShow().Single().TargetSettings.FittingPrescriptionSettings.FittingPrescriptionType);
                Assert.Equal(FittingPrescriptionType.NAL_NL2, logic.ProtocolManager.CurrentProtocol.TargetSettings.FittingPrescriptionSettings.FittingPrescriptionType);
            }
        }

        [Fact]
        public void PrescriptionDialogSwitchedToNalFromAnotherTypeKeepsTheDefaultThreshold()
        {
            using (ZALNERO.REM.SettingsUI.FittingPrescriptionSettings dialog = new ZALNERO.REM.SettingsUI.FittingPrescriptionSettings(
                false, false, new TargetSettingsCommon(FittingPrescriptionType.Analogue), System.Drawing.Point.Empty))
            {
                dialog.Show();
                // The user chooses NAL-NL1 (the fourth prescription), leaves its threshold box as it is and presses OK.
                Field<ComboBox>(dialog, "comboBoxPrescription").SelectedIndex = 3;
                Field<Button>(dialog, "buttonOk").PerformClick();

                Assert.Equal(50, Assert.IsType<TargetSettimgsNAL_NL1>(dialog.Target).WideBandCompressionThresshold);
            }
        }

        [Fact]
        public void PrescriptionDialogKeepsTheLanguageOfTheNalNl2SettingsItOpensWith()
        {
            TargetSettingsNAL_NL2 saved = new TargetSettingsNAL_NL2 { LanguageType = ZenveNo.FittingPrescription.Language.Tonal };
            using (ZALNERO.REM.SettingsUI.FittingPrescriptionSettings dialog = new ZALNERO.REM.SettingsUI.FittingPrescriptionSettings(
                false, false, saved, System.Drawing.Point.Empty))
            {
                dialog.Show();
                Field<Button>(dialog, "buttonOk").PerformClick();

                Assert.Equal(ZenveNo.FittingPrescription.Language.Tonal, Assert.IsType<TargetSettingsNAL_NL2>(dialog.Target).LanguageType);
            }
        }

        [Fact]
        public void PrescriptionDialogNamesEachReserveGainInItsList()
        {
            using (ZALNERO.REM.SettingsUI.FittingPrescriptionSettings dialog = new ZALNERO.REM.SettingsUI.FittingPrescriptionSettings(
                false, false, new TargetSettingsCommon(FittingPrescriptionType.Analogue), System.Drawing.Point.Empty))
            {
                dialog.Show();
                ComboBox reserveGain = Field<ComboBox>(dialog, "comboBoxReserveGain");

                Assert.Equal(6, reserveGain.Items.Cast<object>().Select(i => i.ToString()).Distinct().Count());
                Assert.Contains("25", reserveGain.Items[5].ToString());
            }
        }

        [Fact]
        public void TestSettingsDialogOpensOnATestListedAfterATestOfNoKind()
        {
            TestSetupCommon reig = Reig();
            using (ZALNERO.REM.SettingsUI.SettingsTest dialog = new ZALNERO.REM.SettingsUI.SettingsTest(
                new List<TestSetup> { new TestSetupCommon(REMTestType.None), reig }, reig, false, null, null))
            {
                dialog.Show();

                Assert.IsType<ZALNERO.REM.SettingsUI.SettingsREIGDialog>(Field<UserControl>(dialog, "currentControl"));
            }
        }

        [Fact]
        public void PointEditDialogShowsEachValueUnderItsFrequency()
        {
            using (ZALNERO.REM.SettingsUI.EditPointsDialog dialog = new ZALNERO.REM.SettingsUI.EditPointsDialog(
                new List<XYPoint> { new XYPoint(125, 5), new XYPoint(1000, 12), new XYPoint(10000, 30) }))
            {
                dialog.Show();
                TableLayoutPanel table = Field<TableLayoutPanel>(dialog, "tableLayoutPanel");
                Func<string, string> under = label => table.Controls.Cast<Control>()
                    .Single(c => c is TextBox && table.GetColumn(c) == table.GetColumn(table.Controls[label])).Text;

                Assert.Equal(new[] { "5", "12", "30" }, new[] { under("label125"), under("label1000"), under("label10000") });
            }
        }

        [Fact]
        public void FirstStartProtocolShowsTheClientsAudiogramOnTheAidedResponseChart()
        {
            MainLogic logic = new MainLogic();
            logic.ProtocolManager.Load(folder);
            logic.SessionLogic.ApplyProtocol(logic.ProtocolManager.CurrentProtocol);
            logic.CurrentEarSide = EarSide.Right;
            logic.SessionLogic.TargetLogic.SetAudiogram(EarSide.Right,
                new List<ThressholdPoint> { new ThressholdPoint(500, 45), new ThressholdPoint(1000, 30), new ThressholdPoint(4000, 55) }, null);
            using (Form form = new Form())
            {
                ZALNERO.REM.MainUI.MainUi mainUi = ShowOnRear(form, logic);

                PointsCurve thresholds = Field<PointsCurve>(Field<ContentArea>(mainUi, "contentArea"), "markerPointsCurve");
                Assert.Equal(new[] { 500d, 1000d, 4000d }, thresholds.DataList.Select(p => p.X));
                Assert.Equal(logic.SessionManager.SelectedSession.HLCurveInSPL(EarSide.Right).Select(p => p.Y), thresholds.DataList.Select(p => p.Y));
            }
        }

        // The client's audiogram stays after the combined-screen editor changed the protocol, and
        // a saved session reopened from the list shows it.
        [Fact]
        public void ClientsAudiogramStaysAfterACombinedScreenChangeAndInTheReopenedSession()
        {
            FileDatabase db = new FileDatabase(folder, DatabaseType.ia_pro_q);
            db.CurrentClient = db.NewClient("Ada", "Lovelace");
            MainLogic logic = new MainLogic();
            logic.Initialize(new HitTests.TestSuiteLogic(folder, db), null);
            logic.CurrentEarSide = EarSide.Right;
            logic.SessionLogic.TargetLogic.SetAudiogram(EarSide.Right,
                new List<ThressholdPoint> { new ThressholdPoint(1000, 30), new ThressholdPoint(2000, 40), new ThressholdPoint(4000, 55) }, null);
            double[] frequencies = { 1000, 2000, 4000 };
            using (Form form = new Form())
            {
                ZALNERO.REM.MainUI.MainUi mainUi = new ZALNERO.REM.MainUI.MainUi(logic, null);
                form.Controls.Add(mainUi);
                form.Show();
                using (OnDialog<ZALNERO.REM.SettingsUI.SettingsCombinedScreen>(editor => Field<Button>(editor, "Accept_Btn").PerformClick()))
                {
                    ((Button)mainUi.Controls.Find("combinedScreenButton", true).Single()).PerformClick();
                }
                System.Windows.Forms.ComboBox tests = Field<System.Windows.Forms.ComboBox>(mainUi, "testSelector");
                tests.SelectedIndex = tests.Items.IndexOf("REAR");
                Assert.Equal(frequencies, Field<PointsCurve>(Field<ContentArea>(mainUi, "contentArea"), "markerPointsCurve").DataList.Select(p => p.X));

                ((Button)mainUi.Controls.Find("saveButton", true).Single()).PerformClick();
                Field<System.Windows.Forms.ComboBox>(mainUi, "sessionSelector").SelectedIndex = 1;
                Assert.False(logic.SessionManager.SelectedSession.IsCurrentSession);
                Assert.Equal(frequencies, logic.SessionManager.SelectedSession.HLCurveInSPL(EarSide.Right).Select(p => p.X));
            }
        }

        // The combined-screen editor offers the first-start protocol's tests; both moved onto a
        // screen, the session's tests share it.
        [Fact]
        public void CombinedScreenEditorOffersTheFirstStartTestsAndTheSessionTakesTheScreen()
        {
            MainLogic logic = new MainLogic();
            logic.Initialize(new HitTests.TestSuiteLogic(folder), null);
            List<string> offered = null;
            using (OnDialog<ZALNERO.REM.SettingsUI.SettingsCombinedScreen>(editor =>
            {
                ZenveNo.UI.ListBox possible = Field<ZenveNo.UI.ListBox>(editor, "PossibleListBox");
                offered = possible.Items.Cast<object>().Select(o => o.ToString()).ToList();
                Field<Button>(editor, "AddNewTabBtn").PerformClick();
                // Each test in turn: a click on the first in the list chooses it, Up moves it onto the new screen.
                for (int i = 0; i < 2; i++)
                {
                    System.Drawing.Rectangle first = possible.GetItemRectangle(0);
                    typeof(Control).GetMethod("OnMouseDown", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(possible, new object[] { new MouseEventArgs(MouseButtons.Left, 1, first.X + 5, first.Y + 5, 0) });
                    Field<Button>(editor, "Up_Listbox_Btn").PerformClick();
                }
                Field<Button>(editor, "Accept_Btn").PerformClick();
            }))
            {
                logic.ProtocolManager.EditCombinedScreen(logic.ProtocolManager.CurrentProtocol);
            }

            Assert.Equal(new[] { "REIG", "REAR" }, offered);
            Assert.Equal(new[] { "REIG", "REAR" }, logic.SessionLogic.GetTestLogicsForCombinedScreenIndex(1).Select(l => l.TestSetup.TestName));
        }

        // A screen deleted and the editor closed with Cancel leaves its tests on their screen; OK
        // frees them.
        [Fact]
        public void CombinedScreenDeletedAndCancelledKeepsItsTests()
        {
            List<TestSetup> tests = new List<TestSetup>();
            for (int i = 0; i < 4; i++)
            {
                TestSetupCommon reig = Reig();
                reig.CombinedScreenIndex = 1 + i / 2;
                tests.Add(reig);
            }
            foreach (string button in new[] { "Cancel_Btn", "Accept_Btn" })
            {
                using (ZALNERO.REM.SettingsUI.SettingsCombinedScreen editor = new ZALNERO.REM.SettingsUI.SettingsCombinedScreen(tests))
                {
                    editor.Show();
                    Field<TabControl>(editor, "tabControl").SelectedIndex = 0;
                    Field<Button>(editor, "DeleteTabBtn").PerformClick();
                    Field<Button>(editor, button).PerformClick();
                }
                int[] expected = button == "Cancel_Btn" ? new[] { 1, 1, 2, 2 } : new[] { 0, 0, 1, 1 };
                Assert.Equal(expected, tests.ConvertAll(test => test.CombinedScreenIndex).ToArray());
            }
        }

        // REIG and REAR on one combined screen: the switch beside the Combined screen button shows
        // them together (REIG's target on REAR's chart) or singly; the protocol keeps it.
        [Fact]
        public void CombinedSwitchShowsTheTestsOfACombinedScreenTogetherAndTheProtocolKeepsIt()
        {
            MainLogic logic = new MainLogic();
            logic.Initialize(new HitTests.TestSuiteLogic(folder), null);
            logic.ProtocolManager.CurrentProtocol.Tests.ForEach(test => test.CombinedScreenIndex = 1);
            logic.CurrentEarSide = EarSide.Right;
            logic.SessionLogic.TargetLogic.SetAudiogram(EarSide.Right,
                new List<ThressholdPoint> { new ThressholdPoint(500, 40), new ThressholdPoint(1000, 30), new ThressholdPoint(2000, 40) }, null);
            logic.ProtocolManager.SetTemporaryTarget(new TargetSettingsCommon(FittingPrescriptionType.Half_Gain));
            using (Form form = new Form())
            {
                ZALNERO.REM.MainUI.MainUi mainUi = ShowOnRear(form, logic);
                ContentArea area = Field<ContentArea>(mainUi, "contentArea");
                List<LineCurve> targets = Field<List<LineCurve>>(area, "targetCurves");
                CheckBox combined = (CheckBox)mainUi.Controls.Find("combinedScreenBox", true).Single();

                combined.Checked = true;
                Assert.Equal(new[] { 20d, 15d, 20d }, targets.Single().DataList.Select(p => p.Y));
                combined.Checked = false;
                Assert.Empty(targets);
                // On no combined screen REAR shows as singly: with the client's audiogram marks.
                logic.SessionLogic.TestLogics.ForEach(test => test.TestSetup.CombinedScreenIndex = 0);
                combined.Checked = true;
                Assert.True(Field<REMChart>(area, "chart").CurveExist(Field<PointsCurve>(area, "markerPointsCurve")));
            }
            MainLogic reopened = new MainLogic();
            reopened.Initialize(new HitTests.TestSuiteLogic(folder), null);
            Assert.True(reopened.SessionLogic.CombinedScreen);
        }

        [Fact]
        public void SmoothingAveragesTheCurveOverTheNeighbouringBandsOfEachPoint()
        {
            List<XYPoint> curve = new List<XYPoint> { new XYPoint(970, 0), new XYPoint(985, 0), new XYPoint(1000, 30), new XYPoint(1015, 0), new XYPoint(1030, 0) };
            List<XYPoint> smoothed = new List<XYPoint>();

            HITREMTools.SmoothData(1, curve, ref smoothed);
            // 1000 Hz: the mean of the curve at every hertz from 985 up to 1014 (one band each side).
            Assert.Equal(new[] { 970d, 985d, 1000d, 1015d, 1030d }, smoothed.Select(p => p.X));
            Assert.Equal(15d, smoothed[2].Y, 6);

            HITREMTools.SmoothData(0, curve, ref smoothed);
            Assert.Equal(curve, smoothed);
        }

        /// <summary>
        /// A line curve on a chart of its own, as a screen hands it to a test's view.
        /// </summary>
        private static LineCurve CurveOn(REMChart chart)
        {
            LineCurve curve = chart.NewCurve<LineCurve>();
            curve.CoordinateSystem = chart.NewCoordinateSystem();
            chart.AddCurve(curve);
            return curve;
        }

        // A directionality (TRE90) curve draws its measured response beside the front and back
        // responses.
        [Fact]
        public void DirectionalityCurveDrawsTheMeasuredResponse()
        {
            using (REMChart chart = new REMChart())
            {
                LineCurve curve = CurveOn(chart);
                DirectionalityTest test = new DirectionalityTest(new TestSetupCommon(REMTestType.TRE90), EarSide.Left);
                test.MeasurementData.AddRange(new[] { new XYPoint(1000, 60), new XYPoint(2000, 65) });
                test.MeasurementDataFront.AddRange(new[] { new XYPoint(1000, 62), new XYPoint(2000, 68) });

                new TestUIDirectionality(test, curve);

                Assert.Equal(new[] { 60d, 65d }, curve.DataList.Select(p => p.Y));
            }
        }

        // The first point of an input/output curve shows while smoothing is on.
        [Fact]
        public void InputOutputCurveShowsItsFirstPointWithSmoothingOn()
        {
            using (REMChart chart = new REMChart())
            {
                LineCurve curve = CurveOn(chart);
                TestSetupInputOutput setup = new TestSetupInputOutput(REMTestType.AC) { SmoothingIndex = 2 };
                InputOutputTest test = new InputOutputTest(setup, EarSide.Right);
                test.MeasurementData.Add(new XYPoint(50, 75));

                new App.Measurement.GainTestView(test, curve, curve.CoordinateSystem, true, null);

                Assert.Equal(new[] { new XYPoint(50, 75) }, curve.DataList);
            }
        }

        // After a measurement the screen sets the slider's range again (the level unchanged); the
        // user's next move of the input level slider still changes the level.
        [Fact]
        public void InputLevelSliderMovesTheLevelAfterItsRangeIsSetAgain()
        {
            using (Form form = new Form())
            {
                REMChart chart = new REMChart();
                form.Controls.Add(chart);
                form.Show();
                List<int> levels = new List<int>();
                chart.InputLevelChanged += (sender, level) => levels.Add(level);
                chart.ScrollBarInputLevelMinMax(40, 100);
                chart.ScrollBarInputLevelMinMax(40, 100);

                // The slider runs opposite to the level: 90 is 50 dB.
                chart.inputLevelScrollBar.Value = 90;

                Assert.Equal(new[] { 50 }, levels);
            }
        }

        // The probe-placement screen, set to the simple view before it is shown, shows without an
        // information panel.
        [Fact]
        public void ProbePlacementScreenShowsInSimpleViewWithoutAnInformationPanel()
        {
            new MainLogic();
            PropePlacement screen = new PropePlacement();
            screen.Visible = false;
            screen.ChangeViewMode(true);
            using (Form form = new Form())
            {
                form.Controls.Add(screen);
                form.Show();
                screen.Visible = true;

                Assert.True(screen.Visible);
            }
        }

        // The hearing-aid style and vent lists made for a prescription offer what PopulateList
        // offers for it.
        [Theory]
        [InlineData(FittingPrescriptionType.DSL_mi_o)]
        [InlineData(FittingPrescriptionType.NAL_NL1)]
        [InlineData(FittingPrescriptionType.NAL_NL2)]
        public void StyleAndVentListsMadeForAPrescriptionOfferWhatPopulateListOffers(FittingPrescriptionType type)
        {
            ZALNERO.REM.SettingsUI.HearingAidComboBox styles = new ZALNERO.REM.SettingsUI.HearingAidComboBox();
            styles.PopulateList(type);
            ZALNERO.REM.SettingsUI.HearingAidComboBox madeForType = new ZALNERO.REM.SettingsUI.HearingAidComboBox(type);
            Assert.Equal(styles.Items.Cast<object>(), madeForType.Items.Cast<object>());
            Assert.Equal(HearingAidStyle.RIC_MicroBTE, madeForType.SelectedItem);

            ZALNERO.REM.SettingsUI.VentSizeComboBox vents = new ZALNERO.REM.SettingsUI.VentSizeComboBox();
            vents.PopulateList(type);
            ZALNERO.REM.SettingsUI.VentSizeComboBox ventsForType = new ZALNERO.REM.SettingsUI.VentSizeComboBox(type);
            Assert.Equal(vents.Items.Cast<object>(), ventsForType.Items.Cast<object>());
            Assert.Equal(vents.SelectedItem, ventsForType.SelectedItem);
        }

        // The test's logic turns the UCL display off before any UCL curve is drawn: none is drawn.
        [Fact]
        public void UclTurnedOffBeforeAnyUclCurveIsDrawnDrawsNone()
        {
            ContentArea area;
            TestInformations information;
            TestLogic reig;
            using (ShowSingleChartWithCurve(out area, out information, out reig))
            {
                Delegate uclChanged = (Delegate)typeof(TestLogic).GetField("UCLValueChangedEvent", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(reig);
                uclChanged.DynamicInvoke(false, new List<XYPoint> { new XYPoint(1000, 100) });

                Assert.Null(Field<LineCurve>(area, "uclCurve"));
            }
        }

        // The main screen run as dual screen draws the curve stored for the ear when it is shown.
        [Fact]
        public void DualScreenDrawsTheCurveStoredForTheEarWhenShown()
        {
            MainLogic logic = new MainLogic();
            logic.ProtocolManager.CurrentProtocol = Protocol(Reig());
            logic.SessionLogic.ApplyProtocol(logic.ProtocolManager.CurrentProtocol);
            logic.CurrentEarSide = EarSide.Left;
            TestLogic reig = logic.SessionLogic.TestLogics[0];
            reig.AddCopy(new REARTest(reig.TestSetup, EarSide.Left) { InputLevel = 65, MeasurementData = { new XYPoint(1000, 80) } }, EarSide.Left);
            ZALNERO.REM.SettingsData.GeneralSettings.Instance.RunAsDualScreen = true;
            try
            {
                using (Form form = new Form())
                {
                    ZALNERO.REM.MainUI.MainUi mainUi = new ZALNERO.REM.MainUI.MainUi(logic, null);
                    form.Controls.Add(mainUi);
                    form.Show();
                    ContentAreaDualScreen dual = Field<ContentAreaDualScreen>(mainUi, "contentArea");

                    TestUI shown = Field<List<TestUI>>(dual, "testUIs").Single();
                    Assert.Same(reig.TestDataSet.CurrentTest, shown.TestData);
                }
            }
            finally
            {
                ZALNERO.REM.SettingsData.GeneralSettings.Instance.RunAsDualScreen = false;
            }
        }

        // A percentile test shown as HL: the unit's next curve shows, converted to HL, at its update.
        [Fact]
        public void PercentileCurveShownAsHLShowsTheNewMeasurementAtItsUpdate()
        {
            MainLogic logic = new MainLogic();
            TestSetupCommon setup = new TestSetupCommon(REMTestType.Percentile) { TestName = "Percentile" };
            logic.ProtocolManager.CurrentProtocol = Protocol(setup);
            logic.SessionLogic.ApplyProtocol(logic.ProtocolManager.CurrentProtocol);
            logic.CurrentEarSide = EarSide.Left;
            logic.SessionManager.CurrentSession.ConversionSPLtoHL[4] = 10;
            TestLogic percentile = logic.SessionLogic.TestLogics[0];
            REARTest test = new REARTest(setup, EarSide.Left) { InputLevel = 65, MeasurementData = { new XYPoint(1000, 60) } };
            percentile.TestDataSet.Add(test);
            ContentArea area = new ContentArea();
            IContentClient screen = area;
            screen.TestInformationControl = new TestInformations();
            screen.Initialize();
            screen.Enable();
            using (Form form = new Form())
            {
                form.Controls.Add(area);
                form.Show();
                screen.Show();
                screen.ReversedCoordinateSystem = true;
                TestUI shown = Field<List<TestUI>>(area, "testUIs").Single();

                // The unit's next curve replaces the points, as a new measurement does.
                test.MeasurementData.Clear();
                percentile.AddMeasurementData(new[] { new XYPoint(1000, 70) });

                Assert.Equal(new[] { 60d }, shown.TestCurve.DataList.Select(p => p.Y));
            }
        }
    }
}

