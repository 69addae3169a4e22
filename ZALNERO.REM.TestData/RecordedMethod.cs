namespace ZALNERO.REM.TestData
{
    /// <summary>
    /// How a curve or a target came about: measured, computed from the prescription, predicted
    /// from a RECD, typed in or edited by the user, or of unknown origin (older sessions).
    /// </summary>
    public enum RecordedMethod
    {
        Unknown,
        Measured,
        CalculatedTarget,
        Predicted,
        UserRecorded,
        UserSelectedOrEdited,
        UPDATED,
        BoneConduction,
        SentenceBased,
        WordBased_Close
    }
}
