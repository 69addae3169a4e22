using ZenveNo.HardwareControl.Hardware;

namespace ZenveNo.HardwareControl.HitRem
{
  /// <summary>
  /// How a measurement holds its stimulus level: the output that plays it and the reference the unit regulates to.
  /// </summary>
  public interface IReferenceControl : IMeasureInputControl
  {
    double ReferenceLevel { get; set; }
    double ReferenceTolerance { get; set; }
    ReferenceMethod ReferenceMethod { get; set; }
    int ManualReferenceValue { get; set; }
    IOutput Output { get; set; }
    IOutput SecondaryOutput { get; set; }
    double[] OutputLinearization { get; set; }
    byte[] SubstitutionData { get; set; }
    double ExtraLevel { get; }
    void Apply();
  }
}
