using REMCommon;

namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// A test logic created a new curve.
    /// </summary>
    public delegate void TestCreatedDelegate(REMTestType testType, TestData.TestData testData);
}
