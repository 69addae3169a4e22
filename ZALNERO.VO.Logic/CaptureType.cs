namespace ZALNERO.VO.Logic
{
    /// <summary>
    /// What the capture button takes: a still image or a video.
    /// </summary>
    public enum CaptureType
    {
        Image,
        Video
    }
}
