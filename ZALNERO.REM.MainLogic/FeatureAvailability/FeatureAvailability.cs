using ZenveNo.GeneralHardware;

namespace ZALNERO.REM.MainLogic.FeatureAvailability
{
    /// <summary>
    /// The REM features the connected unit offers (asked of the unit by feature name): FM fitting
    /// and the one-third-octave analysis with overlapping windows. Without a unit neither is offered.
    /// </summary>
    public class FeatureAvailability
    {
        public const string FMFeature = "REM.FM";

        public const string OneThirdOctaveFeature = "REM.OneThirdOctaveOverlappingWindows";

        public FeatureAvailability(IGeneralHardware hardware)
        {
            FMAvailable = hardware != null && hardware.GetFeatureSupported(FMFeature);
            OneThirdOctaveAndOverlappingWindowsSupported = hardware != null && hardware.GetFeatureSupported(OneThirdOctaveFeature);
        }

        public bool FMAvailable { get; private set; }

        public bool OneThirdOctaveAndOverlappingWindowsSupported { get; private set; }
    }
}
