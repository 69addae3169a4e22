using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using MeasuringUnit;
using SessionStore;
using Xunit;
using ZALNERO.AUD.AUDControl;
using ZALNERO.AUD.AUDControl.AudLedIndecators;
using ZALNERO.AUD.AUDData;
using ZALNERO.AUD.AUDLogic;
using ZALNERO.AUD.AUDLogic.TestLogic;
using ZALNERO.AUD.AUDMainUI;
using ZALNERO.AUD.SettingsData;
using ZALNERO.AUD.SettingsData.KeyboardHandling;
using ZALNERO.Landetor.Common.Hardware;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.DatabaseInterface;
using ZenveNo.DatabaseInterface.Session.QueryObjects;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralHardware.Auxiliary;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.ModuleControlInterface;
using ZenveNo.PrintWizard;
using Code = CommandCode.CommandCode;
using CommandIds = ZALNERO.AUD.AUDCommon.Enums.CommandIds;
using OutputChannel = ZALNERO.AUD.AUDCommon.Enums.OutputChannel;
using PulseType = ZALNERO.AUD.AUDCommon.Enums.PulseType;

namespace Suite.Tests
{
    /// <summary>
    /// The AUD module: thresholds stored with the masking rule, keys of the unit's keypad reaching
    /// the test logic through part 004, protocols and sessions kept and read back, and the
    /// recovery dialog of part 005.
    /// </summary>
    public class AudTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "AudTests" + Guid.NewGuid().ToString("N"));

        public AudTests()
        {
            Directory.CreateDirectory(folder);
        }

        public void Dispose()
        {
            try
            {
                Directory.Delete(folder, true);
            }
            catch (IOException)
            {
            }
        }

        /// <summary>
        /// A suite with a settings folder of its own and the store given.
        /// </summary>
        private class TestSuiteLogic : ISuiteLogic
        {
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
        /// The unit's top level made by the suite's creator, connected to the measuring unit's
        /// stand-in; link is the stand-in it talks to.
        /// </summary>
        private static IGeneralHardware ConnectUnit(out MeasuringUnitLink link)
        {
            IGeneralHardware hardware = LandetorHardwareCreator.CreateHardware();
            link = MeasuringUnitLink.LastCreated;
            Assert.True(hardware.Connect(0));
            return hardware;
        }

        private static void Press(MeasuringUnitLink link, Key key)
        {
            link.SetKey(key, true);
            link.SetKey(key, false);
        }

        private static ToneLogic Tone(MainLogic logic)
        {
            return (ToneLogic)logic.GetTestLogic(TestType.Tone);
        }

        private static void Present(ToneLogic tone, OutputChannel output, int frequency, int intensity)
        {
            tone.OutputChannel1 = output;
            tone.Frequency = frequency;
            tone.IntensityChannel1 = intensity;
        }

        [Fact]
        public void ToneThresholdsAreStoredUnmaskedAndMaskedOnThePoint()
        {
            var logic = new MainLogic();
            ToneLogic tone = Tone(logic);
            Present(tone, OutputChannel.Left, 1000, 40);
            tone.Store(false);
            tone.OutputChannel2 = OutputChannel.Right;
            tone.IntensityChannel2 = 50;
            tone.ToneSwitchChannel2 = true;
            tone.IntensityChannel1 = 55;
            tone.Store(true);

            ToneData curve = logic.SessionManager.CurrentSession.TestDataSet.ToneDataSet.Single();
            TonePoint point = curve.Curve.Single();
            Assert.Equal(EarSide.Left, curve.Earside);
            Assert.Equal(ConductionTypes.AirConduction, curve.Conduction);
            Assert.Equal(40, point.UnmaskedIntensity);
            Assert.True(point.HasMaskedThreshold);
            Assert.Equal(55, point.MaskedThersholdIntensity);
            Assert.Equal(50, point.MaskedThresholdIntensityMasked);
            Assert.Equal(1500, tone.Frequency);

            logic.SessionManager.CurrentSession.TestDataSet.ToneDataSet.RemoveThreshold(EarSide.Left, 1000, 55, ConductionTypes.AirConduction);
            Assert.False(point.HasMaskedThreshold);
            Assert.True(point.HasUnmaskedThreshold);
        }

        [Fact]
        public void MaskingIsNeededWhenTheToneLessTheInterauralAttenuationReachesTheOtherEar()
        {
            var logic = new MainLogic();
            ToneLogic tone = Tone(logic);
            Present(tone, OutputChannel.Right, 1000, 10);
            tone.Store(false);

            Present(tone, OutputChannel.Left, 1000, 45);
            Assert.False(tone.MaskingNeeded);
            tone.IntensityChannel1 = 50;
            Assert.True(tone.MaskingNeeded);
            tone.OutputChannel1 = OutputChannel.InsertLeft;
            Assert.False(tone.MaskingNeeded);
            tone.OutputChannel1 = OutputChannel.BoneLeft;
            tone.IntensityChannel1 = 10;
            Assert.True(tone.MaskingNeeded);
        }

        [Fact]
        public void AutoMaskingMasksTheOtherEarAndSwitchesOffAtTheMaskedStore()
        {
            var logic = new MainLogic();
            Protocol protocol = logic.ProtocolManager.CurrentProtocol;
            protocol.ToneSettings.AutoMasking = true;
            protocol.ToneSettings.SwitchOffMaskingAtStore = true;
            ToneLogic tone = Tone(logic);
            Present(tone, OutputChannel.Right, 1000, 10);
            tone.Store(true);
            Assert.Equal(1500, tone.Frequency);
            tone.Frequency = 1000;

            Present(tone, OutputChannel.Left, 1000, 60);
            tone.Store(true);

            Assert.True(tone.IsSoundChannel2On);
            Assert.Equal(OutputChannel.Right, tone.OutputChannel2);
            Assert.Equal(20, tone.IntensityChannel2);
            Assert.Equal(1000, tone.Frequency);

            tone.IntensityChannel1 = 70;
            tone.Store(true);
            TonePoint point = logic.SessionManager.CurrentSession.TestDataSet.ToneDataSet.GetThreshold(EarSide.Left, ConductionTypes.AirConduction, 1000);
            Assert.Equal(70, point.MaskedThersholdIntensity);
            Assert.Equal(20, point.MaskedThresholdIntensityMasked);
            Assert.False(tone.IsSoundChannel2On);
            Assert.Equal(1500, tone.Frequency);
        }

        /// <summary>
        /// Runs the job on the AUD module as the suite's start joins it on the unit (part 001's
        /// creators, the start's Initialize), its screen shown in the suite's window; link is the
        /// unit's stand-in. The window is closed and the unit disconnected afterwards.
        /// </summary>
        private void OnUnit(Action<MainLogic, MeasuringUnitLink, MainUI> job)
        {
            IGeneralHardware unit = new AffinitySuiteConfiguration.HardwareCreator().CreateHardware(HardwareId.Affinity2);
            MeasuringUnitLink link = MeasuringUnitLink.LastCreated;
            Assert.True(unit.Connect(0));
            var suite = new IA.SuiteCommon.SuiteLogic.SuiteLogic(Path.Combine(folder, "Settings"), new FileDatabase(folder, DatabaseType.IAustria));
            var logic = (MainLogic)new AffinitySuiteConfiguration.ModuleCreator().CreateModule(ModuleId.AUD, folder);
            typeof(IA.SuiteCommon.SuiteUi.SuiteStarter).GetMethod("InitializeModule", BindingFlags.Static | BindingFlags.NonPublic)
                .Invoke(null, new object[] { ModuleId.AUD, logic, suite, unit });
            suite.AddModule(ModuleId.AUD, logic);
            var window = new IA.SuiteCommon.SuiteUi.MainForm(suite);
            var view = (MainUI)new AffinitySuiteConfiguration.ModuleUiCreator().CreateModuleUi(ModuleId.AUD, suite, window);
            window.AddModule(ModuleId.AUD, view);
            window.Show();
            // The screen's load offers a backup (none yet) once the messages are run: now, not in a later test.
            System.Windows.Forms.Application.DoEvents();
            try
            {
                job(logic, link, view);
            }
            finally
            {
                window.Dispose();
                unit.Disconnect();
            }
        }

        // The start joins the unit's keypad to the AUD screen while it is shown: its keys run the
        // protocol's commands in the tone logic; with another module shown, AUD takes no keys.
        [Fact]
        public void KeysOfTheUnitsKeypadReachTheShownAudScreensToneLogicThroughTheProtocolsCommands()
        {
            OnUnit((logic, link, view) =>
            {
                ToneLogic tone = Tone(logic);
                int start = tone.IntensityChannel1;

                Press(link, Key.Ch1LevelUp);
                Assert.Equal(start + 5, tone.IntensityChannel1);

                Press(link, Key.StepSize);
                Press(link, Key.Ch1LevelDown);
                Assert.Equal(start + 4, tone.IntensityChannel1);

                Press(link, Key.Channel1Output);
                Assert.Equal(OutputChannel.Left, tone.OutputChannel1);

                Press(link, Key.StoreData);
                TonePoint point = logic.SessionManager.CurrentSession.TestDataSet.ToneDataSet.GetThreshold(EarSide.Left, ConductionTypes.AirConduction, 1000);
                Assert.Equal(start + 4, point.UnmaskedIntensity);
                Assert.Equal(1500, tone.Frequency);
                Assert.StartsWith("Tone 1,", ((System.Windows.Forms.Label)typeof(MainUI).GetField("labelResults", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(view)).Text);

                var window = (IA.SuiteCommon.SuiteUi.MainForm)view.FindForm();
                window.AddModule(ModuleId.REM, new System.Windows.Forms.UserControl());
                window.ShowModule(ModuleId.REM);
                Press(link, Key.Ch1LevelUp);
                Assert.Equal(start + 4, tone.IntensityChannel1);
            });
        }

        // HLS, MHA and Knaster chosen on the screen the start joins to the unit keep the suite
        // open, show their keys and run the unit's keys from their own settings' key tables.
        [Fact]
        public void HlsMhaAndKnasterChosenOnTheScreenRunTheUnitsKeysOfTheirOwnSettings()
        {
            OnUnit((logic, link, view) =>
            {
                Protocol protocol = logic.ProtocolManager.CurrentProtocol;
                var setups = new System.Collections.Generic.Dictionary<TestType, TestSetup> { { TestType.HLS, protocol.HLSSettings }, { TestType.MHA, protocol.MHASettings }, { TestType.Knaster, protocol.KnasterSettings } };
                foreach (var setup in setups)
                {
                    setup.Value.AudiometerKeyboardSettings.AddCommand(Key.Func1, new Command(CommandIds.ExtendedRange));
                    view.SelectTest(setup.Key);
                    Assert.Equal(2, Aud2Tests.Field<System.Windows.Forms.FlowLayoutPanel>(view, "panelCommands").Controls.Count);
                    Press(link, Key.Func1);
                    Assert.True(logic.GetTestLogic(setup.Key).ExtendedRange);
                }
            });
        }

        // The unit's keys that change the output show on the screen: the ear and the transducer
        // follow the tone logic, and showing them changes its output no further.
        [Fact]
        public void TheEarAndTransducerTheUnitsKeysChooseShowOnTheScreen()
        {
            OnUnit((logic, link, view) =>
            {
                Press(link, Key.Channel1Output);
                Assert.True(Aud2Tests.Field<System.Windows.Forms.RadioButton>(view, "radioLeft").Checked);

                logic.ProtocolManager.CurrentProtocol.ToneSettings.AudiometerKeyboardSettings.AddCommand(Key.Func1, new Command(CommandIds.OutputBoneRightChanel1));
                var outputs = new System.Collections.Generic.List<OutputChannel>();
                Tone(logic).OutputChannel1Changed += outputs.Add;
                Press(link, Key.Func1);
                Assert.True(Aud2Tests.Field<System.Windows.Forms.RadioButton>(view, "radioRight").Checked);
                Assert.Equal(1, Aud2Tests.Field<System.Windows.Forms.ComboBox>(view, "comboTransducer").SelectedIndex);
                Assert.Equal(OutputChannel.BoneRight, Assert.Single(outputs));
                Press(link, Key.Channel1Output);
                Press(link, Key.Channel1Output);
                Assert.True(Aud2Tests.Field<System.Windows.Forms.RadioButton>(view, "radioRight").Checked && Tone(logic).OutputChannel1 == OutputChannel.BoneRight);
            });
        }

        // A SISI run counts the presses of the patient's buttons on the unit, through the start's
        // joining, as heard increments (5 % each of 20); stopping stores the score of the ear and
        // frequency, which the print reads and a later run there replaces.
        [Fact]
        public void SisiScoresThePatientsPressesOnTheUnitPerEarAndFrequency()
        {
            OnUnit((logic, link, view) =>
            {
                view.SelectTest(TestType.SISI);
                view.RunCommand(CommandIds.SISIStartStop);
                for (int i = 0; i < 3; i++)
                {
                    link.SetPatientResponse(true, false);
                    link.SetPatientResponse(false, false);
                }
                link.SetPatientResponse(false, true);
                link.SetPatientResponse(false, false);
                view.RunCommand(CommandIds.SISIStartStop);

                TestDataSet results = logic.SessionManager.CurrentSession.TestDataSet;
                SISIData data = results.SisiDataSet.Single();
                Assert.Equal(EarSide.Right, data.EarSide);
                Assert.Equal(1000, data.Frequency);
                Assert.Equal(20, data.Score);
                Assert.Equal(20.ToString() + " %", results.GetSISIDataForPrint()[4]);

                view.RunCommand(CommandIds.SISIStartStop);
                view.RunCommand(CommandIds.SISIStartStop);
                Assert.Equal(0, results.SisiDataSet.Single().Score);
            });
        }

        [Fact]
        public void ThePresentedToneReachesTheUnit()
        {
            MeasuringUnitLink link;
            IGeneralHardware unit = ConnectUnit(out link);
            try
            {
                var logic = new MainLogic();
                logic.Initialize(null, unit);
                ToneLogic tone = Tone(logic);
                tone.IntensityChannel1 = 45;

                tone.ToneSwitchChannel1 = true;

                Assert.Equal(new short[] { 1, 1 }, link.LastCommand((ushort)Code.SetToneSwitch).Values16(2));
                Assert.Equal(4500, link.LastCommand((ushort)Code.SetOutputLevels).Values16(3)[2]);
            }
            finally
            {
                unit.Disconnect();
            }
        }

        [Fact]
        public void ProtocolsAreSavedInTheSettingsFolderAndLoadedBack()
        {
            var manager = new ProtocolManager(folder);
            Protocol protocol = manager.CurrentProtocol.Clone();
            protocol.ProtocolName = "Children";
            protocol.ToneSettings.Frequencies = new[] { 500, 1000, 2000, 4000 };
            protocol.ToneSettings.AutoMasking = true;
            protocol.ToneSettings.FletcherFrequencies = new System.Collections.Generic.List<int> { 1000, 2000 };
            protocol.ToneSettings.AudiometerKeyboardSettings.AddCommand(Key.F1, new Command(CommandIds.Store, new[] { CommandIds.NormalMode, CommandIds.QuickMode }));
            manager.InsertProtocolSetup(protocol);

            var reread = new ProtocolManager(folder);

            Assert.Equal(2, reread.Protocols.Count());
            Protocol loaded = reread.Protocols.Single(n => n.Guid == protocol.Guid);
            Assert.Equal("Children", loaded.ProtocolName);
            Assert.Equal(new[] { 500, 1000, 2000, 4000 }, loaded.ToneSettings.Frequencies);
            Assert.True(loaded.ToneSettings.AutoMasking);
            Assert.Equal(new[] { 1000, 2000 }, loaded.ToneSettings.FletcherFrequencies);
            Command command = loaded.ToneSettings.AudiometerKeyboardSettings.GetCommands(Key.F1).Single();
            Assert.Equal(CommandIds.QuickMode, command.GetNextIterator(CommandIds.NormalMode));
            Assert.Equal(CommandIds.IncreaseIntensityChannel1, loaded.ToneSettings.AudiometerKeyboardSettings.GetCommands(Key.Ch1LevelUp).Single().Id);
        }

        [Fact]
        public void SessionsAreSavedToTheStoreAndReadBack()
        {
            var db = new FileDatabase(folder, DatabaseType.ia_pro_q);
            StoredClient client = db.NewClient("Ada", "Lovelace");
            db.CurrentClient = client;
            var logic = new MainLogic();
            logic.Initialize(new TestSuiteLogic(folder, db), null);
            ToneLogic tone = Tone(logic);
            Present(tone, OutputChannel.BoneRight, 2000, 25);
            tone.Store(false);
            logic.SessionManager.CurrentSession.TestDataSet.WeberDataSet.StoreThreshold(500, 30, ThresholdStatus.WeberLeft);
            logic.SessionManager.CurrentSession.Report = "report";

            logic.SessionManager.SaveCurrentSession();

            var reopened = new FileDatabase(folder, DatabaseType.ia_pro_q);
            ISession stored = reopened.GetInterface<ISessionQuery>().GetSessions(reopened.GetClients().Single()).Single();
            Session session = logic.SessionManager.LoadSession(stored);
            Assert.Equal(ModuleId.AUD, stored.Module);
            Assert.Equal("Standard", session.Protocol.ProtocolName);
            TonePoint point = session.TestDataSet.ToneDataSet.GetThreshold(EarSide.Right, ConductionTypes.BoneConduction, 2000);
            Assert.Equal(25, point.UnmaskedIntensity);
            Assert.Equal(ThresholdStatus.WeberLeft, session.TestDataSet.WeberDataSet.Single().Curve.Single().Status);
            Assert.Equal("report", session.Report);
        }

        [Fact]
        public void RecoveryDialogAsksOnceToDeleteTheBackupWhenNothingIsTicked()
        {
            var backup = new Session();
            backup.TestDataSet.ToneDataSet.StoreThreshold(EarSide.Left, ConductionTypes.AirConduction, THCondidtion.Unaided, SubMeasurementTypes.NormalMode,
                1000, 30, ThresholdStatus.Threshold, false, 0);
            var current = new Session();
            int deletes = 0;
            using (var dialog = new RecoveryManger(current, backup, "Ada Lovelace\u0010Ada Lovelace"))
            {
                dialog.DeleteRecoveryData += () => deletes++;
                dialog.Show();
                dialog.SetCheckMarks(false);

                typeof(RecoveryManger).GetMethod("Ok_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(dialog, new object[] { null, EventArgs.Empty });
            }

            Assert.Equal(1, deletes);
            Assert.Empty(current.TestDataSet.ToneDataSet);
        }

        // The tone test's frequency keys follow its modes: multi-frequency (on as the protocol's
        // default) steps by the protocol's resolution (1/3 octave) within the tone standard's
        // frequencies, high frequency goes on past the standard's 8 kHz; the unit's commands
        // (part 004) switch the modes.
        [Fact]
        public void ToneFrequencyStepsFollowTheMultiAndHighFrequencyModes()
        {
            var logic = new MainLogic();
            ToneLogic tone = Tone(logic);
            var keys = ZALNERO.AUD.AUDControl.CommandControls.CommandControlFactory.CreateCommandControl(TestType.Tone, logic);
            tone.Frequency = 1500;
            tone.PreviousFrequency();
            Assert.Equal(1000, tone.Frequency);

            Protocol protocol = logic.ProtocolManager.CurrentProtocol;
            protocol.MultifrequencySettings.SetMultiFrequenciesAsDefaultEnabled = true;
            logic.ProtocolManager.InsertProtocolSetup(protocol);
            tone.Frequency = 1500;
            tone.PreviousFrequency();
            Assert.Equal(1250, tone.Frequency);
            tone.Frequency = 8000;
            tone.NextFrequency();
            Assert.Equal(8000, tone.Frequency);

            keys.ExecuteCommand(CommandIds.HighFrequenceModeSwitch);
            tone.NextFrequency();
            Assert.Equal(10000, tone.Frequency);
            keys.ExecuteCommand(CommandIds.MultiFrequencySwitch);
            tone.NextFrequency();
            Assert.Equal(11200, tone.Frequency);
            keys.ExecuteCommand(CommandIds.HighFrequenceModeSwitch);
            tone.PreviousFrequency();
            Assert.Equal(8000, tone.Frequency);
        }

        /// <summary>
        /// A unit of the Mars model whose LED control keeps the LEDs it was told to light.
        /// </summary>
        private class MarsUnit : IGeneralHardware, ILedControl
        {
            public readonly SortedSet<int> Lit = new SortedSet<int>();
            public bool Connected { get { return true; } }
            public ConnectionType ConnectionType { get { return default(ConnectionType); } }
            public string ProductName { get { return "Mars"; } }
            public bool Connect(long serial) { return true; }
            public void Disconnect() { }
            public T CreateMeasurement<T>() { return default(T); }
            public T GetInterface<T>() { return typeof(T) == typeof(HardwareId) ? (T)(object)HardwareId.MarsRev1 : (T)(object)this; }
            public bool GetFeatureSupported(string feature) { return false; }
            public event ConnectionLostDelegate ConnectionLost { add { } remove { } }
            public int GroupCount { get { return 0; } }
            public ILedGroup this[int index] { get { return null; } }
            public int SingleDiodeCount { get { return 15; } }
            public IEnumerable<int> SingleDiodeIndexes { get { return Enumerable.Range(0, 15); } }
            public void SetSingleDiode(int index, bool value) { }
            public void SetSingleDiode(int index, LedState value) { }
            public void SetSingleColoredDiode(int index, LedState value, int color)
            {
                if (color > 0) Lit.Add(index); else Lit.Remove(index);
            }
            public short Intensity { get; set; }
            public short FlashRate { get; set; }
            public void Clear() { }
            public IEnumerable<int> SupportedColors { get { return new int[0]; } }
        }

        // The Mars unit's panel shows the tone's pulse mode: multi pulse lights its Multi LED (11),
        // single pulse its Single LED (10), a continuous tone neither.
        [Fact]
        public void MarsPanelLightsTheLedOfThePulseMode()
        {
            var unit = new MarsUnit();
            IAudLedIndicator leds = LedIndecatorFactory.CreateLedIndecater(unit);

            leds.SetLedIndicator((int)Indicator.PulseMode, (int)PulseType.MultiPulse);
            Assert.Equal(new[] { 11 }, unit.Lit);
            leds.SetLedIndicator((int)Indicator.PulseMode, (int)PulseType.SinglePulse);
            Assert.Equal(new[] { 10 }, unit.Lit);
            leds.SetLedIndicator((int)Indicator.PulseMode, (int)PulseType.Continuous);
            Assert.Empty(unit.Lit);
        }
    }
}
