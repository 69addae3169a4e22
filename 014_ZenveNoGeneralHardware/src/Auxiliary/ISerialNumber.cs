/*
 * Gets and sets serial numbers per unit type and generates new ones. The unit type values are the
 * single bits 1, 2, 4 and 8, stored as short.
 */
using System;
using System.Collections.Generic;

namespace ZenveNo.GeneralHardware.Auxiliary
{
  public enum UnitType : short
  {
    Probe = 1,
    Shoulderbox = 2,
    Mainboard = 4,
    PreAmpTransducer = 8
  }

  public interface ISerialNumber
  {
    String GetSerialNumber(UnitType unit);

    void SetSerialNumber(UnitType unit, String serialNumber);

    IEnumerable<UnitType> GetUnitList();

    String GenerateSerialNumber();
  }
}
