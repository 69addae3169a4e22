using System;

namespace ZenveNo.ModuleControlInterface.Auxiliary
{
    /// <summary>
    /// The suite's lock: while it is locked, the modules refuse changes.
    /// </summary>
    public interface IPasswordProtection
    {
        bool Locked { get; }

        /// <summary>
        /// Raised with the new lock state.
        /// </summary>
        event Action<bool> LockedChanged;
    }
}
