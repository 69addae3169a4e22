namespace ZenveNo.SymbolEditor
{
    /// <summary>
    /// Raised by the symbol editor after its list has been saved or reset.
    /// </summary>
    public delegate void CloseThis();
}
