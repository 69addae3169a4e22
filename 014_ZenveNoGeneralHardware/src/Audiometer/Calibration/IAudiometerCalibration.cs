/*
 * Defines a calibration measurement for one selected output, signal, frequency and filter.
 * CalibrationValue is adjusted against MinCalibrationValue and MaxCalibrationValue, and Standard
 * supplies the reference standard data.
 */
using System.Collections.Generic;

namespace ZenveNo.GeneralHardware.Audiometer.Calibration
{
  public interface IAudiometerCalibration: IMeasurement
  {
    IAudiometerStandard Standard { get; }
    OutputTransducer Output { get; set; }
    SignalType Signal { get; set; }
    int Frequency { get; set; }
    FilterType Filter { get; set; }
    double CalibrationLevel { get; set; }
    CalibrationInfo CalibrationInfo { get; }
    void UpdateConfiguration();
    double CalibrationValue { get; set; }
    double MinCalibrationValue { get; }
    double MaxCalibrationValue { get; }
    IEnumerable<OutputTransducer> SupportedOutputs { get; }
  }
}
