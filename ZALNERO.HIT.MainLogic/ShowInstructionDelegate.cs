using ZALNERO.HIT.HITCommon;

namespace ZALNERO.HIT.MainLogic
{
    /// <summary>
    /// A test asks the user to set the hearing instrument up (microphone, coil, full-on gain).
    /// </summary>
    public delegate void ShowInstructionDelegate(Instruction instruction);
}
