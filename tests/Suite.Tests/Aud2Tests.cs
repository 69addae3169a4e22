using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using SessionStore;
using Xunit;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.AUDData;
using ZALNERO.AUD.AUDData.ThresholdInformation;
using ZALNERO.AUD.AUDLogic;
using ZALNERO.AUD.AUDTestUIPrint;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.DatabaseInterface;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.PrintWizard;
using ZenveNo.SymbolEditor.Data;
using ZenveNo.SymbolEditor.SVGobjects;
using ZenveNo.UI.Logic;
using ZALNERO.AUD.SettingsData;
using ZALNERO.AUD.SettingsUI;
using ZenveNo.ModuleControlInterface;
using System.Windows.Forms;
using Button = System.Windows.Forms.Button;
using Session = ZALNERO.AUD.AUDData.Session;

namespace Suite.Tests
{
    /// <summary>
    /// AUD parts 006 (settings screens) and 007 (audiogram chart logic, printable page elements).
    /// </summary>
    public class Aud2Tests
    {
        private static readonly Rectangle Area = new Rectangle(50, 50, 600, 500);

        private static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "Aud2Tests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Gives the symbol the symbol manager keeps for the threshold a filled circle of the colour.
        /// </summary>
        private static void PaintSymbol(IThresholdInfo info, Color color)
        {
            IASymbol symbol = SymbolManager.Instance.GetSymbol(info);
            var shapes = (List<ISVGObject>)typeof(IASymbol).GetProperty("SVGObjects", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(symbol);
            shapes.Clear();
            Type circleType = typeof(IASymbol).Assembly.GetType("CircleSymbols.CircleObject");
            var circle = (ISVGObject)Activator.CreateInstance(circleType, true);
            circleType.GetField("Position").SetValue(circle, new Point(300, 300));
            circleType.GetField("Width").SetValue(circle, 500);
            circleType.GetField("Height").SetValue(circle, 500);
            circleType.GetMethod("SetFillColor").Invoke(circle, new object[] { color });
            circleType.GetMethod("SetBorderColor").Invoke(circle, new object[] { color });
            shapes.Add(circle);
            symbol.LineColor = color;
        }

        /// <summary>
        /// An AUD session in the store holding the results, saved the way the module saves it.
        /// </summary>
        private static ISession StoredSession(FileDatabase db, Session session)
        {
            ISession stored = db.NewSession(ModuleId.AUD, false, db.CurrentClient);
            session.Save(stored);
            db.SaveSession(stored);
            return stored;
        }

        private static FileDatabase NewStore()
        {
            var db = new FileDatabase(NewFolder(), DatabaseType.ia_pro_q);
            db.CurrentClient = db.NewClient("Ada", "Lovelace");
            return db;
        }

        /// <summary>
        /// The page of a template holding one AUD element of the kind, printed with the sessions
        /// through the print wizard the module has added its elements to.
        /// </summary>
        private static Bitmap PrintElement(string kind, PrintElementSettings settings, IEnumerable<ISession> sessions)
        {
            var template = new PrintTemplate { Id = "aud", Name = "AUD" };
            template.Elements.Add(new TemplateElement
            {
                Name = kind, X = Area.X, Y = Area.Y, Width = Area.Width, Height = Area.Height,
                Settings = settings == null ? null : Serializer.XmlSerialize(settings)
            });
            return PrintPage(template, sessions);
        }

        private static Bitmap PrintPage(PrintTemplate template, IEnumerable<ISession> sessions)
        {
            var wizard = new PrintWizard(NewFolder(), null);
            foreach (Func<IEnumerable<ISession>, IPrintable> create in MainLogic.PrintElementCreators)
                wizard.AddElementCreator(create);
            wizard.AddTemplate(Serializer.XmlSerialize(template));
            var page = new Bitmap(827, 1169);
            using (PrintDocument document = wizard.CreateDocument(template.Id, sessions))
            using (Graphics g = Graphics.FromImage(page))
            {
                g.Clear(Color.White);
                var bounds = new Rectangle(Point.Empty, page.Size);
                typeof(PrintDocument).GetMethod("OnPrintPage", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(document, new object[] { new PrintPageEventArgs(g, bounds, bounds, null) });
            }
            return page;
        }

        private static bool HasInk(Bitmap page, Rectangle area)
        {
            for (int y = area.Top; y < area.Bottom; y++)
                for (int x = area.Left; x < area.Right; x++)
                    if (page.GetPixel(x, y).ToArgb() != Color.White.ToArgb())
                        return true;
            return false;
        }

        /// <summary>
        /// The centre of the pixels of about the colour on the page, or null.
        /// </summary>
        private static PointF? Centre(Bitmap page, Color color)
        {
            long sx = 0, sy = 0, n = 0;
            for (int y = 0; y < page.Height; y++)
                for (int x = 0; x < page.Width; x++)
                {
                    Color c = page.GetPixel(x, y);
                    if (Math.Abs(c.R - color.R) < 40 && Math.Abs(c.G - color.G) < 40 && Math.Abs(c.B - color.B) < 40)
                    {
                        sx += x;
                        sy += y;
                        n++;
                    }
                }
            return n == 0 ? (PointF?)null : new PointF((float)sx / n, (float)sy / n);
        }

        private static Session SessionWithResults()
        {
            var session = new Session();
            session.Protocol.ProtocolName = "Standard";
            ToneDataSet tone = session.TestDataSet.ToneDataSet;
            tone.StoreThreshold(EarSide.Right, ConductionTypes.AirConduction, THCondidtion.None, SubMeasurementTypes.None, 1000, 40, ThresholdStatus.Threshold, false, 0);
            tone.StoreThreshold(EarSide.Left, ConductionTypes.AirConduction, THCondidtion.None, SubMeasurementTypes.None, 2000, 60, ThresholdStatus.Threshold, false, 0);
            tone.StoreThreshold(EarSide.Left, ConductionTypes.AirConduction, THCondidtion.None, SubMeasurementTypes.None, 2000, 65, ThresholdStatus.Threshold, true, 50);
            session.TestDataSet.SpeechDataSet.StoreScore(EarSide.Right, ConductionTypes.AirConduction, SpeechMeasurementTypes.WordRecognition, 50, 80, 25);
            session.TestDataSet.SpeechDataSet.StoreScore(EarSide.Left, ConductionTypes.AirConduction, SpeechMeasurementTypes.SpeechRecognitionThreshold, 30, 50, 25);
            session.TestDataSet.SisiDataSet.Add(new SISIData { EarSide = EarSide.Right, Frequency = 1000, Score = 70 });
            session.TestDataSet.MLDDataSet.StoreThreshold(500, MldSignal.S0, 40);
            session.TestDataSet.MLDDataSet.StoreThreshold(500, MldSignal.SPi, 30);
            session.TestDataSet.QuickSinDataList.Add(new QuickSinData { EarSide = EarSide.Right, TotalScore = 20, SNR = 5.5, CountNormalTracks = 1 });
            session.Report = "Normal hearing on the left.";
            return session;
        }

        // The audiogram chart puts a stored threshold's symbol at its frequency and level: with one
        // octave drawn as long as 20 dB, a threshold an octave higher and 20 dB louder lies as far
        // right as it lies down.
        [Fact]
        public void AudiogramPrintsEachThresholdsSymbolAtItsFrequencyAndLevel()
        {
            Session session = SessionWithResults();
            ToneData right = session.TestDataSet.ToneDataSet.Single(n => n.Earside == EarSide.Right);
            ToneData left = session.TestDataSet.ToneDataSet.Single(n => n.Earside == EarSide.Left);
            PaintSymbol(new ThresholdInformation(right, right.Curve[0], false), Color.FromArgb(255, 0, 0));
            PaintSymbol(new ThresholdInformation(left, left.Curve[0], true), Color.FromArgb(0, 0, 255));
            FileDatabase db = NewStore();
            var settings = new PrintElementSettings { ShowMaskingTable = false };

            Bitmap page = PrintElement(PrintElements.AUDGRAPH, settings, new[] { StoredSession(db, session) });
            page.Save("/tmp/aud2_audiogram.png");

            PointF red = Centre(page, Color.FromArgb(255, 0, 0)).Value;
            PointF blue = Centre(page, Color.FromArgb(0, 0, 255)).Value;
            Assert.True(blue.X > red.X + 10);
            Assert.True(blue.Y > red.Y + 10);
            Assert.InRange((blue.Y - red.Y) / (blue.X - red.X) * 20 / 25, 0.9, 1.1);
        }

        // The AUD page the print wizard is given (the protocol's template until one is chosen)
        // leaves the audiogram room for its chart under the masking tables, and it prints the
        // stored thresholds with their symbols: 0 and 120 dB lie far apart.
        [Fact]
        public void DefaultPagePrintsTheThresholdsOnAnAudiogramAsHighAsWide()
        {
            var session = new Session();
            ToneDataSet tone = session.TestDataSet.ToneDataSet;
            tone.StoreThreshold(EarSide.Right, ConductionTypes.AirConduction, THCondidtion.None, SubMeasurementTypes.None, 1000, 0, ThresholdStatus.Threshold, false, 0);
            tone.StoreThreshold(EarSide.Left, ConductionTypes.AirConduction, THCondidtion.None, SubMeasurementTypes.None, 1000, 120, ThresholdStatus.Threshold, false, 0);
            PrintTemplate template = MainLogic.DefaultPrintTemplate();
            Rectangle audiogram = template.Elements.Single(n => n.Name == PrintElements.AUDGRAPH).Bounds;

            Bitmap page = PrintPage(template, new[] { StoredSession(NewStore(), session) });

            Bitmap chart = page.Clone(audiogram, page.PixelFormat);
            Assert.InRange(Centre(chart, Color.Blue).Value.Y - Centre(chart, Color.Red).Value.Y, audiogram.Width * 0.6, audiogram.Width);
        }

        // Each AUD page element prints its part of a session into its area on the page through
        // the print wizard: the audiogram table, the speech graph and tables, SISI, MLD,
        // QuickSIN, the comments and the symbol legend. (The report text renders through WPF,
        // which Mono does not have.)
        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        [InlineData(4)]
        [InlineData(5)]
        [InlineData(6)]
        [InlineData(7)]
        [InlineData(8)]
        public void EachPageElementPrintsIntoItsArea(int kindIndex)
        {
            FileDatabase db = NewStore();
            ISession[] sessions = { StoredSession(db, SessionWithResults()) };
            IPrintable kind = MainLogic.PrintElementCreators[kindIndex](null);
            string name = kind.PrintName;
            ((IDisposable)kind).Dispose();

            Bitmap page = PrintElement(name, null, sessions);
            page.Save("/tmp/aud2_" + kindIndex + ".png");

            Assert.True(HasInk(page, Area), name + " printed nothing");
            Assert.False(HasInk(page, new Rectangle(0, Area.Bottom + 30, 827, 400)), name + " printed below its area");
        }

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

        private static MainLogic NewModule(string folder)
        {
            var logic = new MainLogic();
            logic.Initialize(new TestSuiteLogic(folder), null);
            return logic;
        }

        internal static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(owner);
        }

        private static void Click(object owner, string handler)
        {
            owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { null, EventArgs.Empty });
        }

        // A protocol is created from a copy of another under a name no protocol has, renamed to
        // another free name and deleted, through the settings window's dialogs; the protocol
        // files follow.
        [Fact]
        public void ProtocolsAreCreatedRenamedAndDeletedThroughTheSettingsDialogs()
        {
            string folder = NewFolder();
            MainLogic logic = NewModule(folder);
            Protocol standard = logic.ProtocolManager.CurrentProtocol;
            standard.ToneSettings.AutoMasking = true;
            string protocols = Path.Combine(folder, ProtocolManager.ProtocolFolderName);

            Protocol created;
            using (var create = new CreateNewProtocol())
            {
                create.LoadContext(standard, logic);
                var name = Field<ZenveNo.UI.TextBox>(create, "textBoxProtocolName");
                name.Text = standard.ProtocolName;
                Assert.False(Field<Button>(create, "buttonSave").Enabled);
                name.Text = "Children";
                Assert.True(Field<Button>(create, "buttonSave").Enabled);
                Click(create, "buttonSave_Click");
                created = create.GetNewProtocol;
            }
            logic.ProtocolManager.InsertProtocolSetup(created);
            Assert.Equal("Children", created.ProtocolName);
            Assert.NotEqual(standard.Guid, created.Guid);
            Assert.True(created.ToneSettings.AutoMasking);
            Assert.Equal(2, Directory.GetFiles(protocols).Length);

            using (var setup = new MainSetup(false, (ZALNERO.AUD.AUDLogic.FeatureStrategies.IAvailability)null, logic))
            using (var rename = new RenameProtocolDialog())
            {
                rename.Initialize(created, logic, setup);
                var name = Field<ZenveNo.UI.TextBox>(rename, "textBoxProtocolName");
                name.Text = standard.ProtocolName;
                Assert.False(Field<Button>(rename, "buttonSave").Enabled);
                name.Text = "Adults";
                Click(rename, "buttonSave_Click");
                Assert.True(setup.FeedbackOnRenameProtocol);
            }
            Assert.Equal("Adults", Protocol.Load(Path.Combine(protocols, created.Guid.ToString("N") + ".xml")).ProtocolName);

            created.Readonly = true;
            created.Password = "secret";
            using (var password = new DeleteReadOnlyDialog(created.Password))
            {
                var text = Field<ZenveNo.UI.TextBox>(password, "textBoxPassword");
                text.Text = "guess";
                Assert.False(Field<Button>(password, "buttonOk").Enabled);
                text.Text = "secret";
                Assert.True(Field<Button>(password, "buttonOk").Enabled);
                Assert.Equal(DialogResult.OK, Field<Button>(password, "buttonOk").DialogResult);
            }
            Assert.True(logic.ProtocolManager.DeleteProtocol(created));
            Assert.Equal(new[] { standard.Guid.ToString("N") + ".xml" }, Directory.GetFiles(protocols).Select(Path.GetFileName));
            Assert.False(logic.ProtocolManager.DeleteProtocol(standard));
        }

        // A protocol that is temporary or hidden is not listed as a source, so the first listed
        // protocol is preselected and Save copies it; with none listed Save stays disabled.
        [Fact]
        public void CreatingFromAnUnlistedProtocolCopiesTheFirstListedOne()
        {
            MainLogic logic = NewModule(NewFolder());
            Protocol standard = logic.ProtocolManager.CurrentProtocol;
            standard.Temporary = true;
            using (var create = new CreateNewProtocol())
            {
                create.LoadContext(standard, logic);
                Field<ZenveNo.UI.TextBox>(create, "textBoxProtocolName").Text = "Children";
                Assert.False(Field<Button>(create, "buttonSave").Enabled);
            }
            standard.Temporary = false;
            Protocol adults = standard.Clone();
            adults.ProtocolName = "Adults";
            adults.ToneSettings.AutoMasking = true;
            logic.ProtocolManager.InsertProtocolSetup(adults);
            standard.Visible = false;
            using (var create = new CreateNewProtocol())
            {
                create.LoadContext(standard, logic);
                Field<ZenveNo.UI.TextBox>(create, "textBoxProtocolName").Text = "Children";
                Click(create, "buttonSave_Click");
                Assert.Equal("Children", create.GetNewProtocol.ProtocolName);
                Assert.True(create.GetNewProtocol.ToneSettings.AutoMasking);
            }
        }

        // The general settings report a change only for a value that differs from the one the
        // dialog was opened with (GeneralSettings.SettingsHasChanged compared with ==).
        [Fact]
        public void GeneralSettingsReportAChangeOnlyWhenAValueDiffers()
        {
            MainLogic logic = NewModule(NewFolder());
            using (var settings = new GeneralSettings(logic))
            {
                settings.SelectedSymbolScheme = SymbolManager.Instance.AvailebelSymbolLists[0];
                settings.FilterMode = FilterMode.Linear;
                settings.EnableAkuWinCompatibility = true;
                settings.AkuWinCompatibility = false;
                settings.SaveIPasAC = false;
                Assert.False(settings.SettingsHasChanged);

                settings.FilterMode = FilterMode.Linear;
                Field<System.Windows.Forms.ComboBox>(settings, "cboFilterMode").SelectedIndex = (int)FilterMode.Non_Linear;
                Assert.True(settings.SettingsHasChanged);
            }
        }

        // Keys chosen in the shortcut editor are exported to a .shct file and imported back after
        // the defaults were restored; a key another command of all tests uses, or one the suite
        // keeps, cannot be chosen.
        [Fact]
        public void ShortcutsExportedToAFileAreImportedBack()
        {
            string folder = NewFolder();
            MainLogic logic = NewModule(folder);
            ShortcutManager shortcuts = logic.GeneralSettings.CurrentShortCutManager;
            ShortcutKey auto = shortcuts.GetShortcutList(TestType.Tone).Single(n => n.Key == CommandIds.CommandToolAuto);
            Assert.False(shortcuts.CheckIfKeyValid(TestType.Tone, Keys.Up));
            Assert.False(shortcuts.CheckIfKeyValid(TestType.Tone, Keys.F1));
            Assert.True(shortcuts.CheckIfKeyValid(TestType.Tone, Keys.F7));
            auto.CustomValue = Keys.F7.ToString();
            shortcuts.UpdateShortcut(auto);
            string file = Path.Combine(folder, "keys.shct");

            shortcuts.SaveShortcutsToFile(file);
            shortcuts.RestoreToDefaultShortcuts();
            Assert.Equal(Keys.A, auto.GetUsedShortcutKey);
            shortcuts.ImportShortcuts(file);

            Assert.Equal(Keys.F7, auto.GetUsedShortcutKey);
            Assert.Equal(CommandIds.CommandToolAuto, shortcuts.GetShortcutDictionaryIds(TestType.Tone)[Keys.F7]);
            logic.GeneralSettings.SaveSettings(folder);
            Assert.Equal(Keys.F7, NewModule(folder).GeneralSettings.CurrentShortCutManager.GetShortcutList(TestType.Tone)
                .Single(n => n.Key == CommandIds.CommandToolAuto).GetUsedShortcutKey);
        }
        // In the shortcut editor a key recorded for one command and cancelled is not saved for
        // the next command chosen: that command's own custom key stays.
        [Fact]
        public void ShortcutKeyRecordedAndCancelledIsNotSavedForTheNextCommand()
        {
            MainLogic logic = NewModule(NewFolder());
            ShortcutManager shortcuts = logic.GeneralSettings.CurrentShortCutManager;
            List<ShortcutKey> keys = shortcuts.GetShortcutList(TestType.Tone);
            keys[1].CustomValue = Keys.F8.ToString();
            shortcuts.UpdateShortcut(keys[1]);
            using (var editor = new ShortcutKeyManager(logic))
            {
                MethodInfo click = typeof(ShortcutKeyManager).GetMethod("CommandLabel_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                typeof(ShortcutKeyManager).GetMethod("ModuleLabel_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(editor, new object[] { Field<List<ZenveNo.UI.Label>>(editor, "moduleLabels").First(n => (TestType)n.Tag == TestType.Tone), null });
                List<ZenveNo.UI.Label> commands = Field<List<ZenveNo.UI.Label>>(editor, "commandsLabel");
                click.Invoke(editor, new object[] { commands[0], null });
                Click(editor, "CustomShortcutLabel_Click");
                Assert.True(editor.ProcessKey(Keys.F7));
                Click(editor, "CancelLabel_Click");
                click.Invoke(editor, new object[] { commands[1], null });
                Click(editor, "CustomShortcutLabel_Click");
                if (Field<ZenveNo.UI.Label>(editor, "saveLabel").Enabled)
                    Click(editor, "SaveLabel_Click");
            }
            Assert.Equal(Keys.F8, keys[1].GetUsedShortcutKey);
        }

        // The Knaster settings chosen on its page are stored by the settings window's
        // Apply in the protocol's setups, and the saved protocol file reads them back.
        [Fact]
        public void KnasterPageIsStoredInTheProtocol()
        {
            string folder = NewFolder();
            MainLogic logic = NewModule(folder);
            Protocol protocol = logic.ProtocolManager.CurrentProtocol;
            using (var setup = new MainSetup(false, (ZALNERO.AUD.AUDLogic.FeatureStrategies.IAvailability)null, logic))
            {
                var knaster = Field<KnasterCommonSetup>(setup, "knasterCommonSetup");
                Field<ZenveNo.UI.ComboBox>(knaster, "cboNormalHearingLevel").SelectedIndex = 4;
                Field<ZenveNo.UI.RadioButton>(knaster, "rdoHighPassHigh").Checked = true;
                Assert.True(knaster.DataChanged);
                typeof(MainSetup).GetMethod("SaveData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(setup, null);
            }
            Protocol saved = Protocol.Load(Path.Combine(folder, ProtocolManager.ProtocolFolderName, protocol.Guid.ToString("N") + ".xml"));
            Assert.Equal(KnasterNormalHearingLevel.SeventydB, saved.KnasterSettings.NormalHearingLevel);
            Assert.Equal(KnasterLevels.Two, saved.KnasterSettings.KnasterLevelChannel1HighPass);
        }

        // The HLS page's clear button empties the wave file location, and the settings window's
        // Apply stores it so.
        [Fact]
        public void HlsWaveFileLocationClearedIsStoredEmpty()
        {
            string folder = NewFolder();
            MainLogic logic = NewModule(folder);
            Protocol protocol = logic.ProtocolManager.CurrentProtocol;
            protocol.HLSSettings.WaveFileLocation = folder;
            using (var setup = new MainSetup(false, (ZALNERO.AUD.AUDLogic.FeatureStrategies.IAvailability)null, logic))
            {
                var hls = Field<HLSCommonSetup>(setup, "hlsCommonSetup");
                Click(hls, "ClearEntryTextBox_Click");
                Assert.True(hls.DataChanged);
                typeof(MainSetup).GetMethod("SaveData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(setup, null);
            }
            Protocol saved = Protocol.Load(Path.Combine(folder, ProtocolManager.ProtocolFolderName, protocol.Guid.ToString("N") + ".xml"));
            Assert.Equal("", saved.HLSSettings.WaveFileLocation);
        }

        // A stored channel 2 intensity off the common page's 5 dB steps selects nothing there;
        // the settings window's Apply keeps it in the protocol instead of failing.
        [Fact]
        public void AnUnlistedChannel2IntensityIsKeptByApply()
        {
            string folder = NewFolder();
            MainLogic logic = NewModule(folder);
            Protocol protocol = logic.ProtocolManager.CurrentProtocol;
            protocol.CommonSettings.DefaultIntensityWhenChangingFrequencyCh2 = 7;
            using (var setup = new MainSetup(false, (ZALNERO.AUD.AUDLogic.FeatureStrategies.IAvailability)null, logic))
            {
                var common = Field<ZALNERO.AUD.SettingsUI.Common.CommonSetup>(setup, "commonSetup");
                Field<ZenveNo.UI.Slider>(common, "scrollBarMS").Value = 1000;
                typeof(MainSetup).GetMethod("SaveData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(setup, null);
            }
            Protocol saved = Protocol.Load(Path.Combine(folder, ProtocolManager.ProtocolFolderName, protocol.Guid.ToString("N") + ".xml"));
            Assert.Equal(7, saved.CommonSettings.DefaultIntensityWhenChangingFrequencyCh2);
            Assert.Equal(1000, saved.CommonSettings.MultiPulseLength);
        }

        // The tone test's start-up settings chosen on its page (talk back, its level, the
        // outputs of both channels) are stored by the settings window's Apply in the protocol,
        // and the saved protocol file reads them back.
        [Fact]
        public void TonePageIsStoredInTheProtocol()
        {
            string folder = NewFolder();
            MainLogic logic = NewModule(folder);
            Protocol protocol = logic.ProtocolManager.CurrentProtocol;
            OutputChannel right, left;
            using (var setup = new MainSetup(false, (ZALNERO.AUD.AUDLogic.FeatureStrategies.IAvailability)null, logic))
            {
                var tone = Field<ToneStartupSetup>(setup, "toneStartupSetup");
                Assert.False(tone.DataChanged);
                var outputs = Field<ZenveNo.UI.ComboBox>(tone, "cmbAcLeft");
                outputs.SelectedIndex = outputs.Items.Count - 1;
                Field<ZenveNo.UI.CheckBox>(tone, "chkTalkBack").Checked = !protocol.ToneSettings.TalkBack;
                Field<ZenveNo.UI.Slider>(tone, "LevelSlider").Value = 45;
                Assert.True(tone.DataChanged);
                right = tone.OutputChannel1;
                left = tone.OutputChannel2;
                typeof(MainSetup).GetMethod("SaveData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(setup, null);
            }
            Protocol saved = Protocol.Load(Path.Combine(folder, ProtocolManager.ProtocolFolderName, protocol.Guid.ToString("N") + ".xml"));
            Assert.Equal(!new ToneSetup().TalkBack, saved.ToneSettings.TalkBack);
            Assert.Equal(45, saved.ToneSettings.DefaultTalkBackLevel);
            Assert.Equal(right, saved.ToneSettings.OutputChannel1);
            Assert.Equal(left, saved.ToneSettings.OutputChannel2);
        }

        // The tone test's common settings chosen on its page (auto masking, a classification
        // area added in its editor) are stored by the settings window's Apply in the protocol,
        // and the saved protocol file reads them back.
        [Fact]
        public void ToneCommonPageIsStoredInTheProtocol()
        {
            string folder = NewFolder();
            MainLogic logic = NewModule(folder);
            Protocol protocol = logic.ProtocolManager.CurrentProtocol;
            bool autoMasking = !protocol.ToneSettings.AutoMasking;
            int areas = protocol.ToneSettings.ClassificationsAreasList.Count;
            using (var setup = new MainSetup(false, (ZALNERO.AUD.AUDLogic.FeatureStrategies.IAvailability)null, logic))
            {
                var tone = Field<ToneCommonSetup>(setup, "toneCommonSetup");
                Assert.False(tone.DataChanged);
                tone.AutoMaskingOn = autoMasking;
                var editor = Field<ZALNERO.AUD.AUDUIControls.Controls.ClassificationContainer>(tone, "classificationContainer");
                editor.GetType().GetMethod("buttonAdd_Click", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(editor, new object[] { null, EventArgs.Empty });
                Assert.True(tone.DataChanged);
                typeof(MainSetup).GetMethod("SaveData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(setup, null);
            }
            Protocol saved = Protocol.Load(Path.Combine(folder, ProtocolManager.ProtocolFolderName, protocol.Guid.ToString("N") + ".xml"));
            Assert.Equal(autoMasking, saved.ToneSettings.AutoMasking);
            Assert.Equal(areas + 1, saved.ToneSettings.ClassificationsAreasList.Count);
            // Opened again, the page shows the stored auto masking, so a later Apply keeps it.
            using (var setup = new MainSetup(false, (ZALNERO.AUD.AUDLogic.FeatureStrategies.IAvailability)null, logic))
                Assert.Equal(autoMasking, Field<ToneCommonSetup>(setup, "toneCommonSetup").AutoMaskingOn);
        }

        // The speech test's pages show the protocol's values; what the user changes on them
        // (the start-up outputs and talk back, the common page's input level, words a list and
        // a stimulus type linked to the SRT) is stored by the settings window's Apply in the
        // protocol, and a settings window opened again shows it.
        [Fact]
        public void SpeechPagesAreStoredInTheProtocolAndShownAgain()
        {
            string folder = NewFolder();
            MainLogic logic = NewModule(folder);
            Protocol protocol = logic.ProtocolManager.CurrentProtocol;
            protocol.SpeechSettings.WordsPerList = 20;
            OutputChannel left;
            using (var setup = new MainSetup(false, (ZALNERO.AUD.AUDLogic.FeatureStrategies.IAvailability)null, logic))
            {
                var startup = Field<SpeechStartupSetup>(setup, "speechStartupSetup");
                var common = Field<SpeechCommonSetup>(setup, "speechCommonSetup");
                Assert.Equal("20", Field<ZenveNo.UI.TextBox>(common, "textBoxNumberOfWords").Text);
                Assert.False(common.DataChanged);
                var outputs = Field<ZenveNo.UI.ComboBox>(startup, "comboBoxChannelL");
                outputs.SelectedIndex = outputs.Items.Count - 1;
                left = startup.OutputChannel1;
                Field<ZenveNo.UI.CheckBox>(startup, "checkBoxUseTalkBack").Checked = !protocol.SpeechSettings.TalkBack;
                Field<ZenveNo.UI.Slider>(common, "sliderMic1").Value = -12;
                Field<ZenveNo.UI.TextBox>(common, "textBoxNumberOfWords").Text = "50";
                Field<ZenveNo.UI.ListBox>(common, "listBoxStimulus").SelectedIndex = 1;
                Click(common, "buttonAddSRT_Click");
                Assert.True(startup.DataChanged && common.DataChanged);
                typeof(MainSetup).GetMethod("SaveData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(setup, null);
            }
            SpeechSetup saved = Protocol.Load(Path.Combine(folder, ProtocolManager.ProtocolFolderName, protocol.Guid.ToString("N") + ".xml")).SpeechSettings;
            Assert.Equal(left, saved.OutputChannel1);
            Assert.Equal(!new SpeechSetup().TalkBack, saved.TalkBack);
            Assert.Equal(-12, saved.MicLevel1);
            Assert.Equal(50, saved.WordsPerList);
            Assert.Equal(WaveSpeechStimulusType.Sentences, Assert.Single(saved.SRTStimulusTypes));
            using (var setup = new MainSetup(false, (ZALNERO.AUD.AUDLogic.FeatureStrategies.IAvailability)null, NewModule(folder)))
            {
                var common = Field<SpeechCommonSetup>(setup, "speechCommonSetup");
                Assert.Equal(-12, Field<ZenveNo.UI.Slider>(common, "sliderMic1").Value);
                Assert.Equal("-12", Field<ZenveNo.UI.Label>(common, "labelMic1Level").Text);
                Assert.Equal(1, Field<ZenveNo.UI.ListBox>(common, "listBoxSRT").Items.Count);
            }
        }

        // The QuickSIN page shows the protocol's result-table captions; a caption edited in its
        // editor (shown, as its text box only opens on a visible page) and the fourth column switched on are stored by Apply in the protocol, and a
        // settings window opened again shows them.
        [Fact]
        public void QuickSinPageIsStoredInTheProtocolAndShownAgain()
        {
            string folder = NewFolder();
            MainLogic logic = NewModule(folder);
            Protocol protocol = logic.ProtocolManager.CurrentProtocol;
            protocol.QuickSinSettings.TextTop = "SNR loss";
            protocol.QuickSinSettings.Color1 = Color.Yellow;
            using (var setup = new MainSetup(false, (ZALNERO.AUD.AUDLogic.FeatureStrategies.IAvailability)null, logic))
            {
                var page = Field<QuickSinCommonSetup>(setup, "quickSinCommonSetup");
                var editor = Field<QuickSINTextEditUserControl>(page, "quickSINTextEditUserControl1");
                Assert.Equal("SNR loss", Field<ZenveNo.UI.Label>(editor, "labelTop").Text);
                Assert.False(page.DataChanged);
                setup.Show();
                typeof(MainSetup).GetMethod("OnSettingSelected", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(setup, new object[] { page });
                MethodInfo editClick = editor.GetType().GetMethod("CheckBox_Click", BindingFlags.Instance | BindingFlags.NonPublic);
                object[] edit = { Field<ZenveNo.UI.CheckBox>(editor, "checkBoxEditTop"), EventArgs.Empty };
                editClick.Invoke(editor, edit);
                Field<ZenveNo.UI.TextBox>(editor, "textBoxTop").Text = "Normal";
                editClick.Invoke(editor, edit);
                Field<ZenveNo.UI.CheckBox>(editor, "checkBoxShow").Checked = true;
                Assert.True(page.DataChanged);
                typeof(MainSetup).GetMethod("SaveData", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(setup, null);
            }
            QuickSinSetup saved = Protocol.Load(Path.Combine(folder, ProtocolManager.ProtocolFolderName, protocol.Guid.ToString("N") + ".xml")).QuickSinSettings;
            Assert.Equal("Normal", saved.TextTop);
            Assert.True(saved.QuickSINShowCol4);
            Assert.Equal(Color.Yellow.ToArgb(), saved.Color1.ToArgb());
            using (var setup = new MainSetup(false, (ZALNERO.AUD.AUDLogic.FeatureStrategies.IAvailability)null, NewModule(folder)))
            {
                var editor = Field<QuickSINTextEditUserControl>(Field<QuickSinCommonSetup>(setup, "quickSinCommonSetup"), "quickSINTextEditUserControl1");
                Assert.Equal("Normal", editor.TextTop);
                Assert.True(editor.IsShowen);
            }
        }
        /// <summary>
        /// The AUD module as the suite's start joins it: the suite logic on the store, the module's
        /// logic initialized by the start (with its closing save) and its main screen.
        /// </summary>
        private static ZALNERO.AUD.AUDMainUI.MainUI StartAud(string folder, FileDatabase db, out IA.SuiteCommon.SuiteLogic.SuiteLogic suite)
        {
            suite = new IA.SuiteCommon.SuiteLogic.SuiteLogic(Path.Combine(folder, "Settings"), db);
            var logic = new MainLogic();
            typeof(IA.SuiteCommon.SuiteUi.SuiteStarter).GetMethod("InitializeModule", BindingFlags.Static | BindingFlags.NonPublic)
                .Invoke(null, new object[] { ModuleId.AUD, logic, suite, null });
            suite.AddModule(ModuleId.AUD, logic);
            var window = new IA.SuiteCommon.SuiteUi.MainForm(suite);
            var view = new ZALNERO.AUD.AUDMainUI.MainUI(window, logic);
            window.AddModule(ModuleId.AUD, view);
            return view;
        }

        private static MainLogic Logic(IA.SuiteCommon.SuiteLogic.SuiteLogic suite)
        {
            return (MainLogic)suite.GetModuleLogic(ModuleId.AUD);
        }

        // The screen's masking key masks the other ear and, pressed again, switches the masking
        // off: the next threshold of the ear is stored unmasked.
        [Fact]
        public void MaskingKeySwitchesMaskingOnAndOff()
        {
            IA.SuiteCommon.SuiteLogic.SuiteLogic suite;
            ZALNERO.AUD.AUDMainUI.MainUI view = StartAud(NewFolder(), NewStore(), out suite);
            var tone = (ZALNERO.AUD.AUDLogic.TestLogic.ToneLogic)Logic(suite).GetTestLogic(TestType.Tone);

            view.SwitchMasking();
            Assert.True(tone.Masked);
            view.SwitchMasking();
            Assert.False(tone.Masked);
            view.StoreThreshold(true);

            TonePoint point = Logic(suite).SessionManager.CurrentSession.TestDataSet.ToneDataSet.GetThreshold(EarSide.Right, ConductionTypes.AirConduction, 1000);
            Assert.True(point.HasUnmaskedThreshold);
            Assert.False(point.HasMaskedThreshold);
        }

        // A threshold stored on the main screen is saved with the session when the suite closes;
        // after a new start the session is in the screen's list and shown again.
        [Fact]
        public void SessionSavedOnClosingIsListedAndShownAfterANewStart()
        {
            string folder = NewFolder();
            var db = new FileDatabase(folder, DatabaseType.ia_pro_q);
            db.CurrentClient = db.NewClient("Ada", "Lovelace");
            IA.SuiteCommon.SuiteLogic.SuiteLogic suite;
            StartAud(folder, db, out suite).StoreThreshold(true);
            suite.SaveAndExit();

            db = new FileDatabase(folder, DatabaseType.ia_pro_q);
            db.CurrentClient = db.GetClients().Single();
            ZALNERO.AUD.AUDMainUI.MainUI view = StartAud(folder, db, out suite);
            Assert.False(Logic(suite).SessionManager.HasBackUpFile());
            view.ShowSession(1);
            Assert.Single(Logic(suite).SessionManager.SelectedSession.TestDataSet.ToneDataSet);
            Assert.Empty(Logic(suite).SessionManager.CurrentSession.TestDataSet.ToneDataSet);
        }

        // A suite ended without closing leaves the backup of its session: the next start offers it
        // in the recovery dialog, whose OK brings the ticked results back; Cancel deletes it.
        [Fact]
        public void BackupOfASessionLeftUnsavedIsRecoveredOrDeletedAtTheNextStart()
        {
            string folder = NewFolder();
            FileDatabase db = NewStore();
            IA.SuiteCommon.SuiteLogic.SuiteLogic suite;
            StartAud(folder, db, out suite).StoreThreshold(true);

            foreach (string handler in new[] { "Ok_Click", "Cancel_Click" })
            {
                ZALNERO.AUD.AUDMainUI.MainUI view = StartAud(folder, db, out suite);
                bool answered = false;
                var answer = new System.Windows.Forms.Timer { Interval = 100 };
                answer.Tick += (s, e) =>
                {
                    foreach (ZALNERO.AUD.AUDMainUI.RecoveryManger dialog in Application.OpenForms.OfType<ZALNERO.AUD.AUDMainUI.RecoveryManger>().ToList())
                    {
                        answer.Stop();
                        Click(dialog, handler);
                        answered = true;
                    }
                };
                answer.Start();
                Form window = view.FindForm();
                window.Show();
                for (int wait = 0; wait < 100 && !answered; wait++)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(20);
                }
                window.Dispose();
                Assert.True(answered);
                Assert.Equal(handler == "Ok_Click" ? 1 : 0, Logic(suite).SessionManager.CurrentSession.TestDataSet.ToneDataSet.Count);
            }
            Assert.False(Logic(suite).SessionManager.HasBackUpFile());
        }

        // The main screen's keys of the speech test run the unit's commands in the speech logic
        // (part 004): a word repeated and the score stored at the level.
        [Fact]
        public void SpeechScoreIsStoredThroughTheUnitsCommandsFromTheMainScreen()
        {
            IA.SuiteCommon.SuiteLogic.SuiteLogic suite;
            ZALNERO.AUD.AUDMainUI.MainUI view = StartAud(NewFolder(), NewStore(), out suite);
            view.SelectTest(TestType.Speech);
            view.RunCommand(ZALNERO.AUD.AUDCommon.Enums.CommandIds.WordCorrect);
            view.RunCommand(ZALNERO.AUD.AUDCommon.Enums.CommandIds.StoreNotHeard);

            SpeechData speech = Logic(suite).SessionManager.CurrentSession.TestDataSet.SpeechDataSet.Single();
            Assert.Equal(100d, speech.Curve.Single().Score);
        }

        private static Bitmap RenderChart(ZALNERO.AUD.AUDMainUI.MainUI view)
        {
            var chart = Field<ZALNERO.AUD.TestUI.AUDChart>(view, "chart");
            Form window = view.FindForm();
            window.Show();
            Application.DoEvents();
            var image = new Bitmap(chart.Width, chart.Height);
            chart.DrawToBitmap(image, chart.ClientRectangle);
            window.Hide();
            return image;
        }

        // A threshold stored from the main screen is drawn on the audiogram with its symbol from
        // the default symbol list the suite ships (the left ear's air-conduction mark is blue).
        [Fact]
        public void StoredThresholdIsDrawnWithItsSymbolFromTheShippedList()
        {
            IA.SuiteCommon.SuiteLogic.SuiteLogic suite;
            ZALNERO.AUD.AUDMainUI.MainUI view = StartAud(NewFolder(), NewStore(), out suite);
            Field<RadioButton>(view, "radioLeft").Checked = true;
            Assert.Null(Centre(RenderChart(view), Color.Blue));

            view.StoreThreshold(true);

            Assert.NotNull(Centre(RenderChart(view), Color.Blue));
            view.FindForm().Dispose();
        }

        // The general settings dialog opens laid out (its groups one below the other) from the
        // main screen; the filter mode chosen and confirmed with OK is saved and shown on reopening.
        [Fact]
        public void GeneralSettingsChosenAreSavedAndShownAgain()
        {
            string folder = NewFolder();
            IA.SuiteCommon.SuiteLogic.SuiteLogic suite;
            ZALNERO.AUD.AUDMainUI.MainUI view = StartAud(folder, NewStore(), out suite);
            var shown = new List<int>();
            bool laidOut = true;
            var answer = new System.Windows.Forms.Timer { Interval = 50 };
            answer.Tick += (s, e) =>
            {
                foreach (GeneralSettings dialog in Application.OpenForms.OfType<GeneralSettings>().ToList())
                {
                    laidOut &= Field<Control>(dialog, "grp_toneStandard").Top >= Field<Control>(dialog, "grp_symSchemes").Bottom
                        && dialog.ClientRectangle.Contains(Field<Control>(dialog, "btnOk").Bounds);
                    var filter = Field<System.Windows.Forms.ComboBox>(dialog, "cboFilterMode");
                    shown.Add(filter.SelectedIndex);
                    filter.SelectedIndex = (int)FilterMode.Non_Linear;
                    Field<Button>(dialog, "btnOk").PerformClick();
                }
            };
            answer.Start();
            for (int open = 0; open < 2; open++)
                view.GetType().GetMethod("OpenGeneralSettings", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(view, null);
            answer.Stop();
            view.FindForm().Dispose();

            Assert.True(laidOut);
            Assert.Equal(new[] { (int)FilterMode.Linear, (int)FilterMode.Non_Linear }, shown);
            Assert.Equal(FilterMode.Non_Linear, NewModule(Path.Combine(folder, "Settings")).GeneralSettings.FilterMode);
        }

        /// <summary>
        /// The controls shown that lie outside their parent or over a control beside them.
        /// </summary>
        private static IEnumerable<string> Misplaced(Control parent)
        {
            Rectangle room = parent is ScrollableControl && ((ScrollableControl)parent).AutoScroll ? parent.DisplayRectangle : parent.ClientRectangle;
            List<Control> shown = parent.Controls.Cast<Control>().Where(n => n.Visible && n.Width > 0 && n.Height > 0).ToList();
            foreach (Control child in shown)
            {
                if (!room.Contains(child.Bounds))
                    yield return child.Name + " outside " + parent.Name;
                foreach (Control other in shown.TakeWhile(n => n != child).Where(n => n.Bounds.IntersectsWith(child.Bounds)))
                    yield return child.Name + " over " + other.Name;
                // Mono places an up-down box's own parts (its text box under its arrows); a closed
                // interaural attenuation selector shows only its header row, as its code says
                if (child is UpDownBase || child is InterauralAttenuationSelector && !((InterauralAttenuationSelector)child).Expanded)
                    continue;
                foreach (string fault in Misplaced(child))
                    yield return fault;
            }
        }

        private static IEnumerable<Control> All(Control parent)
        {
            return parent.Controls.Cast<Control>().SelectMany(n => new[] { n }.Concat(All(n)));
        }

        // The settings window's pages, each tab of them and each interaural attenuation selector
        // opened, and the protocol and shortcut dialogs are laid out: every control shown lies
        // within its parent, apart from the others.
        [Fact]
        public void SettingsPagesAndDialogsShowTheirControlsApart()
        {
            MainLogic logic = NewModule(NewFolder());
            var faults = new List<string>();
            using (var setup = new MainSetup(false, (ZALNERO.AUD.AUDLogic.FeatureStrategies.IAvailability)null, logic))
            {
                setup.Show();
                foreach (TreeNode header in Field<TreeViewSettingsList>(setup, "treeViewSettingsList").Nodes)
                    foreach (UserControl page in header.Nodes.Cast<TreeNode>().Select(n => n.Tag).OfType<UserControl>())
                    {
                        typeof(MainSetup).GetMethod("OnSettingSelected", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(setup, new object[] { page });
                        foreach (Control view in new Control[] { page }.Concat(All(page).Where(n => n is TabPage || n is InterauralAttenuationSelector)))
                        {
                            for (Control n = view; n != page; n = n.Parent)
                                if (n is TabPage)
                                    ((TabControl)n.Parent).SelectedTab = (TabPage)n;
                            Application.DoEvents();
                            if (!view.Visible)
                                continue;
                            if (view is InterauralAttenuationSelector)
                                Click(view, "expandPictureBox_Click");
                            Application.DoEvents();
                            faults.AddRange(Misplaced(page).Select(n => page.GetType().Name + ": " + n));
                            if (view is InterauralAttenuationSelector)
                                Click(view, "expandPictureBox_Click");
                        }
                    }
            }
            var protocols = new[] { new KeyValuePair<RegionCode, IEnumerable<KeyValuePair<string, bool>>>(RegionCode.All, new[] { new KeyValuePair<string, bool>("Standard", true) }) };
            foreach (Form dialog in new Form[] { new CreateNewProtocol(), new RenameProtocolDialog(), new DeleteReadOnlyDialog("secret"),
                new ZenveNo.UI.ShowHideProtocolsDialog(protocols), new ShortcutKeyManager(logic) })
                using (dialog)
                {
                    dialog.Show();
                    Application.DoEvents();
                    faults.AddRange(Misplaced(dialog).Select(n => dialog.GetType().Name + ": " + n));
                }
            Assert.Empty(faults);
        }

        // The monitor channel selector of the settings pages keeps channel 1 in its first
        // checkbox and channel 2 in its second, both when shown and when read back.
        [Fact]
        public void MonitorChannelsAreShownAndReadInTheirOwnCheckboxes()
        {
            using (var monitor = new ZALNERO.AUD.SettingsUI.Common.MonitorChannelUserControl())
            {
                var channel1 = (CheckBox)monitor.Controls["checkBoxChannel1"];
                var channel2 = (CheckBox)monitor.Controls["checkBoxChannel2"];

                monitor.Channel1Selected = true;
                Assert.True(channel1.Checked);
                Assert.False(channel2.Checked);
                channel1.Checked = false;
                channel2.Checked = true;
                Assert.False(monitor.Channel1Selected);
                Assert.True(monitor.Channel2Selected);
            }
        }

        // The symbol legend's print types choose its set: the speech symbols type shows the speech
        // set, the tone symbols type the tone set.
        [Fact]
        public void SymbolLegendShowsTheSetOfTheChosenPrintType()
        {
            using (var legend = new PrintUISymbols())
            {
                IPrintable printable = legend;

                printable.PrintType = legend.GetPrintTypes[2];
                Assert.Equal(Symbols.Speech, legend.ElementSettings.Symbols);
                printable.PrintType = legend.GetPrintTypes[1];
                Assert.Equal(Symbols.Tone, legend.ElementSettings.Symbols);
            }
        }

        // A Weber point found deaf or normal on the right keeps that ear and finding for its
        // symbol, as the left ear's points do.
        [Theory]
        [InlineData(ThresholdStatus.LeftDeaf, EarSide.Left)]
        [InlineData(ThresholdStatus.RightDeaf, EarSide.Right)]
        [InlineData(ThresholdStatus.RightWNL, EarSide.Right)]
        public void WeberPointKeepsItsEarAndFinding(ThresholdStatus status, EarSide ear)
        {
            var info = new ZALNERO.AUD.TestUI.WeberThresholdInformation(new WeberData(), new WeberPoint { Frequency = 1000, Status = status });

            Assert.Equal(ear, info.EarSide);
            Assert.Equal(status, info.HeardStatus);
            Assert.Equal(THCondidtion.Unaided, info.IsAided);
        }
    }
}
