namespace ZALNERO.VO.CameraControl
{
    /// <summary>
    /// A video was recorded to the given file.
    /// </summary>
    public delegate void VideoCapturedDelegate(string video);
}
