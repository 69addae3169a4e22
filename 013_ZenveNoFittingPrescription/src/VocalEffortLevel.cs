/*
 * Sorts speech levels into vocal-effort bands, raised 71–74, loud 75–82 and shout 83–90, and the
 * max and min lookups return those same band edges. GetVocalEffort treats every other level, below
 * 71 or above 90, as normal, while the lookups give 70 and 40 as normal's edges and 90 and 40 for
 * Undefined.
 */
namespace ZenveNo.FittingPrescription
{
    public class VocalEffortLevel
    {
        public static int GetMaxIntensity(VocalEffort vocaleffort)
        {
            switch (vocaleffort)
            {
                case VocalEffort.Loud:
                    return 82;
                case VocalEffort.Raised:
                    return 74;
                case VocalEffort.Shout:
                    return 90;
                case VocalEffort.Normal:
                    return 70;
                default:
                    return 90;
            }

        }
        public static int GetMinIntensity(VocalEffort vocaleffort)
        {
            switch (vocaleffort)
            {
                case VocalEffort.Loud:
                    return 75;
                case VocalEffort.Raised:
                    return 71;
                case VocalEffort.Shout:
                    return 83;
                default:
                    return 40;
            }

        }

        public static VocalEffort GetVocalEffort(int Intensity)
        {
            if (Intensity >= 71 && Intensity <= 74)
                return VocalEffort.Raised;
            if (Intensity >= 75 && Intensity <= 82)
                return VocalEffort.Loud;
            if (Intensity >= 83 && Intensity <= 90)
                return VocalEffort.Shout;
            return VocalEffort.Normal;
        }
    }
}
