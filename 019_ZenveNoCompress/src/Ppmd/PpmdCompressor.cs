/*
 * Implements PPMd through a native library that pulls its input and pushes its output through
 * managed callbacks wrapping the two streams.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;

namespace ZenveNo.Compress.Ppmd
{
    class PpmdCompressor : ICompressor
    {
        /// <summary>
        /// The native side passes a buffer and the number of bytes it wants; the callback writes
        /// back how many it supplied.
        /// </summary>
        private delegate void GetDataDelegate(IntPtr data, ref int size);
        /// <summary>
        /// Receives a block of produced bytes to write out.
        /// </summary>
        private delegate void SetDataDelegate(IntPtr data, int size);

        private enum MrMethod
        {
            Restart,
            CutOff,
            Freeze
        };

        [DllImport("CompressPpmd.dll")]
        private static extern void EncodeData(GetDataDelegate getDataDelegate, SetDataDelegate setDataDelegate, int maxOrder, MrMethod method);

        [DllImport("CompressPpmd.dll")]
        private static extern void DecodeData(GetDataDelegate getDataDelegate, SetDataDelegate setDataDelegate, int maxOrder, MrMethod method);

        #region ICompressor Members

        public CompressionMethod CompressionMethod { get { return CompressionMethod.ppmd; } }

        public void Compress(Stream input, Stream output)
        {
            // Streams that cannot be read or written make the call return without doing anything
            // and without an error.
            if (!input.CanRead || !output.CanWrite) { return; }
            StreamWrapper inputStreamWrapper = new StreamWrapper(input);
            StreamWrapper outputStreamWrapper = new StreamWrapper(output);
            // Model order 16 and Restart mode; Decompress passes these same settings.
            EncodeData(inputStreamWrapper.OnGetData, outputStreamWrapper.OnSetData, 16, MrMethod.Restart);
        }

        public void Decompress(Stream input, Stream output)
        {
            if (!input.CanRead || !output.CanWrite) { return; }
            StreamWrapper inputStreamWrapper = new StreamWrapper(input);
            StreamWrapper outputStreamWrapper = new StreamWrapper(output);
            DecodeData(inputStreamWrapper.OnGetData, outputStreamWrapper.OnSetData, 16, MrMethod.Restart);
        }

        #endregion
    }
}
