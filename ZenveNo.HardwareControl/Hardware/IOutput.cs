namespace ZenveNo.HardwareControl.Hardware
{
  /// <summary>
  /// One output channel: its transducer, signal source and levels (dB).
  /// </summary>
  public interface IOutput
  {
    int Index { get; }
    OutputTransducer Output { get; set; }
    ISignalControl Signal { get; }
    double AttenuatorLevel { get; set; }
    double CalibrationLevel { get; set; }
    bool ExtentedRange { get; set; }
    void SetHardwareCalibration(short point, double gain, short offset);
  }
}
