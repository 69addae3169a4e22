namespace ZALNERO.HIT.HITCommon
{
    /// <summary>
    /// A settings panel changed the test setup it edits.
    /// </summary>
    public delegate void TestSetupChangedDelegate();
}
