/*
 * Raw byte reads and writes to a patient response plug.
 */
namespace ZenveNo.GeneralHardware.Auxiliary
{
  public interface IPatientResponsePlugData
  {
    bool IsPluggedIn { get; }
    byte[] Read(int size);
    void Write(byte[] data);
  }
}
