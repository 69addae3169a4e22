using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.AUDData;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDUIControls.Components
{
    /// <summary>
    /// The masking levels of one ear under the audiogram: a row a conduction shown (ShownMasking),
    /// a column a frequency of the range (FrequencyViewState), each under the chart's position of
    /// that frequency (updateLablePositions). A cell holds the masking noise's level of the
    /// ear's masked threshold there.
    /// </summary>
    public class ToneMaskingTable : UserControl
    {
        private const int RowHeight = 18;
        private const int LabelWidth = 40;

        private static readonly int[] normalFrequencies = { 125, 250, 500, 750, 1000, 1500, 2000, 3000, 4000, 6000, 8000 };
        private static readonly int[] extendedHighFrequencies = { 8000, 9000, 10000, 11200, 12500, 14000, 16000, 18000, 20000 };
        private static readonly int[] extendedLowFrequencies = normalFrequencies.Concat(extendedHighFrequencies.Skip(1)).ToArray();

        private static readonly KeyValuePair<Masking, ConductionTypes>[] rows =
        {
            new KeyValuePair<Masking, ConductionTypes>(Masking.AC, ConductionTypes.AirConduction),
            new KeyValuePair<Masking, ConductionTypes>(Masking.BC, ConductionTypes.BoneConduction),
            new KeyValuePair<Masking, ConductionTypes>(Masking.FF, ConductionTypes.FreeField),
            new KeyValuePair<Masking, ConductionTypes>(Masking.IP, ConductionTypes.Insert)
        };

        private Dictionary<int, int> positions = new Dictionary<int, int>();

        public ToneMaskingTable()
        {
            ShownMasking = Masking.AC | Masking.BC;
            BackColor = Color.White;
        }

        /// <summary>
        /// True when the table is only drawn onto a page (Render), never shown on screen.
        /// </summary>
        public bool SetupForPrint { get; set; }

        public Masking ShownMasking { get; set; }

        public FrequencyViewState FrequencyViewState { get; set; }

        public EarSide EarSide { get; set; }

        public ToneDataSet ToneDataSet { get; set; }

        /// <summary>
        /// The x position of each frequency's column, as the chart places the frequency.
        /// </summary>
        public void updateLablePositions(Dictionary<int, int> newPositions)
        {
            positions = new Dictionary<int, int>(newPositions);
        }

        /// <summary>
        /// The frequencies of the range shown.
        /// </summary>
        public IList<int> Frequencies
        {
            get
            {
                switch (FrequencyViewState)
                {
                    case FrequencyViewState.ExtendedHigh:
                        return extendedHighFrequencies;
                    case FrequencyViewState.ExtendedLow:
                        return extendedLowFrequencies;
                    default:
                        return normalFrequencies;
                }
            }
        }

        /// <summary>
        /// The masking level stored with the ear's masked threshold of the conduction at the
        /// frequency, or null.
        /// </summary>
        public double? GetMaskingLevel(ConductionTypes conduction, int frequency)
        {
            if (ToneDataSet == null)
                return null;
            foreach (ToneData curve in ToneDataSet.Where(n => n.Earside == EarSide && n.Conduction == conduction))
            {
                TonePoint point = curve.GetPoint(frequency);
                if (point != null && point.HasMaskedThreshold)
                    return point.MaskedThresholdIntensityMasked;
            }
            return null;
        }

        /// <summary>
        /// Draws the table at its place in the element (Location) inside the area.
        /// </summary>
        public void Render(Graphics g, Rectangle area)
        {
            int top = area.Y + Location.Y;
            int left = area.X + Location.X;
            using (Font font = new Font(FontFamily.GenericSansSerif, 8f))
            using (StringFormat format = new StringFormat())
            {
                format.Alignment = StringAlignment.Center;
                format.LineAlignment = StringAlignment.Center;
                foreach (KeyValuePair<Masking, ConductionTypes> row in rows)
                {
                    if ((ShownMasking & row.Key) == 0)
                        continue;
                    g.DrawString(row.Key.ToString(), font, Brushes.Black, new RectangleF(left, top, LabelWidth, RowHeight), format);
                    foreach (int frequency in Frequencies)
                    {
                        int x;
                        double? level = GetMaskingLevel(row.Value, frequency);
                        if (level == null || !positions.TryGetValue(frequency, out x) || x < 0)
                            continue;
                        g.DrawString(level.Value.ToString(CultureInfo.CurrentCulture), font, Brushes.Black,
                            new RectangleF(area.X + x - LabelWidth / 2, top, LabelWidth, RowHeight), format);
                    }
                    g.DrawLine(Pens.Gray, left, top + RowHeight, left + Width, top + RowHeight);
                    top += RowHeight;
                }
            }
        }
    }
}
