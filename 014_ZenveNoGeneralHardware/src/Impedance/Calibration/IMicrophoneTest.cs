namespace ZenveNo.GeneralHardware.Impedance.Calibration
{
  /// <summary>
  /// Low-level microphone test that does not use IMeasurement; Start and Stop drive it directly,
  /// and IsRunning reports the state.
  /// </summary>
  public interface IMicrophoneTest
  {
    /// <summary>
    /// starts the microphone test function
    /// </summary>
    void Start();
    /// <summary>
    /// stops the microphone test function
    /// </summary>
    void Stop();
    /// <summary>
    /// is calibration running?
    /// </summary>
    /// <returns>true = running</returns>
    bool IsRunning();
    /// <summary>
    /// use which channel? ipsi or contra side of the patient? (channel1 or channel2) 
    /// </summary>
    int Channel { get; set; }
    /// <summary>
    /// attenuation level
    /// </summary>
    int OutputDampning {get; set;}
    /// <summary>
    /// Input gain
    /// </summary>
    int InputGain { get; set; }
    /// <summary>
    /// Make range 30 db higher!
    /// </summary>
    int ExtendedRang { get; set; }
    /// <summary>
    /// use 20 dB more attenuation and let noise in signal => check noise level of system
    /// </summary>
    int Minus20dbInputGain { get; set; }
    /// <summary>
    /// Digital input gain hardware
    /// </summary>
    int CmBit { set; }
  }
}
