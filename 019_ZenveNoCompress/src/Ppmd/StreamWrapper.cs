/*
 * Adapts a managed stream to the native PPMd callbacks by copying bytes between unmanaged buffers
 * and the stream.
 */
using System;
using System.Runtime.InteropServices;
using System.IO;

namespace ZenveNo.Compress.Ppmd
{
    class StreamWrapper
    {
        Stream stream;
        public StreamWrapper(Stream stream)
        {
            this.stream = stream;
        }
        //Invoked by PPMd compression method.
        public void OnGetData(IntPtr data, ref int size)
        {
            byte[] bytes = new byte[size];
            // The stream may return fewer bytes than asked, zero at its end; size is overwritten
            // so the native side and the copy use the real count.
            size = stream.Read(bytes, 0, size);
            Marshal.Copy(bytes, 0, data, size);
        }
        public void OnSetData(IntPtr data, int size)
        {
            byte[] bytes = new byte[size];
            Marshal.Copy(data, bytes, 0, size);
            stream.Write(bytes, 0, size);
        }
    }
}
