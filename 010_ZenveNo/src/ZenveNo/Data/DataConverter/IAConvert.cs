using System.Globalization;

namespace ZenveNo.Data.DataConverter
{
    /// <summary>
    /// Number to text for the impedance export: a fixed count of decimals and a decimal point,
    /// whatever the machine's culture (1.25 with 4 decimals gives "1.2500").
    /// </summary>
    public static class IAConvert
    {
        public static string GetString(double value, int decimals)
        {
            return value.ToString("F" + decimals, CultureInfo.InvariantCulture);
        }
    }
}
