/*
 * Bluetooth target modes, and a setup interface for auto-setup, raw commands, baud rate and
 * pairing.
 */
namespace ZenveNo.GeneralHardware.Auxiliary
{
  public enum BluetoothStatus
  {
    /// <summary>
    /// NoChange is 4, outside the 0 to 3 used by the real modes.
    /// </summary>
    NoChange = 4,
    PC = 0,
    Printer = 1,
    Off = 2,
    Remote = 3
  }

  public interface IBluetoothSetup
  {
    void PerformAutoSetup();
    void SendCommand(string command);
    string ReadBuffer();
    int BaudRate { get; set; }
    BluetoothStatus BluetoothStatus { get; set; }
    bool TestSetup();
    void ClearPairing();
  }
}
