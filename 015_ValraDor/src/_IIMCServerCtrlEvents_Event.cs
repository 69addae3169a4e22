namespace ValraDor {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Managed events of the source interface; the event provider advises the control's
    /// connection point for each handler.
    /// </summary>
    [ComEventInterface(typeof(_IIMCServerCtrlEvents), typeof(_IIMCServerCtrlEvents_EventProvider))]
    [TypeLibType(TypeLibTypeFlags.FHidden)]
    [ComVisible(false)]
    public interface _IIMCServerCtrlEvents_Event {
        
        event _IIMCServerCtrlEvents_ClientCmdEventHandler ClientCmd;
        
        event _IIMCServerCtrlEvents_StopEventHandler Stop;
    }
}
