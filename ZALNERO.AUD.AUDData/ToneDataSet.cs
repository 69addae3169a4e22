using System;
using System.Collections.Generic;
using System.Linq;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDData
{
    /// <summary>
    /// The tone curves of a session.
    /// </summary>
    public class ToneDataSet : List<ToneData>
    {
        /// <summary>
        /// Stores a threshold on the curve of the ear, conduction and condition (made when
        /// missing). A masked threshold keeps the unmasked one of the point and records the
        /// masking level; an unmasked one replaces the unmasked threshold only.
        /// </summary>
        public TonePoint StoreThreshold(EarSide earSide, ConductionTypes conduction, THCondidtion thCondition, SubMeasurementTypes subMeasurementType,
            int frequency, double intensity, ThresholdStatus status, bool masked, double maskingLevel)
        {
            ToneData curve = this.FirstOrDefault(n => n.Earside == earSide && n.Conduction == conduction && n.THCondition == thCondition
                && n.SubMeasurementType == subMeasurementType && !n.ReadOnly);
            if (curve == null)
            {
                curve = new ToneData(earSide, thCondition, conduction, subMeasurementType, false);
                Add(curve);
            }
            TonePoint point = curve.GetPoint(frequency);
            if (point == null)
            {
                point = new TonePoint(frequency);
                curve.Curve.Add(point);
                curve.Curve.Sort((a, b) => a.Frequency.CompareTo(b.Frequency));
            }
            if (masked)
            {
                point.HasMaskedThreshold = true;
                point.MaskedThersholdIntensity = intensity;
                point.MaskedThresholdIntensityMasked = maskingLevel;
                point.MaskedThresholdStatus = status;
            }
            else
            {
                point.HasUnmaskedThreshold = true;
                point.UnmaskedIntensity = intensity;
                point.UmaskedThresholdStatus = status;
            }
            return point;
        }

        /// <summary>
        /// The point of the ear and conduction at the frequency that holds a heard threshold,
        /// or null.
        /// </summary>
        public TonePoint GetThreshold(EarSide earSide, ConductionTypes conduction, int frequency)
        {
            return this.Where(n => n.Earside == earSide && n.Conduction == conduction)
                .Select(n => n.GetPoint(frequency))
                .FirstOrDefault(n => n != null && (n.HasMaskedThreshold && n.MaskedThresholdStatus == ThresholdStatus.Threshold
                    || n.HasUnmaskedThreshold && n.UmaskedThresholdStatus == ThresholdStatus.Threshold));
        }

        private List<int> fletcherFrequencies = new List<int> { 500, 1000, 2000 };

        /// <summary>
        /// The frequencies GetPTAValue averages (the protocol's Fletcher frequencies).
        /// </summary>
        public List<int> SetFletcherFrequencies
        {
            set { fletcherFrequencies = value ?? new List<int>(); }
        }

        /// <summary>
        /// The pure-tone average of the ear: the mean of its air-conduction thresholds at the
        /// Fletcher frequencies; double.MinValue when one of them is missing.
        /// </summary>
        public double GetPTAValue(EarSide earSide)
        {
            return Average(earSide, fletcherFrequencies);
        }

        /// <summary>
        /// The ear's hearing impairment in percent by the AMA rule: 1.5 % for each dB the mean
        /// air-conduction threshold at 500, 1000, 2000 and 3000 Hz lies above 25 dB HL, at most
        /// 100 %; double.MinValue when one of them is missing.
        /// </summary>
        public double GetCPTValue(EarSide earSide)
        {
            double average = Average(earSide, new[] { 500, 1000, 2000, 3000 });
            if (average == double.MinValue)
                return double.MinValue;
            return Math.Min(100, Math.Max(0, (average - 25) * 1.5));
        }

        private double Average(EarSide earSide, IList<int> frequencies)
        {
            if (frequencies.Count == 0)
                return double.MinValue;
            double sum = 0;
            foreach (int frequency in frequencies)
            {
                TonePoint point = GetThreshold(earSide, ConductionTypes.AirConduction, frequency);
                if (point == null)
                    return double.MinValue;
                sum += point.Intensity;
            }
            return sum / frequencies.Count;
        }

        /// <summary>
        /// Removes the threshold of the ear and conduction at the frequency stored at the
        /// intensity; a point left without thresholds goes, and a curve left without points.
        /// </summary>
        public void RemoveThreshold(EarSide earSide, int frequency, double intensity, ConductionTypes conduction)
        {
            foreach (ToneData curve in this.Where(n => n.Earside == earSide && n.Conduction == conduction && !n.ReadOnly).ToList())
            {
                TonePoint point = curve.GetPoint(frequency);
                if (point == null)
                    continue;
                if (point.HasMaskedThreshold && point.MaskedThersholdIntensity == intensity)
                    point.HasMaskedThreshold = false;
                if (point.HasUnmaskedThreshold && point.UnmaskedIntensity == intensity)
                    point.HasUnmaskedThreshold = false;
                if (!point.HasMaskedThreshold && !point.HasUnmaskedThreshold)
                    curve.Curve.Remove(point);
                if (curve.Curve.Count == 0)
                    Remove(curve);
            }
        }

        /// <summary>
        /// Removes the curves of the ear and conduction that hold a point at the frequency.
        /// </summary>
        public void RemoveCurve(EarSide earSide, int frequency, double intensity, ConductionTypes conduction)
        {
            RemoveAll(n => n.Earside == earSide && n.Conduction == conduction && !n.ReadOnly && n.GetPoint(frequency) != null);
        }
    }
}
