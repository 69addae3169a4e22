namespace ZenveNo.UI.Logic
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// Turns fonts and settings objects into strings that can be stored, and back.
    /// </summary>
    public static class Serializer
    {
        /// <summary>A font as an invariant text such as "Arial, 8.25pt, style=Bold".</summary>
        public static string ToString(Font font)
        {
            return TypeDescriptor.GetConverter(typeof(Font)).ConvertToInvariantString(font);
        }

        /// <summary>The font a text written by ToString(Font) describes.</summary>
        public static Font ToFont(string text)
        {
            return (Font)TypeDescriptor.GetConverter(typeof(Font)).ConvertFromInvariantString(text);
        }

        /// <summary>The object as XML, written by an XmlSerializer of its own type.</summary>
        public static string XmlSerialize(object value)
        {
            XmlSerializer serializer = new XmlSerializer(value.GetType());
            using (StringWriter writer = new StringWriter())
            {
                serializer.Serialize(writer, value);
                return writer.ToString();
            }
        }

        /// <summary>The object of the given type that the XML describes.</summary>
        public static object XmlDeserialize(string xml, Type type)
        {
            XmlSerializer serializer = new XmlSerializer(type);
            using (StringReader reader = new StringReader(xml))
            {
                return serializer.Deserialize(reader);
            }
        }
    }
}
