using System.IO;
using Xunit;
using ZenveNo.XmlTools;

namespace Suite.Tests
{
    public class XmlValidatorTests
    {
        /// <summary>
        /// The schema requires Name, then Level as an xs:int.
        /// </summary>
        private const string Schema =
            "<xs:schema xmlns:xs='http://www.w3.org/2001/XMLSchema'>" +
            "<xs:element name='Protocol'><xs:complexType><xs:sequence>" +
            "<xs:element name='Name' type='xs:string'/><xs:element name='Level' type='xs:int'/>" +
            "</xs:sequence></xs:complexType></xs:element></xs:schema>";

        [Fact]
        public void ValidatesAGoodDocumentAndRejectsABadOne()
        {
            // A random folder name keeps concurrent runs from overwriting each other's files.
            string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(dir);
            string xsd = Path.Combine(dir, "p.xsd");
            File.WriteAllText(xsd, Schema);
            string good = Path.Combine(dir, "good.xml");
            File.WriteAllText(good, "<Protocol><Name>A</Name><Level>40</Level></Protocol>");
            string bad = Path.Combine(dir, "bad.xml");
            // Only Level's content differs from the good file, and "loud" cannot parse as xs:int,
            // so the type check is the sole failure.
            File.WriteAllText(bad, "<Protocol><Name>A</Name><Level>loud</Level></Protocol>");

            Assert.True(new XmlValidator(good, xsd).Validate());
            var validator = new XmlValidator(bad, xsd);
            Assert.False(validator.Validate());
            Assert.NotEmpty(validator.GetErrors());
        }
    }
}
