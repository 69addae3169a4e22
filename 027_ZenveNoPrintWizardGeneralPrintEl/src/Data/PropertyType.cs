namespace ZenveNo.PrintWizard.GeneralPrintElements.Data
{
    /// <summary>
    /// What a client or clinic field holds.
    /// </summary>
    public enum PropertyType
    {
        String,
        Image
    }
}
