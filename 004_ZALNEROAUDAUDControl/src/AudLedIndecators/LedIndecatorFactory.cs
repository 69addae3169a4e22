using ZenveNo.GeneralHardware;
using ZenveNo.GeneralHardware.Auxiliary;

namespace ZALNERO.AUD.AUDControl.AudLedIndecators
{
    /// <summary>
    /// Picks the light map of the unit's model; the unit's own lights are driven through its
    /// ILedControl. The Landetor models have no light map of their own (null: the signal
    /// handlers then drive no lights).
    /// </summary>
    public static class LedIndecatorFactory
    {
        public static IAudLedIndicator CreateLedIndecater(IGeneralHardware hardware)
        {
            if (hardware == null)
                return new AC40LedIndicator(null);
            ILedControl ledControl = hardware.GetInterface<ILedControl>();
            switch (hardware.GetInterface<HardwareId>())
            {
                case HardwareId.NeptuneRev1:
                case HardwareId.NeptuneRev2:
                    return new AD629LedIndicator(ledControl);
                case HardwareId.DaytonaRev1:
                case HardwareId.At235:
                    return new AT235LedIndicator(ledControl);
                case HardwareId.MarsRev1:
                    return new MarsLedIndicator(ledControl);
                case HardwareId.LandetorC:
                case HardwareId.LandetorCS:
                case HardwareId.LandetorCs3:
                case HardwareId.Landetor:
                case HardwareId.LandetorMobile:
                    return null;
                default:
                    return new AC40LedIndicator(ledControl);
            }
        }
    }
}
