// Stand-in for DirectShowLib, the managed DirectShow wrapper that 046 CameraGrabber builds its capture
// graph with (not served on NuGet). The COM objects behind these declarations are the native stand-in
// of native/directshow.c, reached through CoCreateInstance of the ole32.dll stand-in: a simulated
// video-otoscope camera that delivers a generated test picture. Only the members 046 calls are declared.
using System;
using System.Runtime.InteropServices;

namespace DirectShowLib
{
    /// <summary>
    /// The managed IEnumPins over the native enumerator.
    /// </summary>
    internal class PinEnumerator : IEnumPins
    {
        private readonly INativeEnumPins pins;

        public PinEnumerator(INativeEnumPins pins)
        {
            this.pins = pins;
        }

        public int Next(int cPins, IPin[] ppPins, IntPtr pcFetched)
        {
            int fetched = 0;
            int hr = 0;
            while (fetched < cPins && (hr = pins.Next(1, out ppPins[fetched], IntPtr.Zero)) == 0)
            {
                fetched++;
            }
            if (pcFetched != IntPtr.Zero)
            {
                Marshal.WriteInt32(pcFetched, fetched);
            }
            return hr < 0 ? hr : fetched == cPins ? 0 : 1;
        }
    }
}
