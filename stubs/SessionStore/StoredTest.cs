// Stand-in for a test record of the external patient database (ZenveNo.DatabaseInterface.ITest).
using System.IO;
using ZenveNo.DatabaseInterface;

namespace SessionStore
{
    /// <summary>
    /// A test of a session; its data is kept in memory and stored with the session when written.
    /// </summary>
    public class StoredTest : ITest
    {
        private readonly SessionStream data;

        public StoredTest(string name, byte[] data)
        {
            Name = name;
            this.data = new SessionStream();
            this.data.Write(data, 0, data.Length);
            this.data.Position = 0;
        }

        public string Name { get; private set; }

        public Stream Data
        {
            get { return data; }
        }

        internal SessionStream Stream
        {
            get { return data; }
        }

        internal byte[] GetBytes()
        {
            return data.ToArray();
        }
    }
}
