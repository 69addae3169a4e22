/*
 * Named settings reached through a string indexer, with a name-to-type map, Load and Save.
 */
using System;
using System.Collections.Generic;

namespace ZenveNo.GeneralHardware.Auxiliary
{
  public interface IHardwareSetup
  {
    IDictionary<string, Type> ValueTypes { get; }
    object this[string name] { get; set; }
    void Load();
    void Save();
  }
}
