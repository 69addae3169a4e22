using System;
using System.Drawing;
using ZALNERO.VO.VOVideoGenerator;

namespace ZALNERO.VO.Media
{
    /// <summary>
    /// Takes single frames out of a recorded video (for its thumbnail).
    /// </summary>
    public static class FrameGrabber
    {
        /// <summary>
        /// The frame shown at the given time in seconds (the last frame for a later time).
        /// </summary>
        public static Image GetFrameFromVideo(string path, double position)
        {
            using (AviReader reader = new AviReader(path))
            {
                int index = Math.Min(reader.FrameCount - 1, (int)(position * reader.FramesPerSecond));
                return reader.GetFrame(Math.Max(0, index));
            }
        }
    }
}
