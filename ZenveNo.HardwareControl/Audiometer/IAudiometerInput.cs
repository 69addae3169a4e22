namespace ZenveNo.HardwareControl.Audiometer
{
  public interface IAudiometerInput
  {
    /// <summary>
    /// The property is InputDamping, while its event, here and on IAudiometerControl, is named
    /// InputDampningChanged.
    /// </summary>
    double InputDamping { get; set; }
    event InputDampningChangedDelegate InputDampningChanged;
  }
}
