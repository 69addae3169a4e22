/*
 * Lists transducer types.
 */
namespace ZenveNo.GeneralHardware.Impedance.Calibration
{
  /// <summary>
  /// enumeration for transducers
  /// </summary>
  public enum TransducerType : int
  {
    /// <summary>
    /// UnIntialized (-1) and Undefined (0) fall outside the power-of-two series.
    /// </summary>
    UnIntialized = -1,
    Undefined = 0,
    IowProbe = 1,
    TDH39 = 2,
    CIR55 = 4,
    EAR3A = 8,
    EAR5A = 16,
    HDA200 = 32,
    HDA280 = 64,
    /// <summary>
    /// The value 128 is not used, so DD45 follows 64 with 256.
    /// </summary>
    DD45 = 256,
    CIR22 = 512,
    HDA300 = 1024,
    B81 = 2048,
    IP30=4096
  }
}
