namespace ZenveNo.GeneralHardware.Impedance.Calibration
{
  /// <summary>
  /// Low-level tone generator test, outside IMeasurement; Dampning is attenuation, so a higher
  /// value gives a quieter tone.
  /// </summary>
  public interface IPuretoneTest
  {
    /// <summary>
    /// starts the puretone test function
    /// </summary>
    void Start();
    /// <summary>
    /// stops the puretone test function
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
    /// freqeuncy of puretone
    /// </summary>
    int Frequency { get; set; }
    /// <summary>
    /// level of puretone
    /// </summary>
    int Dampning { get; set; }
    /// <summary>
    /// extended settings alow to put out higher levels (30 dB) more
    /// </summary>
    bool ExtendedRange { get; set; }

    /// <summary>
    /// Write-only; sets how the two channels are routed to the shoulder box outputs.
    /// </summary>
    ShoulderBoxOutputSwitch ShoulderBoxOutputSwitch { set; }
  }
}
