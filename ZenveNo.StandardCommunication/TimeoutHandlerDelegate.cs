using System.Threading;

namespace ZenveNo.StandardCommunication
{
    /// <summary>
    /// Called when a reply is late; waits on the handle and returns whether the reply came.
    /// </summary>
    public delegate bool TimeoutHandlerDelegate(WaitHandle waitResponse);
}
