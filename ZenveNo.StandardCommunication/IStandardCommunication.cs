using System.Collections.Generic;
using System.IO;

namespace ZenveNo.StandardCommunication
{
    /// <summary>
    /// A command link to one device: commands go out with a parameter block (and optionally bulk
    /// data), the device's reply comes back in the same block; device events reach the receivers
    /// set per command id.
    /// </summary>
    public interface IStandardCommunication
    {
        string HardwareTypeId { get; }

        IList<long> FindDevices();

        bool Connect(long serial);

        void Disconnect();

        bool Connected { get; }

        long Serial { get; }

        void SendCommand(ushort command, ref Parameters parameters);

        void SendCommand(ushort command, ref Parameters parameters, Stream sendData, int dataLength);

        void SendCommand(ushort command, ref Parameters parameters, Stream receiveData);

        void SetEventReceiver(ushort command, NewEventDelegate eventReciever);

        void SetEventReceiver(ushort command, NewRealtimeEventDelegate eventReciever);

        void RemoveEventReceiver(ushort command);

        NewEventDelegate GetEventReicever(ushort command);

        NewRealtimeEventDelegate GetRealtimeEventReicever(ushort command);

        UnknownEventDelegate UnknownEvent { get; set; }

        void SendDummyEventResponses(ushort command);

        event SurpriseRemovedDelegate SurpriseRemoved;

        TimeoutHandlerDelegate TimeoutHandler { get; set; }

        ProductInformation ProductInformation { get; }

        int DataInSize { get; }

        int DataOutSize { get; }

        T GetInterface<T>() where T : class;
    }
}
