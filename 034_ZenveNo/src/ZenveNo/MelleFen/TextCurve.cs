using System.Drawing;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZenveNo.MelleFen
{
    /// <summary>
    /// Curve that writes its text at each of its data points, centred on the point, in the curve
    /// colour.
    /// </summary>
    public class TextCurve : Curve
    {
        private string text;
        private Font font;
        private Point[] points;

        internal TextCurve(Chart parent)
            : base(parent, CurveType.Text)
        {
            text = "";
            font = new Font(FontFamily.GenericSansSerif, 8.25f);
            points = new Point[0];
        }

        public string Text
        {
            get { return text; }
            set
            {
                // Null becomes empty, so Render's length check never meets null.
                text = value ?? "";
                uiChanged = true;
            }
        }

        public Font Font
        {
            get { return font; }
            set
            {
                font = value;
                uiChanged = true;
            }
        }

        internal override void UpdateUi(Graphics2.DrawingStrategy drawingStrategy)
        {
            // Render enumerates the same points under this lock while they are replaced here.
            lock (this)
            {
                coordinateSystem.ToScreenPoints(dataList, ref points);
            }
        }

        internal override void Render(Graphics2.DrawingStrategy drawingStrategy)
        {
            // Empty text skips the font lookup and draws nothing.
            if (text.Length == 0)
                return;
            FontCacheEntry entry = parent.GetDirect3DSupport().GetFontItem(font);
            lock (this)
            {
                foreach (Point p in points)
                {
                    Rectangle box = drawingStrategy.MeasureString(entry, text, ContentAlignment.MiddleCenter);
                    // The box is centred on the point: a 40 x 12 box at point (100, 50) becomes
                    // (80, 44, 40, 12).
                    box.Offset(p);
                    drawingStrategy.DrawText(entry, text, ContentAlignment.MiddleCenter, box, color);
                }
            }
        }
    }
}
