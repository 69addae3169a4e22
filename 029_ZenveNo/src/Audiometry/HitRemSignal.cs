using System;
using System.Runtime.CompilerServices;
using ZenveNo.HardwareControl;
using ZenveNo.HardwareControl.Hardware;
using GA = ZenveNo.GeneralHardware;
using ZenveNo.GeneralHardware.HitRem;
using CT = ZenveNo.CommonTools;
using ZenveNo.HardwareControl.Audiometer;
using HW = ZenveNo.HardwareControl.Hardware;
using SignalType = ZenveNo.GeneralHardware.HitRem.SignalType;
using OutputTransducer = ZenveNo.HardwareControl.Hardware.OutputTransducer;
using ZenveNo.HitRemCore;

namespace Audiometry
{
  /// <summary>
  /// Represents interlink for analog input and output for nominal levels of audiometry
  /// measurements.
  /// </summary>
  ///
  /// <remarks>
  /// This class adapts <see cref="IAuxiliarySignal"/> interface to specific hardware
  /// control classes. This task is done generally in the following methods:
  /// <para>
  /// - <see cref="Setup"/> is called when user configures hardware
  /// </para>
  /// <para>
  /// - <see cref="Start"/> is called before each operation and <see cref="AfterStart"/> is
  /// called after each operation
  /// </para>
  /// <para>
  /// - <see cref="Stop"/> is called when measurement stopped
  /// </para>
  /// <para>
  /// - Property setters are called whenever user changes corresponding property value.
  /// </para>
  /// </remarks>
  internal class AudiometerSignalController : HardwareModuleBase, IAuxiliarySignal
  {
    #region Construction

    /// <summary>
    /// Initializes a new instance of the <see cref="AudiometerSignalController"/> class.
    /// Pre-conditions: (none)
    /// Post-conditions:
    ///  Me.Active = False
    ///  Me.InputDamping = 0 dB
    ///  Me.Level = 0 dBHL
    ///  Me.SignalType = None
    /// </summary>
    /// <param name="measurement">Measurement control.</param>
    /// <param name="hc">Hardware control</param>
    /// <param name="input">Analog input.</param>
    /// <param name="output">Analog output.</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public AudiometerSignalController(MeasurementRunner measurement, IHardwareControl hc,
      IInput input, IOutput output)
    {
      // Field initializers
      m_MaxAttenuation = 125;

      // Constructor body
      m_Control = measurement;
      m_HwControl = hc;
      m_ChannelIn = input;
      m_ChannelOut = output;

      // Without hardware control, the VU meter, wave file and analog input control stay null.
      if (hc != null)
      {
        m_WaveFile = hc.GetControlInterface<IWaveFileControl>();
        IAudiometerControl audiometer = hc.GetControlInterface<IAudiometerControl>();
        // The analog input control is chosen by the input channel's index.
        m_AnalogControl =audiometer.AnalogInputs[input.Index];
        m_VuMeter = audiometer.NewVuMeter();
        // The VU meter reports through OnVuMeter for the lifetime of this object.
        m_VuMeter.VuMeterData += new VuMeterDataDelegate(OnVuMeter);
        m_VuMeter.SetAnalogInput(input, output);
      }
    }

    #endregion

    #region Public interface

    /// <summary>
    /// Returns/sets signal active state.
    /// </summary>
    public bool Active
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return m_Active; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        m_Active = value;
        // Before Start the value is only stored; Start applies it later.
        if (!m_Started) return;

        if (m_Active)
        {
          // Attaching comes first because it selects the transducer and limit that the following
          // updates rely on.
          AttachInputOutput();
          UpdateSignalType();
          UpdateInputDamping();
        }
        else DetachInputOutput();
      }
    }

    /// <summary>
    /// Returns/sets input damping.
    /// Pre-conditions: (none)
    /// Post-conditions: (none)
    /// </summary>
    public double InputDamping
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return m_InputDamping; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        m_InputDamping = value;
        // Stored first so it is applied on the next Start or activation if not active now.
        UpdateInputDamping();
      }
    }

    /// <summary>
    /// Returns/sets output level.
    /// Pre-conditions: 0 &lt;= Value &lt;= maximum attenuation
    /// </summary>
    public double Level
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return m_Level; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        m_Level = value;
        // The range check happens in UpdateLevel, so an out-of-range value is stored before the
        // exception is thrown.
        UpdateLevel();
      }
    }

    /// <summary>
    /// Returns/sets output signal type.
    /// Pre-conditions: Value is supported signal type
    /// </summary>
    public SignalType SignalType
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return m_SignalType; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { m_SignalType = value; UpdateSignalType(); }
    }

    /// <summary>
    /// Occurs when new vu meter data arrives.
    /// </summary>
    public event GA.Audiometer.VuMeterDelegate VuMeterData;

    #endregion

    #region Protected interface

    /// <summary>
    /// Invoked when setup hardware.
    /// Pre-conditions: (none)
    /// Post-conditions: (none)
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Setup()
    {
    }

    /// <summary>
    /// Enables interlink.
    /// Pre-conditions: (none)
    /// Post-conditions: (none)
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Start()
    {
      // Without a measurement runner the controller never counts as started, so every update stays
      // a no-op.
      if (m_Control == null) return;

      m_Started = true;
      if (m_Active)
      {
        // Level is applied after attaching so it uses the maximum for the selected transducer.
        AttachInputOutput();
        UpdateLevel();
        UpdateSignalType();
        UpdateInputDamping();
      }
    }

    /// <summary>
    /// Called after enabling interlink.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void AfterStart()
    {
    }

    /// <summary>
    /// Disables interlink.
    /// Pre-conditions: (none)
    /// Post-conditions: (none)
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Stop()
    {
      m_Started = false;
      // Muting runs even when not active, so Stop always leaves the output on None and the VU
      // meter off when a runner exists.
      DetachInputOutput();
    }

    #endregion

    #region Implementation

    /// <summary>
    /// Attaches input/output signal generator and monitor.
    /// Pre-conditions: Me.Started
    /// Post-conditions: Active output signal generator and monitor
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void AttachInputOutput()
    {
      if (m_Control == null || !m_Started) return;

      if (m_VuMeter != null) m_VuMeter.Active = true;

      // Select valid output transducer and set it's attenuation
      IOutput observed = m_Control.ControlMeasurement.ReferenceControl.Output;
      // Without an observed output the VU meter stays active but the transducer, level and input
      // link are not set.
      if (observed == null) return;

      OutputTransducer transducer = observed.Output;
      // An output reporting no transducer falls back to TdhInsert so the channel is never driven
      // with None while active.
      if (transducer == OutputTransducer.None) transducer = OutputTransducer.TdhInsert;

      m_ChannelOut.Output = transducer;
      // GetMaximumOutputAttenuation is divided by 100 and kept as an int, so any remainder is
      // truncated; a returned 12550 gives 125. The limit is set before UpdateLevel runs so the
      // level is checked against this transducer.
      m_MaxAttenuation = m_Control.GetMaximumOutputAttenuation(transducer) / 100;
      UpdateLevel();

      // The input is linked to the output signal only after the transducer and level are set.
      m_ChannelOut.Signal.InputChannel = m_ChannelIn;
    }

    /// <summary>
    /// Removes input/output signal generator amd monitor and mute the output.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void DetachInputOutput()
    {
      // The VU meter and wave file are only created when hardware control is given, so the VU
      // meter is checked on its own.
      if (m_Control != null)
      {
        if (m_VuMeter != null) m_VuMeter.Active = false;
        m_ChannelOut.Output = OutputTransducer.None;
        m_ChannelIn.Input = MicrophoneInput.None;
        m_ChannelOut.Signal.SignalType = HW.SignalType.None;
      }
    }

    /// <summary>
    /// Sets analog input damping.
    /// Pre-conditions: (none)
    /// Post-conditions: output's damping is nominal level or user reqested value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void UpdateInputDamping()
    {
      // Damping is applied only while started and active; otherwise the stored value waits for
      // Start or activation. Without hardware control there is no wave file or input to damp.
      if (!m_Started || !m_Active || m_WaveFile == null)
        return;

      double gain = m_WaveFile.Gain;
      // Damping in dB becomes a linear factor on the current gain; 20 dB gives 0.1 times the gain
      // and 0 dB leaves it unchanged.
      double playbackGain = Math.Pow(10.0, -m_InputDamping / 20.0) * gain;

      // Sinus and None change no damping.
      switch (SignalType)
      {
        case SignalType.WhiteNoiseL:
          // Only the left channel gets the damped gain; the right keeps the current wave file
          // gain.
          m_WaveFile.SetIndividualGain(playbackGain, m_WaveFile.Gain);
          break;
        case SignalType.WhiteNoiseR:
          m_WaveFile.SetIndividualGain(m_WaveFile.Gain, playbackGain);
          break;
        case SignalType.TestSignalL:
        case SignalType.TestSignalR:
        case SignalType.TestSignalL2:
        case SignalType.TestSignalR2:
          // Test signals come through the analog input, so damping goes to the input control in dB
          // instead of the wave file gain.
          m_AnalogControl.InputDamping = m_InputDamping;
          break;
      }
    }

    /// <summary>
    /// Sets analog output level.
    /// Pre-conditions: (none)
    /// Post-conditions: output's attenuation is modified, if supported; signal is modified
    /// appropriately.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void UpdateLevel()
    {
      if (!m_Started || !m_Active) return;

      // Only the upper bound is checked here; a negative level passes and yields an attenuator
      // value above the maximum.
      if (m_Level > m_MaxAttenuation)
        throw new ArgumentException(Strings.str1192 + m_MaxAttenuation.ToString());

      // Level is turned into attenuator setting measured down from the maximum; with a maximum of
      // 125 and a level of 40 the attenuator gets 85, and a level of 0 gives the full 125.
      m_ChannelOut.AttenuatorLevel = m_MaxAttenuation - m_Level;
    }

    /// <summary>
    /// Updates signal type.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void UpdateSignalType()
    {
      if (!m_Started || !m_Active) return;

      switch (SignalType)
      {
        case SignalType.None:
          m_ChannelOut.Signal.SignalType = HW.SignalType.None;
          break;

        case SignalType.Sinus:
          m_ChannelIn.Input = MicrophoneInput.None;
          m_ChannelOut.Signal.SignalType = HW.SignalType.Sinus;
          // Sinus is always a 1000 Hz tone with the microphone input switched off.
          m_ChannelOut.Signal.Frequency = 1000;
          break;

        case SignalType.WhiteNoiseL:
          m_ChannelOut.Signal.SignalType = HW.SignalType.WhiteNoiseL;
          break;

        case SignalType.WhiteNoiseR:
          m_ChannelOut.Signal.SignalType = HW.SignalType.WhiteNoiseR;
          break;

        case SignalType.TestSignalL:
          // Each test signal selects its own microphone input and plays white noise on the output.
          m_ChannelIn.Input = MicrophoneInput.Input1;
          m_ChannelOut.Signal.SignalType = HW.SignalType.WhiteNoise;
          break;

        case SignalType.TestSignalR:
          m_ChannelIn.Input = MicrophoneInput.Input2;
          m_ChannelOut.Signal.SignalType = HW.SignalType.WhiteNoise;
          break;

        case SignalType.TestSignalL2:
          m_ChannelIn.Input = MicrophoneInput.Input3;
          m_ChannelOut.Signal.SignalType = HW.SignalType.WhiteNoise;
          break;

        case SignalType.TestSignalR2:
          m_ChannelIn.Input = MicrophoneInput.Input4;
          m_ChannelOut.Signal.SignalType = HW.SignalType.WhiteNoise;
          break;

        default:
          string message = string.Format(Strings.NotValidateSignalType, SignalType.ToString());
          // The type is reset to None before throwing so later updates do not fail again on the
          // same value.
          m_SignalType = SignalType.None;
          throw new NotSupportedException(message);
      }
    }

    /// <summary>
    /// Handles new vu meter data.
    /// </summary>
    /// <param name="value">Vu meter input value.</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnVuMeter(double value)
    {
    }

    #endregion

    #region Fields

    // controls and generic fields.
    private readonly MeasurementRunner m_Control;
    private readonly IInput m_ChannelIn;
    private readonly IOutput m_ChannelOut;
    private readonly IHardwareControl m_HwControl;
    private readonly IWaveFileControl m_WaveFile;
    private readonly IAudiometerInput m_AnalogControl;

    // generic control fields
    private IVuMeter m_VuMeter;

    // Properties management fields
    private double m_InputDamping;
    private double m_Level;
    private SignalType m_SignalType;

    // Operational fields.
    private bool m_Started;
    private bool m_Active;
    /// <summary>
    /// Holds the attenuation limit in whole dB; it is 125 until a transducer is selected.
    /// </summary>
    private int m_MaxAttenuation;

    #endregion
  }
}
