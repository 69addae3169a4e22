using System.Collections.Generic;
using System.Linq;

namespace ZALNERO.Titan.Suite.Impedance.ImpTestUIPrint.ReflexTable
{
    /// <summary>
    /// Text helpers of the reflex table.
    /// </summary>
    public static class ReflexTableExtensions
    {
        /// <summary>
        /// Each text with the given number of spaces put before it (e.g. 1: "Left" gives " Left").
        /// </summary>
        public static IEnumerable<string> PadWithSpaces(this IEnumerable<string> texts, int count)
        {
            return texts.Select(text => new string(' ', count) + text);
        }
    }
}
