using System.Drawing;

namespace ZALNERO.VO.CameraControl
{
    /// <summary>
    /// Handler that receives the captured image as its single argument.
    /// </summary>
    public delegate void ImageCapturedDelegate(Image image);
}
