namespace ZenveNo.GeneralHardware
{
  /// <summary>
  /// The hardware root handed to the module UIs; GetInterface yields default(T) for a type the
  /// device does not offer.
  /// </summary>
  public interface IGeneralHardware
  {
    bool Connected { get; }
    ConnectionType ConnectionType { get; }
    string ProductName { get; }
    bool Connect(long serial);
    void Disconnect();
    T CreateMeasurement<T>();
    T GetInterface<T>();
    bool GetFeatureSupported(string feature);
    event ConnectionLostDelegate ConnectionLost;
  }
}
