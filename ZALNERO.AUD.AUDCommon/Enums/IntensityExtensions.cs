using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace ZALNERO.AUD.AUDCommon.Enums
{
    /// <summary>
    /// Lists and conversions of the intensity levels the settings offer.
    /// </summary>
    public static class IntensityExtensions
    {
        /// <summary>
        /// The highest level a test may start at.
        /// </summary>
        private const int MaxStartIntensity = 80;

        /// <summary>
        /// All levels, NotSpecified first.
        /// </summary>
        public static List<IntensityLevels> GetList(this IntensityLevels level)
        {
            return Enum.GetValues(typeof(IntensityLevels)).Cast<IntensityLevels>().OrderBy(l => (int)l).ToList();
        }

        /// <summary>
        /// The levels a test may start at: NotSpecified and 0 to 80 dB.
        /// </summary>
        public static List<IntensityLevels> GetStartIntensityList(this IntensityLevels level)
        {
            return GetList(level).Where(l => l == IntensityLevels.NotSpecified || ((int)l >= 0 && (int)l <= MaxStartIntensity)).ToList();
        }

        /// <summary>
        /// The step's caption: its size in dB.
        /// </summary>
        public static string AsString(this IntensitySteps step)
        {
            return ((int)step).ToString(CultureInfo.InvariantCulture) + " dB";
        }

        /// <summary>
        /// The level in dB.
        /// </summary>
        public static int AsInt(this IntensityLevels level)
        {
            return (int)level;
        }

        /// <summary>
        /// The level a list text names (its dB value or its name); the given level when the text
        /// names none.
        /// </summary>
        public static IntensityLevels GetNewIntensityLevelFromValueString(this IntensityLevels level, string value)
        {
            int dB;
            if (int.TryParse(value, NumberStyles.Integer, CultureInfo.InvariantCulture, out dB) && Enum.IsDefined(typeof(IntensityLevels), dB))
                return (IntensityLevels)dB;
            IntensityLevels named;
            if (Enum.TryParse(value, out named) && Enum.IsDefined(typeof(IntensityLevels), named))
                return named;
            return level;
        }
    }
}
