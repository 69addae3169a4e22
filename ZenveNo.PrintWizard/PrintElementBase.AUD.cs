namespace ZenveNo.PrintWizard
{
    using System.Collections.Generic;
    using System.Drawing;
    using System.Linq;
    using System.Windows.Forms;
    using ZALNERO.AUD.AUDData;
    using ZALNERO.AUD.SettingsData;
    using ZenveNo.DatabaseInterface;
    using ZenveNo.UI.Logic;

    /// <summary>
    /// The AUD half of the page elements' base (part 007's elements): the element's settings,
    /// kept in PrintSettings as XML, and the AUD sessions it prints with the protocol of the most
    /// recent one.
    /// </summary>
    public partial class PrintElementBase
    {
        private PrintElementSettings elementSettings = new PrintElementSettings();
        private readonly List<Session> sessionDataList = new List<Session>();
        private readonly List<TestData> testDataList = new List<TestData>();
        private readonly Dictionary<TestData, bool> testDataListX = new Dictionary<TestData, bool>();

        /// <summary>
        /// The protocol of the most recent session printed; null without sessions.
        /// </summary>
        protected Protocol audProtocol;

        /// <summary>
        /// Calls Print on the control's own thread.
        /// </summary>
        protected delegate void PrintDelegate(Graphics content, IControl controlRef, bool designMode);

        public PrintElementSettings ElementSettings
        {
            get { return elementSettings; }
        }

        /// <summary>
        /// The AUD sessions the element prints.
        /// </summary>
        public List<Session> SessionDataList
        {
            get { return sessionDataList; }
        }

        /// <summary>
        /// The results the element has picked from its sessions.
        /// </summary>
        public List<TestData> TestDataList
        {
            get { return testDataList; }
        }

        /// <summary>
        /// The results the element has picked, each with whether it is of the most recent session.
        /// </summary>
        public Dictionary<TestData, bool> TestDataListX
        {
            get { return testDataListX; }
        }

        /// <summary>
        /// Reads the AUD sessions among the given ones (others are left out); the protocol is
        /// that of the most recent.
        /// </summary>
        public void PopulateSessions(IEnumerable<ISession> sessions)
        {
            sessionDataList.Clear();
            audProtocol = null;
            if (sessions == null)
                return;
            foreach (ISession session in sessions)
            {
                if (session != null && session.Module == ModuleId.AUD)
                    sessionDataList.Add(new Session(session));
            }
            Session mostRecent = GetMostRecent(sessionDataList);
            if (mostRecent != null)
                audProtocol = mostRecent.Protocol;
        }

        /// <summary>
        /// The session created last, or null when there is none.
        /// </summary>
        public Session GetMostRecent(IEnumerable<Session> sessions)
        {
            Session mostRecent = null;
            foreach (Session session in sessions)
            {
                if (session != null && (mostRecent == null || session.CreateDate > mostRecent.CreateDate))
                    mostRecent = session;
            }
            return mostRecent;
        }

        /// <summary>
        /// Lets the user choose the element's font; the choice is stored at once.
        /// </summary>
        public void DisplayFormatDialog()
        {
            using (FontDialog dialog = new FontDialog())
            {
                dialog.Font = string.IsNullOrEmpty(elementSettings.Font) ? Font : Serializer.ToFont(elementSettings.Font);
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    elementSettings.Font = Serializer.ToString(dialog.Font);
                    SetData();
                }
            }
        }

        /// <summary>
        /// Reads the element's settings from PrintSettings; an empty string gives the defaults.
        /// </summary>
        public void GetData()
        {
            elementSettings = string.IsNullOrEmpty(PrintSettings)
                ? new PrintElementSettings()
                : (PrintElementSettings)Serializer.XmlDeserialize(PrintSettings, typeof(PrintElementSettings));
        }

        /// <summary>
        /// Writes the element's settings into PrintSettings.
        /// </summary>
        public void SetData()
        {
            PrintSettings = Serializer.XmlSerialize(elementSettings);
        }
    }
}
