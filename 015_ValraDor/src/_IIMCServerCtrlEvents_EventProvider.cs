/*
 * Connects managed handlers to the COM object's outgoing event interface. The provider holds the
 * object as an IConnectionPointContainer. On the first add to either event it looks up the
 * connection point. Each add then creates a new sink, advises it, and stores the returned cookie,
 * the handler and the sink in a shared list. Remove detaches the first sink whose delegate equals
 * the handler, using its cookie. When that sink was the only one listed, remove also releases the
 * connection point and drops the list, so a later add starts over. All add and remove work runs
 * while holding the lock on the provider.
 */
namespace ValraDor {
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Threading;
    using System.Collections;
    
    
    /// <summary>
    /// Sink handed to the connection point, whose ClientCmd and Stop forward to whichever delegate
    /// is set. Each sink carries one handler, so only one of its two delegates is set by the add
    /// accessors.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IIMCServerCtrlEvents_SinkHelper : ValraDor._IIMCServerCtrlEvents {
        
        /// <summary>
        /// Cookie returned by Advise, and remove passes it to Unadvise to detach exactly this sink.
        /// </summary>
        public int m_dwCookie;
        
        public _IIMCServerCtrlEvents_ClientCmdEventHandler m_ClientCmdDelegate;
        
        public _IIMCServerCtrlEvents_StopEventHandler m_StopDelegate;
        
        public void ClientCmd(int CommandID, int lParam, ref object pvData, ref int pResult) {
            // A sink made for a Stop handler has no ClientCmd delegate, so the call is dropped
            // without error.
            if ((m_ClientCmdDelegate != null)) {
                // Passing by ref lets changes a handler makes to pvData or pResult flow back to
                // the COM caller.
                m_ClientCmdDelegate((CommandID), (lParam), ref (pvData), ref (pResult));
            }
        }
        
        public void Stop() {
            if ((m_StopDelegate != null)) {
                m_StopDelegate();
            }
        }
        
        /// <summary>
        /// Fields start cleared and are filled by the add accessors after Advise succeeds.
        /// </summary>
        internal _IIMCServerCtrlEvents_SinkHelper() : 
                base() {
            this.m_dwCookie = 0;
            this.m_ClientCmdDelegate = null;
            this.m_StopDelegate = null;
        }
    }
    
    internal sealed partial class _IIMCServerCtrlEvents_EventProvider : _IIMCServerCtrlEvents_Event, IDisposable {
        
        /// <summary>
        /// Set once in the constructor, then queried by Init each time a connection point is
        /// needed.
        /// </summary>
        private IConnectionPointContainer m_ConnectionPointContainer;
        
        /// <summary>
        /// Null until the first add and again after the last sink is removed. Remove checks for
        /// null, so removing with no handlers does nothing.
        /// </summary>
        private ArrayList m_aEventSinkHelpers;
        
        /// <summary>
        /// Also acts as the initialised flag: both add accessors call Init whenever this is null.
        /// </summary>
        private IConnectionPoint m_ConnectionPoint;
        
        /// <summary>
        /// Called under the lock before the first Advise. It replaces both the connection point and
        /// the sink list.
        /// </summary>
        private void Init() {
            IConnectionPoint tmp = null;
            System.Guid tmp_guid = new System.Guid(new byte[] {
                        0x52,
                        0x9D,
                        0x02,
                        0x58,
                        0x1B,
                        0x0D,
                        0xD3,
                        0x11,
                        0x96,
                        0x60,
                        0x00,
                        0xC0,
                        0x4F,
                        0x83,
                        0x05,
                        0xAC});
            // Asks the container for the connection point matching the interface ID built from the
            // bytes above.
            this.m_ConnectionPointContainer.FindConnectionPoint(ref tmp_guid, out tmp);
            this.m_ConnectionPoint = tmp;
            this.m_aEventSinkHelpers = new ArrayList();
        }
        
        public event _IIMCServerCtrlEvents_ClientCmdEventHandler ClientCmd {
            add {
                _IIMCServerCtrlEvents_SinkHelper tmp_EventSink;
                int tmp_Cookie;
                // Locking on the provider serialises add and remove across threads, so Init runs
                // once per connection point and the list is never changed concurrently.
                Monitor.Enter(this);
                try {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    tmp_EventSink = new _IIMCServerCtrlEvents_SinkHelper();
                    tmp_Cookie = 0;
                    // Advise runs before the handler is stored. If it throws, the sink never
                    // reaches the list.
                    this.m_ConnectionPoint.Advise(tmp_EventSink, out tmp_Cookie);
                    tmp_EventSink.m_dwCookie = tmp_Cookie;
                    tmp_EventSink.m_ClientCmdDelegate = value;
                    this.m_aEventSinkHelpers.Add(tmp_EventSink);
                }
                finally {
                    Monitor.Exit(this);
                }
            }
            remove {
                _IIMCServerCtrlEvents_SinkHelper tmp_SinkHelper;
                int tmp_Index;
                Monitor.Enter(this);
                try {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int tmp_Size;
                        // The count is read once. The loop breaks right after RemoveAt, so the
                        // shifted list is never indexed again.
                        tmp_Size = this.m_aEventSinkHelpers.Count;
                        tmp_Index = 0;
                        for (
                        ; (tmp_Index < tmp_Size); 
                        tmp_Index = (tmp_Index + 1)) {
                            tmp_SinkHelper = ((_IIMCServerCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[tmp_Index]));
                            if ((tmp_SinkHelper.m_ClientCmdDelegate != null)) {
                                // Delegate equality compares target and method, so adding the same
                                // handler twice makes two sinks, and each remove detaches one.
                                if (tmp_SinkHelper.m_ClientCmdDelegate.Equals(value)) {
                                    this.m_aEventSinkHelpers.RemoveAt(tmp_Index);
                                    this.m_ConnectionPoint.Unadvise(tmp_SinkHelper.m_dwCookie);
                                    // The list holds sinks of both events. With two sinks,
                                    // removing one keeps the connection point. With a size of 1,
                                    // removing the last sink releases the point and nulls both
                                    // fields, so the next add calls Init again.
                                    if ((tmp_Size > 1)) {
                                        break;
                                    }
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                        }
                    }
                }
                finally {
                    Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// Same scheme as ClientCmd, except the sink's Stop delegate is set instead. Sinks of both
        /// events share one list and one connection point.
        /// </summary>
        public event _IIMCServerCtrlEvents_StopEventHandler Stop {
            add {
                _IIMCServerCtrlEvents_SinkHelper tmp_EventSink;
                int tmp_Cookie;
                Monitor.Enter(this);
                try {
                    if ((this.m_ConnectionPoint == null)) {
                        this.Init();
                    }
                    tmp_EventSink = new _IIMCServerCtrlEvents_SinkHelper();
                    tmp_Cookie = 0;
                    this.m_ConnectionPoint.Advise(tmp_EventSink, out tmp_Cookie);
                    tmp_EventSink.m_dwCookie = tmp_Cookie;
                    tmp_EventSink.m_StopDelegate = value;
                    this.m_aEventSinkHelpers.Add(tmp_EventSink);
                }
                finally {
                    Monitor.Exit(this);
                }
            }
            remove {
                _IIMCServerCtrlEvents_SinkHelper tmp_SinkHelper;
                int tmp_Index;
                Monitor.Enter(this);
                try {
                    if ((this.m_aEventSinkHelpers != null)) {
                        int tmp_Size;
                        tmp_Size = this.m_aEventSinkHelpers.Count;
                        tmp_Index = 0;
                        for (
                        ; (tmp_Index < tmp_Size); 
                        tmp_Index = (tmp_Index + 1)) {
                            tmp_SinkHelper = ((_IIMCServerCtrlEvents_SinkHelper)(this.m_aEventSinkHelpers[tmp_Index]));
                            if ((tmp_SinkHelper.m_StopDelegate != null)) {
                                if (tmp_SinkHelper.m_StopDelegate.Equals(value)) {
                                    this.m_aEventSinkHelpers.RemoveAt(tmp_Index);
                                    this.m_ConnectionPoint.Unadvise(tmp_SinkHelper.m_dwCookie);
                                    if ((tmp_Size > 1)) {
                                        break;
                                    }
                                    Marshal.ReleaseComObject(this.m_ConnectionPoint);
                                    this.m_ConnectionPoint = null;
                                    this.m_aEventSinkHelpers = null;
                                    break;
                                }
                            }
                        }
                    }
                }
                finally {
                    Monitor.Exit(this);
                }
            }
        }
        
        /// <summary>
        /// The cast throws InvalidCastException if container does not implement
        /// IConnectionPointContainer. Nothing is connected until the first handler is added.
        /// </summary>
        public _IIMCServerCtrlEvents_EventProvider(object container) : 
                base() {
            this.m_ConnectionPointContainer = ((IConnectionPointContainer)(container));
        }
        
        /// <summary>
        /// Runs Finalize directly, then SuppressFinalize keeps the garbage collector from calling
        /// it again for this object.
        /// </summary>
        public void Dispose() {
            this.Finalize();
            GC.SuppressFinalize(this);
        }
    }
}
