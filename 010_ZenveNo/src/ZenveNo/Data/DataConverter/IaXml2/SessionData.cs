using System.Xml;
using ZenveNo.XmlTools;

namespace ZenveNo.Data.DataConverter.IaXml2
{
    /// <summary>
    /// A converted session: its name, its report page and the results of its tests, saved as the
    /// suite's session document.
    /// </summary>
    public class SessionData
    {
        private TestDataSet testDataSet;

        public SessionData()
        {
            testDataSet = new TestDataSet();
            Name = "";
            Report = "";
        }

        public string Name { get; set; }

        /// <summary>
        /// The report page as XML markup (e.g. a Patientdata element); saved as markup, not as text.
        /// </summary>
        public string Report { get; set; }

        public TestDataSet TestDataSet
        {
            get { return testDataSet; }
        }

        /// <summary>
        /// Session root (version 2) holding Name, Report and one Test element with the result
        /// lists, each under its own Items element.
        /// </summary>
        public XmlDocument Save()
        {
            XmlDocument doc = XmlHelper.CreateDocument("Session", null, "2");
            XmlHelper.AddElement(doc.DocumentElement, "Name", Name);
            XmlElement report = XmlHelper.AddElement(doc.DocumentElement, "Report");
            report.InnerXml = Report;
            XmlElement test = XmlHelper.AddElement(doc.DocumentElement, "Test");
            testDataSet.SaveToneData(test);
            testDataSet.SaveSpeechData(test);
            testDataSet.SaveSISIData(test);
            testDataSet.SaveWeberData(test);
            testDataSet.SaveMLDData(test);
            return doc;
        }
    }
}
