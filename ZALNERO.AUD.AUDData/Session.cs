using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using ZALNERO.AUD.SettingsData;
using ZenveNo.DatabaseInterface;

namespace ZALNERO.AUD.AUDData
{
    /// <summary>
    /// An AUD session: the protocol it was run with, its results and its report. In the store the
    /// protocol is the session's settings and each result list is a test of its own.
    /// </summary>
    public class Session
    {
        private const string ToneTest = "Tone";
        private const string SpeechTest = "Speech";
        private const string WeberTest = "Weber";
        private const string MldTest = "MLD";
        private const string SisiTest = "SISI";
        private const string QuickSinTest = "QuickSIN";
        private const string ReportTest = "Report";

        public Session()
        {
            Protocol = new Protocol();
            TestDataSet = new TestDataSet();
            Report = string.Empty;
            CreateDate = DateTime.Now;
        }

        /// <summary>
        /// Reads a stored session; a test stored twice counts with its last copy.
        /// </summary>
        public Session(ISession session)
            : this()
        {
            DatabaseSession = session;
            CreateDate = session.CreateDate;
            if (session.Settings != null && session.Settings.Length > 0)
            {
                session.Settings.Position = 0;
                Protocol = Protocol.Load(session.Settings);
            }
            var tests = new Dictionary<string, ITest>();
            foreach (ITest test in session.Tests)
                tests[test.Name] = test;
            TestDataSet.ToneDataSet = Read(tests, ToneTest, TestDataSet.ToneDataSet);
            TestDataSet.SpeechDataSet = Read(tests, SpeechTest, TestDataSet.SpeechDataSet);
            TestDataSet.WeberDataSet = Read(tests, WeberTest, TestDataSet.WeberDataSet);
            TestDataSet.MLDDataSet = Read(tests, MldTest, TestDataSet.MLDDataSet);
            TestDataSet.SisiDataSet = Read(tests, SisiTest, TestDataSet.SisiDataSet);
            TestDataSet.QuickSinDataList = Read(tests, QuickSinTest, TestDataSet.QuickSinDataList);
            ITest report;
            if (tests.TryGetValue(ReportTest, out report))
            {
                report.Data.Position = 0;
                Report = new StreamReader(report.Data, Encoding.UTF8).ReadToEnd();
            }
        }

        /// <summary>
        /// The store's session this one was read from or last written to.
        /// </summary>
        public ISession DatabaseSession { get; private set; }

        public DateTime CreateDate { get; private set; }

        public Protocol Protocol { get; set; }

        public TestDataSet TestDataSet { get; private set; }

        public string Report { get; set; }

        /// <summary>
        /// True while the session holds no result and no report.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                return TestDataSet.ToneDataSet.Count == 0 && TestDataSet.SpeechDataSet.Count == 0 && TestDataSet.WeberDataSet.Count == 0
                    && TestDataSet.MLDDataSet.Count == 0 && TestDataSet.SisiDataSet.Count == 0 && TestDataSet.QuickSinDataList.Count == 0
                    && string.IsNullOrEmpty(Report);
            }
        }

        /// <summary>
        /// Writes the protocol to the session's settings and each non-empty result list to a new
        /// test of the session.
        /// </summary>
        public void Save(ISession session)
        {
            DatabaseSession = session;
            session.Settings.SetLength(0);
            Protocol.Save(session.Settings);
            session.Settings.Position = 0;
            Write(session, ToneTest, TestDataSet.ToneDataSet);
            Write(session, SpeechTest, TestDataSet.SpeechDataSet);
            Write(session, WeberTest, TestDataSet.WeberDataSet);
            Write(session, MldTest, TestDataSet.MLDDataSet);
            Write(session, SisiTest, TestDataSet.SisiDataSet);
            Write(session, QuickSinTest, TestDataSet.QuickSinDataList);
            if (!string.IsNullOrEmpty(Report))
            {
                byte[] bytes = Encoding.UTF8.GetBytes(Report);
                ITest test = session.NewTest(ReportTest);
                test.Data.Write(bytes, 0, bytes.Length);
                test.Data.Position = 0;
            }
        }

        private static void Write<T>(ISession session, string name, List<T> data)
        {
            if (data.Count == 0)
                return;
            ITest test = session.NewTest(name);
            new XmlSerializer(data.GetType()).Serialize(test.Data, data);
            test.Data.Position = 0;
        }

        private static TList Read<TList>(Dictionary<string, ITest> tests, string name, TList empty)
        {
            ITest test;
            if (!tests.TryGetValue(name, out test) || test.Data == null || test.Data.Length == 0)
                return empty;
            test.Data.Position = 0;
            using (var reader = XmlReader.Create(test.Data, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                return (TList)new XmlSerializer(typeof(TList)).Deserialize(reader);
        }
    }
}
