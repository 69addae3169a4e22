using System.Collections.Generic;
using System.Xml;
using ZenveNo.XmlTools;
using XmlTranslation;

namespace ConversionCore
{
    /// <summary>
    /// Base of the element converters: the value tables they share and the copy helpers.
    /// </summary>
    internal class ConverterBase : XmlValueTranslator
    {
        /// <summary>
        /// Result codes of the event proxies, old code to new code; read through ConvertOrKeep, so
        /// a code without an entry is kept as it is. No file of the project lists its entries.
        /// </summary>
        internal static readonly Dictionary<string, string> ResultCodeMap = new Dictionary<string, string>();

        /// <summary>
        /// Reads a flag written as XML boolean text: "true" or "1" give true, anything else
        /// (including an empty or missing value) false.
        /// </summary>
        internal static bool ReadFlag(string value)
        {
            return value == "true" || value == "1";
        }

        /// <summary>
        /// Copies the content of the element the XPath selects in source into a new element of the
        /// given name under target. Nothing is added when the source or the element is missing.
        /// </summary>
        internal static void CloneNode(XmlElement source, string xpath, XmlElement target, string name)
        {
            if (source == null)
            {
                return;
            }
            XmlElement element = XmlHelper.SelectSingleNode(source, xpath);
            if (element == null)
            {
                return;
            }
            XmlElement clone = XmlHelper.AddElement(target, name);
            clone.InnerXml = element.InnerXml;
        }
    }
}
