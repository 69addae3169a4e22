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

        /// <summary>
        /// The tests the module runs.
        /// </summary>
        IEnumerable<TestType> SupportedTests { get; }
    }
}
