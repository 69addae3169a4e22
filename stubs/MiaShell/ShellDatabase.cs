// Stand-in for the external database shell's database (ZenveNo.MIA.IMia) as the shell hands it to a
// module: examiner 1 is logged in; it keeps no rows; it counts the sessions modules finalized.
using System;
using ZenveNo.MIA;

namespace MiaShell
{
    internal class ShellDatabase : IMia
    {
        public event EventHandler Finalized;

        public int CurrentExaminerId
        {
            get { return 1; }
        }

        public int FinalizedSessions { get; private set; }

        public ZenveNo.MIA.ISession GetSessionObject
        {
            get { return null; }
        }

        public IClient GetClientObject
        {
            get { return null; }
        }

        public ISessionGroup GetSessionGroupObject
        {
            get { return null; }
        }

        public IHardwareGroup GetHardwareGroupObject
        {
            get { return null; }
        }

        public IHardware GetHardwareObject
        {
            get { return null; }
        }

        public void SessionFinalized()
        {
            FinalizedSessions++;
            Finalized?.Invoke(this, EventArgs.Empty);
        }
    }
}
