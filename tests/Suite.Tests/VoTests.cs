using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using SessionStore;
using Xunit;
using ZALNERO.VO.CameraControl;
using ZALNERO.VO.Common;
using ZALNERO.VO.Data;
using ZALNERO.VO.Logic;
using ZALNERO.VO.MainUI;
using ZALNERO.VO.SettingsData;
using ZALNERO.VO.VOTestUIPrint.UI;
using ZALNERO.VO.VOUIControls;
using ZALNERO.VO.VOVideoGenerator;
using ZenveNo.DatabaseInterface;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.ModuleControlInterface;
using ZenveNo.PrintWizard;

// The hand-piece button stand-in has one button for the whole process, which SmallPartsTests
// presses too; the test classes run one after the other so that no press reaches another's screen.
// Mono's Windows Forms is not safe to use from several threads at once either: test classes side by
// side made controls misbehave (lost text selection, empty combo boxes) and now and then crashed.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Suite.Tests
{
    /// <summary>
    /// The video-otoscopy module as the suite shows it: MainLogic joined to a suite over the file
    /// session store, its MainUIVO in a window, the simulated camera (stubs/DirectShow) and hand-piece
    /// button (stubs/NorberelInterface) behind it.
    /// </summary>
    public class VoTests : IDisposable
    {
        [DllImport("NorberelInterface.dll", EntryPoint = "SetStandInButtonPressed")]
        private static extern void SetButtonPressed(int pressed);

        private const int WM_KEYDOWN = 0x100;

        /// <summary>The suite's logic and window, as far as the module reaches them.</summary>
        private class TestSuite : ISuiteLogic, ISuiteUi
        {
            public FileDatabase Store;
            public readonly System.Collections.Generic.List<string> Printed = new System.Collections.Generic.List<string>();

            public string SuiteSettingsPath { get { return ""; } }
            public Icon SuiteIcon { get { return null; } }
            public IDatabase Database { get { return Store; } }
            public event EventHandler SessionsChanged;
            public IModule GetModuleLogic(ModuleId moduleId) { return null; }
            public T GetInterface<T>() { return default(T); }
            public void SaveAndExit() { }
            /// <summary>Prints the client's sessions with the print wizard, into a bitmap.</summary>
            public void Print(PrintMode printMode, string printTemplateId)
            {
                Printed.Add(printMode + " " + printTemplateId);
                PrintWizard wizard = new PrintWizard(Path.Combine(Folder, "Templates"), Store);
                using (System.Drawing.Printing.PrintDocument document = wizard.CreateDocument(printTemplateId, Store.GetSessions(Store.CurrentClient)))
                using (Graphics graphics = Graphics.FromImage(Page))
                {
                    graphics.Clear(Color.White);
                    Rectangle bounds = new Rectangle(0, 0, Page.Width, Page.Height);
                    typeof(System.Drawing.Printing.PrintDocument).GetMethod("OnPrintPage", BindingFlags.NonPublic | BindingFlags.Instance)
                        .Invoke(document, new object[] { new System.Drawing.Printing.PrintPageEventArgs(graphics, bounds, bounds, null) });
                }
            }

            public string Folder;
            public readonly Bitmap Page = new Bitmap(827, 1169);
            public string ChoosePrintTemplate(string templateId) { return templateId; }
            public void Minimize() { }
            public void Maximize() { }

            public void StoreSession(MainLogic logic)
            {
                ISession session = Store.NewSession(ModuleId.VO, true, Store.CurrentClient);
                logic.SaveSession(session);
                Store.SaveSession(session);
                if (SessionsChanged != null)
                    SessionsChanged(this, EventArgs.Empty);
            }
        }

        private readonly string folder;
        private readonly TestSuite suite = new TestSuite();
        private MainLogic logic;
        private MainUIVO screen;
        private Form window;

        public VoTests()
        {
            folder = Path.Combine(Path.GetTempPath(), "VoTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            ZALNERO.PathSingleton.Instance.Path = folder + Path.DirectorySeparatorChar;
            suite.Store = new FileDatabase(folder, DatabaseType.ia_pro_q);
            suite.Folder = folder;
            suite.Store.CurrentClient = suite.Store.NewClient("Ann", "Example");
        }

        public void Dispose()
        {
            SetButtonPressed(0);
            if (window != null)
            {
                window.Dispose();
                Pump(300);
            }
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        private void Open()
        {
            logic = new MainLogic();
            logic.Initialize(suite);
            logic.CurrentEarSide = EarSide.Left;
            screen = new MainUIVO(logic, suite) { Dock = DockStyle.Fill };
            window = new Form { Size = new Size(1000, 760) };
            window.Controls.Add(screen);
            window.Show();
            Pump(1500);
        }

        private static void Pump(int milliseconds)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (watch.ElapsedMilliseconds < milliseconds)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(10);
            }
        }

        /// <summary>Answers the next dialog the code opens (a timer runs inside its modal loop).</summary>
        private void Answer(Action<Form> answer)
        {
            Timer timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != window && f.Visible && f.Modal);
                if (dialog != null)
                {
                    timer.Stop();
                    answer(dialog);
                }
            };
            timer.Start();
        }

        private T Find<T>(string name) where T : class
        {
            return screen.Controls.Find(name, true)[0] as T;
        }

        private static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        private CameraControlNORBEREL Camera { get { return Find<CameraControlNORBEREL>("cameraControl"); } }

        private ListView Thumbnails { get { return Find<ListView>("imagePreviewListview"); } }

        private TestDataSet Actual { get { return logic.SessionLogic.ActualSession.TestDataSet; } }

        private void Press(string button)
        {
            Find<Button>(button).PerformClick();
            Pump(600);
        }

        private void SelectThumbnail(int index)
        {
            Thumbnails.Items[index].Selected = true;
            Pump(300);
        }

        [Fact]
        public void LiveViewShowsTheCamerasPicture()
        {
            Open();

            Assert.True(Camera.FPS >= 5);
            Assert.True(Camera.Connected);
        }

        [Fact]
        public void TheCaptureButtonAndAClickOfTheHandPieceEachStoreAnImageOfTheCurrentEar()
        {
            Open();

            Press("buttonCapture");
            SetButtonPressed(1);
            Pump(300);
            SetButtonPressed(0);
            Pump(800);

            Assert.Equal(2, Actual.ImageDataLeft.Count);
            Assert.Equal(720, Actual.ImageDataLeft[0].Image.Width);
            Assert.Equal(2, Thumbnails.Items.Count);
        }

        /// <summary>Stops or runs the camera's graph, so that frames stop or come again.</summary>
        private void RunCamera(object grabber, string runOrStop)
        {
            Type.GetType("DirectShowLib.IMediaControl, DirectShowLib").GetMethod(runOrStop).Invoke(Field<object>(grabber, "graphBuilder"), null);
        }

        [Fact]
        public void ASnapshotThatGetsNoFrameFailsRatherThanGivingAnEmptyImage()
        {
            Open();
            object grabber = Field<object>(Camera, "cameraGrabber");
            RunCamera(grabber, "Stop");

            Exception failure = Record.Exception(() => grabber.GetType().GetMethod("CaptureSnapshot").Invoke(grabber, null));

            Assert.NotNull(failure);
        }

        [Fact]
        public void FramesComingAfterAFailedSnapshotAreShownAndTheNextSnapshotWorks()
        {
            Open();
            object grabber = Field<object>(Camera, "cameraGrabber");
            RunCamera(grabber, "Stop");
            Record.Exception(() => grabber.GetType().GetMethod("CaptureSnapshot").Invoke(grabber, null));

            RunCamera(grabber, "Run");
            Pump(500);
            Bitmap snapshot = (Bitmap)grabber.GetType().GetMethod("CaptureSnapshot").Invoke(grabber, null);

            Assert.Equal(720, snapshot.Width);
            Assert.True(Camera.FPS >= 5);
        }

        [Fact]
        public void HoldingTheHandPieceOrTheEarButtonSwitchesTheEarAndItsThumbnails()
        {
            Open();
            Press("buttonCapture");

            SetButtonPressed(1);
            Pump(1600);
            SetButtonPressed(0);
            Pump(300);
            EarSide held = logic.CurrentEarSide;
            int rightThumbnails = Thumbnails.Items.Count;
            Press("buttonCapture");
            Press("buttonEarSide");

            Assert.Equal(EarSide.Right, held);
            Assert.Equal(0, rightThumbnails);
            Assert.Single(Actual.ImageDataRight);
            Assert.Equal(EarSide.Left, logic.CurrentEarSide);
            Assert.Equal(1, Thumbnails.Items.Count);
        }

        [Fact]
        public void AVideoIsRecordedBetweenStartAndStopAndPlaysBackInTheView()
        {
            Open();
            Press("buttonCaptureType");

            Press("buttonCapture");
            Pump(1500);
            Press("buttonCapture");
            VideoData video = Assert.Single(Actual.VideoDataLeft);
            SelectThumbnail(0);
            PictureBox player = Camera.Controls.OfType<PictureBox>().First(c => c.GetType() == typeof(PictureBox));
            Pump(400);

            using (AviReader reader = new AviReader(video.Video))
            {
                Assert.True(reader.FrameCount > 10);
                Assert.Equal(25, reader.FramesPerSecond);
            }
            Assert.True(player.Visible);
            Assert.NotNull(player.Image);
        }

        [Fact]
        public void AVideoFileThatCannotBeReadStillGetsAThumbnail()
        {
            Open();
            Press("buttonCaptureType");
            string broken = Path.Combine(folder, "broken.avi");
            File.WriteAllText(broken, "not a video");

            screen.TestUI.GetType().GetMethod("cameraControlHardware_VideoCaptured", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(screen.TestUI, new object[] { broken });

            Assert.Equal(1, Thumbnails.Items.Count);
        }

        [Fact]
        public void AThumbnailShowsItsStoredImageAndEnlargesToFullScreen()
        {
            Open();
            Press("buttonCapture");

            SelectThumbnail(0);
            PictureBoxDrawable picture = Camera.Controls.OfType<PictureBoxDrawable>().Single();
            Field<ToolStripMenuItem>(screen.TestUI, "menuItemEnlarge").PerformClick();
            Pump(300);
            FullScreenView view = Field<FullScreenView>(screen.TestUI, "view");

            Assert.True(picture.Visible);
            Assert.Same(Actual.ImageDataLeft[0], picture.ImageData);
            Assert.True(view.Visible);
            Assert.Same(Actual.ImageDataLeft[0], view.View);
            view.Hide();
        }

        [Fact]
        public void AfterTheFullScreenViewASelectedThumbnailHasTheKeyboardAgain()
        {
            Open();
            Press("buttonCapture");
            Press("buttonCapture");
            SelectThumbnail(0);
            Field<ToolStripMenuItem>(screen.TestUI, "menuItemEnlarge").PerformClick();
            Pump(300);
            Field<FullScreenView>(screen.TestUI, "view").Hide();
            Pump(300);

            SelectThumbnail(1);

            Assert.True(screen.TestUI.ContainsFocus);
        }

        [Fact]
        public void ACommentIsKeptWithTheCapture()
        {
            Open();
            Press("buttonCapture");
            SelectThumbnail(0);

            Answer(dialog =>
            {
                dialog.Controls.OfType<TextBox>().Single().Text = "ear drum";
                dialog.DialogResult = DialogResult.OK;
            });
            Field<ToolStripMenuItem>(screen.TestUI, "menuItemComment").PerformClick();

            Assert.Equal("ear drum", Actual.ImageDataLeft[0].Comment);
        }

        [Fact]
        public void TheDeleteKeyRemovesTheSelectedCaptureAfterConfirmation()
        {
            Open();
            Press("buttonCapture");
            Press("buttonCapture");
            SelectThumbnail(1);
            TestData selected = screen.TestUI.Logic.SelectedData;

            Answer(dialog => dialog.DialogResult = DialogResult.Yes);
            Message key = Message.Create(Thumbnails.Handle, WM_KEYDOWN, (IntPtr)Keys.Delete, IntPtr.Zero);
            Thumbnails.PreProcessMessage(ref key);
            Pump(300);

            Assert.Single(Actual.ImageDataLeft);
            Assert.DoesNotContain(selected, Actual.ImageDataLeft);
            Assert.Equal(1, Thumbnails.Items.Count);
        }

        [Fact]
        public void TheEndKeyWithFewerCapturesThanTheStripHoldsStaysOnTheFirstPage()
        {
            Open();
            Press("buttonCapture");
            SelectThumbnail(0);

            Message key = Message.Create(Thumbnails.Handle, WM_KEYDOWN, (IntPtr)Keys.End, IntPtr.Zero);
            Thumbnails.PreProcessMessage(ref key);

            Assert.Equal(1, Thumbnails.Items.Count);
        }

        [Fact]
        public void TheThumbnailStripLiesWithinTheSuitesModuleArea()
        {
            Open();
            window.ClientSize = new Size(1024, 660);
            Pump(300);

            Assert.True(screen.RectangleToClient(Thumbnails.RectangleToScreen(Thumbnails.ClientRectangle)).Bottom <= screen.ClientSize.Height);
        }

        /// <summary>With the edit features on (the marker file), opens VO, captures an image and selects it.</summary>
        PictureBoxDrawable OpenACaptureToDrawOn()
        {
            File.WriteAllText(folder + Path.DirectorySeparatorChar + StringTable.StringLookup.Get(0), "");
            typeof(DecoupledSettings).GetField("editFeaturesEnabled", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
            Open();
            Press("buttonCapture");
            SelectThumbnail(0);
            PictureBoxDrawable picture = Camera.Controls.OfType<PictureBoxDrawable>().Single();
            return picture;
        }

        [Fact]
        public void AStrokeDrawnOnAnImageIsKeptAndReachesItsThumbnailAndClearStrokesRemovesIt()
        {
            PictureBoxDrawable picture = OpenACaptureToDrawOn();
            Action<string, int, int> mouse = (name, x, y) => typeof(PictureBoxDrawable).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(picture, new object[] { new MouseEventArgs(MouseButtons.Left, 1, x, y, 0) });

            Bitmap before = (Bitmap)Thumbnails.LargeImageList.Images[0];

            mouse("OnMouseDown", 20, 20);
            mouse("OnMouseMove", 60, 40);
            mouse("OnMouseMove", 100, 30);
            mouse("OnMouseUp", 100, 30);
            Bitmap after = (Bitmap)Thumbnails.LargeImageList.Images[0];
            FreeStroke stroke = Actual.ImageDataLeft[0].FreeStroke.Current;
            Answer(dialog => dialog.DialogResult = DialogResult.OK);
            Field<ToolStripMenuItem>(picture, "ColorClear").PerformClick();

            Assert.Equal(3, stroke.Points.Count);
            Assert.Equal(Color.Red, stroke.LineColor);
            Assert.Contains(Enumerable.Range(0, after.Width * after.Height),
                i => after.GetPixel(i % after.Width, i / after.Width).ToArgb() != before.GetPixel(i % after.Width, i / after.Width).ToArgb());
            Assert.Empty(Actual.ImageDataLeft[0].FreeStroke.Strokes);
            typeof(DecoupledSettings).GetField("editFeaturesEnabled", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        [Fact]
        public void ARightClickOnAnImageAddsNoStrokeAndFinishesNone()
        {
            PictureBoxDrawable picture = OpenACaptureToDrawOn();
            Action<string, MouseButtons> mouse = (name, button) => typeof(PictureBoxDrawable).GetMethod(name, BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(picture, new object[] { new MouseEventArgs(button, 1, 40, 30, 0) });

            mouse("OnMouseDown", MouseButtons.Left);
            mouse("OnMouseUp", MouseButtons.Left);
            mouse("OnMouseDown", MouseButtons.Right);
            mouse("OnMouseUp", MouseButtons.Right);
            int strokesAfterTheRightClick = Actual.ImageDataLeft[0].FreeStroke.Strokes.Count;
            Answer(dialog => dialog.DialogResult = DialogResult.OK);
            Field<ToolStripMenuItem>(picture, "ColorClear").PerformClick();
            mouse("OnMouseDown", MouseButtons.Right);
            mouse("OnMouseUp", MouseButtons.Right);

            Assert.Equal(1, strokesAfterTheRightClick);
            Assert.Empty(Actual.ImageDataLeft[0].FreeStroke.Strokes);
            typeof(DecoupledSettings).GetField("editFeaturesEnabled", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        [Fact]
        public void TheSessionDropDownListsTheActualSessionFirstAndLoadsAStoredOneWhenPicked()
        {
            Open();
            Press("buttonCapture");
            suite.StoreSession(logic);
            Pump(300);
            SessionList list = screen.SessionList;

            list.SelectedIndex = 1;
            Pump(300);

            Assert.Equal(2, list.Items.Count);
            Assert.True(((SessionData)list.Items[0]).IsActualSession);
            Assert.False(logic.SessionLogic.MainSession.IsActualSession);
            Assert.Single(logic.SessionLogic.MainSession.TestDataSet.ImageDataLeft);
            Assert.False(Find<Button>("buttonCapture").Enabled);
            Assert.Equal(1, Thumbnails.Items.Count);
        }

        [Fact]
        public void ASavedSessionReopensWithItsImagesVideosCommentsAndStrokes()
        {
            Open();
            Press("buttonCapture");
            Actual.ImageDataLeft[0].Comment = "left";
            Actual.ImageDataLeft[0].FreeStroke = new FreeStrokeData();
            Actual.ImageDataLeft[0].FreeStroke.Add(new FreeStroke(Color.Blue, 3));
            Actual.ImageDataLeft[0].FreeStroke.Current.Add(new Point(5, 6));
            Actual.ImageDataLeft[0].FreeStroke.Current.Add(new Point(7, 8));
            Actual.ImageDataLeft[0].Angle = 4;
            Press("buttonCaptureType");
            Press("buttonCapture");
            Pump(800);
            Press("buttonCapture");
            suite.StoreSession(logic);

            MainLogic reopened = new MainLogic();
            reopened.Initialize(suite);
            SessionData stored = Assert.Single(reopened.SessionLogic.HistoricalSessions);
            stored.Load();

            ImageData image = Assert.Single(stored.TestDataSet.ImageDataLeft);
            Assert.Equal("left", image.Comment);
            Assert.Equal(4, image.Angle);
            Assert.True(image.ReadOnly);
            Assert.Equal(new[] { new Point(5, 6), new Point(7, 8) }, image.FreeStroke.Current.Points);
            Assert.Equal(Color.Blue.ToArgb(), image.FreeStroke.Current.LineColor.ToArgb());
            Assert.Equal(720, image.Image.Width);
            Assert.Equal(Actual.VideoDataLeft[0].Video, Assert.Single(stored.TestDataSet.VideoDataLeft).Video);
        }

        [Fact]
        public void ClosingTheSuiteStoresTheActualSessionWithItsCapturesAmongTheClientsSessions()
        {
            IA.SuiteCommon.SuiteLogic.SuiteLogic suiteLogic = new IA.SuiteCommon.SuiteLogic.SuiteLogic(Path.Combine(folder, "Settings"), suite.Store);
            logic = new MainLogic();
            typeof(IA.SuiteCommon.SuiteUi.SuiteStarter).GetMethod("InitializeModule", BindingFlags.NonPublic | BindingFlags.Static)
                .Invoke(null, new object[] { ModuleId.VO, logic, suiteLogic, null });
            ((VOLogic)logic.SessionLogic.GetTestLogic(TestType.VOimages)).SaveImage(EarSide.Left, new Bitmap(64, 48));

            suiteLogic.SaveAndExit();

            ISession stored = Assert.Single(suite.Store.GetSessions(suite.Store.CurrentClient));
            Assert.Equal(ModuleId.VO, stored.Module);
            MainLogic reopened = new MainLogic();
            reopened.Initialize(suiteLogic);
            SessionData session = Assert.Single(reopened.SessionLogic.HistoricalSessions);
            session.Load();
            Assert.Single(session.TestDataSet.ImageDataLeft);
        }

        [Fact]
        public void AnAppliedProtocolIsSavedReachesTheCameraAndIsLoadedAtTheNextStart()
        {
            Open();
            ProtocolSetup protocol = new ProtocolSetup();
            protocol.Load();
            protocol.VideoLocation = Path.Combine(folder, "clips");
            protocol.VideoResolution = Resolutions.RES_320x240;
            protocol.ImageResolution = Resolutions.RES_640x480;
            protocol.PrintLayoutGuid = "layout-1";

            logic.ChangeProtocol(protocol);
            MainLogic next = new MainLogic();
            next.Initialize(suite);

            Assert.Equal(640, Camera.Settings.Width);
            Assert.Equal(Path.Combine(folder, "clips"), Camera.PathVideo);
            Assert.Equal(Resolutions.RES_320x240, next.Protocol.VideoResolution);
            Assert.Equal(Resolutions.RES_640x480, next.Protocol.ImageResolution);
            Assert.Equal("layout-1", next.Protocol.PrintLayoutGuid);
            Assert.Equal(Path.Combine(folder, "clips"), next.Protocol.VideoLocation);
        }

        [Fact]
        public void ThePrintButtonPrintsTheStoredSessionThroughThePrintWizardWithTheProtocolsLayout()
        {
            Open();
            Press("buttonCapture");
            suite.StoreSession(logic);
            logic.Protocol.PrintLayoutGuid = "vo-layout";

            Press("buttonPrint");

            Assert.Equal(new[] { "PreviewAndPrint vo-layout" }, suite.Printed);
            Assert.Contains(Enumerable.Range(0, 100).Select(i => suite.Page.GetPixel(i * 8, i * 11).ToArgb()), argb => argb != Color.White.ToArgb());
        }

        [Fact]
        public void ThePrintOptionDialogsOpenOnTheirInputAndHandBackWhatIsChosen()
        {
            using (GraphType graph = new GraphType { EarSide = EarSide.Right, ImageCount = 3 })
            using (CommentsProperties comments = new CommentsProperties())
            {
                decimal shownCount = 0;
                bool shownRight = false;
                Answer(dialog =>
                {
                    shownCount = dialog.Controls.Find("rHoB44bvCO", true).OfType<NumericUpDown>().Single().Value;
                    shownRight = dialog.Controls.Find("iNxBIrtA1J", true).OfType<RadioButton>().Single().Checked;
                    dialog.Controls.Find("S7RBrAIYgH", true).OfType<RadioButton>().Single().Checked = true;
                    dialog.AcceptButton.PerformClick();
                });
                DialogResult graphResult = graph.ShowDialog();
                Answer(dialog =>
                {
                    dialog.Controls.Find("rbLeft", true).OfType<RadioButton>().Single().Checked = true;
                    dialog.Controls.Find("tbComments", true).OfType<TextBox>().Single().Text = "Both ears normal";
                    dialog.AcceptButton.PerformClick();
                });
                DialogResult commentsResult = comments.ShowDialog();

                Assert.Equal(3m, shownCount);
                Assert.True(shownRight);
                Assert.Equal(DialogResult.OK, graphResult);
                Assert.Equal(EarSide.Left, graph.EarSide);
                Assert.Equal(DialogResult.OK, commentsResult);
                Assert.Equal(EarSide.Left, comments.EarSide);
                Assert.Equal("Both ears normal", comments.Header);
            }
        }

        [Fact]
        public void TheImageOptionsHandBackWhatTheDialogShowed()
        {
            using (GraphType graph = new GraphType())
            {
                bool shownPenstroke = false;
                bool shownInformation = false;
                Answer(dialog =>
                {
                    shownPenstroke = dialog.Controls.Find("AWcBgqGKPD", true).OfType<CheckBox>().Single().Checked;
                    shownInformation = dialog.Controls.Find("giHBq43dCY", true).OfType<CheckBox>().Single().Checked;
                    dialog.AcceptButton.PerformClick();
                });
                graph.ShowDialog();

                Assert.Equal(graph.ShowPenstroke, shownPenstroke);
                Assert.Equal(graph.ShowImageInformation, shownInformation);
            }
        }

        [Fact]
        public void OnTheProQDatabaseTheFifteenthImageOfAnEarIsTheLast()
        {
            Open();
            for (int i = 0; i < 14; i++)
                Actual.ImageDataLeft.Add(new ImageData(EarSide.Left, new Bitmap(4, 4)));
            bool fifteenth = logic.SessionLogic.AllowedToCapture();
            Actual.ImageDataLeft.Add(new ImageData(EarSide.Left, new Bitmap(4, 4)));
            bool sixteenth = logic.SessionLogic.AllowedToCapture();
            logic.CurrentEarSide = EarSide.Right;
            bool right = logic.SessionLogic.AllowedToCapture();
            screen.TestUI.Logic.CaptureType = CaptureType.Video;
            logic.CurrentEarSide = EarSide.Left;
            bool video = logic.SessionLogic.AllowedToCapture();

            Assert.True(fifteenth);
            Assert.False(sixteenth);
            Assert.True(right);
            Assert.True(video);
        }

        [Fact]
        public void ProtocolSetupKeepsItsValuesInItsFileAndFallsBackToTheDefaultFolder()
        {
            ProtocolSetup saved = new ProtocolSetup { VideoLocation = "clips", ImageResolution = Resolutions.RES_352x288, PrintLayoutGuid = "g" };
            ProtocolSetup fresh = new ProtocolSetup();

            fresh.Load();
            string defaultFolder = fresh.VideoLocation;
            saved.Save();
            ProtocolSetup loaded = new ProtocolSetup();
            loaded.Load();

            Assert.StartsWith(folder, defaultFolder);
            Assert.Equal("clips", loaded.VideoLocation);
            Assert.Equal(Resolutions.RES_352x288, loaded.ImageResolution);
            Assert.Equal(Resolutions.RES_720x576, loaded.VideoResolution);
            Assert.Equal("g", loaded.PrintLayoutGuid);
        }

        [Fact]
        public void ASessionStoresItsCapturesPerEarAndReadsThemBack()
        {
            SessionData session = new SessionData();
            VOLogic voLogic = new VOLogic(session.TestDataSet);
            voLogic.SaveImage(EarSide.Right, new Bitmap(8, 6));
            voLogic.SaveImage(EarSide.Left, new Bitmap(8, 6));
            voLogic.SaveVideo(EarSide.Right, "clip");
            ISession record = suite.Store.NewSession(ModuleId.VO, true, suite.Store.CurrentClient);

            session.Save(ZenveNo.XmlTools.XmlHelper.CreateDocument("MyClass"), record);
            SessionData read = new SessionData(record);

            Assert.Single(read.TestDataSet.ImageDataRight);
            Assert.Single(read.TestDataSet.ImageDataLeft);
            Assert.Equal("clip", Assert.Single(read.TestDataSet.VideoDataRight).Video);
            Assert.Equal(session.Guid, read.Guid);
            Assert.Equal(8, read.TestDataSet.ImageDataRight[0].Image.Width);
        }
    }
}
