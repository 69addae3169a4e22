using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using IA.SuiteCommon.SuiteUi;
using SessionStore;
using Xunit;
using ZALNERO.Affinity.MIA.SuiteProxy;
using ZenveNo.MIA;
using ZenveNo.MIA.Shell;
using ZenveNo.RrecoveryTools;

namespace Suite.Tests
{
    public class ShellPluginTests
    {
        private static int nextId = new Random().Next(100000, 900000);

        // The shell's job: it finds the loader by its attribute and creates it; the loader creates the
        // launcher it names; opening it starts the suite (logic, hardware, each module's view) in place
        // of the shell's window, which comes back, with the session finalized, when the suite closes.
        [Fact]
        public void LoaderCreatesTheLauncherWhichStartsTheSuiteInPlaceOfTheShell()
        {
            Assert.Equal("Affinity Suite", ((ModuleTypeAttribute)Attribute.GetCustomAttribute(typeof(AffinitySuiteModuleLoader), typeof(ModuleTypeAttribute))).Product);
            var loader = new AffinitySuiteModuleLoader();
            Assert.Equal("AffinitySuiteMiaLauncher.SuiteModule", loader.Module.GetType().FullName);

            var mia = new FakeMia();
            bool hiddenWhileOpen = true;
            string[] modules = null;
            Control audView = null;
            OnUiThread(() =>
            {
                var shellForm = new Form();
                shellForm.Show();
                loader.Open(shellForm, mia, new FakeShell());
                hiddenWhileOpen = !shellForm.Visible;
                MainForm suite = Application.OpenForms.OfType<MainForm>().Single(form => form.Visible);
                modules = suite.Controls.OfType<FlowLayoutPanel>().Single().Controls.Cast<Control>().Select(b => b.Name).ToArray();
                audView = suite.Controls.OfType<Panel>().First(p => !(p is FlowLayoutPanel)).Controls[0];

                suite.Close();
                Assert.True(shellForm.Visible);
                shellForm.Dispose();
            });

            Assert.True(hiddenWhileOpen);
            Assert.Equal(new[] { "AUD", "REM", "HIT", "VO" }, modules);
            Assert.IsType<ZALNERO.AUD.AUDMainUI.MainUI>(audView);
            Assert.Equal(1, mia.Finalized);
        }

        // Opened from the shell, the suite works on a client as from its own start: a threshold stored
        // in AUD is saved among the client's sessions when the suite closes, and the shell comes back.
        [Fact]
        public void SuiteOpenedFromTheShellStoresItsSessionForAClientOnClosing()
        {
            var loader = new AffinitySuiteModuleLoader();
            DateTime opened = DateTime.Now.AddSeconds(-1);
            OnUiThread(() =>
            {
                var shellForm = new Form();
                shellForm.Show();
                loader.Open(shellForm, new FakeMia(), new FakeShell());
                MainForm suite = Application.OpenForms.OfType<MainForm>().Single(form => form.Visible);
                suite.Controls.OfType<Panel>().First(p => !(p is FlowLayoutPanel)).Controls.OfType<ZALNERO.AUD.AUDMainUI.MainUI>().Single().StoreThreshold(true);

                suite.Close();
                Assert.True(shellForm.Visible);
                shellForm.Dispose();
            });

            var store = new FileDatabase(SuiteStarter.DataFolder, ZenveNo.DatabaseInterface.DatabaseType.IAustria);
            Assert.Contains(store.GetSessions(store.GetClients()[0]), session => session.Module == ZenveNo.DatabaseInterface.ModuleId.AUD && session.CreateDate >= opened);
        }

        // Closing a module tells the database even when the shell's window was never hidden.
        [Fact]
        public void ModuleClosedFinalizesTheSessionWhenTheShellWindowIsVisible()
        {
            var mia = new FakeMia();
            using (var shellForm = new Form())
            {
                shellForm.Show();
                var shell = new ZenveNo.MIA2.Adapter.Shell(shellForm, mia, new FakeShell());

                shell.ModuleClosed(null);

                Assert.True(shellForm.Visible);
            }
            Assert.Equal(1, mia.Finalized);
        }

        // A module asks the shell for a service: the first of the shell's modules that offers it.
        [Fact]
        public void GetInterfaceReturnsTheFirstModuleOfThatTypeOrNull()
        {
            var first = new System.IO.MemoryStream();
            var shell = new ZenveNo.MIA2.Adapter.Shell(null, new FakeMia(), new FakeShell("a module", first, new System.IO.MemoryStream()));

            Assert.Same(first, shell.GetInterface<System.IO.Stream>());
            Assert.Null(shell.GetInterface<IDisposable[]>());
        }

        // A session loaded once is served from the cache afterwards: a second adapter of the same id
        // takes the object loaded first, without loading its own.
        [Fact]
        public void LoadedSessionIsTakenFromTheCache()
        {
            int id = Interlocked.Increment(ref nextId);
            var mia = new FakeMia();
            var first = new FakeSession { Id = id, StoredName = "first" };
            var second = new FakeSession { Id = id, StoredName = "second" };
            mia.Sessions.Enqueue(first);
            mia.Sessions.Enqueue(second);
            var adapter1 = new ZenveNo.MIA2.Adapter.Session(mia);
            var adapter2 = new ZenveNo.MIA2.Adapter.Session(mia);
            adapter1.Id = id;
            adapter2.Id = id;

            adapter1.Load();
            adapter2.Load();

            Assert.Equal(1, first.Loads);
            Assert.Equal(0, second.Loads);
            Assert.Equal("first", adapter2.SessionName);
        }

        // Saving stamps the current examiner and, when none was set, the time of the update.
        [Fact]
        public void SaveStampsTheExaminerAndAMissingUpdateDate()
        {
            var mia = new FakeMia();
            var row = new FakeSession { ExaminerId = 3 };
            mia.Sessions.Enqueue(row);
            var session = new ZenveNo.MIA2.Adapter.Session(mia);

            session.Save();

            Assert.Equal(mia.CurrentExaminerId, row.ExaminerId);
            Assert.NotNull(row.UpdateDate);
            Assert.Equal(1, row.Saves);
        }

        // A new session of a client without a session group gets a new group of today, linked to the
        // client, and is filed under the suite's hardware group and instrument.
        [Fact]
        public void SaveNewMakesTodaysSessionGroupWhenTheClientHasNone()
        {
            var mia = new FakeMia();
            var row = new FakeSession();
            mia.Sessions.Enqueue(row);
            var session = new ZenveNo.MIA2.Adapter.Session(mia);

            session.SaveNew(7);

            string today = DateTime.Today.ToString(CultureInfo.InvariantCulture);
            Assert.Equal(7, mia.Client.Id);
            Assert.Equal(today, mia.Group.CreateDate);
            Assert.Equal(1, mia.Group.SavedNew);
            Assert.Equal(new[] { FakeMia.NewGroupId, mia.CurrentExaminerId }, mia.Client.AddedGroup);
            Assert.Equal(FakeMia.NewGroupId, row.SessionGroupId);
            Assert.Equal("Affinity Suite", mia.HardwareGroup.GroupName);
            Assert.Equal(FakeMia.HardwareGroupId, row.HardwareGroupId);
            Assert.Equal("Affinity/Equinox", mia.Hardware.InstrumentName);
            Assert.Equal(FakeMia.HardwareId, row.HardwareId);
            Assert.Equal(1, row.SavedNew);
        }

        // Sessions of one day share a group: the client's last group, made today, is taken as it is.
        [Fact]
        public void SaveNewKeepsTheClientsSessionGroupOfToday()
        {
            var mia = new FakeMia();
            mia.Client.LastGroupId = 12;
            mia.Group.StoredCreateDate = DateTime.Today.ToString(CultureInfo.InvariantCulture);
            var row = new FakeSession();
            mia.Sessions.Enqueue(row);

            new ZenveNo.MIA2.Adapter.Session(mia).SaveNew(7);

            Assert.Equal(0, mia.Group.SavedNew);
            Assert.Null(mia.Client.AddedGroup);
            Assert.Equal(12, row.SessionGroupId);
        }

        /// <summary>
        /// Runs the action on a UI thread; the firmware update the start asks for is answered No. AUD's
        /// backup, left in the shared data folder by a suite that ended without closing, is deleted
        /// first, so its recovery dialog does not wait for an answer.
        /// </summary>
        private static void OnUiThread(Action action)
        {
            new RecoveryHelper(ZALNERO.AUD.AUDLogic.SessionManager.BackUpFileName, null, Path.Combine(SuiteStarter.DataFolder, "Settings") + Path.DirectorySeparatorChar).DeleteBackUpFile();
            Exception error = null;
            Thread thread = new Thread(() =>
            {
                System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    foreach (Form form in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "AutoForm" && !f.IsDisposed).ToArray())
                    {
                        Button no = form.Controls.Find("buttonNo", true).OfType<Button>().FirstOrDefault();
                        if (no != null && no.Visible)
                            no.PerformClick();
                    }
                };
                timer.Start();
                try
                {
                    action();
                }
                catch (Exception ex)
                {
                    error = ex;
                }
                timer.Dispose();
            });
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            Assert.True(thread.Join(120000), "the suite did not start");
            if (error != null)
                throw new TargetInvocationException(error);
        }

        private class FakeShell : IShell
        {
            private readonly object[] modules;

            public FakeShell(params object[] modules)
            {
                this.modules = modules;
            }

            public IEnumerable Modules
            {
                get { return modules; }
            }
        }

        /// <summary>
        /// The shell's database: one client, one session group whose SaveNew gives it NewGroupId, the
        /// hardware group and instrument the suite files under, and the session rows queued.
        /// </summary>
        private class FakeMia : IMia
        {
            public const int NewGroupId = 41;
            public const int HardwareGroupId = 5;
            public const int HardwareId = 9;

            public readonly System.Collections.Generic.Queue<FakeSession> Sessions = new System.Collections.Generic.Queue<FakeSession>();
            public readonly FakeClient Client = new FakeClient();
            public readonly FakeSessionGroup Group = new FakeSessionGroup();
            public readonly FakeHardwareGroup HardwareGroup = new FakeHardwareGroup();
            public readonly FakeHardware Hardware = new FakeHardware();

            public int Finalized { get; private set; }

            public int CurrentExaminerId
            {
                get { return 21; }
            }

            public ZenveNo.MIA.ISession GetSessionObject
            {
                get { return Sessions.Count > 0 ? Sessions.Dequeue() : new FakeSession(); }
            }

            public IClient GetClientObject
            {
                get { return Client; }
            }

            public ISessionGroup GetSessionGroupObject
            {
                get { return Group; }
            }

            public IHardwareGroup GetHardwareGroupObject
            {
                get { return HardwareGroup; }
            }

            public IHardware GetHardwareObject
            {
                get { return Hardware; }
            }

            public void SessionFinalized()
            {
                Finalized++;
            }
        }

        private class FakeSession : ZenveNo.MIA.ISession
        {
            public string StoredName;
            public int Loads;
            public int Saves;
            public int SavedNew;

            public int Id { get; set; }
            public string CreateDate { get; set; }
            public string UpdateDate { get; set; }
            public int ExaminerId { get; set; }
            public string SessionName { get; set; }
            public string SessionSettings { get; set; }
            public string SessionDescription { get; set; }
            public int HardwareId { get; set; }
            public int HardwareGroupId { get; set; }
            public int SessionGroupId { get; set; }

            public void Load()
            {
                Loads++;
                SessionName = StoredName;
            }

            public void Save()
            {
                Saves++;
            }

            public void SaveNew()
            {
                SavedNew++;
            }

            public void Delete()
            {
            }

            public object List()
            {
                return null;
            }

            public object GetTestList()
            {
                return null;
            }
        }

        private class FakeClient : IClient
        {
            public int LastGroupId;
            public int[] AddedGroup;

            public int Id { get; set; }

            public void Load()
            {
            }

            public int GetLastSessionGroupId()
            {
                return LastGroupId;
            }

            public void AddSessionGroup(int groupId, int examinerId)
            {
                AddedGroup = new[] { groupId, examinerId };
            }
        }

        private class FakeSessionGroup : ISessionGroup
        {
            public string StoredCreateDate;
            public int SavedNew;

            public int Id { get; set; }
            public string CreateDate { get; set; }
            public string UpdateDate { get; set; }
            public string Description { get; set; }

            public void Load()
            {
                CreateDate = Id == 0 ? null : StoredCreateDate;
            }

            public void SaveNew()
            {
                SavedNew++;
                Id = FakeMia.NewGroupId;
            }
        }

        private class FakeHardwareGroup : IHardwareGroup
        {
            public int Id { get; set; }
            public string GroupName { get; set; }

            public void Load()
            {
                if (GroupName == "Affinity Suite")
                    Id = FakeMia.HardwareGroupId;
            }
        }

        private class FakeHardware : IHardware
        {
            public int Id { get; private set; }
            public string InstrumentName { get; set; }

            public void Load()
            {
                if (InstrumentName == "Affinity/Equinox")
                    Id = FakeMia.HardwareId;
            }
        }
    }
}
