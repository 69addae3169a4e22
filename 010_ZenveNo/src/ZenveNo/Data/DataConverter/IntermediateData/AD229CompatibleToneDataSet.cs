using System;
using System.Globalization;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZenveNo.Data.DataConverter.IntermediateData
{
    /// <summary>
    /// Tone curves of an AD229-compatible export. A tone field is a header and its points,
    /// separated by Definitions.GS; the values inside each are separated by Definitions.US:
    /// header "TONE", ear side, condition, conduction, sub-measurement type, transducer (member
    /// names of the suite's enums); point frequency, level, masking level (empty when unmasked)
    /// and threshold status. Fields of any other kind are skipped.
    /// </summary>
    public class AD229CompatibleToneDataSet : ToneDataSet
    {
        public const string RecordTag = "TONE";

        public override void Load(string[] fields)
        {
            foreach (string field in fields)
            {
                string[] parts = field.Split(Definitions.GS);
                string[] header = parts[0].Split(Definitions.US);
                if (header[0] != RecordTag)
                {
                    continue;
                }

                ToneData data = new ToneData();
                data.EarSide = (EarSide)Enum.Parse(typeof(EarSide), header[1]);
                data.Condition = (THCondidtion)Enum.Parse(typeof(THCondidtion), header[2]);
                data.Conduction = (ConductionTypes)Enum.Parse(typeof(ConductionTypes), header[3]);
                data.MeasurementType = (SubMeasurementTypes)Enum.Parse(typeof(SubMeasurementTypes), header[4]);
                string transducer = header[5];

                for (int i = 1; i < parts.Length; i++)
                {
                    string[] values = parts[i].Split(Definitions.US);
                    TonePoint point = new TonePoint();
                    point.Frequency = Double.Parse(values[0], CultureInfo.InvariantCulture);
                    point.Intensity = Double.Parse(values[1], CultureInfo.InvariantCulture);
                    point.IntensityMasked = (values[2] == "") ? int.MinValue : Double.Parse(values[2], CultureInfo.InvariantCulture);
                    point.Status = (ThresholdStatus)Enum.Parse(typeof(ThresholdStatus), values[3]);
                    point.Transducer = transducer;
                    data.Curve.Add(point);
                }
                Add(data);
            }
        }
    }
}
