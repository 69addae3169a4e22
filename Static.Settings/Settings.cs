namespace Static.Settings
{
    /// <summary>
    /// The chart settings the HIT curve views read: the font family of the curve labels.
    /// </summary>
    public sealed class Settings
    {
        private static readonly Settings defaultInstance = new Settings();

        public static Settings Default
        {
            get { return defaultInstance; }
        }

        public string LabelsFontFamily
        {
            get { return "Arial"; }
        }
    }
}
