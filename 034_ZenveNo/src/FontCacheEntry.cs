using System.Drawing;
using Direct3DRendering;

/// <summary>
/// A font as the renderers use it: the GDI+ font, and its Direct3D font while the shared host
/// has a device. The host keeps one entry per font and resets them when its device changes.
/// </summary>
internal class FontCacheEntry
{
    private readonly Direct3DRenderHost host;
    private readonly Font font;
    private Microsoft.DirectX.Direct3D.Font deviceFont;

    internal FontCacheEntry(Direct3DRenderHost host, Font font)
    {
        this.host = host;
        this.font = font;
        Reset();
    }

    internal Font GetFont()
    {
        return font;
    }

    internal Microsoft.DirectX.Direct3D.Font GetDeviceFont()
    {
        return deviceFont;
    }

    /// <summary>
    /// Rebuilds the Direct3D font against the host's current device; without a device only the
    /// GDI+ font is left.
    /// </summary>
    internal void Reset()
    {
        if (deviceFont != null)
        {
            deviceFont.Dispose();
            deviceFont = null;
        }
        if (host.Device() != null)
            deviceFont = new Microsoft.DirectX.Direct3D.Font(host.Device(), font);
    }
}
