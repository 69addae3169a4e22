using System.Drawing;
using ZenveNo.MelleFen;

namespace ZALNERO.AUD.TestUI
{
    /// <summary>
    /// The audiogram chart: the chart control with the audiogram's own curves (the shading of a
    /// region, the kHz labels, the text at the top right, the 0 dB line), each replacing the one
    /// it held, and the options the audiogram screens and print read (hearing-loss indexes shown,
    /// their colour, the cursor).
    /// </summary>
    public class AUDChart : Chart
    {
        private Curve curveShading;
        private Curve curveKHz;
        private Curve curveTopRight;
        private Curve curveZerodB;

        public AUDChart()
        {
            ColorHearingLossIndexes = Color.Black;
        }

        public CursorMode CursorMode { get; set; }

        public bool ShowCPTAMA { get; set; }

        public bool ShowFletcher { get; set; }

        public Color ColorHearingLossIndexes { get; set; }

        public Curve CurveShading
        {
            get { return curveShading; }
            set { Replace(ref curveShading, value); }
        }

        public Curve CurveKHz
        {
            get { return curveKHz; }
            set { Replace(ref curveKHz, value); }
        }

        public Curve CurveTopRight
        {
            get { return curveTopRight; }
            set { Replace(ref curveTopRight, value); }
        }

        public Curve CurveZerodB
        {
            get { return curveZerodB; }
            set { Replace(ref curveZerodB, value); }
        }

        private void Replace(ref Curve field, Curve value)
        {
            if (field == value)
                return;
            if (field != null && CurveExist(field))
                RemoveCurve(field);
            field = value;
            if (value != null && !CurveExist(value))
                AddCurve(value);
        }
    }
}
