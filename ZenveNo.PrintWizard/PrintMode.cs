namespace ZenveNo.PrintWizard
{
    /// <summary>
    /// What a print request prints, and whether it is previewed first.
    /// </summary>
    public enum PrintMode
    {
        Graphic,
        Summary,
        Report,
        Data,
        PreviewAndPrint
    }
}
