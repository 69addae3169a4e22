using System.Xml.Serialization;
using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDData
{
    /// <summary>
    /// What every stored AUD result holds: its test and whether it may still change.
    /// </summary>
    public abstract class TestData
    {
        protected TestData(TestType testType)
        {
            TestType = testType;
        }

        [XmlIgnore]
        public TestType TestType { get; private set; }

        [XmlAttribute]
        public bool ReadOnly { get; set; }
    }
}
