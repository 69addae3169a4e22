namespace ZenveNo.PrintWizard.GeneralPrintElements.Data
{
    /// <summary>
    /// A client or clinic field offered by an element's field list.
    /// </summary>
    public interface IProperty
    {
        string Name { get; }

        string DisplayName { get; }

        object Value { get; }

        PropertyType Type { get; }

        bool IsGenerated { get; set; }

        bool IsChecked { get; set; }
    }
}
