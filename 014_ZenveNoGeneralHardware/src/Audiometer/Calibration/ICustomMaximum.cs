/*
 * Holds an on/off custom maximum, as an int, for one output, signal and frequency, beside a double
 * Level and Apply.
 */
using System;

namespace ZenveNo.GeneralHardware.Audiometer.Calibration
{
  public interface ICustomMaximum : IMeasurement
  {
    Boolean Active { get; set; }
    IAudiometerStandard Standard { get; }
    OutputTransducer Output { get; set; }
    SignalType Signal { get; set; }
    int Frequency { get; set; }
    double Level { get; set; }
    int Maximum { get; set; }
    void Apply();
  }
}
