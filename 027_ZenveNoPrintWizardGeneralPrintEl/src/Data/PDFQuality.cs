namespace ZenveNo.PrintWizard.GeneralPrintElements.Data
{
    /// <summary>
    /// Resolution of a page printed to a PDF file.
    /// </summary>
    public enum PDFQuality
    {
        _200
    }
}
