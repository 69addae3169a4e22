using System;

namespace ZenveNo.GeneralHardware
{
  [Flags]
  public enum ImportExportOption
  {
    None = 0,
    ImportCalibration = 1,
    ImportPrerecorded = 2,
    /// <summary>
    /// All is 3, both flags. Test a value with a bitwise AND, since combinations are allowed.
    /// </summary>
    All = ImportCalibration | ImportPrerecorded
  }
}
