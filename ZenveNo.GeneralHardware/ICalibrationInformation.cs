using System;

namespace ZenveNo.GeneralHardware
{
  /// <summary>
  /// Dates and contact stored with the unit's calibration.
  /// </summary>
  public interface ICalibrationInformation
  {
    DateTime LastCalibrationDate { get; }
    DateTime NextCalibrationDate { get; set; }
    string CalibrationContact { get; set; }
  }
}
