/*
 * Holds the text and font of one report page read from an XML node. TryLoadFromXml fills the
 * properties from child nodes and reports success as a bool instead of throwing.
 */
using System;
using System.Xml;
using System.Xml.Serialization;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.Data.Test;
using ZenveNo.Data.Test.Subtests;
using ZenveNo.Data.ILSupport;
using IaXml1Mapping;

namespace ZenveNo.Data.DataConverter.IaXml1
{
    #region temporary variables
    public class ReportPage
    {
        public string FontName { get; set; }
        public int FontSize { get; set; }
        public string Text { get; set; }
        public ReportPage()
        {
            // Starts with empty text so a page that was never loaded has a non-null Text.
            Text = "";
        }
        internal bool TryLoadFromXml(XmlNode node)
        {
            if (node != null)
            {
                // Any exception, such as a missing child node or a non-numeric size, is swallowed
                // and gives false. Text is assigned first, so a failure later on leaves Text
                // updated while the font values stay unchanged.
                try
                {
                    Text = node.SelectSingleNode(ConstantStrings.IaXmlReportPageContent).InnerXml;
                    XmlNode fontNode = node.SelectSingleNode(ConstantStrings.IaXmlReportPageFont);
                    this.FontSize = Int32.Parse(fontNode.Attributes.GetNamedItem(ConstantStrings.IaXmlReportPageFontSize).InnerXml);
                    this.FontName = fontNode.Attributes.GetNamedItem(ConstantStrings.IaXmlReportPageFontName).InnerXml;
                    return true;
                }
                catch
                { }
            }
            // Also reached when node is null, leaving all properties as they were.
            return false;
        }
    }
    #endregion
}
