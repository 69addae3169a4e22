namespace ZenveNo.AudiogramSuiteAndModuleInterface
{
    /// <summary>
    /// How the stimulus reaches the ear.
    /// </summary>
    public enum ConductionTypes
    {
        Undetermined = -1,
        AirConduction = 0,
        BoneConduction,
        FreeField,
        Insert,
        MASK,
        MIXED
    }
}
