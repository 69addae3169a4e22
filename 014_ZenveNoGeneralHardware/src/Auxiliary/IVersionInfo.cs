/*
 * Hardware and firmware versions, plus named extra versions read one at a time by name.
 */
using System;
using System.Collections.Generic;

namespace ZenveNo.GeneralHardware.Auxiliary
{
  public interface IVersionInfo
  {
    Version HardwareVersion { get; }
    Version FirmwareVersion { get; }
    IEnumerable<string> AdditionalVersions { get; }
    Version ReadAdditionalVersion(string name);
  }
}
