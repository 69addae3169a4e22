using System.Drawing;
using System.Windows.Forms;
using ZenveNo.MelleFen;

namespace ZALNERO.AUD.AUDCommon.ViewControls
{
    /// <summary>
    /// The chart of one MLD test frequency, titled with that frequency.
    /// </summary>
    public class TestMLDUIControl : UserControl
    {
        private readonly Chart chart;
        private string title;
        private int testFrequency;

        public TestMLDUIControl()
        {
            chart = new Chart();
            chart.Dock = DockStyle.Fill;
            chart.BackColor = Color.White;
            Controls.Add(chart);
            title = string.Empty;
        }

        public Chart GraphObject
        {
            get { return chart; }
        }

        public int TestFrequency
        {
            get { return testFrequency; }
            set
            {
                testFrequency = value;
                UpdateTitle();
            }
        }

        public string Title
        {
            get { return title; }
            set
            {
                // Null is kept as an empty string, so Title never returns null.
                title = value ?? string.Empty;
                UpdateTitle();
            }
        }

        /// <summary>
        /// The chart drawn at the size of the area (the control takes that size).
        /// </summary>
        public Image RenderForPrint(Rectangle area)
        {
            // The control is resized first, so the docked chart is laid out at the printed size
            // before it is drawn.
            Size = area.Size;
            Bitmap image = new Bitmap(area.Width, area.Height);
            using (Graphics g = Graphics.FromImage(image))
            {
                // A new bitmap starts transparent, so it is filled white where the chart leaves
                // pixels uncovered.
                g.Clear(Color.White);
                chart.RenderForPrint(g, new Rectangle(Point.Empty, area.Size));
            }
            // The caller owns the bitmap and disposes it.
            return image;
        }

        private void UpdateTitle()
        {
            // With Title "MLD" and TestFrequency 500 the chart reads "MLD 500 Hz". With no title
            // the text starts with a space.
            chart.TitleText = title + " " + testFrequency + " Hz";
        }
    }
}
