namespace ZALNERO.VO.Logic
{
    /// <summary>
    /// Takes no arguments, so handlers must query the state they need.
    /// </summary>
    public delegate void NewTestSelectedDelegate();
}
