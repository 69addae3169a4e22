namespace ZenveNo.GeneralHardware.Auxiliary
{
  /// <summary>
  /// There is no value 1, so a raw 1 cast to this type names no member.
  /// </summary>
  public enum ProbeStatus
  {
    /// <summary>
    /// Open Probe status in open air. Open air means no probe tip is inserted, or the tip is not completely closed.
    /// </summary>
    Open = 0,

    /// <summary>
    /// Probe tip is blocked. Or the probe is inserted into a cavity
    /// </summary>
    Blocking = 2,

    /// <summary>
    /// The probe is inserted into a cavity, but is not safely sealed
    /// </summary>
    Leaking = 3,

    /// <summary>
    /// The probe's tip is safely inserted into top of the ear canal.
    /// </summary>
    InEar = 4,

    /// <summary>
    /// The probe is blocked by ear wax.
    /// </summary>
    EarWax = 5,

    /// <summary>
    /// No probe is connected.
    /// </summary>
    NoProbe = 6,

    /// <summary>
    /// Noise needs to be checked.
    /// </summary>
    Noisy = 7,

    /// <summary>
    /// There is correct probe connected.
    /// </summary>
    ProbeConnected = 8,

    /// <summary>
    /// Stimulation is exceeded.
    /// </summary>
    StimulusExceeded = 9,
    
    /// <summary>
    /// Probe test is performed and results can be read.
    /// </summary>
    Testing = 10,

    /// <summary>
    /// Probe or shoulderbox requires calibration.
    /// </summary>
    NotCalibrated = 11,

    /// <summary>
    /// Probe is inserted in a cavity but is not properly sealed.
    /// </summary>
    LeakingError = 12,

    /// <summary>
    /// Probe status not valid. Probably caused by the fact that the tip is not in the air and not in the ear.
    /// </summary>
    Invalid = 13
  }
}
