// Stand-in for DirectShowLib, the managed DirectShow wrapper that 046 CameraGrabber builds its capture
// graph with (not served on NuGet). The COM objects behind these declarations are the native stand-in
// of native/directshow.c, reached through CoCreateInstance of the ole32.dll stand-in: a simulated
// video-otoscope camera that delivers a generated test picture. Only the members 046 calls are declared.
using System;
using System.Runtime.InteropServices;

namespace DirectShowLib
{
    /// <summary>
    /// The calls that pass an AMMediaType (IAMStreamConfig.SetFormat/GetFormat,
    /// ISampleGrabber.SetMediaType/GetConnectedMediaType), marshalled here as AM_MEDIA_TYPE blocks.
    /// </summary>
    public static class MediaTypeCalls
    {
        public static int SetFormat(this IAMStreamConfig config, AMMediaType pmt)
        {
            return WithBlock(pmt, delegate(IntPtr block) { return ((INativeStreamConfig)config).SetFormat(block); });
        }

        public static int GetFormat(this IAMStreamConfig config, out AMMediaType pmt)
        {
            IntPtr block;
            int hr = ((INativeStreamConfig)config).GetFormat(out block);
            pmt = null;
            if (block != IntPtr.Zero)
            {
                pmt = (AMMediaType)Marshal.PtrToStructure(block, typeof(AMMediaType));
                Marshal.FreeCoTaskMem(block);
            }
            return hr;
        }

        public static int SetMediaType(this ISampleGrabber grabber, AMMediaType pmt)
        {
            return WithBlock(pmt, delegate(IntPtr block) { return ((INativeSampleGrabber)grabber).SetMediaType(block); });
        }

        public static int GetConnectedMediaType(this ISampleGrabber grabber, AMMediaType pmt)
        {
            return WithBlock(pmt, delegate(IntPtr block)
            {
                int hr = ((INativeSampleGrabber)grabber).GetConnectedMediaType(block);
                Marshal.PtrToStructure(block, pmt);
                return hr;
            });
        }

        private static int WithBlock(AMMediaType pmt, Func<IntPtr, int> call)
        {
            IntPtr block = Marshal.AllocCoTaskMem(Marshal.SizeOf(typeof(AMMediaType)));
            try
            {
                Marshal.StructureToPtr(pmt, block, false);
                return call(block);
            }
            finally
            {
                Marshal.FreeCoTaskMem(block);
            }
        }
    }
}
