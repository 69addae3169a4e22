using ZALNERO.AUD.AUDCommon.Enums;
using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDCommon
{
    /// <summary>
    /// Turns a test state into the command id that selects it, so a cycling command can step on
    /// from the current state.
    /// </summary>
    public static class EnumConverter
    {
        public static CommandIds SubMeasurementType2CommandId(SubMeasurementTypes subMeasurementType)
        {
            switch (subMeasurementType)
            {
                case SubMeasurementTypes.NormalMode:
                    return CommandIds.NormalMode;
                case SubMeasurementTypes.QuickMode:
                    return CommandIds.QuickMode;
                case SubMeasurementTypes.ContinuousMode:
                    return CommandIds.ContinuousMode;
                case SubMeasurementTypes.LoudnessMeasure:
                    return CommandIds.MLBTMode;
                default:
                    return CommandIds.Unknown;
            }
        }
    }
}
