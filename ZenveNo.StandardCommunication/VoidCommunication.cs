using System.Collections.Generic;
using System.IO;

namespace ZenveNo.StandardCommunication
{
    /// <summary>
    /// The link used when no device driver could be loaded: it finds no device, never connects,
    /// and a command or the serial throws DeviceNotFoundException.
    /// </summary>
    public class VoidCommunication : IStandardCommunication
    {
        /// <summary>
        /// These are only kept so that a value set is read back. This class never invokes either
        /// delegate.
        /// </summary>
        private UnknownEventDelegate unknownEvent;
        private TimeoutHandlerDelegate timeoutHandler;

        public string HardwareTypeId
        {
            get { return ""; }
        }

        /// <summary>
        /// Returns an empty array rather than null, so callers can count or enumerate the result
        /// without a check.
        /// </summary>
        public IList<long> FindDevices()
        {
            return new long[0];
        }

        /// <summary>
        /// Always false, whatever serial is given, and Connected stays false.
        /// </summary>
        public bool Connect(long serial)
        {
            return false;
        }

        public void Disconnect()
        {
        }

        public bool Connected
        {
            get { return false; }
        }

        /// <summary>
        /// Throws, as the commands do, because no device is ever connected.
        /// </summary>
        public long Serial
        {
            get { throw new DeviceNotFoundException(); }
        }

        public void SendCommand(ushort command, ref Parameters parameters)
        {
            throw new DeviceNotFoundException();
        }

        public void SendCommand(ushort command, ref Parameters parameters, Stream sendData, int dataLength)
        {
            throw new DeviceNotFoundException();
        }

        public void SendCommand(ushort command, ref Parameters parameters, Stream receiveData)
        {
            throw new DeviceNotFoundException();
        }

        public void SetEventReceiver(ushort command, NewEventDelegate eventReciever)
        {
        }

        public void SetEventReceiver(ushort command, NewRealtimeEventDelegate eventReciever)
        {
        }

        public void RemoveEventReceiver(ushort command)
        {
        }

        /// <summary>
        /// Receivers are not stored, so every lookup returns null, even after SetEventReceiver.
        /// </summary>
        public NewEventDelegate GetEventReicever(ushort command)
        {
            return null;
        }

        public NewRealtimeEventDelegate GetRealtimeEventReicever(ushort command)
        {
            return null;
        }

        public UnknownEventDelegate UnknownEvent
        {
            get { return unknownEvent; }
            set { unknownEvent = value; }
        }

        public void SendDummyEventResponses(ushort command)
        {
        }

        /// <summary>
        /// Never raised: there is no device to remove.
        /// </summary>
        public event SurpriseRemovedDelegate SurpriseRemoved;

        public TimeoutHandlerDelegate TimeoutHandler
        {
            get { return timeoutHandler; }
            set { timeoutHandler = value; }
        }

        public ProductInformation ProductInformation
        {
            // A new object with empty names on each read.
            get { return new ProductInformation("", ""); }
        }

        public int DataInSize
        {
            get { return 0; }
        }

        public int DataOutSize
        {
            get { return 0; }
        }

        /// <summary>
        /// No interface is supported, so the result is null for every T.
        /// </summary>
        public T GetInterface<T>() where T : class
        {
            return null;
        }
    }
}
