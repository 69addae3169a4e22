using System;
using System.Threading;

namespace ZenveNo.StandardCommunication
{
    /// <summary>
    /// Runs commands on a link that may take longer than the link's usual reply time.
    /// </summary>
    public class CommunicationHelper
    {
        public IStandardCommunication Communication { get; set; }

        /// <summary>
        /// Runs send while a late reply is waited for up to timeout ms more; the link's own timeout
        /// handler is put back afterwards, also when send throws.
        /// </summary>
        public void SendWithLongTimeout(int timeout, Action send)
        {
            TimeoutHandlerDelegate previous = Communication.TimeoutHandler;
            Communication.TimeoutHandler = waitResponse => waitResponse.WaitOne(timeout, false);
            try
            {
                send();
            }
            finally
            {
                Communication.TimeoutHandler = previous;
            }
        }
    }
}
