// Stand-in for DirectShowLib, the managed DirectShow wrapper that 046 CameraGrabber builds its capture
// graph with (not served on NuGet). The COM objects behind these declarations are the native stand-in
// of native/directshow.c, reached through CoCreateInstance of the ole32.dll stand-in: a simulated
// video-otoscope camera that delivers a generated test picture. Only the members 046 calls are declared.
using System;
using System.Runtime.InteropServices;

namespace DirectShowLib
{
    /// <summary>
    /// Finds a pin of a filter by name, direction or category. The stand-in camera names its pins after
    /// their category ("Capture", "Analog Video In"), so a category is found by that name.
    /// </summary>
    public static class DsFindPin
    {
        public static IPin ByName(IBaseFilter filter, string name)
        {
            return Find(filter, delegate(PinInfo info) { return info.name == name; }, 0);
        }

        public static IPin ByDirection(IBaseFilter filter, PinDirection direction, int index)
        {
            return Find(filter, delegate(PinInfo info) { return info.dir == direction; }, index);
        }

        public static IPin ByCategory(IBaseFilter filter, Guid category, int index)
        {
            string name = category == PinCategory.Capture ? "Capture" : category == PinCategory.AnalogVideoIn ? "Analog Video In" : null;
            return Find(filter, delegate(PinInfo info) { return info.name == name; }, index);
        }

        private static IPin Find(IBaseFilter filter, Predicate<PinInfo> match, int index)
        {
            IEnumPins pins;
            if (filter == null || filter.EnumPins(out pins) < 0)
            {
                return null;
            }
            IPin[] pin = new IPin[1];
            while (pins.Next(1, pin, IntPtr.Zero) == 0)
            {
                PinInfo info;
                pin[0].QueryPinInfo(out info);
                if (match(info) && index-- == 0)
                {
                    return pin[0];
                }
            }
            return null;
        }
    }
}
