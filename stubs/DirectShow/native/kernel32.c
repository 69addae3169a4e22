/*
 * Stand-in for the one Kernel32.dll export 046 CameraGrabber calls through DllImport: RtlMoveMemory,
 * which copies a frame buffer (memmove). Built to libKernel32.so by stubs/DirectShow/DirectShowLib.csproj.
 */
#include <string.h>

void RtlMoveMemory(void *destination, const void *source, unsigned int length)
{
    memmove(destination, source, length);
}
