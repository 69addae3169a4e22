namespace ZenveNo.HardwareControl.HitRem
{
  public interface IComplexFftMeasurement : IFftMeasurement
  {
    /// <summary>
    /// new hides the base members. Code that goes through IFftMeasurement sees the base delegate
    /// type instead.
    /// </summary>
    new ComplexFftMeasurementDelegate NewMeasurement { get; set; }
    new ComplexFftMeasurementDelegate NewRawMeasurement { get; set; }
  }
}
