namespace Direct3DRendering
{
    /// <summary>
    /// Called when the shared Direct3D device resources have changed (device failed, reset or tiled), so charts redraw.
    /// </summary>
    internal delegate void DeviceResetHandler();
}
