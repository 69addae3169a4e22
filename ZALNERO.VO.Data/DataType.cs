namespace ZALNERO.VO.Data
{
    /// <summary>
    /// The kinds of capture, as TestData.Type holds them (the names of TestData.TypeTest).
    /// </summary>
    public static class DataType
    {
        public const string Image = "Image";
        public const string Video = "Video";
    }
}
