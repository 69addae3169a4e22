/*
 * Plug state: Disconnected is 0, then correctly and incorrectly connected.
 */
namespace ZenveNo.GeneralHardware.Auxiliary
{
  public enum PlugState
  {
    Disconnected,
    CorrectConnected,
    IncorrectConnected,
  }
}
