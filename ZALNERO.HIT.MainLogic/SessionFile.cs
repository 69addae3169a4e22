using System;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;
using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.TestData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.HIT.MainLogic
{
    /// <summary>
    /// Reads and writes a stored HIT session: its date, its protocol and, per test, the curves with
    /// their ear, colour, comment and points.
    /// </summary>
    internal static class SessionFile
    {
        public static XmlDocument ToXml(SessionData session)
        {
            XmlDocument doc = new XmlDocument();
            XmlElement root = doc.CreateElement("HitSession");
            root.SetAttribute("Id", session.SessionId.ToString(CultureInfo.InvariantCulture));
            // The "o" format keeps the full precision and the DateTimeKind. FromXml parses it with
            // RoundtripKind, so the kind survives the trip.
            root.SetAttribute("Date", session.SessionDate.ToString("o", CultureInfo.InvariantCulture));
            doc.AppendChild(root);
            XmlElement protocol = doc.CreateElement("Protocol");
            session.Settings.SaveSettings(protocol);
            root.AppendChild(protocol);
            // Test elements are written in the order of the session's sets. FromXml pairs them
            // with the protocol's tests by position, not by test type.
            foreach (TestDataSet set in session.TestDataSets)
            {
                XmlElement setElement = doc.CreateElement("Test");
                foreach (TestData.TestData testData in set.Tests)
                {
                    XmlElement curve = doc.CreateElement("Curve");
                    curve.SetAttribute("Ear", testData.EarSide.ToString());
                    // The colour is stored as a plain integer, and FromXml reads it back with
                    // int.Parse.
                    curve.SetAttribute("Color", testData.CurveColor.ToString(CultureInfo.InvariantCulture));
                    curve.SetAttribute("Handle", testData.CurveHandleString);
                    curve.SetAttribute("Comment", testData.CurveComment);
                    curve.SetAttribute("InputLevel", testData.InputLevel.ToString(CultureInfo.InvariantCulture));
                    foreach (XYPoint point in testData.MeasurementData)
                    {
                        XmlElement p = doc.CreateElement("P");
                        // "R" writes a double that parses back to exactly the same value, so
                        // stored curves do not drift across saves.
                        p.SetAttribute("X", point.X.ToString("R", CultureInfo.InvariantCulture));
                        p.SetAttribute("Y", point.Y.ToString("R", CultureInfo.InvariantCulture));
                        curve.AppendChild(p);
                    }
                    setElement.AppendChild(curve);
                }
                root.AppendChild(setElement);
            }
            return doc;
        }

        /// <summary>
        /// A stored session is never the actual one; its curves are finished.
        /// </summary>
        public static SessionData FromXml(XmlDocument doc)
        {
            XmlElement root = doc.DocumentElement;
            ProtocolSetup protocol = new ProtocolSetup();
            protocol.LoadSettings((XmlElement)root.SelectSingleNode("Protocol"), false);
            SessionData session = new SessionData(protocol, false);
            session.SessionId = long.Parse(root.GetAttribute("Id"), CultureInfo.InvariantCulture);
            session.SessionDate = DateTime.Parse(root.GetAttribute("Date"), CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
            int index = 0;
            foreach (XmlElement setElement in root.SelectNodes("Test"))
            {
                // Sets are matched to protocol tests by position. The file must not hold more Test
                // elements than the protocol has tests.
                TestSetup setup = protocol.Tests[index++];
                TestDataSet set = new TestDataSet(setup.TestType);
                foreach (XmlElement curve in setElement.SelectNodes("Curve"))
                {
                    // Enum.Parse is case-sensitive here, so an Ear text that names no EarSide
                    // member throws ArgumentException.
                    TestData.TestData testData = new TestData.TestData(setup, (EarSide)Enum.Parse(typeof(EarSide), curve.GetAttribute("Ear")));
                    testData.CurveColor = int.Parse(curve.GetAttribute("Color"), CultureInfo.InvariantCulture);
                    testData.CurveHandleString = curve.GetAttribute("Handle");
                    testData.CurveComment = curve.GetAttribute("Comment");
                    testData.InputLevel = int.Parse(curve.GetAttribute("InputLevel"), CultureInfo.InvariantCulture);
                    foreach (XmlElement p in curve.SelectNodes("P"))
                    {
                        testData.MeasurementData.Add(new XYPoint(double.Parse(p.GetAttribute("X"), CultureInfo.InvariantCulture), double.Parse(p.GetAttribute("Y"), CultureInfo.InvariantCulture)));
                    }
                    // Loaded curves are marked finished only after all their points have been
                    // added.
                    testData.TestIsFinished = true;
                    set.Add(testData);
                }
                session.TestDataSets.Add(set);
            }
            return session;
        }
    }
}
