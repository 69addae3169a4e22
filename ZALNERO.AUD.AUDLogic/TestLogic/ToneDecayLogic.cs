using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDLogic.TestLogic
{
    /// <summary>
    /// The tone-decay test: a tone test whose results are kept as the tone test keeps them.
    /// </summary>
    public class ToneDecayLogic : ToneLogic
    {
        public ToneDecayLogic(MainLogic mainLogic)
            : base(mainLogic, TestType.ToneDecay)
        {
        }
    }
}
