using System.Drawing;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.VO.Data
{
    /// <summary>
    /// A captured image with its rotation and the strokes drawn on it. Images read from a stored
    /// session are read-only.
    /// </summary>
    public class ImageData : TestData
    {
        public static readonly string ImageData_Type = TypeTest.Image.ToString();

        private int angle;
        private FreeStrokeData freeStroke;

        public ImageData(EarSide earside, Image image)
            : base(earside, TypeTest.Image)
        {
            Image = image;
        }

        public Image Image { get; private set; }

        /// <summary>
        /// Rotation in degrees; a change redraws the views that show the image.
        /// </summary>
        public int Angle
        {
            get { return angle; }
            set
            {
                angle = value;
                OnChanged();
            }
        }

        public bool ReadOnly { get; set; }

        /// <summary>
        /// The strokes; a finished or cleared stroke redraws the views that show the image, as Angle does.
        /// </summary>
        public FreeStrokeData FreeStroke
        {
            get { return freeStroke; }
            set
            {
                if (freeStroke != null)
                    freeStroke.Changed -= OnChanged;
                freeStroke = value;
                if (freeStroke != null)
                    freeStroke.Changed += OnChanged;
            }
        }
    }
}
