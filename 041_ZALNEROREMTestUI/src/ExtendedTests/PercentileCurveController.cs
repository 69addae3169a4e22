/*
 * Plots a test's percentile analysis as a single FilledCurveExtended on a REMChart, for either a
 * REAR test or a Speech Map test. RefreshCurve drives the work: UpdateCachedValues copies
 * visibility, smoothing, colour and the per-percentile point lists from the test, SmoothPoints and
 * SmoothData average each list over neighbouring bands, and testUI can convert the result from SPL
 * to HL. The curve object is created on the first usable refresh, registered with both the chart
 * and the manager, and from then on only its colour, visibility and data are replaced. Test data
 * is read only during a refresh, so RefreshCurve has to run again to show changes.
 */
namespace ExtendedTests
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using ZenveNo.GeneralSuiteAndModuleInterface;
    using ZenveNo.MelleFen;
    using ZALNERO.REM.SettingsData;
    using ZALNERO.REM.TestData;
    using ZALNERO.REM.TestUI;
    using REMCommon;

    /// <summary>
    /// Exactly one of speechMapTest or rearTest is set, by the constructor used, and testType
    /// records which one UpdateCachedValues reads.
    /// </summary>
    internal class PercentileCurveController
    {
        /// <summary>
        /// Used here only for the SPL to HL conversion.
        /// </summary>
        private readonly ZALNERO.REM.TestUI.TestUI  testUI;
        private readonly SpeechMapTest         speechMapTest;
        private readonly REARTest              rearTest;
        private readonly REMChart              chart;
        private readonly CoordinateSystem      coordinateSystem;
        private          bool                  convertToHl;
        /// <summary>
        /// If this or chart is null, RefreshCurve returns without doing anything.
        /// </summary>
        private          FilledCurveExtendedManager curveManager;

        /// <summary>
        /// Null until a refresh sees at least one percentile; after that the same object is kept
        /// and only its properties are reassigned.
        /// </summary>
        private FilledCurveExtended filledCurve;

        // threat protect for curve data
        private object curveDataLock = new object();

        /// <summary>
        /// One point list per percentile, taken straight from the test's analysis data, and read
        /// only while curveDataLock is held.
        /// </summary>
        private IList<XYPoint>[] percentileData;

        // constructor for measurements
        public PercentileCurveController(
            ZALNERO.REM.TestUI.TestUI            testUI,
            REARTest                        test,
            REMChart                        chart,
            CoordinateSystem                coordinateSystem,
            FilledCurveExtendedManager      curveManager,
            bool                            convertToHl)
        {
            this.testUI = testUI;
            this.rearTest = test;
            this.chart = chart;
            this.coordinateSystem = coordinateSystem;
            this.curveManager = curveManager;
            // convertToHl starts false, so this refreshes early only when true is passed; the
            // RefreshCurve at the end of the constructor builds the curve either way.
            this.SetConvertToHl( convertToHl );

            this.testType = REMTestType.REAR;
            this.RefreshCurve();
        }

        // constructor for Speech Map
        public PercentileCurveController(
            ZALNERO.REM.TestUI.TestUI            testUI,
            SpeechMapTest                   test,
            REMChart                        chart,
            CoordinateSystem                coordinateSystem,
            FilledCurveExtendedManager      curveManager,
            bool                            convertToHl,
            bool                            useReference)
        {
            this.testUI = testUI;
            this.speechMapTest = test;
            this.chart = chart;
            this.coordinateSystem = coordinateSystem;
            this.curveManager = curveManager;
            this.SetConvertToHl( convertToHl );

            // Chooses between the reference and the measurement lists in UpdateCachedValues.
            this.useReference = useReference;
            this.testType = REMTestType.SpeechMap;
            this.RefreshCurve();
        }

        public void RefreshCurve()
        {
            // make sure we have the manager and the chart so we can make a curve
            if (this.curveManager == null || this.chart == null)
            {
                return;
            }

            UpdateCachedValues();
            // New lists on every refresh, so the curve receives fresh list objects rather than the
            // ones it already holds.
            var curve = new List<XYPoint>[this.percentileCount];
            for (var s = 0; s < curve.Length; s++)
            {
                curve[s] = new();
            }

            // retrieve the points for the manager
            lock (this.curveDataLock)
            {
                for (var index = 0; index < this.percentileCount; index++)
                {
                    // The smoothed points end up in curve[index] itself; the return value is not
                    // needed.
                    SmoothPoints(
                        this.smoothingIndex,
                        this.percentileData[index],
                        ref curve[index]);

                    if (this.GetConvertToHl())
                    {
                        // The converted points replace the contents of the same list, so curve
                        // keeps one list per percentile.
                        var dataPoints = this.testUI.ConvertSPLtoHL(curve[index]);
                        curve[index].Clear();
                        curve[index].AddRange(dataPoints);
                    }
                }
            }

            // Create new curve
            if (this.filledCurve == null && this.percentileCount > 0)
            {
                // Runs once: both the chart and the manager get the same object, and later
                // refreshes skip this block.
                this.filledCurve = this.chart.NewCurve<FilledCurveExtended>();
                this.filledCurve.Initialize(this.percentileCount, this.coordinateSystem, curve);
                this.chart.AddCurve(this.filledCurve);
                this.curveManager.AddCurve(this.filledCurve);
            }

            // Update curve
            if (this.filledCurve != null)
            {
                // Also runs on the first refresh, so a new curve gets its colour, visibility and
                // data straight away.
                this.filledCurve.Color          = this.curveColor;
                this.filledCurve.Hidden         = this.hidden;
                this.filledCurve.LineCurveData = curve;
            }
        }

        /// <summary>
        /// Copies the settings and data needed for drawing under curveDataLock; percentileCount
        /// always comes from the settings, not from the length of percentileData.
        /// </summary>
        private void UpdateCachedValues()
        {
            lock (this.curveDataLock)
            {
                // update cached values
                switch (this.testType)
                {
                    case REMTestType.SpeechMap:
                    {
                        // Both tests keep their colour as a packed ARGB integer, which
                        // Color.FromArgb unpacks.
                        this.hidden = this.speechMapTest.HideCurve;
                        this.smoothingIndex = this.speechMapTest.Settings.SmoothingIndex;
                        this.curveColor = Color.FromArgb(this.speechMapTest.CurveColor);

                        if (this.useReference)
                        {
                            this.percentileData   = this.speechMapTest.PercentileAnalysisData.DataReference.PercentileAnalysisList;
                            this.percentileCount = ((TestSetupSpeechMap)this.speechMapTest.Settings).PercentileAnalysisSettings.Percentiles.Count;
                        }
                        else
                        {
                            this.percentileData   = this.speechMapTest.PercentileAnalysisData.DataMeasurement.PercentileAnalysisList;
                            this.percentileCount = ((TestSetupSpeechMap)this.speechMapTest.Settings).PercentileAnalysisSettings.Percentiles.Count;
                        }

                        break;
                    }
                    case REMTestType.REAR:
                    {
                        // A REAR curve is hidden when it is hidden outright or when the test is
                        // showing gain.
                        this.hidden = this.rearTest.HideCurve || this.rearTest.ShowCurveAsGain;
                        this.smoothingIndex = this.rearTest.Settings.SmoothingIndex;
                        this.curveColor = Color.FromArgb(this.rearTest.CurveColor);
                        this.percentileData = this.rearTest.PercentileAnalysisData.DataMeasurement.PercentileAnalysisList;

                        this.percentileCount = ((TestSetupCommon)this.rearTest.Settings).PercentileAnalysisSettings.Percentiles.Count;
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Fills result and returns either null for no input, the input itself when smoothing is
        /// off, or result once it is smoothed.
        /// </summary>
        protected IList<XYPoint> SmoothPoints(
            int                  smoothingIndex,
            IList<XYPoint>       data,
            ref List<XYPoint>    result)
        {
            lock (result)
            {
                // Null or empty input leaves result empty, so that percentile draws no points.
                if (data == null || data.Count < 1)
                {
                    result.Clear();
                    return null;
                }

                result.Clear();
                // An index of 0 or less turns smoothing off, so the points are copied as they are.
                if (smoothingIndex < 1)
                {
                    foreach (var point in data)
                    {
                        result.Add(point);
                    }
                return data;
                }

                // With smoothing on, data must really be a List<XYPoint>, or the cast throws
                // InvalidCastException.
                SmoothData(smoothingIndex, (List<XYPoint>)data, result);
            }
            return result;
        }

        #region Smoothing routine

        /// <summary>
        /// Smooths the data over a window of neighbouring frequency bands.
        /// </summary>
        /// <param name="smoothingIndex">smoothing index</param>
        /// <param name="data">data list</param>
        /// <param name="newData">new data container</param>
        private static void SmoothData(
            int                  smoothingIndex,
            List<XYPoint>       data,
            List<XYPoint>       newData)
        {
            var smoothedValues  = new List<double>();
            var frequencies = new List<double>();

            // Used later to find the first output band.
            var firstFrequency = data[0].X;

            // Gets the first table band at or above the rounded frequency, for example 100 Hz
            // gives index 32.
            var startIndex = FindFrequencyIndex(Convert.ToInt32(data[0].X));
            var endIndex = FindFrequencyIndex(Convert.ToInt32(data[data.Count - 1].X));
            // The grid reaches smoothingIndex bands past the last point, so the window for the top
            // band is complete.
            var upperFrequency = Convert.ToInt32(BandFrequencies[endIndex + smoothingIndex]);
            int lowerFrequency;
            // Near the start of the table there are not enough bands below, so the grid starts at
            // the first data band and the low windows are cut short.
            if (startIndex - smoothingIndex - 1 < 0)
            {
                lowerFrequency = Convert.ToInt32(BandFrequencies[startIndex]);
            }
            else
            {
                lowerFrequency = Convert.ToInt32(BandFrequencies[startIndex - smoothingIndex - 1]);
            }

            // A 1 Hz grid: entry i holds the value at lowerFrequency + i Hz.
            var interpolated = new double[upperFrequency - lowerFrequency];
            var lastFrequency = 0d;
            var pointIndex  = 0;
            // This reads data[1], so at least two points are needed once smoothing is on.
            var leftY  = data[pointIndex].Y;
            var rightY  = data[pointIndex + 1].Y;
            var leftX  = data[pointIndex].X;
            var rightX  = data[pointIndex + 1].X;

            var i = 0;
            while (i < (upperFrequency - lowerFrequency))
            {
                // Once the points run out, the grid holds the last Y value.
                if (pointIndex + 1 >= data.Count)
                {
                    interpolated[i] = data[data.Count - 1].Y;
                }
                else
                {
                    // Linear interpolation between the current pair of points; below the first
                    // point the same line is extended downwards.
                    interpolated[i] = ((rightY - leftY) * (lowerFrequency + i - leftX)) / (rightX - leftX) + leftY;
                }

                if (pointIndex + 1 < data.Count && lowerFrequency + i >= rightX)
                {
                    pointIndex++;
                    // Keeps the grid frequency just before the last point reached, and the output
                    // loop stops at the first band above it.
                    lastFrequency = lowerFrequency + i - 1;
                    leftY = rightY;
                    leftX = rightX;
                    if (pointIndex + 1 < data.Count)
                    {
                        rightY = data[pointIndex + 1].Y;
                        rightX = data[pointIndex + 1].X;
                    }
                }

                i++;
            }

            var sum = 0d;
            var count = 0;

            // First window, before the per-band loop. Example with smoothingIndex 1 and data from
            // 100 Hz: startIndex 32 and lowerFrequency 97 give offsets 0 to 3, which sums the
            // values at 97, 98 and 99 Hz.
            var from = BandOffset(startIndex - smoothingIndex - 1, lowerFrequency);
            var to = Convert.ToInt32(BandFrequencies[startIndex + smoothingIndex - 1]) - lowerFrequency;
            for (var j = from; j < to; j++)
            {
                sum += interpolated[j];
                count++;
            }

            // A sliding sum: each band drops the lowest band's frequencies and adds one band at
            // the top, so the window covers BandFrequencies[band - smoothingIndex] up to just
            // below BandFrequencies[band + smoothingIndex].
            for (var band = startIndex; band <= endIndex; band++)
            {
                var removed = 0d;
                var added = 0d;
                // BandOffset clamps indexes below the table and frequencies below the grid; an
                // empty range then removes nothing and count is unchanged.
                from   = BandOffset(band - smoothingIndex - 1, lowerFrequency);
                to   = BandOffset(band - smoothingIndex, lowerFrequency);
                for (var j = from; j < to; j++)
                {
                    removed += interpolated[j];
                    count--;
                }

                from = Convert.ToInt32(BandFrequencies[band + smoothingIndex - 1]) - lowerFrequency;
                to = Convert.ToInt32(BandFrequencies[band + smoothingIndex]) - lowerFrequency;
                for (var j = from; j < to; j++)
                {
                    added += interpolated[j];
                    count++;
                }

                sum -= removed;
                sum += added;
                // Example continued: band 32 removes 97 Hz and adds 100 Hz, which leaves the
                // average of 98, 99 and 100 Hz.
                smoothedValues.Add(sum / count);
            }

            var frequencyIndex = 0;
            // The table index is step - 1 - (0 - 191), that is step + 190, so the scan runs from
            // table entry 30 (97 Hz) upwards.
            for (var step = 1-161; step <= 214; step++)
            {
                switch (frequencies)
                {
                    // Adds a slot only when frequencyIndex has moved past the end of the list.
                    case { Count: var frequencyCount } when frequencyCount <= frequencyIndex:
                        frequencies.Add(0d);
                        break;
                }

                // Until a band reaches firstFrequency, the same slot is overwritten, so slot 0
                // ends up holding the first band at or above the first point.
                if (BandFrequencies.Length > step - 1 - (0 - 191))
                {
                    frequencies[frequencyIndex] = BandFrequencies[step - 1 - (0 - 191)];
                }

                // Output stops at the first band above lastFrequency; that band is included, and
                // frequencies are paired with smoothedValues by position.
                if (frequencies[frequencyIndex] > lastFrequency)
                {
                    for (var k = 0; k < frequencies.Count; k++)
                    {
                        newData.Add(new(frequencies[k], smoothedValues[k]));
                    }

                    return;
                }

                // Moves on to a new slot only after reaching the data's first frequency.
                if (BandFrequencies.Length > step - 1 - (0 - 191) &&
                    BandFrequencies[step - 1 - (0 - 191)] >= firstFrequency)
                {
                    frequencyIndex++;
                }
            }

            // Reached only if no band in the scan passes lastFrequency.
            for (var k = 0; k < frequencies.Count; k++)
            {
                newData.Add(new(frequencies[k], smoothedValues[k]));
            }
        }

        private static int FindFrequencyIndex(int frequency)
        {
            // A linear scan of the ascending table; 99 and 100 Hz both give index 32.
            for (var i = 0; i < 401; i++)
            {
                if (BandFrequencies[i] >= frequency)
                {
                    return i;
                }
            }

            // 401 means no band in the scanned range reaches the frequency.
            return 401;
        }

        /// <summary>
        /// Returns the grid offset of a table band, clamped to the start of the grid.
        /// </summary>
        private static int BandOffset(int index, int lowerFrequency)
        {
            // For example, with lowerFrequency 97, index -1 reads BandFrequencies[0] = 63, and 63
            // - 97 is clamped to 0.
            return Math.Max(0, Convert.ToInt32(BandFrequencies[Math.Max(0, index)]) - lowerFrequency);
        }

        // band frequencies
        private static readonly double[] BandFrequencies;

        private REMTestType testType;
        private bool        useReference;
        private bool        hidden;
        private int         smoothingIndex;
        private int         percentileCount;
        private Color       curveColor;

        public bool GetConvertToHl() => this.convertToHl;

        /// <summary>
        /// A refresh happens only when the value actually changes.
        /// </summary>
        public void SetConvertToHl(bool value)
        {
            if (this.convertToHl == value)
            {
                return;
            }

            this.convertToHl = value;
            this.RefreshCurve();
        }

        public FilledCurveExtended GetCurve() => this.filledCurve;

        static PercentileCurveController()
        {
            // Holds ascending band frequencies in Hz; the scan in FindFrequencyIndex and the
            // window offsets in SmoothData both rely on this ascending order.
            BandFrequencies = new double[] { 63.0, 64.0, 65.0, 66.0, 67.0, 68.0, 69.0, 70.0, 71.0, 72.0, 73.0, 74.0, 75.0, 76.0, 77.0, 78.0, 80.0, 81.0, 82.0, 83.0, 84.0, 85.0, 87.0, 88.0, 89.0, 90.0, 92.0, 93.0, 94.0, 95.0, 97.0, 98.0, 100.0, 101.0, 103.0, 104.0, 106.0, 107.0, 109.0, 110.0, 112.0, 113.0, 115.0, 117.0, 119.0, 120.0, 122.0, 123.0, 125.0, 127.0, 130.0, 131.0, 133.0, 135.0, 137.0, 139.0, 141.0, 143.0, 145.0, 147.0, 150.0, 152.0, 154.0, 157.0, 160.0, 161.0, 163.0, 165.0, 168.0, 170.0, 173.0, 175.0, 178.0, 180.0, 183.0, 185.0, 188.0, 191.0, 194.0, 197.0, 200.0, 202.0, 205.0, 208.0, 211.0, 214.0, 218.0, 221.0, 224.0, 227.0, 230.0, 233.0, 237.0, 240.0, 244.0, 247.0, 250.0, 254.0, 259.0, 262.0, 266.0, 270.0, 274.0, 278.0, 282.0, 286.0, 290.0, 294.0, 299.0, 303.0, 307.0, 311.0, 315.0, 320.0, 325.0, 330.0, 335.0, 340.0, 345.0, 350.0, 355.0, 360.0, 365.0, 370.0, 376.0, 381.0, 387.0, 393.0, 400.0, 405.0, 410.0, 416.0, 422.0, 428.0, 434.0, 440.0, 447.0, 453.0, 460.0, 466.0, 473.0, 480.0, 487.0, 493.0, 500.0, 510.0, 520.0, 525.0, 530.0, 540.0, 550.0, 555.0, 560.0, 570.0, 580.0, 590.0, 600.0, 605.0, 610.0, 620.0, 630.0, 640.0, 650.0, 660.0, 670.0, 680.0, 690.0, 700.0, 710.0, 720.0, 730.0, 740.0, 750.0, 760.0, 770.0, 785.0, 800.0, 810.0, 820.0, 830.0, 840.0, 855.0, 870.0, 880.0, 890.0, 905.0, 920.0, 930.0, 940.0, 955.0, 970.0, 985.0, 1000.0, 1015.0, 1030.0, 1045.0, 1060.0, 1075.0, 1090.0, 1105.0, 1120.0, 1135.0, 1150.0, 1170.0, 1190.0, 1205.0, 1220.0, 1235.0, 1250.0, 1275.0, 1300.0, 1315.0, 1330.0, 1350.0, 1370.0, 1390.0, 1410.0, 1430.0, 1450.0, 1475.0, 1500.0, 1520.0, 1540.0, 1570.0, 1600.0, 1615.0, 1630.0, 1655.0, 1680.0, 1705.0, 1730.0, 1755.0, 1780.0, 1805.0, 1830.0, 1855.0, 1880.0, 1910.0, 1940.0, 1970.0, 2000.0, 2025.0, 2050.0, 2080.0, 2110.0, 2145.0, 2180.0, 2210.0, 2240.0, 2270.0, 2300.0, 2335.0, 2370.0, 2405.0, 2440.0, 2470.0, 2500.0, 2545.0, 2590.0, 2625.0, 2660.0, 2700.0, 2740.0, 2780.0, 2820.0, 2860.0, 2900.0, 2950.0, 3000.0, 3035.0, 3070.0, 3110.0, 3150.0, 3200.0, 3250.0, 3300.0, 3350.0, 3400.0, 3450.0, 3500.0, 3550.0, 3600.0, 3650.0, 3705.0, 3760.0, 3815.0, 3870.0, 3934.0, 4000.0, 4050.0, 4100.0, 4160.0, 4220.0, 4280.0, 4340.0, 4405.0, 4470.0, 4535.0, 4600.0, 4665.0, 4730.0, 4799.0, 4870.0, 4935.0, 5000.0, 5099.0, 5200.0, 5250.0, 5300.0, 5399.0, 5500.0, 5550.0, 5600.0, 5699.0, 5800.0, 5899.0, 6000.0, 6050.0, 6100.0, 6199.0, 6300.0, 6399.0, 6500.0, 6599.0, 6700.0, 6799.0, 6900.0, 6999.0, 7100.0, 7199.0, 7300.0, 7399.0, 7500.0, 7599.0, 7700.0, 7849.0, 8000.0, 8099.0, 8200.0, 8299.0, 8400.0, 8549.0, 8700.0, 8849.0, 9000.0, 9099.0, 9200.0, 9299.0, 9400.0, 9549.0, 9700.0, 9849.0, 10000.0, 10149.0, 10300.0, 10449.0, 10600.0, 10749.0, 10900.0, 11049.0, 11200.0, 11349.0, 11500.0, 11698.0, 11900.0, 12049.0, 12200.0, 12349.0, 12500.0, 12748.0, 13000.0, 13149.0, 13300.0, 13499.0, 13700.0, 13849.0, 14000.0, 14248.0, 14500.0, 14748.0, 15000.0, 15199.0, 15400.0, 15697.0, 16000.0, 16149.0, 16300.0, 16548.0, 16800.0, 17048.0, 17300.0, 17647.0, 18000.0, 18149.0, 18300.0, 18548.0, 18800.0, 19098.0, 19400.0, 19698.0, 20000.0 };
        }

        #endregion
    }
}
