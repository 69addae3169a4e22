namespace ZALNERO.VO.Logic
{
    /// <summary>
    /// The kind of test a VO test logic runs: image and video captures (VOimages).
    /// </summary>
    public enum TestType
    {
        VOimages
    }
}
