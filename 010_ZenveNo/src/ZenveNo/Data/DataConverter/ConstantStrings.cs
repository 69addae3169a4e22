namespace ZenveNo.Data.DataConverter
{
    /// <summary>
    /// Element and attribute names of the report page in an IaXml1 session (Doc/Report).
    /// </summary>
    public static class ConstantStrings
    {
        /// <summary> Child element holding the report text. </summary>
        public const string IaXmlReportPageContent = "Content";
        /// <summary> Child element describing the report font. </summary>
        public const string IaXmlReportPageFont = "Font";
        /// <summary> Attribute of the font element: size in points. </summary>
        public const string IaXmlReportPageFontSize = "Size";
        /// <summary> Attribute of the font element: font family name. </summary>
        public const string IaXmlReportPageFontName = "Name";
    }
}
