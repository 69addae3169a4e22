using REMCommon;
using ZALNERO.REM.SettingsData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// Runs the combined test: a response/gain part, an insertion gain part and an input/output
    /// part, each with its own logic; the screen picks the curve kinds the next start measures
    /// (ActiveTestType, the kinds as bits of one value).
    /// </summary>
    public class ResponseGainInputOutputLogic : TestLogic
    {
        public ResponseGainInputOutputLogic(MainLogic mainLogic, TestSetupResponseGainInputOutput testSetup)
            : base(mainLogic, testSetup)
        {
            ResponseLogic = new REARLogic(mainLogic, testSetup.ResponseSetup);
            InsertionGainLogic = new REIGLogic(mainLogic, new TestSetupCommon(REMTestType.InsertionGainContinuous));
            InputOutputLogic = new InputOutputLogic(mainLogic, testSetup.InputOutputSetup);
            ActiveTestType = REMTestType.ResponseGainContinuous;
        }

        public REARLogic ResponseLogic { get; private set; }

        public REIGLogic InsertionGainLogic { get; private set; }

        public InputOutputLogic InputOutputLogic { get; private set; }

        public REMTestType ActiveTestType { get; set; }

        /// <summary>
        /// Starts the part the active curve kinds belong to: input/output wins, insertion gain
        /// alone runs the insertion gain part, any other choice the response part.
        /// </summary>
        public override void Start(EarSide earSide)
        {
            if ((ActiveTestType & REMTestType.InputOutputIndependentTest) > 0)
            {
                InputOutputLogic.Start(earSide);
            }
            else if (ActiveTestType == REMTestType.InsertionGainContinuous)
            {
                InsertionGainLogic.Start(earSide);
            }
            else
            {
                ResponseLogic.Start(earSide);
            }
        }
    }
}
