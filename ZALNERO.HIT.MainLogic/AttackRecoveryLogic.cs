using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.TestData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.HIT.MainLogic
{
    /// <summary>
    /// Runs the attack and recovery time test.
    /// </summary>
    public class AttackRecoveryLogic : TestLogic
    {
        public AttackRecoveryLogic(MainLogic mainLogic, TestSetup testSetup)
            : base(mainLogic, testSetup)
        {
        }

        /// <summary>
        /// Each call builds a new AttackRecoveryTest for this logic's setup and the given ear.
        /// Nothing is reused.
        /// </summary>
        protected override TestData.TestData CreateTestData(EarSide earSide)
        {
            return new AttackRecoveryTest(TestSetup, earSide);
        }
    }
}
