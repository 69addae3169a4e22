/*
 * Maps strings through lookup dictionaries and copies values or inner markup from one XML element
 * tree to another, using XmlHelper to find and add elements by XPath. The conversion helpers
 * differ only in what they return when a key is missing: the entry stored under the empty-string
 * key, or the input itself.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using ZenveNo.XmlTools;

namespace XmlTranslation
{
    class XmlValueTranslator
    {
        #region Helper methods

        /// <summary>
        /// When the key is missing, the dictionary must hold an entry under the empty-string key,
        /// or the indexer throws KeyNotFoundException.
        /// </summary>
        internal string ConvertOrDefault(string key, Dictionary<string, string> converter)
        {
            string value;
            if (converter.TryGetValue(key, out value))
            {
                return value;
            }
            else
            {
                return converter[""];
            }
        }
        /// <summary>
        /// For example, with {"a":"b"}, "a" gives "b" and "z" comes back unchanged as "z".
        /// </summary>
        internal string ConvertOrKeep(string key, Dictionary<string, string> converter)
        {
            string value;
            if (converter.TryGetValue(key, out value))
            {
                return value;
            }
            else
            {
                return key;
            }
        }

        /// <summary>
        /// The empty-key fallback covers three cases: no parent, no element at the XPath, and inner
        /// text that is not a key in the dictionary.
        /// </summary>
        internal string ConvertElementValue(XmlElement parentNode, string xpath, Dictionary<string, string> converter)
        {
            if (parentNode == null)
            {
                return converter[""];
            }
            XmlElement element = XmlHelper.SelectSingleNode(parentNode, xpath);

            { if (element == null) return converter[""]; }

            string value = element.InnerText;

            string new_value;
            if (converter.TryGetValue(value, out new_value))
            {
                return new_value;
            }
            else
            {
                return converter[""];
            }
        }

        #endregion


        protected static void CopyValue(String p_s_name, XmlElement p_xml_doc_source, String p_s_xpath_source, XmlElement p_xml_doc_target, String p_s_xpath_target)
        {
            String ls_value;
            ls_value = XmlHelper.ReadValue(p_xml_doc_source, p_s_xpath_source, p_s_name);

            // A null target path writes to the same relative path as the source.
            if (p_s_xpath_target == null) { p_s_xpath_target = p_s_xpath_source; }

            XmlHelper.AddElement(p_xml_doc_target, p_s_xpath_target, ls_value);
        }

        protected static void CopyInnerXml(XmlElement p_xml_doc_source, String p_s_xpath_source, XmlElement p_xml_doc_target, String p_s_xpath_target)
        {
            if (p_s_xpath_target == null) { p_s_xpath_target = p_s_xpath_source; }


            XmlElement lxml_source_element = XmlHelper.SelectSingleNode(p_xml_doc_source, p_s_xpath_source);

            XmlElement lxml_target_element = XmlHelper.AddElement(p_xml_doc_target, p_s_xpath_target);

            // Only the child markup is copied, so the target element keeps its own name and
            // attributes.
            lxml_target_element.InnerXml = lxml_source_element.InnerXml;
        }

    }
}
