/*
 * Codec register access: read all or one register, select a page, write one register.
 */
using System.Collections.Generic;

namespace ZenveNo.GeneralHardware.Auxiliary
{
  public interface ICodecSetup
  {
    List<byte[]> ReadAll();
    byte[] ReadSingleReg(int regId);
    void SetPage(int pageId);
    void SetSingleReg(int regId, int value);
  }
}
