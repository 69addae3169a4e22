using System.Linq;

namespace ZALNERO.AUD.AUDLogic.TestLogic
{
    /// <summary>
    /// The next and previous frequency of a list, or none (0) past its ends.
    /// </summary>
    internal static class FrequencyStepper
    {
        public static int Next(int[] frequencies, double frequency)
        {
            return frequencies.Where(n => n > frequency).DefaultIfEmpty(0).Min();
        }

        public static int Previous(int[] frequencies, double frequency)
        {
            return frequencies.Where(n => n < frequency).DefaultIfEmpty(0).Max();
        }
    }
}
