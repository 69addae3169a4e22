namespace ZenveNo.StandardCommunication
{
    /// <summary>
    /// Raised when an ICommunicationControl is given another link.
    /// </summary>
    public delegate void CommunicationChangedDelegate(IStandardCommunication communication);
}
