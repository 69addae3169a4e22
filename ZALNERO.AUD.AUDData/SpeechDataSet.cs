using System.Collections.Generic;
using System.Linq;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDData
{
    /// <summary>
    /// The speech curves of a session.
    /// </summary>
    public class SpeechDataSet : List<SpeechData>
    {
        public SpeechPoint StoreScore(EarSide earSide, ConductionTypes conduction, SpeechMeasurementTypes measurementType, double intensity, double score, int wordCount)
        {
            SpeechData curve = this.FirstOrDefault(n => n.EarSide == earSide && n.Conduction == conduction && n.Measurementtype == measurementType && !n.ReadOnly);
            if (curve == null)
            {
                curve = new SpeechData { EarSide = earSide, Conduction = conduction, Measurementtype = measurementType };
                Add(curve);
            }
            curve.Curve.RemoveAll(n => n.Intensity == intensity);
            var point = new SpeechPoint(intensity, score, ThresholdStatus.Threshold) { WordCount = wordCount };
            curve.Curve.Add(point);
            return point;
        }

        /// <summary>
        /// Removes the score of the ear and conduction stored at the intensity.
        /// </summary>
        /// <summary>
        /// The curves by ear (left, right, both), then by measurement type.
        /// </summary>
        public List<SpeechData> GetSortedList()
        {
            return this.OrderBy(n => n.EarSide).ThenBy(n => n.Measurementtype).ToList();
        }

        public void RemoveThreshold(EarSide earSide, double score, double intensity, ConductionTypes conduction)
        {
            foreach (SpeechData curve in this.Where(n => n.EarSide == earSide && n.Conduction == conduction && !n.ReadOnly).ToList())
            {
                curve.Curve.RemoveAll(n => n.Intensity == intensity);
                if (curve.Curve.Count == 0)
                    Remove(curve);
            }
        }
    }
}
