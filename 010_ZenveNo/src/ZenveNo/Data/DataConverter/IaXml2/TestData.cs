/*
 * Abstract base for IaXml2 test records. A read-only flag is set once by the constructor and read
 * through the virtual ReadOnly property, and each subclass must report its TestType. The base
 * LoadData reads nothing, and SaveData returns root unchanged.
 */
using ZenveNo.GeneralSuiteAndModuleInterface;
using System.Xml;

namespace ZenveNo.Data.DataConverter.IaXml2
{
    public abstract class TestData
    {
        #region members

        protected bool readOnly = false;

        #endregion

        #region Constructor

        public TestData(bool ReadOnly)
        {
            readOnly = ReadOnly;
        }

        #endregion

        #region abstract methods and properties

        public abstract ZenveNo.AudiogramSuiteAndModuleInterface.TestType TestType { get; } 

        #endregion

        #region virtual methods and properties

        public virtual bool ReadOnly { get { return readOnly; } }


        public virtual void LoadData(XmlElement measuredDataElement)
        {
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-GB");
        }

        public virtual XmlElement SaveData(XmlElement root)
        {
            System.Globalization.CultureInfo ci = new System.Globalization.CultureInfo("en-GB");
            return root;
        }

        #endregion
    }

}
