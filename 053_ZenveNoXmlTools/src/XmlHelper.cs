using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

namespace ZenveNo.XmlTools
{
    /// <summary>
    /// Small helpers for building and reading XML documents: elements are added under a parent,
    /// values are read by XPath with a fallback, and settings values are written in XML form
    /// (XmlConvert: "true"/"false", invariant numbers, enum member names).
    /// </summary>
    public static class XmlHelper
    {
        /// <summary>
        /// Creates an empty document holding only the root element (no XML declaration, so
        /// FirstChild is the root).
        /// </summary>
        public static XmlDocument CreateDocument(string rootName)
        {
            return CreateDocument(rootName, null, null);
        }

        /// <summary>
        /// Creates an empty document whose root is in the given namespace (none when null or
        /// empty) and carries a "version" attribute (left out when null or empty).
        /// </summary>
        public static XmlDocument CreateDocument(string rootName, string namespaceUri, string version)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            XmlElement root = string.IsNullOrEmpty(namespaceUri)
                ? document.CreateElement(rootName)
                : document.CreateElement(rootName, namespaceUri);
            if (!string.IsNullOrEmpty(version))
            {
                root.SetAttribute("version", version);
            }
            document.AppendChild(root);
            return document;
        }

        public static XmlDocument Load(string fileName)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(fileName);
            return document;
        }

        public static XmlDocument Load(Stream stream)
        {
            XmlDocument document = new XmlDocument();
            document.XmlResolver = null;
            document.Load(stream);
            return document;
        }

        public static void Save(XmlDocument document, string fileName)
        {
            document.Save(fileName);
        }

        /// <summary>
        /// Appends a new, empty child element. Children are created without a namespace, so
        /// the plain XPath names the callers use find them again.
        /// </summary>
        public static XmlElement AddElement(this XmlNode parent, string name)
        {
            XmlDocument document = parent as XmlDocument ?? parent.OwnerDocument;
            XmlElement element = document.CreateElement(name);
            parent.AppendChild(element);
            return element;
        }

        /// <summary> Appends a new child element with the given text (null gives an empty element). </summary>
        public static XmlElement AddElement(this XmlNode parent, string name, string value)
        {
            XmlElement element = AddElement(parent, name);
            element.InnerText = value;
            return element;
        }

        public static XmlAttribute AddAttribute(this XmlElement element, string name, string value)
        {
            XmlAttribute attribute = element.OwnerDocument.CreateAttribute(name);
            attribute.Value = value;
            element.Attributes.Append(attribute);
            return attribute;
        }

        /// <summary> The first element the XPath selects, or null when there is none. </summary>
        public static XmlElement SelectSingleNode(XmlNode node, string xpath)
        {
            return node.SelectSingleNode(xpath) as XmlElement;
        }

        public static XmlNodeList SelectNodes(XmlNode node, string xpath)
        {
            return node.SelectNodes(xpath);
        }

        /// <summary>
        /// Returns the element the XPath selects; when there is none, the missing steps of the
        /// path are created (a step "Name[@a='v']" is created with that attribute).
        /// </summary>
        public static XmlElement AutoGetElement(this XmlNode node, string xpath)
        {
            XmlElement element = SelectSingleNode(node, xpath);
            if (element != null)
            {
                return element;
            }

            int split = LastStepSeparator(xpath);
            XmlNode parent = node;
            if (split >= 0)
            {
                string parentPath = xpath.Substring(0, split).TrimEnd('/');
                if (parentPath.Length > 0)
                {
                    parent = AutoGetElement(node, parentPath);
                }
            }

            string step = xpath.Substring(split + 1);
            int predicate = step.IndexOf('[');
            element = AddElement(parent, predicate < 0 ? step : step.Substring(0, predicate));
            if (predicate >= 0)
            {
                foreach (Match match in AttributePredicate.Matches(step.Substring(predicate)))
                {
                    element.SetAttribute(match.Groups[1].Value, match.Groups[3].Value);
                }
            }
            return element;
        }

        /// <summary>
        /// The text of the node the XPath selects (an element or an attribute), or
        /// defaultValue when there is none. An empty element gives "".
        /// </summary>
        public static string ReadValue(this XmlNode node, string xpath, string defaultValue)
        {
            XmlNode selected = node.SelectSingleNode(xpath);
            return selected == null ? defaultValue : selected.InnerText;
        }

        /// <summary>
        /// Reads the node the XPath selects as T; a missing node gives defaultValue. See
        /// ReadValue&lt;T&gt;(string, T) for the conversion.
        /// </summary>
        public static T ReadValue<T>(this XmlNode node, string xpath, T defaultValue)
        {
            XmlNode selected = node.SelectSingleNode(xpath);
            return selected == null ? defaultValue : selected.InnerText.ReadValue(defaultValue);
        }

        /// <summary>
        /// Converts text written by WriteValue back to T: strings as they are, enums by member
        /// name, bool/int/double/Guid through XmlConvert. Empty text gives defaultValue for
        /// every type but string; text that does not parse throws (FormatException or
        /// ArgumentException for an unknown enum name).
        /// </summary>
        public static T ReadValue<T>(this string text, T defaultValue)
        {
            Type type = typeof(T);
            if (type == typeof(string))
            {
                return (T)(object)text;
            }
            if (string.IsNullOrEmpty(text))
            {
                return defaultValue;
            }
            if (type.IsEnum)
            {
                return (T)Enum.Parse(type, text);
            }
            if (type == typeof(bool))
            {
                return (T)(object)XmlConvert.ToBoolean(text);
            }
            if (type == typeof(int))
            {
                return (T)(object)XmlConvert.ToInt32(text);
            }
            if (type == typeof(double))
            {
                return (T)(object)XmlConvert.ToDouble(text);
            }
            if (type == typeof(Guid))
            {
                return (T)(object)XmlConvert.ToGuid(text);
            }
            return (T)Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
        }

        /// <summary> Appends an element holding the value in the form ReadValue&lt;T&gt; reads back. </summary>
        public static XmlElement WriteValue<T>(XmlElement parent, string name, T value)
        {
            return AddElement(parent, name, ToXmlText(value));
        }

        /// <summary> The bytes written as hexBinary text in the element (e.g. "0AFF"). </summary>
        public static byte[] ToHexBinary(this XmlElement element)
        {
            string text = element.InnerText.Trim();
            byte[] data = new byte[text.Length / 2];
            for (int i = 0; i < data.Length; i++)
            {
                data[i] = byte.Parse(text.Substring(i * 2, 2), NumberStyles.HexNumber, CultureInfo.InvariantCulture);
            }
            return data;
        }

        /// <summary> hexBinary text of the bytes, two upper-case digits a byte. </summary>
        public static string ToStringFromHexBinary(this byte[] data)
        {
            StringBuilder text = new StringBuilder(data.Length * 2);
            foreach (byte b in data)
            {
                text.Append(b.ToString("X2", CultureInfo.InvariantCulture));
            }
            return text.ToString();
        }

        /// <summary> Takes the node out of its parent; a null or detached node is left as it is. </summary>
        public static void Remove(this XmlNode node)
        {
            if (node != null && node.ParentNode != null)
            {
                node.ParentNode.RemoveChild(node);
            }
        }

        /// <summary> UTF-8 text of the Base64 string. </summary>
        public static string Base64Decode(string data)
        {
            return Encoding.UTF8.GetString(Convert.FromBase64String(data));
        }

        /// <summary> Base64 of the text's UTF-8 bytes. </summary>
        public static string base64Encode(string data)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(data));
        }

        private static readonly Regex AttributePredicate = new Regex("@([\\w.-]+)\\s*=\\s*(['\"])(.*?)\\2");

        private static string ToXmlText<T>(T value)
        {
            object boxed = value;
            if (boxed == null)
            {
                return null;
            }
            if (boxed is bool)
            {
                return XmlConvert.ToString((bool)boxed);
            }
            if (boxed is double)
            {
                return XmlConvert.ToString((double)boxed);
            }
            if (boxed is int)
            {
                return XmlConvert.ToString((int)boxed);
            }
            if (boxed is IFormattable && !(boxed is Enum))
            {
                return ((IFormattable)boxed).ToString(null, CultureInfo.InvariantCulture);
            }
            return boxed.ToString();
        }

        /// <summary> Index of the '/' before the last step, skipping '/' inside [ ] and quotes. </summary>
        private static int LastStepSeparator(string xpath)
        {
            int depth = 0;
            char quote = '\0';
            for (int i = xpath.Length - 1; i >= 0; i--)
            {
                char c = xpath[i];
                if (quote != '\0')
                {
                    if (c == quote)
                    {
                        quote = '\0';
                    }
                }
                else if (c == '\'' || c == '"')
                {
                    quote = c;
                }
                else if (c == ']')
                {
                    depth++;
                }
                else if (c == '[')
                {
                    depth--;
                }
                else if (c == '/' && depth == 0)
                {
                    return i;
                }
            }
            return -1;
        }
    }
}
