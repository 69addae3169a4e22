// Stand-in for DirectShowLib, the managed DirectShow wrapper that 046 CameraGrabber builds its capture
// graph with (not served on NuGet). The COM objects behind these declarations are the native stand-in
// of native/directshow.c, reached through CoCreateInstance of the ole32.dll stand-in: a simulated
// video-otoscope camera that delivers a generated test picture. Only the members 046 calls are declared.
using System;
using System.Runtime.InteropServices;

namespace DirectShowLib
{
    /// <summary>
    /// IAMStreamConfig as the native stand-in lays it out, with the media types as pointers.
    /// </summary>
    [ComImport, Guid("c6e13340-30ac-11d0-a18c-00a0c9118956"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface INativeStreamConfig
    {
        [PreserveSig]
        int SetFormat([In] IntPtr pmt);

        [PreserveSig]
        int GetFormat([Out] out IntPtr pmt);
    }
}
