/*
 * Keeps a list of filled curves and restyles every one of them with tilted-bar fill each time a
 * curve is added, choosing each slope by list position. Dispose detaches each curve from its
 * coordinate system before disposing it.
 */
using System;
using System.Collections.Generic;

namespace ZenveNo.MelleFen
{
    public class FilledCurveExtendedManager : IDisposable
    {
        private readonly List<FilledCurveExtended> filledCurveExtended;
        private void updateOptions()
        {
            for (int i = 0, curveCount = this.filledCurveExtended.Count; i < curveCount; i++)
            {
                FilledCurveExtended curve = this.filledCurveExtended[i];
                float tiltedBarSlope;
                // For the first eight curves, slopes alternate in sign and grow by 0.25 up to a
                // magnitude of 1, so index 3 gets -0.5. From the ninth curve on, the slope is 0.
                switch (i)
                {
                    case 0: tiltedBarSlope = 0.25f; break;
                    case 1: tiltedBarSlope = -0.25f; break;
                    case 2: tiltedBarSlope = 0.50f; break;
                    case 3: tiltedBarSlope = -0.50f; break;
                    case 4: tiltedBarSlope = 0.75f; break;
                    case 5: tiltedBarSlope = -0.75f; break;
                    case 6: tiltedBarSlope = 1.0f; break;
                    case 7: tiltedBarSlope = -1.0f; break;
                    default: tiltedBarSlope = 0.0f; break;
                }

                curve.Fill = FilledCurveExtended.FillType.TiltedBars;
                curve.Distance = 1.75f;
                curve.Offset = 10.0f;
                curve.TiltedSlope = tiltedBarSlope;
            }
        }
        public void AddCurve(FilledCurveExtended curve)
        {
            this.filledCurveExtended.Add(curve);
            // Every curve is restyled, not just the new one, because the settings depend on list
            // index.
            this.updateOptions();
        }
        public void ClearCurves()
        {
            // Removes the curves without disposing them.
            this.filledCurveExtended.Clear();
        }
        public void Dispose()
        {
            foreach (FilledCurveExtended curve in this.filledCurveExtended)
            {
                if (curve != null)
                {
                    // The coordinate system link is cleared before each disposal, and null entries
                    // are skipped.
                    curve.CoordinateSystem = null;
                    curve.Dispose();
                }
            }
            this.filledCurveExtended.Clear();
        }
        public FilledCurveExtendedManager()
        {
            this.filledCurveExtended = new List<FilledCurveExtended>();
        }
    }
}
