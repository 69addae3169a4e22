using System;

namespace ZALNERO.AUD.AUDLogic.FeatureStrategies
{
    /// <summary>
    /// The kinds of unit the AUD module runs on, as flags (a keypad layout may serve several).
    /// </summary>
    [Flags]
    public enum HardwareType
    {
        AUDFLightUsb = 1,
        EMBEDDED = 2
    }
}
