using ZALNERO.VO.Data;

namespace ZALNERO.VO.Logic
{
    /// <summary>
    /// Handler for a change of the main session; receives the new session.
    /// </summary>
    public delegate void MainSessionChangedDelegate(SessionData session);
}
