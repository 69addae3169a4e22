using System;
using System.Collections.Generic;

namespace ZenveNo.HardwareControl
{
  /// <summary>
  /// The measuring unit's control: connects its parts and hands out their interfaces.
  /// GetControlInterface yields default(T) for a type the control does not offer.
  /// </summary>
  public interface IHardwareControl
  {
    bool Connected { get; }
    object ActiveMeasurement { get; set; }
    void Connect();
    void Disconnect();
    IEnumerable<Type> GetSupportedInterfaces();
    T GetControlInterface<T>();
    /// <summary>
    /// Registers calibration measurement types; a run of a registered type needs no licence check.
    /// </summary>
    void AddCalibrationsTypes(IEnumerable<Type> types);
    event Action<IHardwareControl> ConnectionEstablished;
  }
}
