using REMCommon;
using ZALNERO.REM.SettingsData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// Runs the combined test: a response/gain part and an input/output part, each with its own
    /// logic; the screen picks which curve kind the next start measures (ActiveGroup).
    /// </summary>
    public class ResponseGainInputOutputLogic : TestLogic
    {
        public ResponseGainInputOutputLogic(MainLogic mainLogic, TestSetupResponseGainInputOutput testSetup)
            : base(mainLogic, testSetup)
        {
            ResponseLogic = new REARLogic(mainLogic, testSetup.ResponseSetup);
            InputOutputLogic = new InputOutputLogic(mainLogic, testSetup.InputOutputSetup);
            ActiveGroup = MeasurementGroup.Response;
        }

        public REARLogic ResponseLogic { get; private set; }

        public InputOutputLogic InputOutputLogic { get; private set; }

        public MeasurementGroup ActiveGroup { get; set; }

        /// <summary>
        /// Starts the part the active curve kind belongs to.
        /// </summary>
        public override void Start(EarSide earSide)
        {
            if (ActiveGroup == MeasurementGroup.InputOutput)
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
