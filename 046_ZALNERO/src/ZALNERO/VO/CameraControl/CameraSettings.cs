/*
 * Holds a camera capture format: frame width and height, bits per pixel, compression rate, data
 * rate in kilobits per second and a deinterlace flag. The values come from the defaults, from
 * explicit numbers, or from a Resolutions value mapped to its width and height. Only Deinterlace
 * can change after construction, and Equals treats two settings as equal when all six values
 * match.
 */
using System;
using ZALNERO.VO.Common;

namespace ZALNERO.VO.CameraControl
{
    public class CameraSettings
    {
        protected int width;
        protected int height;
        protected Int16 bitsPerPixel;
        protected int compressionRate;
        protected int dataRateKilobitsPerSecond;

        private bool deinterlace;

        /// <summary>
        /// Defaults: 720x576, 24 bits per pixel, compression 75, 750 kbit/s, deinterlacing on.
        /// </summary>
        public CameraSettings()
            : base()
        {
            width = 720;
            height = 576;
            bitsPerPixel = 24;
            compressionRate = 75;
            dataRateKilobitsPerSecond = 750;
            deinterlace = true;
        }

        /// <summary>
        /// Stores the given values as passed, with no range checks.
        /// </summary>
        public CameraSettings(int width, int height, Int16 bitsPerPixel, int compressionRate, int dataRateKilobitsPerSecond, bool deinterlace)
            : base()
        {
            this.width = width;
            this.height = height;
            this.bitsPerPixel = bitsPerPixel;
            this.compressionRate = compressionRate;
            this.dataRateKilobitsPerSecond = dataRateKilobitsPerSecond;
            this.deinterlace = deinterlace;
        }

        public CameraSettings(Resolutions res, Int16 bitsPerPixel, int compressionRate, int dataRateKilobitsPerSecond, bool deinterlace)
            : base()
        {
            width = 720;
            height = 576;


            // Each listed resolution sets its pair of dimensions and any other value falls back to
            // 720x576; for example RES_352x288 gives width 352 and height 288.
            switch (res)
            {
                case Resolutions.RES_720x576: width = 720; height = 576; break;
                case Resolutions.RES_720x480: width = 720; height = 480; break;
                case Resolutions.RES_640x480: width = 640; height = 480; break;
                case Resolutions.RES_352x288: width = 352; height = 288; break;
                case Resolutions.RES_320x240: width = 320; height = 240; break;
                default: width = 720; height = 576; break;
            }
            this.bitsPerPixel = bitsPerPixel;
            this.compressionRate = compressionRate;
            this.dataRateKilobitsPerSecond = dataRateKilobitsPerSecond;
            this.deinterlace = deinterlace;
        }

        /***********************************************************************/
        /************************** PROPERTIES *********************************/
        /***********************************************************************/
        #region properties
        public int Width { get { return width; } }
        public int Height { get { return height; } }
        public Int16 BitsPerPixel { get { return bitsPerPixel; } }
        public int CompressionRate { get { return compressionRate; } }
        public int DataRateKilobitsPerSecond { get { return dataRateKilobitsPerSecond; } }
        /// <summary>
        /// The only setter, so changing it after a comparison can change what Equals returns.
        /// </summary>
        public bool Deinterlace { get { return deinterlace; } set { deinterlace = value; } }
        #endregion properties

        /***********************************************************************/
        /*************************** METHODS ***********************************/
        /***********************************************************************/
        public override bool Equals(Object obj)
        {
            // Any object that is not a CameraSettings, null included, is unequal.
            if (!(obj is CameraSettings)) { return false; }
            // Every stored value takes part; for example new CameraSettings() equals new
            // CameraSettings(Resolutions.RES_720x576, 24, 75, 750, true).
            if (width == ((CameraSettings)obj).Width && height == ((CameraSettings)obj).Height &&
                bitsPerPixel == ((CameraSettings)obj).BitsPerPixel && compressionRate == ((CameraSettings)obj).CompressionRate &&
                dataRateKilobitsPerSecond == ((CameraSettings)obj).DataRateKilobitsPerSecond && deinterlace == ((CameraSettings)obj).Deinterlace)
            {
                return true;
            }
            return false;
        }

    }
}
