namespace ZenveNo.DalneLor.Data
{
    // Summary: Specifies what the measurement module does with the measurement data it is given.
    public enum MeasurementOperation
    {
        // Summary: The stored measurement is shown and may be changed.
        Update
    }
}
