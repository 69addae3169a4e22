/*
 * Serial number getter, and a setter taking an access code that returns a bool.
 */
namespace ZenveNo.GeneralHardware.Auxiliary.IXTADOR
{
  public interface IInstrumentSerialNumber
  {
    string SerialNumber { get; }
    bool SetSerialNumber(string serialNumber, string accessCode);
  }
}
