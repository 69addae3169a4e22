/*
 * Declares the COM bindings for an IMC server control. It has a dual interface with two dispatch
 * methods and a creatable class that implements it and exposes ClientCmd and Stop as .NET events.
 * It also declares the outgoing dispatch interface the COM object calls back on, and the delegate
 * types for those events. Managed calls go into the COM object through the extern methods, and
 * callbacks come back through the event interface.
 */
namespace ValraDor {
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// The GUID identifies the interface to COM, and the dual and dispatchable flags let callers
    /// reach it through the vtable or through IDispatch using the DispIds below.
    /// </summary>
    [Guid("58029D50-0D1B-11D3-9660-00C04F8305AC")]
    [TypeLibType(TypeLibTypeFlags.FDual | TypeLibTypeFlags.FDispatchable)]
    [ComImport()]
    public interface IIMCServerCtrl {
        /// <summary>
        /// vaCmd is marshalled as a VARIANT, so any value COM can hold in a VARIANT can be passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void IMCDataReady([In()] [MarshalAs(UnmanagedType.Struct)] object vaCmd);
        
        /// <summary>
        /// The client object is marshalled as an IDispatch pointer.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void SetIMCClient([MarshalAs(UnmanagedType.IDispatch)] object pDispIMCClient);
    }
    
    [Guid("58029D51-0D1B-11D3-9660-00C04F8305AC")]
    [ClassInterface(ClassInterfaceType.None)]
    [TypeLibType(TypeLibTypeFlags.FCanCreate)]
    [ComSourceInterfaces("ValraDor._IIMCServerCtrlEvents\0\0")]
    [ComImport()]
    public class IMCServerCtrlClass : IIMCServerCtrl, IMCServerCtrl, _IIMCServerCtrlEvents_Event {
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void IMCDataReady([In()] [MarshalAs(UnmanagedType.Struct)] object vaCmd);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void SetIMCClient([MarshalAs(UnmanagedType.IDispatch)] object pDispIMCClient);
        
        /// <summary>
        /// The delegate signature mirrors ClientCmd in the outgoing interface, so handlers get the
        /// same four arguments the COM object sends.
        /// </summary>
        public virtual extern event _IIMCServerCtrlEvents_ClientCmdEventHandler ClientCmd;
        
        public virtual extern event _IIMCServerCtrlEvents_StopEventHandler Stop;
    }
    
    /// <summary>
    /// Outgoing interface is dispatch-only. In ClientCmd, pvData and pResult are in/out, so a
    /// handler can change them and the COM caller sees the new values.
    /// </summary>
    [Guid("58029D52-0D1B-11D3-9660-00C04F8305AC")]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [ComImport()]  
    public interface _IIMCServerCtrlEvents {
        
        // Methods:
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        void ClientCmd(int CommandID, int lParam, [In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object pvData, [In()] [Out()] ref int pResult);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        void Stop();
    }
    
    /// <summary>
    /// ComVisible(false) keeps these delegate types out of what COM sees.
    /// </summary>
    [ComVisible(false)]
    public delegate void _IIMCServerCtrlEvents_ClientCmdEventHandler(int CommandID, int lParam, [In()] [Out()] [MarshalAs(UnmanagedType.Struct)] ref object pvData, [In()] [Out()] ref int pResult);
    
    [ComVisible(false)]
    public delegate void _IIMCServerCtrlEvents_StopEventHandler();
}
