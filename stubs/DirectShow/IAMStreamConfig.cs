// Stand-in for DirectShowLib, the managed DirectShow wrapper that 046 CameraGrabber builds its capture
// graph with (not served on NuGet). The COM objects behind these declarations are the native stand-in
// of native/directshow.c, reached through CoCreateInstance of the ole32.dll stand-in: a simulated
// video-otoscope camera that delivers a generated test picture. Only the members 046 calls are declared.
using System.Runtime.InteropServices;

namespace DirectShowLib
{
    /// <summary>
    /// The format setting of a capture pin. Mono does not marshal AMMediaType by itself in COM calls,
    /// so SetFormat and GetFormat are in MediaTypeCalls.
    /// </summary>
    [ComImport, Guid("c6e13340-30ac-11d0-a18c-00a0c9118956"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IAMStreamConfig
    {
    }
}
