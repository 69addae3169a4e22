using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using ZALNERO.REM.SettingsData;
using ZALNERO.REM.TestData;
using ZenveNo.DatabaseInterface;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// The REM sessions in the suite's store: the current session is written into a new session
    /// of the current client (its protocol and the client's threshold and UCL curves as the
    /// session's settings, each test's curves as a test of the session named after it), and a
    /// stored session is read back for showing.
    /// </summary>
    public class SessionManager
    {
        private readonly MainLogic mainLogic;

        public SessionManager(MainLogic mainLogic)
        {
            this.mainLogic = mainLogic;
        }

        public event SelectedSessionChangedDelegate SelectedSessionChanged;

        /// <summary>
        /// A stored session was laid over the current one, or taken off.
        /// </summary>
        public event SelectedSessionChangedDelegate OverlaySessionChanged;

        /// <summary>
        /// The session shown.
        /// </summary>
        public SessionData SelectedSession
        {
            get { return mainLogic.SessionLogic.SelectedSession; }
        }

        public SessionData CurrentSession
        {
            get
            {
                SessionData selected = SelectedSession;
                return selected != null && selected.IsCurrentSession ? selected : null;
            }
        }

        /// <summary>
        /// Shows the session and tells the screens.
        /// </summary>
        public void SelectSession(SessionData session)
        {
            mainLogic.SessionLogic.SelectSession(session);
            SelectedSessionChangedDelegate handler = SelectedSessionChanged;
            if (handler != null)
            {
                handler(session);
            }
        }

        /// <summary>
        /// Writes the current session into a new session of the current client in the store and
        /// returns it; null without a store.
        /// </summary>
        public ISession SaveCurrentSession()
        {
            IDatabase database = mainLogic.SuiteLogic == null ? null : mainLogic.SuiteLogic.Database;
            IExportHelpers store = database == null ? null : database.GetInterface<IExportHelpers>();
            if (store == null)
            {
                return null;
            }
            ISession session = store.NewSession(ModuleId.REM, false, database.CurrentClient);
            mainLogic.SessionLogic.CollectTestData();
            Write(session, mainLogic.SessionLogic.SelectedSession);
            return session;
        }

        /// <summary>
        /// Writes the session's protocol and the client's threshold and UCL curves of each ear into
        /// the store session's settings and each test's curves into a test of the store session.
        /// </summary>
        public static void Write(ISession session, SessionData sessionData)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement protocol = doc.CreateElement("Protocol");
            doc.AppendChild(protocol);
            sessionData.Settings.SaveSettings(protocol);
            foreach (EarSide earSide in new[] { EarSide.Left, EarSide.Right })
            {
                XmlElement hearing = doc.CreateElement("Hearing");
                hearing.SetAttribute("Ear", earSide.ToString());
                hearing.AppendChild(WritePoints(doc.CreateElement("Threshold"), sessionData.HLCurveInSPL(earSide)));
                hearing.AppendChild(WritePoints(doc.CreateElement("UCL"), sessionData.UCLCurveInSPL(earSide)));
                protocol.AppendChild(hearing);
            }
            session.Settings.SetLength(0);
            doc.Save(session.Settings);
            session.Settings.Position = 0;
            for (int i = 0; i < sessionData.Settings.Tests.Count; i++)
            {
                XmlDocument curves = new XmlDocument();
                XmlElement root = curves.CreateElement("Curves");
                curves.AppendChild(root);
                if (i < sessionData.TestDataSets.Count)
                {
                    foreach (TestData.TestData testData in sessionData.TestDataSets[i].Tests)
                    {
                        root.AppendChild(WriteCurve(curves, testData));
                    }
                }
                ITest test = session.NewTest(sessionData.Settings.Tests[i].TestName);
                curves.Save(test.Data);
                test.Data.Position = 0;
            }
        }

        /// <summary>
        /// Reads a stored session: its protocol, the client's threshold and UCL curves and, per
        /// test (in the protocol's order), the curves.
        /// A stored session is never the current one; its curves are finished.
        /// </summary>
        public static SessionData Read(ISession session)
        {
            session.Load();
            XmlDocument doc = new XmlDocument();
            doc.XmlResolver = null;
            session.Settings.Position = 0;
            doc.Load(session.Settings);
            ProtocolSetup protocol = new ProtocolSetup();
            protocol.LoadSettings(doc.DocumentElement);
            SessionData sessionData = new SessionData(protocol, false);
            sessionData.SessionDate = session.CreateDate;
            foreach (XmlElement hearing in doc.DocumentElement.SelectNodes("Hearing"))
            {
                sessionData.SetAudiogramInSPL((EarSide)Enum.Parse(typeof(EarSide), hearing.GetAttribute("Ear")),
                    ReadPoints((XmlElement)hearing.SelectSingleNode("Threshold")), ReadPoints((XmlElement)hearing.SelectSingleNode("UCL")));
            }
            List<ITest> tests = new List<ITest>(session.Tests);
            for (int i = 0; i < protocol.Tests.Count && i < tests.Count; i++)
            {
                TestSetup setup = protocol.Tests[i];
                TestDataSet set = new TestDataSet(setup.TestType);
                XmlDocument curves = new XmlDocument();
                curves.XmlResolver = null;
                tests[i].Data.Position = 0;
                curves.Load(tests[i].Data);
                foreach (XmlElement curve in curves.DocumentElement.SelectNodes("Curve"))
                {
                    set.Add(ReadCurve(curve, setup));
                }
                sessionData.TestDataSets.Add(set);
            }
            return sessionData;
        }

        private static XmlElement WriteCurve(XmlDocument doc, TestData.TestData testData)
        {
            XmlElement curve = doc.CreateElement("Curve");
            curve.SetAttribute("Ear", testData.EarSide.ToString());
            curve.SetAttribute("Color", testData.CurveColor.ToString(CultureInfo.InvariantCulture));
            curve.SetAttribute("Handle", testData.CurveHandleString);
            curve.SetAttribute("Comment", testData.CurveComment);
            curve.SetAttribute("InputLevel", testData.InputLevel.ToString(CultureInfo.InvariantCulture));
            curve.SetAttribute("Time", testData.MeasurementTime.ToString("o", CultureInfo.InvariantCulture));
            return WritePoints(curve, testData.MeasurementData);
        }

        private static XmlElement WritePoints(XmlElement curve, IEnumerable<XYPoint> points)
        {
            foreach (XYPoint point in points)
            {
                XmlElement p = curve.OwnerDocument.CreateElement("P");
                p.SetAttribute("X", point.X.ToString("R", CultureInfo.InvariantCulture));
                p.SetAttribute("Y", point.Y.ToString("R", CultureInfo.InvariantCulture));
                curve.AppendChild(p);
            }
            return curve;
        }

        private static List<XYPoint> ReadPoints(XmlElement curve)
        {
            List<XYPoint> points = new List<XYPoint>();
            foreach (XmlElement p in curve.SelectNodes("P"))
            {
                points.Add(new XYPoint(double.Parse(p.GetAttribute("X"), CultureInfo.InvariantCulture), double.Parse(p.GetAttribute("Y"), CultureInfo.InvariantCulture)));
            }
            return points;
        }

        private static TestData.TestData ReadCurve(XmlElement curve, TestSetup setup)
        {
            TestData.TestData testData = new TestData.TestData(setup, (EarSide)Enum.Parse(typeof(EarSide), curve.GetAttribute("Ear")));
            testData.CurveColor = int.Parse(curve.GetAttribute("Color"), CultureInfo.InvariantCulture);
            testData.CurveHandleString = curve.GetAttribute("Handle");
            testData.CurveComment = curve.GetAttribute("Comment");
            testData.InputLevel = int.Parse(curve.GetAttribute("InputLevel"), CultureInfo.InvariantCulture);
            testData.MeasurementTime = DateTime.Parse(curve.GetAttribute("Time"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            testData.MeasurementData.AddRange(ReadPoints(curve));
            testData.TestIsFinished = true;
            testData.ReadOnly = true;
            return testData;
        }
    }
}
