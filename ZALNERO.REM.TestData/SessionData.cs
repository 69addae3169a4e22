using System;
using System.Collections.Generic;
using ZALNERO.REM.SettingsData;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.TestData
{
    /// <summary>
    /// A REM session: its protocol and the curves of each test. The current session is the one
    /// being measured; the others are stored sessions of the client, shown read-only.
    /// </summary>
    public class SessionData
    {
        public SessionData(ProtocolSetup settings, bool isCurrentSession)
        {
            Settings = settings;
            IsCurrentSession = isCurrentSession;
            SessionDate = DateTime.Now;
            TestDataSets = new List<TestDataSet>();
            ConversionSPLtoHL = new double[ConversionFrequencies.Length];
            SpeechBananaNormalMin = new List<XYPoint>();
            SpeechBananaNormalMax = new List<XYPoint>();
            MinimumResponseChartIntensity = 0;
            MaximumResponseChartIntensity = 140;
            MinimumGainChartIntensity = -10;
            MaximumGainChartIntensity = 70;
        }

        public ProtocolSetup Settings { get; set; }

        public bool IsCurrentSession { get; set; }

        public DateTime SessionDate { get; set; }

        public List<TestDataSet> TestDataSets { get; private set; }

        public int MinimumResponseChartIntensity { get; set; }

        public int MaximumResponseChartIntensity { get; set; }

        public int MinimumGainChartIntensity { get; set; }

        public int MaximumGainChartIntensity { get; set; }

        /// <summary>
        /// The frequencies of ConversionSPLtoHL.
        /// </summary>
        public static readonly double[] ConversionFrequencies = { 125, 250, 500, 750, 1000, 1500, 2000, 3000, 4000, 6000, 8000 };

        private readonly Dictionary<EarSide, List<XYPoint>> hlCurvesInSPL = new Dictionary<EarSide, List<XYPoint>>();

        private readonly Dictionary<EarSide, List<XYPoint>> uclCurvesInSPL = new Dictionary<EarSide, List<XYPoint>>();

        /// <summary>
        /// The level in dB SPL that is 0 dB HL at each of ConversionFrequencies; a curve in SPL is
        /// shown in HL by taking these levels off (all zero: no conversion known).
        /// </summary>
        public double[] ConversionSPLtoHL { get; set; }

        /// <summary>
        /// The range of normal speech (long-term spectrum, dB SPL): lower and upper edge.
        /// </summary>
        public List<XYPoint> SpeechBananaNormalMin { get; set; }

        public List<XYPoint> SpeechBananaNormalMax { get; set; }

        /// <summary>
        /// The speech banana of the ear with its hearing loss: each point of the normal banana
        /// raised to the ear's threshold where the threshold lies above it.
        /// </summary>
        public List<XYPoint> SpeechBananaWithHearingLossMinLeft
        {
            get { return SpeechBananaWithHearingLoss(SpeechBananaNormalMin, EarSide.Left); }
        }

        public List<XYPoint> SpeechBananaWithHearingLossMaxLeft
        {
            get { return SpeechBananaWithHearingLoss(SpeechBananaNormalMax, EarSide.Left); }
        }

        public List<XYPoint> SpeechBananaWithHearingLossMinRight
        {
            get { return SpeechBananaWithHearingLoss(SpeechBananaNormalMin, EarSide.Right); }
        }

        public List<XYPoint> SpeechBananaWithHearingLossMaxRight
        {
            get { return SpeechBananaWithHearingLoss(SpeechBananaNormalMax, EarSide.Right); }
        }

        private List<XYPoint> SpeechBananaWithHearingLoss(List<XYPoint> normal, EarSide earSide)
        {
            List<XYPoint> threshold = HLCurveInSPL(earSide);
            List<XYPoint> result = new List<XYPoint>();
            foreach (XYPoint point in normal)
            {
                double level = point.Y;
                foreach (XYPoint hl in threshold)
                {
                    if (hl.X == point.X && hl.Y > level)
                    {
                        level = hl.Y;
                    }
                }
                result.Add(new XYPoint(point.X, level));
            }
            return result;
        }

        public bool SPLtoHLExists
        {
            get
            {
                foreach (double value in ConversionSPLtoHL)
                {
                    if (value != 0)
                    {
                        return true;
                    }
                }
                return false;
            }
        }

        /// <summary>
        /// The client's hearing threshold of the ear in dB SPL (X frequency, Y level).
        /// </summary>
        public List<XYPoint> HLCurveInSPL(EarSide earSide)
        {
            List<XYPoint> curve;
            return hlCurvesInSPL.TryGetValue(earSide, out curve) ? curve : new List<XYPoint>();
        }

        /// <summary>
        /// The client's uncomfortable level of the ear in dB SPL.
        /// </summary>
        public List<XYPoint> UCLCurveInSPL(EarSide earSide)
        {
            List<XYPoint> curve;
            return uclCurvesInSPL.TryGetValue(earSide, out curve) ? curve : new List<XYPoint>();
        }

        /// <summary>
        /// Keeps the client's threshold and UCL of the ear in dB SPL.
        /// </summary>
        public void SetAudiogramInSPL(EarSide earSide, List<XYPoint> thresholdInSPL, List<XYPoint> uclInSPL)
        {
            hlCurvesInSPL[earSide] = thresholdInSPL;
            uclCurvesInSPL[earSide] = uclInSPL;
        }

        /// <summary>
        /// The curve in dB HL: each point minus the SPL of 0 dB HL at the nearest frequency.
        /// </summary>
        public List<XYPoint> ConvertSPLtoHL(IList<XYPoint> curve)
        {
            List<XYPoint> result = new List<XYPoint>();
            foreach (XYPoint point in curve)
            {
                result.Add(new XYPoint(point.X, point.Y - ConversionAt(point.X)));
            }
            return result;
        }

        private double ConversionAt(double frequency)
        {
            int nearest = 0;
            for (int i = 1; i < ConversionFrequencies.Length; i++)
            {
                if (Math.Abs(ConversionFrequencies[i] - frequency) < Math.Abs(ConversionFrequencies[nearest] - frequency))
                {
                    nearest = i;
                }
            }
            return ConversionSPLtoHL[nearest];
        }

        /// <summary>
        /// The curve in dB SPL: each point plus the SPL of 0 dB HL at the nearest frequency.
        /// </summary>
        public List<XYPoint> ConvertHLtoSPL(List<XYPoint> curve)
        {
            List<XYPoint> result = new List<XYPoint>();
            foreach (XYPoint point in curve)
            {
                result.Add(new XYPoint(point.X, point.Y + ConversionAt(point.X)));
            }
            return result;
        }

        public override string ToString()
        {
            return SessionDate.ToString("g");
        }
    }
}
