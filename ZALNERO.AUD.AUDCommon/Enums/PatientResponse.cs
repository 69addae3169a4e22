using System;

namespace ZALNERO.AUD.AUDCommon.Enums
{
    /// <summary>
    /// The patient's response buttons held down.
    /// </summary>
    [Flags]
    public enum PatientResponse
    {
        None = 0,
        Left = 1,
        Right = 2
    }
}
