// Stand-in for DirectShowLib, the managed DirectShow wrapper that 046 CameraGrabber builds its capture
// graph with (not served on NuGet). The COM objects behind these declarations are the native stand-in
// of native/directshow.c, reached through CoCreateInstance of the ole32.dll stand-in: a simulated
// video-otoscope camera that delivers a generated test picture. Only the members 046 calls are declared.
using System.Runtime.InteropServices;

namespace DirectShowLib
{
    /// <summary>
    /// The sample grabber filter. Mono does not marshal AMMediaType by itself in COM calls, so
    /// SetMediaType and GetConnectedMediaType are in MediaTypeCalls.
    /// </summary>
    [ComImport, Guid("6b652fff-11fe-4fce-92ad-0266b5d7c78f"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ISampleGrabber
    {
        [PreserveSig]
        int SetCallback([In] ISampleGrabberCB pCallback, [In] int whichMethodToCallback);
    }
}
