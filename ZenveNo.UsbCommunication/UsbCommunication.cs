using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using ZenveNo.StandardCommunication;

namespace ZenveNo.UsbCommunication
{
    /// <summary>
    /// The USB link to the units of one product id. It hands every call on to the unit's link
    /// named, assembly-qualified, by the program's setting LandetorCommunication (appSettings of its
    /// .config file) and created through its parameterless constructor; 044's link factory hands out
    /// this link too, so every program reaches the same unit (on this machine the measuring unit's
    /// stand-in in stubs/MeasuringUnit). Without the setting, or when
    /// the type can't be loaded, the constructor throws and callers fall back to VoidCommunication,
    /// as they do without a driver.
    /// </summary>
    public class UsbCommunication : IStandardCommunication
    {
        private const string SettingName = "LandetorCommunication";

        private readonly IStandardCommunication driver;

        public UsbCommunication(int productId)
        {
            string typeName = ConfigurationManager.AppSettings[SettingName];
            if (string.IsNullOrEmpty(typeName))
                throw new ConfigurationErrorsException(SettingName);
            Type type = Type.GetType(typeName, true);
            driver = (IStandardCommunication)Activator.CreateInstance(type);
        }

        public string HardwareTypeId
        {
            get { return driver.HardwareTypeId; }
        }

        public IList<long> FindDevices()
        {
            return driver.FindDevices();
        }

        public bool Connect(long serial)
        {
            return driver.Connect(serial);
        }

        public void Disconnect()
        {
            driver.Disconnect();
        }

        public bool Connected
        {
            get { return driver.Connected; }
        }

        public long Serial
        {
            get { return driver.Serial; }
        }

        public void SendCommand(ushort command, ref Parameters parameters)
        {
            driver.SendCommand(command, ref parameters);
        }

        public void SendCommand(ushort command, ref Parameters parameters, Stream sendData, int dataLength)
        {
            driver.SendCommand(command, ref parameters, sendData, dataLength);
        }

        public void SendCommand(ushort command, ref Parameters parameters, Stream receiveData)
        {
            driver.SendCommand(command, ref parameters, receiveData);
        }

        public void SetEventReceiver(ushort command, NewEventDelegate eventReciever)
        {
            driver.SetEventReceiver(command, eventReciever);
        }

        public void SetEventReceiver(ushort command, NewRealtimeEventDelegate eventReciever)
        {
            driver.SetEventReceiver(command, eventReciever);
        }

        public void RemoveEventReceiver(ushort command)
        {
            driver.RemoveEventReceiver(command);
        }

        public NewEventDelegate GetEventReicever(ushort command)
        {
            return driver.GetEventReicever(command);
        }

        public NewRealtimeEventDelegate GetRealtimeEventReicever(ushort command)
        {
            return driver.GetRealtimeEventReicever(command);
        }

        public UnknownEventDelegate UnknownEvent
        {
            get { return driver.UnknownEvent; }
            set { driver.UnknownEvent = value; }
        }

        public void SendDummyEventResponses(ushort command)
        {
            driver.SendDummyEventResponses(command);
        }

        public event SurpriseRemovedDelegate SurpriseRemoved
        {
            add { driver.SurpriseRemoved += value; }
            remove { driver.SurpriseRemoved -= value; }
        }

        public TimeoutHandlerDelegate TimeoutHandler
        {
            get { return driver.TimeoutHandler; }
            set { driver.TimeoutHandler = value; }
        }

        public ProductInformation ProductInformation
        {
            get { return driver.ProductInformation; }
        }

        public int DataInSize
        {
            get { return driver.DataInSize; }
        }

        public int DataOutSize
        {
            get { return driver.DataOutSize; }
        }

        public T GetInterface<T>() where T : class
        {
            return driver.GetInterface<T>();
        }
    }
}
