using System;
using System.Xml;

namespace ZenveNo.Data.DataConverter
{
    /// <summary>
    /// Turns an imported or older result document into the suite's document. The second document
    /// carries extra data for converters that take two inputs; the others refuse it or ignore it.
    /// </summary>
    public interface IConverter
    {
        XmlDocument Convert(XmlDocument Data1, XmlDocument Data2, DateTime createDate);
    }
}
