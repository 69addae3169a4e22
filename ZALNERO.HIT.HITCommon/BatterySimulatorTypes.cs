using System;

namespace ZALNERO.HIT.HITCommon
{
    /// <summary>
    /// Where a battery simulator comes from: the built-in list or one the user made.
    /// </summary>
    public enum BatterySimulatorTypes
    {
        Reflection,
        USER
    }
}
