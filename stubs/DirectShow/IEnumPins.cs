// Stand-in for DirectShowLib, the managed DirectShow wrapper that 046 CameraGrabber builds its capture
// graph with (not served on NuGet). The COM objects behind these declarations are the native stand-in
// of native/directshow.c, reached through CoCreateInstance of the ole32.dll stand-in: a simulated
// video-otoscope camera that delivers a generated test picture. Only the members 046 calls are declared.
using System;

namespace DirectShowLib
{
    /// <summary>
    /// Lists the pins of a filter. Mono does not hand back arrays of COM interfaces from a native call,
    /// so the stand-in's enumerator is managed (PinEnumerator) and fetches one pin at a time.
    /// </summary>
    public interface IEnumPins
    {
        int Next(int cPins, IPin[] ppPins, IntPtr pcFetched);
    }
}
