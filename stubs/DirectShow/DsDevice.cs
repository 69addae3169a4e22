// Stand-in for DirectShowLib, the managed DirectShow wrapper that 046 CameraGrabber builds its capture
// graph with (not served on NuGet). The COM objects behind these declarations are the native stand-in
// of native/directshow.c, reached through CoCreateInstance of the ole32.dll stand-in: a simulated
// video-otoscope camera that delivers a generated test picture. Only the members 046 calls are declared.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace DirectShowLib
{
    /// <summary>
    /// A device of a category as the system's device enumerator lists it. The stand-in lists the devices
    /// of the simulated video otoscope under the names and categories CameraGrabber looks for; each
    /// moniker binds to a filter of the native stand-in.
    /// </summary>
    public class DsDevice
    {
        private static readonly string[,] devices =
        {
            { "e5323777-f976-4f5b-9b55-b94699c46e44", "ImagingSource DFG/USB29" },
            { "e5323777-f976-4f5b-9b55-b94699c46e44", "DFG/USB29" },
            { "108f647f-cb93-4d07-ba34-59ec3c34a54c", "TransForm" },
            { "108f647f-cb93-4d07-ba34-59ec3c34a54c", "FS-L Stream Device" },
            { "c1f400a0-3f08-11d3-9f0b-006008039e37", "AQ" },
            { "c1f400a0-3f08-11d3-9f0b-006008039e37", "" }
        };

        private DsDevice(IMoniker moniker, string name)
        {
            Mon = moniker;
            Name = name;
        }

        public IMoniker Mon { get; private set; }

        public string Name { get; private set; }

        public static DsDevice[] GetDevicesOfCat(Guid category)
        {
            List<DsDevice> result = new List<DsDevice>();
            for (int i = 0; i < devices.GetLength(0); i++)
            {
                if (new Guid(devices[i, 0]) == category)
                {
                    IntPtr moniker = NativeStandIn.CreateDeviceMoniker(devices[i, 1]);
                    result.Add(new DsDevice((IMoniker)Marshal.GetObjectForIUnknown(moniker), devices[i, 1]));
                    Marshal.Release(moniker);
                }
            }
            return result.ToArray();
        }
    }
}
