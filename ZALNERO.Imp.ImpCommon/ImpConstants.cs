namespace ZALNERO.Imp.ImpCommon
{
    /// <summary>
    /// Names of the impedance result views, by which their display options are stored.
    /// </summary>
    public static class ImpConstants
    {
        public const string TympControlName = "TympUIControl";
        public const string ReflexControlName = "ReflexUIControl";
        public const string ReflexDecayControlName = "ReflexDecayUIControl";
        public const string ReflexLatencyControlName = "ReflexLatencyUIControl";
        public const string ETF1ControlName = "ETF1UIControl";
        public const string ETF2ControlName = "ETF2UIControl";
        public const string ETF3ControlName = "ETF3UIControl";
        public const string CommentControlName = "CommentUIControl";
        public const string EntertainmentControlName = "EntertainmentUIControl";
    }
}
