using ZALNERO.REM.SettingsData;

namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// Another protocol became current.
    /// </summary>
    public delegate void NewProtocolSelectedDelegate(ProtocolSetup protocol);
}
