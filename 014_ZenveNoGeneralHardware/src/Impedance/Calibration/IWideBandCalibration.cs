using System;

namespace ZenveNo.GeneralHardware.Impedance.Calibration
{
  /// <summary>
  /// remote calibration of widebandtest with new calibration device. keeps
  /// connection to calibration device until everything is done
  /// </summary>
  public interface IWideBandCalibration : IMeasurement
  {
    /// <summary>
    /// Event is called when a new complete packet was received. It tells you the actual packet that was received in a string form.
    /// </summary>
    new event Action<string> NewMeasurement;
    /// <summary>
    /// calculates the WinDamp of the reflectance curve
    /// </summary>
    void PerformReflWinCalculation();
    /// <summary>
    /// returns the data of the requested curve
    /// </summary>
    double[] CurveData(CurveType curveType);
    /// <summary>
    /// how many pressure tube pressure for longer tube of calibration device? short connectec (-100daPa), long (-600 daPa) (calibration unit dose not send proper answer to request so use pc)
    /// </summary>
    int PressureLongTube { set; }
    /// <summary>
    /// How many pressure tube pressure for longer tube of calibration device? short connectec (-100daPa), long (-600 daPa) (calibration unit dose not send proper answer to request so use pc)
    /// </summary>
    int PressureShortTube { set; }
    /// <summary>
    /// set if large probe tip is used
    /// </summary>
    bool LargeDiameter { set; }
    /// <summary>
    /// set if long tube is used
    /// </summary>
    bool LongTube { set; }
    /// <summary>
    /// true if winDamp window calculation was performed
    /// </summary>
    bool CalculatedCalibration { get; }
    /// <summary>
    /// true if calibration was performed
    /// </summary>
    bool CalibrationDone { get; }
    /// <summary>
    /// final chi of two probe curves after difference
    /// </summary>
    double FinalChi { get; }
    /// <summary>
    /// final root mean square error of compensated and target curve
    /// </summary>
    double FinalErrorRMS { get; }
  }
}
