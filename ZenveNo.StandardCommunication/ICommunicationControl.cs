namespace ZenveNo.StandardCommunication
{
    /// <summary>
    /// A device control whose link can be read and swapped (for example for a logging wrapper).
    /// </summary>
    public interface ICommunicationControl
    {
        IStandardCommunication Communication { get; set; }

        event CommunicationChangedDelegate CommunicationChangedDelegate;

        event ConnectionEstablishedDelegate ConnectionEstablished;
    }
}
