/*
 * Exposes the selectable tone and speech standards, the calibration method and the preferred
 * level. Its queries are keyed by signal, transducer, frequency, filter, and free-field mode plus
 * angle. They return reference values, maximum levels, frequency lists, calibration bounds and
 * default calibration levels.
 */
using System.Collections.Generic;

namespace ZenveNo.GeneralHardware.Audiometer.Calibration
{
  public interface IAudiometerStandard
  {
    IEnumerable<string> ToneStandards { get; }
    string CurrentToneStandard { get; set; }
    IEnumerable<string> SpeechStandards { get; }
    string CurrentSpeechStandard { get; set; }
    LevelMode CalibrationMethod { get; set; }
    PreferredCalibrationLevel PreferredCalibrationLevel { get; set; }

    /// <summary>
    /// Keyed by transducer alone, independent of signal or frequency.
    /// </summary>
    ExtendedRangeMode GetExtendedRangeMode(TransducerType transducer);
    /// <summary>
    /// Returns every entry for one transducer and free-field mode and angle, as a list.
    /// </summary>
    IList<CalibrationInfo> GetCalibrationInfo(TransducerType transducerType,
                                              FreeFieldMode freeFieldMode,
                                              int freeFieldAngle);
    /// <summary>
    /// Narrows the same key to one signal, frequency and filter, and returns a single
    /// CalibrationInfo rather than a list.
    /// </summary>
    CalibrationInfo GetAudiometerStandardValue(SignalType signalType,
                                               TransducerType transducerType,
                                               int frequency,
                                               FilterType filterType,
                                               FreeFieldMode freeFieldMode,
                                               int freeFieldAngle);
    /// <summary>
    /// Unlike the single-value lookup, this takes the frequencies as a sequence and a LevelMode,
    /// and returns LevelInfo entries for them.
    /// </summary>
    IEnumerable<LevelInfo> GetMaxLevels(SignalType signalType,
                                        TransducerType transducerType,
                                        IEnumerable<int> frequencies,
                                        FilterType standardFilter,
                                        LevelMode levelMode,
                                        FreeFieldMode freeFieldMode,
                                        int freeFieldAngle);
    IList<int> GetFrequencies(TransducerType transducerType,
                              OutputTransducer output,
                              SignalType signalType,
                              FilterType standardFilter);
    /// <summary>
    /// The bool selects which bound comes back: the maximum when true, the minimum when false.
    /// </summary>
    double GetMinMaxCalibrationValue(CalibrationInfo calibrationInfo,
                                     TransducerType transducerType,
                                     LevelMode levelMode,
                                     bool returnMaxLevel);
    int GetSpeechReservedRange(TransducerType transducerType);
    /// <summary>
    /// This overload bases the default on a LevelMode; the next overload takes an HL-to-SPL offset
    /// as a double instead.
    /// </summary>
    double GetDefaultCalibrationLevel(SignalType signalType,
                                      TransducerType transducerType,
                                      FilterType standardFilter,
                                      LevelMode levelMode);
    double GetDefaultCalibrationLevel(SignalType signalType,
                                      TransducerType transducerType,
                                      FilterType standardFilter,
                                      double hlToSpl);
  }
}
