using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.SettingsData;

namespace ZALNERO.HIT.MainLogic
{
    /// <summary>
    /// Runs the combined-screen test: a response/gain part and an input/output part, each with its
    /// own logic; the screen picks which curve kind the next start measures (ActiveTestType).
    /// </summary>
    public class ResponseGainInputOutputLogic : TestLogic
    {
        public ResponseGainInputOutputLogic(MainLogic mainLogic, TestSetupResponseGainInputOutput testSetup)
            : base(mainLogic, testSetup)
        {
            ResponseLogic = new ResponseLogic(mainLogic, testSetup.ResponseSetup);
            InputOutputLogic = new InputOutputLogic(mainLogic, testSetup.InputOutputSetup);
            ActiveTestType = HITTestTypes.GenericResponse;
        }

        public ResponseLogic ResponseLogic { get; private set; }

        public InputOutputLogic InputOutputLogic { get; private set; }

        public HITTestTypes ActiveTestType { get; set; }

        /// <summary>
        /// Starts the part the active curve kind belongs to.
        /// </summary>
        public override void Start(ZenveNo.GeneralSuiteAndModuleInterface.EarSide earSide)
        {
            if ((ActiveTestType & HITTestTypes.GenericInputOutput) > HITTestTypes.UnknownHitType)
            {
                InputOutputLogic.Start(earSide);
            }
            else
            {
                ResponseLogic.Start(earSide);
            }
        }
    }
}
