/*
 * Builds a Results document from a legacy result document, with one output Session per input
 * Session, and can then merge notes from a second document into the Result elements it has just
 * written. ConvertSession writes header, patient and Hearing data and passes each Test to
 * ConvertTest, which drops NotTested and NoData tests. The merge finds its targets only by
 * position, so both inputs must list sessions, tests and notes in the same order.
 */
using System;
using System.Xml;
using ZenveNo.XmlTools;

namespace XmlConversion
{
    internal class ResultConverter : XmlTranslation.XmlValueTranslator, ZenveNo.Data.DataConverter.IConverter
    {
        private static readonly CodeMapping.CodeMapper codeMapper;
        private XmlElementConversion.XmlElementConverter elementConverter;
        private FrequencyExport.FrequencyXmlBuilder frequencyBuilder;

        static ResultConverter()
        {
            codeMapper = new CodeMapping.CodeMapper();
        }

        public ResultConverter()
        {
            elementConverter = new XmlElementConversion.XmlElementConverter();
            // The builder receives this instance's element converter, so both work from the same
            // converter object.
            frequencyBuilder = new FrequencyExport.FrequencyXmlBuilder(elementConverter);
        }

        public XmlDocument Convert(XmlDocument oldDocument, XmlDocument additionalDocument, DateTime timestamp)
        {
            XmlDocument newDocument = XmlHelper.CreateDocument("Results", "urn:results", "2");
            XmlNodeList sessions = XmlHelper.SelectNodes(oldDocument.DocumentElement, "Session");
            foreach (XmlElement session in sessions)
            {
                ConvertSession(session, newDocument.DocumentElement, timestamp);
            }

            // The second document only adds notes to Results already built; it creates no sessions
            // or tests.
            if (additionalDocument != null)
            {
                sessions = XmlHelper.SelectNodes(additionalDocument.DocumentElement, "Session");
                XmlNodeList newSessions = XmlHelper.SelectNodes(newDocument.DocumentElement, "Session");
                // Session i of the additional document is paired with the i-th converted session.
                int sessionIndex = 0;
                foreach (XmlElement session in sessions)
                {
                    XmlNodeList tests = XmlHelper.SelectNodes(session, "Test");
                    XmlNodeList newTests = XmlHelper.SelectNodes((XmlElement)newSessions[sessionIndex++], "Test");
                    int testIndex = 0;
                    foreach (XmlElement test in tests)
                    {
                        string testName = XmlHelper.SelectSingleNode(test, "Data/*").Name;
                        // Skipping the same names as ConvertTest keeps testIndex aligned: for old
                        // tests A, NotTested, B only two Test elements exist, and the third
                        // additional test goes to newTests[1].
                        if (testName == "NotTested" || testName == "NoData")
                            continue;

                        XmlNodeList notes = XmlHelper.SelectNodes(test, "Notes/Note");
                        XmlNodeList newNotes = XmlHelper.SelectNodes((XmlElement)newTests[testIndex++], "Results/Result");
                        int noteIndex = 0;
                        foreach (XmlElement note in notes)
                        {
                            // The n-th Note is written onto the n-th Result, so the two lists must
                            // match in order.
                            XmlElement newNote = (XmlElement)newNotes[noteIndex++];
                            frequencyBuilder.WriteNote(note, newNote, testName);
                        }
                    }
                }
            }
            return newDocument;
        }

        private void ConvertSession(XmlElement oldSession, XmlElement parent, DateTime timestamp)
        {
            XmlElement session = XmlHelper.AddElement(parent, "Session");
            XmlElement element = XmlHelper.AddElement(session, "Version", "1");
            element.SetAttribute("Format", "Xml");
            // CreatedDate and ModifiedDate both get the caller's timestamp, not the current time.
            string date = XmlConvert.ToString(timestamp, "yyyy-MM-ddTHH:mm:ss");
            XmlHelper.AddElement(session, "CreatedDate", date);
            XmlHelper.AddElement(session, "ModifiedDate", date);
            element = XmlHelper.AddElement(session, "Application", "Converter");
            element.SetAttribute("Version", "1.0");
            CopyValue("", oldSession, "Operator", session, "Operator");

            XmlElement patient = XmlHelper.AddElement(session, "Patient");
            element = XmlHelper.AddElement(patient, "Picture");
            element.InnerText = System.Convert.ToBase64String(new byte[0]);
            // A fresh Guid is generated per session, so converting the same input twice gives
            // different patient Guids.
            XmlHelper.AddElement(patient, "Guid", Guid.NewGuid().ToString());
            XmlHelper.AddElement(patient, "ReferenceGuid", default(Guid).ToString());

            XmlElement patientInfo = XmlHelper.SelectSingleNode(oldSession, "PatientInfo");
            XmlElement details = XmlHelper.AddElement(patient, "Details");
            CopyValue("FirstName", patientInfo, "FirstName", details, "GivenName");
            CopyValue("LastName", patientInfo, "LastName", details, null);
            CopyValue("BirthDate", patientInfo, "BirthDate", details, null);
            CopyValue("Gender", patientInfo, "Gender", details, null);
            XmlHelper.AddElement(details, "Address", "");
            CopyValue("Notes", oldSession, "Remark", details, "Comment");

            element = XmlHelper.AddElement(details, "Hearing");
            // Transducer data is written under Details/Hearing by the shared CodeMapper.
            codeMapper.WriteMappedValues(element, oldSession);

            XmlNodeList tests = XmlHelper.SelectNodes(oldSession, "Test");
            foreach (XmlElement test in tests)
            {
                ConvertTest(test, session);
            }
        }

        private void ConvertTest(XmlElement oldTest, XmlElement session)
        {
            XmlElement data = XmlHelper.SelectSingleNode(oldTest, "Data/*");
            // Tests with these data names produce no output Test at all, which the merge loop in
            // Convert relies on.
            if (data.Name == "NotTested" || data.Name == "NoData")
                return;

            XmlElement test = XmlHelper.AddElement(session, "Test");
            CopyValue("", oldTest, "Date", test, null);
            elementConverter.ConvertElement(data, test);

            XmlElement results = XmlHelper.AddElement(test, "Results");
            XmlNodeList notes = XmlHelper.SelectNodes(oldTest, "Results/Result");
            foreach (XmlElement note in notes)
            {
                XmlElement result = XmlHelper.AddElement(results, "Result");
                // The data element's name is passed as the test name, the same value Convert
                // passes for merged notes.
                frequencyBuilder.WriteNote(note, result, data.Name);
            }
        }
    }
}
