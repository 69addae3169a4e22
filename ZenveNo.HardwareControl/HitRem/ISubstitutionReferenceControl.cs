namespace ZenveNo.HardwareControl.HitRem
{
  public interface ISubstitutionReferenceControl
  {
    /// <summary>
    /// A read-only flag, so reference data cannot be switched on through it.
    /// </summary>
    bool SendsReferenceData { get; }
  }
}
