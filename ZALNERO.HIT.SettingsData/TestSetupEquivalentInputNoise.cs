using System;
using System.Collections.Generic;
using ZALNERO.HIT.HITCommon;

namespace ZALNERO.HIT.SettingsData
{
    /// <summary>
    /// The settings of the equivalent input noise test: the band measured, the measuring time and how
    /// the result is shown.
    /// </summary>
    public class TestSetupEquivalentInputNoise : TestSetupCommon
    {
        public TestSetupEquivalentInputNoise(HITTestTypes testType, ProtocolType protocolType)
            : base(testType, protocolType)
        {
            StartFreq = 200;
            StopFreq = 5000;
            MeasurementTime = 4;
            RecordingMethod = RecordingMethod.OctaveFrom1000Hz;
        }

        public int StartFreq { get; set; }

        public int StopFreq { get; set; }

        public int MeasurementTime { get; set; }

        public RecordingMethod RecordingMethod { get; set; }

        public EquivalentInputNoiseDisplay DisplayType { get; set; }
    }
}
