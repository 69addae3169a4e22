using System.Collections.Generic;
using ZenveNo.GeneralHardware.Audiometer;
using ZenveNo.GeneralHardware.Audiometer.Calibration;

namespace ZenveNo.HardwareControl.Audiometer
{
  /// <summary>
  /// The unit as an audiometer: its channels, monitor, talk-back and patient response buttons.
  /// </summary>
  public interface IAudiometerControl
  {
    int NumberOfAudiometerChannels { get; }
    IAudiometerChannel this[int index] { get; }
    IMonitorControl Monitor1 { get; }
    IMonitorControl Monitor2 { get; }
    IMonitorOutput MonitorOutput { get; }
    IMonitorOutput AssistantMonitorOutput { get; }
    ITalkBackControl TalkBack { get; }
    IAudiometerInput[] AnalogInputs { get; }
    IEnumerable<OutputTransducer> SupportedOutputs { get; }
    IEnumerable<TransducerType> SupportedTypes { get; }
    IVuMeter NewVuMeter();
    /// <summary>
    /// Sets the tone switch of every listed channel in one call. Because of params, the indexes can
    /// be written out as separate arguments.
    /// </summary>
    void SetSynchronousToneSwitch(bool toneSwitch, params int[] indexes);
    bool GetSupportsFilter(TransducerType transducer, SignalType signalType, FilterType filterType);
    int CountSupportedFreeField(TransducerType type);
    event PatientResponseDelegate OnPatientResponse;
    /// <summary>
    /// Same delegate type as IAudiometerInput's InputDampningChanged event, so one handler can
    /// serve both.
    /// </summary>
    event InputDampningChangedDelegate InputDampningChanged;
  }
}
