using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZenveNo.GeneralSuiteAndModuleInterface
{
    /// <summary>
    /// Describes one threshold point, so the symbol for it can be chosen.
    /// </summary>
    public interface IThresholdInfo
    {
        TestType TestType { get; }

        EarSide EarSide { get; }

        ConductionTypes Conduction { get; }

        SubMeasurementTypes SubMeasurementType { get; }

        SpeechMeasurementTypes SpeechMeasurementType { get; }

        THCondidtion IsAided { get; }

        ThresholdStatus HeardStatus { get; }

        bool IsMasked { get; }

        bool IsBSAMasked { get; }
    }
}
