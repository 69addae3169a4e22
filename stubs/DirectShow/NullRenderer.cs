// Stand-in for DirectShowLib, the managed DirectShow wrapper that 046 CameraGrabber builds its capture
// graph with (not served on NuGet). The COM objects behind these declarations are the native stand-in
// of native/directshow.c, reached through CoCreateInstance of the ole32.dll stand-in: a simulated
// video-otoscope camera that delivers a generated test picture. Only the members 046 calls are declared.
using System.Runtime.InteropServices;

namespace DirectShowLib
{
    [ComImport, Guid("c1f400a4-3f08-11d3-9f0b-006008039e37")]
    public class NullRenderer
    {
    }
}
