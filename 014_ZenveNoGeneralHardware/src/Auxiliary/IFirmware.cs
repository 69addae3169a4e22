/*
 * Reads and writes firmware as streams, and reports versions from the hardware or from data.
 */
using System.IO;

namespace ZenveNo.GeneralHardware.Auxiliary
{
  public interface IFirmware
  {
    Stream Read();
    void Write(Stream data);
    string VersionInHardware();
    string VersionInData(Stream data);
  }
}
