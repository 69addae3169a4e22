namespace ZenveNo.GeneralHardware
{
  /// <summary>
  /// Parameterless, so a handler gets no detail about the lost connection.
  /// </summary>
  public delegate void ConnectionLostDelegate();
}
