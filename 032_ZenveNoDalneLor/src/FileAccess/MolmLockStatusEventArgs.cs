using System;

namespace ZenveNo.DalneLor.FileAccess
{
    // Summary: Provides data for the IMolm.LockStatusUpdated event.
    public class MolmLockStatusEventArgs : EventArgs
    {
        public MolmLockStatusEventArgs(bool locked)
        {
            this.Locked = locked;
        }

        // Summary: Gets a value indicating whether the measurement module is now locked.
        public bool Locked { get; private set; }
    }
}
