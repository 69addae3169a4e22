using System.Collections.Generic;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZenveNo.Data.DataConverter.IntermediateData
{
    /// <summary>
    /// One speech curve read from a device export.
    /// </summary>
    public class SpeechData
    {
        public SpeechData()
        {
            // The setter is private, so the list is never null and callers add points to it.
            Curve = new List<SpeechPoint>();
        }

        /// <summary>
        /// Until set, each enum holds its zero value.
        /// </summary>
        public EarSide Earside { get; set; }
        public THCondidtion Condition { get; set; }
        public ConductionTypes Conduction { get; set; }
        public SpeechMeasurementTypes Measurementtype { get; set; }
        public SubMeasurementTypes MeasurementSubtype { get; set; }
        public List<SpeechPoint> Curve { get; private set; }
    }
}
