namespace ZALNERO.AUD.AUDTestUIPrint
{
    /// <summary>
    /// The names print templates give the AUD page elements that are not named in their own class.
    /// </summary>
    public static class PrintElements
    {
        public const string AUDGRAPH = "AUDGraph";
    }
}
