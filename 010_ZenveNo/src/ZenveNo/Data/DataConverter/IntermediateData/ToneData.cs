using System.Collections.Generic;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZenveNo.Data.DataConverter.IntermediateData
{
    /// <summary>
    /// One tone curve read from a device export.
    /// </summary>
    public class ToneData
    {
        public ToneData()
        {
            // The setter is private, so the list is never null and callers add points to it.
            Curve = new List<TonePoint>();
        }

        public EarSide EarSide { get; set; }
        public THCondidtion Condition { get; set; }
        public ConductionTypes Conduction { get; set; }
        public SubMeasurementTypes MeasurementType { get; set; }
        public List<TonePoint> Curve { get; private set; }
    }
}
