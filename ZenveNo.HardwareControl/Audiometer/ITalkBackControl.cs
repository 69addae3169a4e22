namespace ZenveNo.HardwareControl.Audiometer
{
  public interface ITalkBackControl
  {
    double Level { get; set; }
    bool SoundOn { get; set; }
    /// <summary>
    /// Only reports support. Level and SoundOn keep their setters whatever it says.
    /// </summary>
    bool Supported { get; }
  }
}
