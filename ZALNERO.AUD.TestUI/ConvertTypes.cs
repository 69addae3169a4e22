namespace ZALNERO.AUD.TestUI
{
    /// <summary>
    /// The kinds LineCalculationArray.Convert completes its entries to.
    /// </summary>
    public static class ConvertTypes
    {
        public const int Line = 10;
    }
}
