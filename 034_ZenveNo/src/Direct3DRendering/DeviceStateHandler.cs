namespace Direct3DRendering
{
    /// <summary>
    /// Called when the shared Direct3D device is lost or has been reset.
    /// </summary>
    internal delegate void DeviceStateHandler();
}
