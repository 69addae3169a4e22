namespace ZenveNo.PrintWizard
{
    using System.Collections.Generic;
    using System.IO;
    using System.Xml.Serialization;
    using ZenveNo.UI.Logic;

    /// <summary>
    /// A page layout: the page elements and where each lies on the page. Stored as an XML file
    /// named after its id.
    /// </summary>
    [XmlRoot("PrintTemplate")]
    public class PrintTemplate
    {
        public PrintTemplate()
        {
            Elements = new List<TemplateElement>();
        }

        [XmlAttribute]
        public string Id { get; set; }

        [XmlAttribute]
        public string Name { get; set; }

        [XmlElement("Element")]
        public List<TemplateElement> Elements { get; set; }

        public static PrintTemplate Parse(string text)
        {
            return (PrintTemplate)Serializer.XmlDeserialize(text, typeof(PrintTemplate));
        }

        public static PrintTemplate Load(string path)
        {
            return Parse(File.ReadAllText(path));
        }
    }
}
