using System.Collections.Generic;

namespace ZenveNo.GeneralHardware.HitRem
{
  /// <summary>
  /// The HitRem outputs of the left and right side and the calibration sound files on this PC.
  /// </summary>
  public interface IHardwareSettings
  {
    IEnumerable<string> AvailableWaveFiles { get; }
    OutputTransducer LeftOutput { get; }
    OutputTransducer RightOutput { get; }
  }
}
