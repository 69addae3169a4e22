using ZALNERO.VO.SettingsData;

namespace ZALNERO.VO.Logic
{
    /// <summary>
    /// Handler for a protocol change; receives the newly active protocol setup.
    /// </summary>
    public delegate void ProtocolChangedDelegate(ProtocolSetup protocol);
}
