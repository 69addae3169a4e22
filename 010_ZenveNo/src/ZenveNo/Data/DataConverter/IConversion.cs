namespace ZenveNo.Data.DataConverter
{
    /// <summary>
    /// Reads the text an instrument sends into the data manager the conversion was made for.
    /// </summary>
    public interface IConversion
    {
        void Load(string fromInstrument);
    }
}
