using System.Drawing;
using ZALNERO.VO.Data;
using ZALNERO.VO.SettingsData;

namespace ZALNERO.VO.Common
{
    /// <summary>
    /// Draws a capture as the protocol shows it: without its strokes when the protocol hides them.
    /// </summary>
    public class ImageToolEx : ImageTool
    {
        private readonly ProtocolSetup protocol;

        public ImageToolEx(ProtocolSetup protocol)
        {
            this.protocol = protocol;
        }

        public override Image Combine(ImageData data)
        {
            if (protocol != null && protocol.HideStroke)
            {
                return Combine(data.Image, data.Angle);
            }
            return base.Combine(data);
        }
    }
}
