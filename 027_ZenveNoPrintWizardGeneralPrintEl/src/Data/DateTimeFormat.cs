namespace ZenveNo.PrintWizard.GeneralPrintElements.Data
{
    /// <summary>
    /// The date and time formats offered by the date setup; the order is that of its format list,
    /// whose index is cast to this enum.
    /// </summary>
    public enum DateTimeFormat
    {
        GeneralDateLongTime,
        GeneralDateShortTime,
        FullDateLongTime,
        FullDateShortTime,
        LongDate,
        ShortDate,
        LongTime,
        ShortTime,
        Month,
        Year
    }
}
