namespace ZALNERO.REM.SettingsUI
{
    /// <summary>
    /// The age list counts in months; the unit shown is the month, so a count stays as it is.
    /// </summary>
    internal static class AgeUnitExtensions
    {
        public static int ConvertToSelectedUnit(this int months)
        {
            return months;
        }
    }
}
