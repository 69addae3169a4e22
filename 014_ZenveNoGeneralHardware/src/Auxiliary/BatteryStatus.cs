/*
 * Battery status values, and an indicator exposing level and status with a change event for each.
 */
namespace ZenveNo.GeneralHardware.Auxiliary
{
  public enum BatteryStatus
  {
    Undefined = 0,
    Full = 1,
    Charging = 2,
    Low = 3,
    /// <summary>
    /// No member has the value 4.
    /// </summary>
    Removed = 5
  }

  public interface IBatteryIndicator
  {
    int Level { get; }
    BatteryStatus Status { get; }
    event BatteryStatusChangedDelegate BatteryStatusChanged;
    event BatteryLevelChangedDelegate BatteryLevelChanged;
  }
}
