/*
 * Calibrates one of InputCount inputs through an Int16 offset and a float gain. OffsetLimits and
 * GainLimits are given as sequences, and VuMeterData pushes level readings.
 */
using System;
using System.Collections.Generic;

namespace ZenveNo.GeneralHardware.Audiometer.Calibration
{
  public interface IInputCalibration : IMeasurement
  {
    int InputCount { get; }
    int Input { get; set; }
    Int32 InputVoltage { get; }
    int Level { get; set; }
    Int16 Offset { get; set; }
    float Gain { get; set; }
    IEnumerable<Int16> OffsetLimits { get; }
    IEnumerable<float> GainLimits { get; }
    event VuMeterDelegate VuMeterData;
  }
}
