namespace ZenveNo.HardwareControl.Hardware
{
  /// <summary>
  /// Sound streamed from the PC to the unit: the unit asks for each buffer through RequestSound.
  /// </summary>
  public interface IWaveFileControl
  {
    double Gain { get; set; }
    RequestSoundDelegate RequestSound { set; }
    void SetIndividualGain(double leftGain, double rightGain);
    void Start();
    void Stop();
  }
}
