using System;

namespace ZALNERO.HIT.HITCommon
{
    /// <summary>
    /// The instruction shown to the user before a test step.
    /// </summary>
    public enum Instruction
    {
        SetToMicrophone,
        SetToCoil,
        SetCoilAndFullOnGain,
        SetFullOnGain
    }
}
