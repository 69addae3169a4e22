// Stand-in for DirectShowLib, the managed DirectShow wrapper that 046 CameraGrabber builds its capture
// graph with (not served on NuGet). The COM objects behind these declarations are the native stand-in
// of native/directshow.c, reached through CoCreateInstance of the ole32.dll stand-in: a simulated
// video-otoscope camera that delivers a generated test picture. Only the members 046 calls are declared.
namespace DirectShowLib
{
    /// <summary>
    /// IBaseFilter.EnumPins: the filter's pins, through the native enumerator.
    /// </summary>
    public static class BaseFilterPins
    {
        public static int EnumPins(this IBaseFilter filter, out IEnumPins ppEnum)
        {
            INativeEnumPins pins;
            int hr = ((INativeBaseFilter)filter).EnumPins(out pins);
            ppEnum = hr < 0 ? null : new PinEnumerator(pins);
            return hr;
        }
    }
}
