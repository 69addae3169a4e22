// Stand-in for the streams of a stored session of the external patient database (ISession.Settings,
// ITest.Data): the store writes through, so what a module writes is stored at once.
using System;
using System.IO;

namespace SessionStore
{
    /// <summary>
    /// A session's settings or a test's data, held in memory; every write, truncation or flush
    /// stores the session it belongs to.
    /// </summary>
    internal class SessionStream : MemoryStream
    {
        /// <summary>
        /// Stores the session the stream belongs to; null while it belongs to none.
        /// </summary>
        public Action Changed { get; set; }

        public override void Write(byte[] buffer, int offset, int count)
        {
            base.Write(buffer, offset, count);
            OnChanged();
        }

        public override void WriteByte(byte value)
        {
            base.WriteByte(value);
            OnChanged();
        }

        public override void SetLength(long value)
        {
            base.SetLength(value);
            OnChanged();
        }

        public override void Flush()
        {
            base.Flush();
            OnChanged();
        }

        private void OnChanged()
        {
            Action changed = Changed;
            if (changed != null)
                changed();
        }
    }
}
