/*
 * Validate returns a flag set, which is NoError when no bit is set. GetErrors returns an untyped
 * object sequence.
 */
using System;
using System.Collections.Generic;

namespace ZenveNo.GeneralHardware.Calibration
{
  [Flags]
  public enum ValidationError
  {
    NoError = 0,
    CustomMaxCalibrationMismatch = 1
  }

  public interface ICalibrationValidator
  {
    ValidationError Validate();
    IEnumerable<Object> GetErrors();
  }
}
