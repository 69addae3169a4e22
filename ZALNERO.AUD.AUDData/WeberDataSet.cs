using System.Collections.Generic;
using System.Linq;
using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDData
{
    /// <summary>
    /// The Weber curves of a session.
    /// </summary>
    public class WeberDataSet : List<WeberData>
    {
        public WeberPoint StoreThreshold(int frequency, double intensity, ThresholdStatus status)
        {
            // Points go to the first editable curve. One is created when there is no curve or all
            // are read-only.
            WeberData curve = this.FirstOrDefault(n => !n.ReadOnly);
            if (curve == null)
            {
                curve = new WeberData();
                Add(curve);
            }
            // Any point already at the frequency is replaced, so this curve holds at most one
            // point per frequency.
            curve.Curve.RemoveAll(n => n.Frequency == frequency);
            var point = new WeberPoint { Frequency = frequency, Intensity = intensity, Status = status };
            curve.Curve.Add(point);
            return point;
        }

        public void RemoveThreshold(int frequency)
        {
            foreach (WeberData curve in this.Where(n => !n.ReadOnly).ToList())
            {
                curve.Curve.RemoveAll(n => n.Frequency == frequency);
                // A curve left without points is removed.
                if (curve.Curve.Count == 0)
                    Remove(curve);
            }
        }

        /// <summary>
        /// Removes the curves that hold a point at the frequency.
        /// </summary>
        public void RemoveCurve(int frequency)
        {
            // Read-only curves are kept even when they hold the frequency.
            RemoveAll(n => !n.ReadOnly && n.Curve.Any(p => p.Frequency == frequency));
        }
    }
}
