using System.Collections.Generic;
using ZALNERO.AUD.AUDCommon.Enums;
using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDLogic.FeatureStrategies
{
    /// <summary>
    /// What the connected unit offers the AUD module.
    /// </summary>
    public interface IAvailability
    {
        bool FeatureSupported(FeatureType featureType);

        HardwareType HardwareType { get; }

        /// <summary>
        /// The tests the module runs.
        /// </summary>
        IEnumerable<TestType> SupportedTests { get; }

        /// <summary>
        /// The transducers a channel of the test can play to (Left for channel 1, Right for
        /// channel 2).
        /// </summary>
        IEnumerable<OutputChannel> BaseOutputs(TestType testType, Channel channel);

        /// <summary>
        /// The signals a channel of the test can play (Left for channel 1, Right for channel 2).
        /// </summary>
        IEnumerable<InputChannel> BaseInputs(TestType testType, Channel channel);
    }
}
