namespace ZenveNo.StandardCommunication
{
    /// <summary>
    /// Raised when an ICommunicationControl has connected its device.
    /// </summary>
    public delegate void ConnectionEstablishedDelegate();
}
