using System;

namespace ZenveNo.GeneralHardware.Auxiliary
{
  /// <summary>
  /// Delegate with datareference parameter,to inform about new magnitude of current probe signal values.
  /// </summary>
  /// <param name="data"></param>
  public delegate void VuMeterDataDelegate(Double data);

  /// <summary>
  /// Delegate to inform about change of the probe status.
  /// </summary>
  /// <param name="probeStatus">new probe status.</param>
  public delegate void ProbeStatusDelegate(ProbeStatus probeStatus);

  /// <summary>
  /// Delegate to inform whether probe and shoubox status On/Off.
  /// </summary>
  /// <param name="probeStatusOn">new probe status.</param>
  /// <param name="shoulderBoxStatusOn">new shoulderbox status.</param>
  public delegate void ProbeShoulderBoxStatusChangedDelegate(Boolean probeStatusOn, Boolean shoulderBoxStatusOn);

  /// <summary>
  /// Delegate to inform about change of the shoulderbox status.
  /// </summary>
  /// <param name="shoulderBoxStatus">new ShoulderBoxStatus status.</param>
  public delegate void ShoulderBoxStatusDelegate(ShoulderBoxStatus shoulderBoxStatus);

  /// <summary>
  /// Delegate to inform about new data.
  /// </summary>
  /// <param name="ch1Fft">new channel 1 data</param>
  /// <param name="ch2Fft">new channel 2 data</param>
  public delegate void ProbeDataReadyDelegate(double[] ch1Fft, double[] ch2Fft);

  /// <summary>
  /// Delegate to inform about power status changement.
  /// </summary>
  /// <param name="powerStatus">power status</param>
  public delegate void PowerStatusChangedDelegate(PowerStatus powerStatus);

  /// <summary>
  /// Delegate to inform about battery status changement.
  /// </summary>
  /// <param name="batteryStatus">battery status</param>
  public delegate void BatteryStatusChangedDelegate(BatteryStatus batteryStatus);

  /// <summary>
  /// Delegate to inform about hardware fault.
  /// </summary>
  /// <param name="error">hardware error</param>
  public delegate void HardwareErrorDelegate(HardwareError error);

  /// <summary>
  /// Passes the name of the device that changed.
  /// </summary>
  public delegate void DeviceChangedDelegate(String deivceName);

  /// <summary>
  /// Battery status changed delegate
  /// </summary>
  public delegate void BatteryLevelChangedDelegate(int level);
}
