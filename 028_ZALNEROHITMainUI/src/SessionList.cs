using System;
using System.Globalization;
using System.Windows.Forms;
using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.TestData;

namespace ZALNERO.HIT.MainUI
{
    /// <summary>
    /// The client's HIT sessions: the actual one first, then the stored ones with their date and
    /// protocol. Picking an entry shows that session; while an overlay is shown the list is locked.
    /// </summary>
    public class SessionList : ZenveNo.UI.ComboBox
    {
        private MainLogic.MainLogic mainLogic;
        private bool overlay;
        /// <summary>
        /// Set while the list changes its own selection, so OnSelectedIndexChanged does not hand
        /// that change back to the logic.
        /// </summary>
        private bool filling;

        public bool Overlay
        {
            get { return overlay; }
            set
            {
                overlay = value;
                // An overlay disables the list. Clearing the overlay enables it again.
                Enabled = !value;
            }
        }

        /// <summary>
        /// Connects the list to the session logic and fills it.
        /// </summary>
        public void Initialize()
        {
            // The event is subscribed only once, so repeated calls do not add handlers.
            if (mainLogic == null)
            {
                mainLogic = MainLogic.MainLogic.Instance;
                mainLogic.SessionLogic.SelectedSessionChangedEvent += OnSelectedSessionChanged;
            }
            PopulateList();
        }

        public void PopulateList()
        {
            // The first call without a logic initializes, and Initialize calls back here with
            // mainLogic set.
            if (mainLogic == null)
            {
                Initialize();
                return;
            }
            filling = true;
            // Clearing leaves no selection. If the selected session is not among the sessions,
            // none is selected after the refill.
            Items.Clear();
            foreach (SessionData session in mainLogic.SessionLogic.Sessions)
            {
                Items.Add(new Entry(session));
            }
            SelectCurrent();
            filling = false;
        }

        /// <summary>
        /// Shows the actual session again.
        /// </summary>
        public void GotoActualSession()
        {
            SessionData actual = mainLogic.SessionLogic.Sessions.Find(s => s.IsActualSession);
            if (actual != null && actual != mainLogic.SessionLogic.SelectedSession)
            {
                mainLogic.SessionLogic.SelectSession(actual);
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
            Entry entry = SelectedItem as Entry;
            // Only the user's picks reach the logic, and picking the session already selected does
            // nothing.
            if (!filling && entry != null && entry.Session != mainLogic.SessionLogic.SelectedSession)
            {
                mainLogic.SessionLogic.SelectSession(entry.Session);
            }
        }

        private void SelectCurrent()
        {
            for (int i = 0; i < Items.Count; i++)
            {
                // Sessions are matched by reference.
                if (((Entry)Items[i]).Session == mainLogic.SessionLogic.SelectedSession)
                {
                    SelectedIndex = i;
                    return;
                }
            }
        }

        private void OnSelectedSessionChanged(ProtocolSetup protocol, SessionData session)
        {
            if (InvokeRequired)
            {
                // Selection changes from other threads are posted to the UI thread.
                BeginInvoke(new MainLogic.SelectedSessionChangedDelegate(OnSelectedSessionChanged), protocol, session);
                return;
            }
            filling = true;
            SelectCurrent();
            filling = false;
        }

        /// <summary>
        /// A session as the list shows it.
        /// </summary>
        private sealed class Entry
        {
            public Entry(SessionData session)
            {
                Session = session;
            }

            public SessionData Session { get; private set; }

            public override string ToString()
            {
                // The actual session shows the caption text in place of a date. Stored sessions
                // show their short date and time in the current culture.
                string date = Session.IsActualSession ? Properties.ResourceStrings.textCaption : Session.SessionDate.ToString("g", CultureInfo.CurrentCulture);
                return date + " - " + Session.Settings.ProtocolName;
            }
        }
    }
}
