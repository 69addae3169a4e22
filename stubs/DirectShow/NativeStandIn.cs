// Stand-in for DirectShowLib, the managed DirectShow wrapper that 046 CameraGrabber builds its capture
// graph with (not served on NuGet). The COM objects behind these declarations are the native stand-in
// of native/directshow.c, reached through CoCreateInstance of the ole32.dll stand-in: a simulated
// video-otoscope camera that delivers a generated test picture. Only the members 046 calls are declared.
using System;
using System.Runtime.InteropServices;

namespace DirectShowLib
{
    /// <summary>
    /// The exports of the native stand-in (libole32.so). Loading it when this assembly loads makes Mono's
    /// COM activation (CoCreateInstance in "ole32.dll", called from the runtime's own library) find it too.
    /// </summary>
    internal static class NativeStandIn
    {
        [DllImport("ole32.dll", EntryPoint = "DsStandInCreateDeviceMoniker", CharSet = CharSet.Unicode)]
        internal static extern IntPtr CreateDeviceMoniker(string name);

        [DllImport("ole32.dll", EntryPoint = "DsStandInLoaded")]
        private static extern int Loaded();

        [System.Runtime.CompilerServices.ModuleInitializer]
        internal static void Load()
        {
            try
            {
                Loaded();
            }
            catch (DllNotFoundException)
            {
            }
        }
    }
}
