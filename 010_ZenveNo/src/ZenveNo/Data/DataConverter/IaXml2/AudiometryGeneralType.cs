namespace ZenveNo.Data.DataConverter.IaXml2
{
    /// <summary>
    /// General kind of an audiometry result; each value equals the matching
    /// AudiogramSuiteAndModuleInterface.TestType value, so a cast gives the test type.
    /// </summary>
    public enum AudiometryGeneralType
    {
        TONE = 0
    }
}
