namespace ZenveNo.GeneralHardware.Impedance
{
  /// <summary>
  /// all know types of measurements
  /// </summary>
  public enum MeasurementType
  {
    /// <summary>
    /// tympamometry measurement
    /// </summary>
    Tympanometry = 0x00020001,
    /// <summary>
    /// reflex measurement
    /// </summary>
    Reflex = 0x00020002,
    /// <summary>
    /// decay reflex measurement
    /// </summary>
    Decay = 0x00020003,
    /// <summary>
    /// latency reflex measurement
    /// </summary>
    Latency = 0x00020004,
    /// <summary>
    /// eustachian tube function measurement with perforated membrane
    /// </summary>
    EtfPerforated = 0x00020005,
    /// <summary>
    /// eustachian tube function measurement with non perforated membrane
    /// </summary>
    EtfPatulous = 0x00020006,
    /// <summary>
    /// complex frequecy sweep
    /// </summary>
    SweptProbeTone = 0x00020007,
    /// <summary>
    /// widebandabsorbance
    /// </summary>
    WideBandAbsorbance = 0x00020008,
    /// <summary>
    /// widebandtympanometry (double probetone)
    /// </summary>
    WideBandeTympanometry = 0x00020009,
    /// <summary>
    /// wideband reflex -> complex frequency
    /// </summary>
    WideBandReflex = 0x0002000A,
    /// <summary>
    /// manual tympanometry
    /// </summary>
    ManualTympanometry = 0x00021000,

    /// <summary>
    /// transducer calibration
    /// </summary>
    TransducerCalibration = 0x40020001,
    /// <summary>
    /// probe speaker calibration
    /// </summary>
    ProbeSpeakerCalibration = 0x40020002,
    /// <summary>
    /// pressure calibration
    /// </summary>
    PressureCalibration = 0x40020003,
    /// <summary>
    /// volume calibration
    /// </summary>
    VolumeCalibration = 0x40020004,
    /// <summary>
    /// pressure test
    /// </summary>
    PressureTest = 0x40020005,
    /// <summary>
    /// volume test
    /// </summary>
    VolumeTest = 0x40020006,
    /// <summary>
    /// The volume calibration just after the pressure tube of the mainboard has been connected.
    /// </summary>
    VolumeCalibration2 = 0x40020007,
  }
}
