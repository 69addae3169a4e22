using System.Collections.Generic;
using System.Drawing;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.MelleFen;

namespace ZenveNo.HitRemCommon.PercentileAnalysis.UI
{
    /// <summary>
    /// Draws the percentile band of a measured curve (lower to upper percentile, in the curve's
    /// colour) as a filled curve on the chart the curve is shown on.
    /// </summary>
    public class PercentileAnalysisOverlay
    {
        public enum ViewType
        {
            Normal,
            StandardView,
            StandardViewGain,
            Overlay,
            MeasuredData
        }

        private readonly PercentileAnalysisData data;

        private FilledCurveExtended band;

        public PercentileAnalysisOverlay(PercentileAnalysisData data, ViewType view)
        {
            this.data = data;
            View = view;
        }

        public ViewType View { get; set; }

        /// <summary>
        /// The SPL to HL conversion values the band is drawn with while ShowAsHL is set.
        /// </summary>
        public double[] ConversionSPLtoHL { get; set; }

        /// <summary>
        /// The band is drawn in dB HL (converted with ConversionSPLtoHL) instead of dB SPL.
        /// </summary>
        public bool ShowAsHL
        {
            get { return showAsHL; }
            set
            {
                showAsHL = value;
                if (band != null)
                {
                    band.LineCurveData = BandData();
                }
            }
        }

        private bool showAsHL;

        private List<XYPoint>[] BandData()
        {
            if (!showAsHL)
            {
                return new List<XYPoint>[] { data.LowerPercentile, data.UpperPercentile };
            }
            return new List<XYPoint>[] { HITREMTools.ConvertSPLtoHL(data.LowerPercentile, ConversionSPLtoHL), HITREMTools.ConvertSPLtoHL(data.UpperPercentile, ConversionSPLtoHL) };
        }

        public void Attach(Chart chart, CoordinateSystem coordinateSystem, FilledCurveExtendedManager manager)
        {
            band = chart.NewCurve<FilledCurveExtended>();
            band.Initialize(2, coordinateSystem, BandData());
            band.Color = Color.FromArgb(data.CurveColor);
            manager.AddCurve(band);
            chart.AddCurve(band);
        }

        public void Dettach(Chart chart)
        {
            if (chart != null && band != null)
            {
                chart.RemoveCurve(band);
            }
        }

        public void ClearCurve()
        {
            data.LowerPercentile.Clear();
            data.UpperPercentile.Clear();
        }
    }
}
