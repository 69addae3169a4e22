namespace ZenveNo.StandardCommunication
{
    /// <summary>
    /// Raised when the device goes away without a Disconnect.
    /// </summary>
    public delegate void SurpriseRemovedDelegate();
}
