namespace ValraDor {
    using System.Runtime.InteropServices;
    using System.Threading;
    
    
    internal sealed partial class _IIMCServerCtrlEvents_EventProvider {
        
        /// <summary>
        /// Run by Dispose: unadvises every sink still attached and releases the connection point.
        /// </summary>
        private void Finalize() {
            // The lock is held for the whole teardown, across every Unadvise and the release.
            Monitor.Enter(this);
            try {
                // When null, there is nothing to unadvise or release.
                if ((this.m_ConnectionPoint != null)) {
                    foreach (_IIMCServerCtrlEvents_SinkHelper tmp_SinkHelper in this.m_aEventSinkHelpers) {
                        this.m_ConnectionPoint.Unadvise(tmp_SinkHelper.m_dwCookie);
                    }
                    // Released only after every Unadvise, since each Unadvise goes through this
                    // connection point.
                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                }
            }
            finally {
                // In finally, so an Unadvise that throws does not leave the lock held.
                Monitor.Exit(this);
            }
        }
    }
}
