namespace ZenveNo.GeneralHardware.Audiometer
{
  //////////////////////////////////////////////////////////////////////////
  /// <summary>
  /// This enum is used to report presses and releases of the patient
  /// response buttons.
  /// </summary>    
  public enum PatientResponse
  {
    //////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Left button is pressed.
    /// </summary>    
    LeftPress,
    //////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Left button is released.
    /// </summary>    
    LeftRelease,
    //////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Right button is pressed.
    /// </summary>    
    RightPress,
    //////////////////////////////////////////////////////////////////////////
    /// <summary>
    /// Right button is released.
    /// </summary>    
    RightRelease,
    Primary,
    NoPrimary,
    Secondary,
    NoSecondary
  }
}
