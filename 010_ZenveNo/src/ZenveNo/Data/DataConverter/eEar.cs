namespace ZenveNo.Data.DataConverter
{
    /// <summary>
    /// The ear of an impedance measurement, as stored in its Ear field: 0 left, 1 right.
    /// </summary>
    public enum eEar
    {
        Left = 0,
        Right = 1
    }
}
