using System;
using System.Globalization;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZenveNo.Data.DataConverter.IntermediateData
{
    /// <summary>
    /// Speech curves of an AD229-compatible export, laid out like the tone fields
    /// (AD229CompatibleToneDataSet): header "SPEECH", ear side, condition, conduction, speech
    /// measurement type, sub-measurement type; point level, masking level (empty when unmasked),
    /// score in percent, words and status. Fields of any other kind are skipped.
    /// </summary>
    public class AD229CompatibleSpeechDataSet : SpeechDataSet
    {
        public const string RecordTag = "SPEECH";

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

                SpeechData data = new SpeechData();
                data.Earside = (EarSide)Enum.Parse(typeof(EarSide), header[1]);
                data.Condition = (THCondidtion)Enum.Parse(typeof(THCondidtion), header[2]);
                data.Conduction = (ConductionTypes)Enum.Parse(typeof(ConductionTypes), header[3]);
                data.Measurementtype = (SpeechMeasurementTypes)Enum.Parse(typeof(SpeechMeasurementTypes), header[4]);
                data.MeasurementSubtype = (SubMeasurementTypes)Enum.Parse(typeof(SubMeasurementTypes), header[5]);

                for (int i = 1; i < parts.Length; i++)
                {
                    string[] values = parts[i].Split(Definitions.US);
                    SpeechPoint point = new SpeechPoint();
                    point.Intensity1 = Double.Parse(values[0], CultureInfo.InvariantCulture);
                    point.Intensity1Masked = (values[1] == "") ? int.MinValue : Double.Parse(values[1], CultureInfo.InvariantCulture);
                    point.Score = Double.Parse(values[2], CultureInfo.InvariantCulture);
                    point.Words = Int32.Parse(values[3], CultureInfo.InvariantCulture);
                    point.Status1 = (ThresholdStatus)Enum.Parse(typeof(ThresholdStatus), values[4]);
                    data.Curve.Add(point);
                }
                Add(data);
            }
        }
    }
}
