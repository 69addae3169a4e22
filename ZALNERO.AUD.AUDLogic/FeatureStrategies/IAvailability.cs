using ZALNERO.AUD.AUDCommon.Enums;

namespace ZALNERO.AUD.AUDLogic.FeatureStrategies
{
    /// <summary>
    /// What the connected unit offers the AUD module.
    /// </summary>
    public interface IAvailability
    {
        bool FeatureSupported(FeatureType featureType);
    }
}
