using ZenveNo.GeneralHardware.HitRem;

namespace ZenveNo.HardwareControl.HitRem
{
  public interface IAttackReleaseMeasurement : IMeasurement
  {
    double LowLevel { get; set; }
    double HighLevel { get; set; }
    int PreStimulusTime { get; set; }
    int MeasurementTime { get; set; }
    int MeasurePoints { get; set; }
    /// <summary>
    /// A settable delegate rather than an event, so a plain assignment replaces any earlier
    /// handler.
    /// </summary>
    AttackReleaseMeasurementDelegate NewMeasurement { get; set; }
  }
}
