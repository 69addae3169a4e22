// Stand-in for DirectShowLib, the managed DirectShow wrapper that 046 CameraGrabber builds its capture
// graph with (not served on NuGet). The COM objects behind these declarations are the native stand-in
// of native/directshow.c, reached through CoCreateInstance of the ole32.dll stand-in: a simulated
// video-otoscope camera that delivers a generated test picture. Only the members 046 calls are declared.
using System;
using System.Runtime.InteropServices;

namespace DirectShowLib
{
    /// <summary>
    /// ISampleGrabber as the native stand-in lays it out, with the media types as pointers.
    /// </summary>
    [ComImport, Guid("6b652fff-11fe-4fce-92ad-0266b5d7c78f"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface INativeSampleGrabber
    {
        [PreserveSig]
        int SetCallback([In] ISampleGrabberCB pCallback, [In] int whichMethodToCallback);

        [PreserveSig]
        int SetMediaType([In] IntPtr pmt);

        [PreserveSig]
        int GetConnectedMediaType([In] IntPtr pmt);
    }
}
