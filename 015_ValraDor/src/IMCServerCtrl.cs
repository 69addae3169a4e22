namespace ValraDor {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// Coclass interface: the control's methods and its events under one type.
    /// </summary>
    [Guid("58029D50-0D1B-11D3-9660-00C04F8305AC")]
    [CoClass(typeof(IMCServerCtrlClass))]
    [ComImport()]
    public interface IMCServerCtrl : IIMCServerCtrl, _IIMCServerCtrlEvents_Event {
    }
}
