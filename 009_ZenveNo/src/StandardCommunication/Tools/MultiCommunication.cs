/*
 * Presents several IStandardCommunication connections, passed to the constructor, as one. Device
 * search, event-receiver registration, UnknownEvent assignment and SurpriseRemoved handlers go to
 * every connection. Connect tries the connections in order and keeps the first one that accepts
 * the serial as the active connection, and commands, serial, buffer sizes and the timeout handler
 * then go only to that one. With no active connection, most of those members throw
 * DeviceNotFoundException, while Connected, the receiver getters, TimeoutHandler and
 * ProductInformation return false, null or empty values instead. Disconnect clears the active
 * connection so that a later Connect can choose again.
 */
using System.Collections.Generic;
using System.IO;

namespace ZenveNo.StandardCommunication.Tools
{
    public class MultiCommunication : IStandardCommunication
    {
        /// <summary>
        /// Array order decides the result of Connect, of HardwareTypeId and GetInterface when
        /// nothing is active, and of the UnknownEvent getter, since each of these takes the first
        /// connection that matches.
        /// </summary>
        IStandardCommunication[] slaveConnections;
        public IStandardCommunication[] SlaveConnections
        {
            get { return slaveConnections; }
        }

        IStandardCommunication activeConnection;
        public IStandardCommunication ActiveConnection
        {
            get { return activeConnection; }
        }



        public string HardwareTypeId
        {
            get
            {
                // With no active connection, the first connection that reports a non-empty id
                // wins, and an empty string is returned if none does.
                if (activeConnection != null)
                    return activeConnection.HardwareTypeId;

                foreach (IStandardCommunication slave in slaveConnections)
                {
                    string id = slave.HardwareTypeId;
                    if (id != "")
                        return id;
                }

                return "";
            }
        }

        public MultiCommunication(params IStandardCommunication[] slaveConnections)
        {
            // The array reference is stored as given; calling with no arguments gives an empty
            // array, so every loop does nothing and FindDevices returns an empty list.
            this.slaveConnections = slaveConnections;
        }


        public IList<long> FindDevices()
        {
            List<long> deviceList  = new List<long>();

            // Serials from all connections are joined in array order, and a device reported by two
            // connections appears twice.
            foreach (IStandardCommunication slave in slaveConnections)
                deviceList.AddRange(slave.FindDevices());

            return deviceList;
        }

        public bool Connect(long serial)
        {
            foreach (IStandardCommunication slave in slaveConnections)
            {
                // Later connections are not tried once one succeeds; if all of them fail,
                // activeConnection keeps whatever value it had before.
                if (slave.Connect(serial))
                {
                    activeConnection = slave;
                    return true;
                }
            }
            
            return false;
        }

        public void Disconnect()
        {
            if (activeConnection != null)
            {
                activeConnection.Disconnect();
                // Cleared so that later calls report not connected or throw until Connect succeeds
                // again.
                activeConnection = null;
            }
        }

        public bool Connected
        {
            get
            {
                if (activeConnection == null)
                    return false;

                return activeConnection.Connected;
            }
        }

        public long Serial
        {
            get
            {
                if (activeConnection == null)
                    throw new DeviceNotFoundException();

                return activeConnection.Serial;
            }
        }

        public void SendCommand(ushort command, ref Parameters parameters)
        {
            if (activeConnection == null)
                throw new DeviceNotFoundException();

            activeConnection.SendCommand(command, ref parameters);
        }

        public void SendCommand(ushort command, ref Parameters parameters, Stream sendData, int dataLength)
        {
            if (activeConnection == null)
                throw new DeviceNotFoundException();

            activeConnection.SendCommand(command, ref parameters, sendData, dataLength);
        }

        public void SendCommand(ushort command, ref Parameters parameters, Stream receiveData)
        {
            if (activeConnection == null)
                throw new DeviceNotFoundException();

            activeConnection.SendCommand(command, ref parameters, receiveData);
        }


        public void SetEventReceiver(ushort command, NewEventDelegate eventReciever)
        {
            // Setting the receiver on every connection keeps it in place whichever one Connect
            // picks later.
            foreach (IStandardCommunication slave in slaveConnections)
                slave.SetEventReceiver(command, eventReciever);
        }

        public void SetEventReceiver(ushort command, NewRealtimeEventDelegate eventReciever)
        {
            foreach (IStandardCommunication slave in slaveConnections)
                slave.SetEventReceiver(command, eventReciever);
        }

        public void RemoveEventReceiver(ushort command)
        {
            foreach (IStandardCommunication slave in slaveConnections)
                slave.RemoveEventReceiver(command);
        }

        public NewEventDelegate GetEventReicever(ushort command)
        {
            // The getters read only the active connection, so a receiver set before connecting is
            // reported only once Connect has succeeded.
            if (activeConnection == null)
                return null;

            return activeConnection.GetEventReicever(command);
        }

        public NewRealtimeEventDelegate GetRealtimeEventReicever(ushort command)
        {
            if (activeConnection == null)
                return null;

            return activeConnection.GetRealtimeEventReicever(command);
        }

        public UnknownEventDelegate UnknownEvent
        {
            get
            {
                // The loop returns on its first pass, giving the first connection's value, or null
                // for an empty array. After a set through this property every connection holds the
                // same value.
                foreach (IStandardCommunication slave in slaveConnections)
                    return slave.UnknownEvent;

                return null;
            }

            set 
            {
                foreach (IStandardCommunication slave in slaveConnections)
                    slave.UnknownEvent = value;
            }
        }

        public void SendDummyEventResponses(ushort command)
        {
            if (activeConnection == null)
                throw new DeviceNotFoundException();

            activeConnection.SendDummyEventResponses(command);
        }

        public event SurpriseRemovedDelegate SurpriseRemoved
        {
            add
            {
                // The handler is added to and removed from every connection, not only the active
                // one.
                foreach (IStandardCommunication slave in slaveConnections)
                    slave.SurpriseRemoved += value;
            }

            remove
            {
                foreach (IStandardCommunication slave in slaveConnections)
                    slave.SurpriseRemoved -= value;
            }
        }

        public TimeoutHandlerDelegate TimeoutHandler
        {
            get
            {
                if (activeConnection != null)
                    return activeConnection.TimeoutHandler;

                return null;
            }

            set
            {
                // With no active connection the value is dropped and not kept for a later Connect,
                // so it must be set after connecting.
                if (activeConnection != null)
                    activeConnection.TimeoutHandler = value;
            }
        }

        public ProductInformation ProductInformation
        {
            get
            {
                // Returns a ProductInformation built from two empty strings instead of throwing.
                if (activeConnection == null)
                    return new ProductInformation("", "");

                return activeConnection.ProductInformation;
            }
        }

        public int DataInSize
        {
            get 
            {
                if (activeConnection == null)
                    throw new DeviceNotFoundException();

                // Like DataOutSize, this gives the active connection's value and throws
                // DeviceNotFoundException when no connection is active.
                return activeConnection.DataInSize; 
            }
        }

        public int DataOutSize
        {
            get 
            {
                if (activeConnection == null)
                    throw new DeviceNotFoundException();

                return activeConnection.DataOutSize; 
            }
        }


        /// <summary>
        /// Returns the first non-null result in array order, even if a different connection is
        /// active; default(T) is null here because T is constrained to a class.
        /// </summary>
        public T GetInterface<T>() where T : class
        {
            foreach (IStandardCommunication slave in slaveConnections)
            {
                T communicationObject = slave.GetInterface<T>();

                if (communicationObject != null)
                    return communicationObject;
            }

            return default(T);
        }
    }

}
