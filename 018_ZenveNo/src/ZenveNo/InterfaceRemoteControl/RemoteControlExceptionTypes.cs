namespace ZenveNo.InterfaceRemoteControl
{
    /// <summary>
    /// Exception ids both sides know without the id table: System.Exception is the first id the
    /// table gives out.
    /// </summary>
    public enum RemoteControlExceptionTypes
    {
        Exception = 1
    }
}
