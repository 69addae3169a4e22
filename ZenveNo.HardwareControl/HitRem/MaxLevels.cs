namespace ZenveNo.HardwareControl.HitRem
{
  /// <summary>
  /// The highest levels (dB) a measure input is to accept: broadband and per octave band. A level
  /// of 0 leaves the unit's own maximum in force, which is what Default asks for.
  /// </summary>
  public class MaxLevels
  {
    public static readonly MaxLevels Default = new MaxLevels();

    public double MaxBroadBand { get; set; }
    public double Max125Hz { get; set; }
    public double Max250Hz { get; set; }
    public double Max500Hz { get; set; }
    public double Max750Hz { get; set; }
    public double Max1000Hz { get; set; }
    public double Max1500Hz { get; set; }
    public double Max2000Hz { get; set; }
    public double Max3000Hz { get; set; }
    public double Max4000Hz { get; set; }
    public double Max6000Hz { get; set; }
    public double Max8000Hz { get; set; }
  }
}
