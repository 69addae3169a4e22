// Stand-in for DirectShowLib, the managed DirectShow wrapper that 046 CameraGrabber builds its capture
// graph with (not served on NuGet). The COM objects behind these declarations are the native stand-in
// of native/directshow.c, reached through CoCreateInstance of the ole32.dll stand-in: a simulated
// video-otoscope camera that delivers a generated test picture. Only the members 046 calls are declared.
using System;

namespace DirectShowLib
{
    public static class FormatType
    {
        public static readonly Guid VideoInfo = new Guid("05589f80-c356-11ce-bf01-00aa0055595a");
    }
}
