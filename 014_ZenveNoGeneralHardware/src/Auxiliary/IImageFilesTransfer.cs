/*
 * Sends the print logo and symbol images as streams, each paired with a capability flag.
 */
using System.IO;

namespace ZenveNo.GeneralHardware.Auxiliary
{
  public interface IImageFilesTransfer
  {
    bool CanTransferPrintLogo { get; }
    void TransferPrintLogo(Stream imageStream);
    bool CanTransferSymbols { get; }
    void TransferSymbols(Stream symbolStream);
  }
}
