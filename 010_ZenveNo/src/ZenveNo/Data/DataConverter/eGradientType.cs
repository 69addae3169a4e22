namespace ZenveNo.Data.DataConverter
{
    /// <summary>
    /// The unit a tympanogram's gradient is given in (TympData.GradientUnit).
    /// </summary>
    public enum eGradientType
    {
        DaPas = 0
    }
}
