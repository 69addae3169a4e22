namespace ZenveNo.HardwareControl.Hardware
{
  public interface IDockedControl
  {
    /// <summary>
    /// Read-only, so docking cannot be changed through this interface.
    /// </summary>
    bool Docked { get; }
  }
}
