namespace ZenveNo.GeneralHardware.Audiometer
{
  //////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// This enum is used to determine the current or desired transducer
  /// </summary>
  public enum OutputTransducer
  {
    ///<summary> No transducer at all. </summary>
    Off,
    
    /// <summary> Headset 1, left channel only. </summary>
    Headset1Left,

    /// <summary> Headset 1, right channel only. </summary>
    Headset1Right,

    /// <summary> Headset 2, left channel only. </summary>
    Headset2Left,

    /// <summary> Headset 2, right channel only. </summary>
    Headset2Right,

    /// <summary> Headset 3, left channel only. </summary>
    Headset3Left,

    /// <summary> Headset 3, right channel only. </summary>
    Headset3Right,

    /// <summary> Bonephone, left<=>right same signal</summary>
    Bone,

    /// <summary>Insertphone for masking, left and right.</summary>
    InsertMasking,

    /// <summary> Freefield speaker, left channel only. </summary>
    FreeFieldLeft,

    /// <summary> Freefield speaker, right channel only. </summary>
    FreeFieldRight,

    /// <summary> Auxiliary speaker output 1. </summary>
    AuxSpeaker1,

    /// <summary> Auxiliary speaker output 2. </summary>
    AuxSpeaker2,

    /// <summary> Auxiliary speaker output 3. </summary>
    AuxSpeaker3,

    /// <summary> Auxiliary speaker output 4. </summary>
    AuxSpeaker4,

    /// <summary> BonePhone on the forehead. </summary>
    BoneForehead = 19,

    /// <summary> Second bonephone. </summary>
    Bone2,

    /// <summary> Headset 4, left channel only. </summary>
    Headset4Left,

    /// <summary> Headset 4, right channel only. </summary>
    Headset4Right,

    /// <summary>
    /// Freefield2 Left
    /// </summary>
    FreeField3,
    /// <summary>
    /// Freefield2 Right
    /// </summary>
    FreeField4,
    Loudspeaker_1,
    Loudspeaker_2,
    Loudspeaker_3,
    Loudspeaker_4,
    Loudspeaker_5,
    Loudspeaker_6,
    Loudspeaker_7,
    Loudspeaker_8,
    Loudspeaker_9,
    Loudspeaker_10,
    Noise,
    /// <summary> Headphone, both sides (the calibration program's output). </summary>
    Hphone,
    /// <summary> External phone (the calibration program's output). </summary>
    Extph
  }
}
