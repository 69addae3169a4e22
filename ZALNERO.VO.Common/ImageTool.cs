using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using ZALNERO.VO.Data;

namespace ZALNERO.VO.Common
{
    /// <summary>
    /// Draws a capture as it is shown (turned by its angle, with its strokes), maps points between a
    /// control showing the image stretched and the image's own pixels, and compresses images.
    /// </summary>
    public class ImageTool
    {
        /// <summary>
        /// Both sizes stay zero when the parameterless constructor is used. The Map methods then
        /// divide by zero and throw.
        /// </summary>
        private readonly Size imageSize;
        private readonly Size controlSize;

        public ImageTool()
        {
        }

        public ImageTool(Size imageSize, Size controlSize)
        {
            this.imageSize = imageSize;
            this.controlSize = controlSize;
        }

        /// <summary>
        /// Draws the strokes on a copy so that data.Image stays unmarked, then turns the copy. A
        /// stroke with fewer than two points draws nothing. The caller owns the returned image.
        /// </summary>
        public virtual Image Combine(ImageData data)
        {
            Bitmap drawn = new Bitmap(data.Image);
            if (data.FreeStroke != null)
            {
                using (Graphics graphics = Graphics.FromImage(drawn))
                {
                    graphics.SmoothingMode = SmoothingMode.AntiAlias;
                    foreach (FreeStroke stroke in data.FreeStroke.Strokes)
                    {
                        using (Pen pen = new Pen(stroke.LineColor, stroke.Width))
                        {
                            pen.StartCap = pen.EndCap = LineCap.Round;
                            pen.LineJoin = LineJoin.Round;
                            if (stroke.Points.Count > 1)
                            {
                                graphics.DrawLines(pen, stroke.Points.ToArray());
                            }
                        }
                    }
                }
            }
            // The turned image is a new bitmap, so the intermediate copy is released here.
            Image result = Combine(drawn, data.Angle);
            if (result != drawn)
            {
                drawn.Dispose();
            }
            return result;
        }

        /// <summary>
        /// The image turned clockwise by the angle around its centre, on a black ground of the same size.
        /// </summary>
        public Image Combine(Image image, int angle)
        {
            // The source size is kept. For a non-square image turned by anything but a multiple of
            // 180, the corners fall outside the frame, and uncovered areas stay black.
            Bitmap result = new Bitmap(image.Width, image.Height);
            using (Graphics graphics = Graphics.FromImage(result))
            {
                graphics.Clear(Color.Black);
                graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                // Moves the origin to the centre, turns, and moves it back, so the rotation is
                // about the centre rather than the top-left corner.
                graphics.TranslateTransform(image.Width / 2f, image.Height / 2f);
                graphics.RotateTransform(angle);
                graphics.TranslateTransform(-image.Width / 2f, -image.Height / 2f);
                graphics.DrawImage(image, 0, 0, image.Width, image.Height);
            }
            return result;
        }

        public Point MapToOriginalResolution(Point point)
        {
            // Integer scaling truncates. With a 1920×1080 image in a 640×480 control, (10, 10)
            // maps to (30, 22), and mapping back gives (9, 9). Multiplying before dividing keeps
            // the most precision.
            return new Point(point.X * imageSize.Width / controlSize.Width, point.Y * imageSize.Height / controlSize.Height);
        }

        public Point MapToScaledResolution(Point point)
        {
            return new Point(point.X * controlSize.Width / imageSize.Width, point.Y * controlSize.Height / imageSize.Height);
        }

        /// <summary>
        /// The image after JPEG compression at the given quality (0-100).
        /// </summary>
        public Image Compress(Image image, int quality)
        {
            ImageCodecInfo jpeg = null;
            foreach (ImageCodecInfo codec in ImageCodecInfo.GetImageEncoders())
            {
                if (codec.FormatID == ImageFormat.Jpeg.Guid)
                {
                    jpeg = codec;
                }
            }
            EncoderParameters parameters = new EncoderParameters(1);
            parameters.Param[0] = new EncoderParameter(Encoder.Quality, (long)quality);
            using (MemoryStream stream = new MemoryStream())
            {
                image.Save(stream, jpeg, parameters);
                // Rewinds so the decoder reads the JPEG just written from its start.
                stream.Position = 0;
                using (Image compressed = Image.FromStream(stream))
                {
                    // An image from FromStream needs its stream kept open. The copy outlives the
                    // disposed stream and keeps the compression artefacts.
                    return new Bitmap(compressed);
                }
            }
        }
    }
}
