using System;

namespace ZALNERO.AUD.AUDCommon.Enums
{
    /// <summary>
    /// The conductions whose masking levels a masking table shows, as flags.
    /// </summary>
    [Flags]
    public enum Masking
    {
        None = 0,
        AC = 1,
        BC = 2,
        FF = 4,
        IP = 8
    }
}
