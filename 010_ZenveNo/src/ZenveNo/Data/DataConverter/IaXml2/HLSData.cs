/*
 * A TestData subclass that passes its read-only flag to the base class. LoadData reads nothing
 * from the element, and SaveData returns the given root unchanged.
 */
using System;

using ZenveNo.AudiogramSuiteAndModuleInterface;
using System.Xml;

namespace ZenveNo.Data.DataConverter.IaXml2
{
    public class HLSData : TestData
    {
        public HLSData(bool ReadOnly)
            : base(ReadOnly)
        { }

        public override TestType TestType
        {
            get
            {
                throw new Exception("Not implemented");
            }
        }

        public override void LoadData(XmlElement measuredDataElement)
        {

        }

        public override XmlElement SaveData(XmlElement root)
        {
            return root;
        }
    }
}
