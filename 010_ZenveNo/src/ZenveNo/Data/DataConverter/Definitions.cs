namespace ZenveNo.Data.DataConverter
{
    /// <summary>
    /// The ASCII control characters that separate the records and fields of instrument text.
    /// </summary>
    public static class Definitions
    {
        /// <summary> Start of heading: opens each section. </summary>
        public const char SOH = '\x01';
        /// <summary> End of transmission. </summary>
        public const char EOT = '\x04';
        /// <summary> Group separator: between the measurements of a section. </summary>
        public const char GS = '\x1D';
        /// <summary> Unit separator: between the fields of a measurement. </summary>
        public const char US = '\x1F';
    }
}
