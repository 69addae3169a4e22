using System;

namespace ZenveNo.GeneralHardware.OAE
{
  /// <summary>
  /// Reset, then Boot each DSP with its firmware file before setting IsDeviceBooted.
  /// </summary>
  public interface IBootDSP
  {
    /// <summary>
    /// reset DSP
    /// </summary>
    void Reset();

    /// <summary>
    /// Loads the DSP with firmware
    /// </summary>
    /// <param name="DSPNumber">DSP number</param>
    /// <param name="FileName">fw filename</param>
    void Boot(int DSPNumber, String FileName);

    /// <summary>
    /// is device bootet and running?
    /// </summary>
    bool IsDeviceBooted { get; set; }
  }
}
