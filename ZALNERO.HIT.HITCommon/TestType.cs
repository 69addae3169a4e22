using System;

namespace ZALNERO.HIT.HITCommon
{
    /// <summary>
    /// The kind of run a test setup asks for (SSI and UCL runs, three-step and manual measurements).
    /// </summary>
    public enum TestType
    {
        SSI,
        UCL,
        StartDisorderSession,
        ManualMeasurement,
        ThreeStepMeasurement,
        ExtraNormType
    }
}
