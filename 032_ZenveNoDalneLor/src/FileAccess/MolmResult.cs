namespace ZenveNo.DalneLor.FileAccess
{
    // Summary. Specifies the result of a measurement module.
    public enum MolmResult
    {
        // Summary. The measurement module ended successfully.
        SuccessfulExit = 0,

        // Summary. The measurement module has been terminated unexpectedly.
        WrongfulTermination = 1
    }
}
