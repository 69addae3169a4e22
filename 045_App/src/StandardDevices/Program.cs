using System;
using System.Collections.Generic;
using System.IO;
using ZALNERO.Landetor.Common.HardwareControl;
using ZALNERO.Landetor.Common.HardwareControl.Hardware;
using ZenveNo.StandardCommunication;
using ZALNERO.Landetor.Common.HardwareControl.StandardCommands;
using ZALNERO.Landetor.Common.HardwareControl.Properties;
using ZenveNo.Compress;

namespace StandardDevices
{
    /// <summary>
    /// Simulated link: always reports one device with serial 0, and answers only the license-key
    /// read with built-in data.
    /// </summary>
    class StandardDevice : IStandardCommunication
    {     
        long serial;
        bool connected;        
        readonly
        string productVersion;
        private SurpriseRemovedDelegate surpriseRemoved;
        private TimeoutHandlerDelegate timeoutHandler;

        public StandardDevice(string productVersion)
        {
            // -1 marks no device chosen yet; Serial cannot be read until Connect succeeds.
            serial = -1;
            this.productVersion = productVersion;
        }

        public IList<long> FindDevices()
        {
            // The simulator only ever offers serial 0, so callers that pick the first found device
            // connect to it.
            return new long[1] {0};
        }
        public long Serial
        {
            get
            {
                if (!connected)
                    throw new DeviceNotFoundException();
                return serial;
            }
        }

        public bool Connected
        {
            get { return connected; }
        }

        public bool Connect(long deviceSerial)
        {
            // Accepts the one offered serial 0 and also -1, which callers may pass to mean any
            // device; every other serial fails without changing state.
            if (deviceSerial == 0 || deviceSerial == -1)
            {
                serial = 0;
                connected = true;
                return true;
            }
            return false;
        }

        public void Disconnect()
        {
            // Serial stays 0 after disconnect, but the Serial getter throws again until the next
            // Connect.
            connected = false;
        }

        public string HardwareTypeId
        {
            get { return Naming2.Win32Driver; }
		}
        public void SendCommand(ushort command, ref Parameters up)
        {
        }

        public void SendCommand(ushort command, ref Parameters up, Stream os, int size)
        {
        }

        /// <summary>
        /// Only command 16386 writes data; every other command leaves the output stream untouched,
        /// so callers read nothing back.
        /// </summary>
        public void SendCommand(ushort command, ref Parameters up, Stream os)
        {
            if(command == 16386)
            {
                // The full built-in license blob is written in one call, whatever the parameters
                // ask for.
                os.Write(Resources.SimLicData, 0, Resources.SimLicData.Length);
            }
        }

        public void SetEventReceiver(ushort eventType, NewEventDelegate receiver)
        {
        }

        public void SetEventReceiver(ushort eventType, NewRealtimeEventDelegate receiver)
        {
        }

        public NewEventDelegate GetEventReicever(ushort eventType)
        {
            return null;
        }

        public NewRealtimeEventDelegate GetRealtimeEventReicever(ushort eventType)
        {
            return null;
        }

        public void RemoveEventReceiver(ushort eventType)
        {
        }

        public void SendDummyEventResponses(ushort eventType)
        {
        }

        /// <summary>
        /// Handlers are kept but never raised, because a simulated device cannot be removed.
        /// </summary>
        public event SurpriseRemovedDelegate SurpriseRemoved
        {
            add { surpriseRemoved = (SurpriseRemovedDelegate)System.Delegate.Combine(surpriseRemoved, value); }            
            remove { surpriseRemoved = (SurpriseRemovedDelegate)System.Delegate.Remove(surpriseRemoved, value); }
        }

        public TimeoutHandlerDelegate TimeoutHandler
        {
            get { return timeoutHandler; }
            set { timeoutHandler = value; }
        }

        public ProductInformation ProductInformation
        {
            get
            {
                return new ProductInformation("mGC9dSoJBJwJUaEmz5W", productVersion);
            }
        }

        public int DataInSize
        {
            // Same 64 KiB as the calibration block size, so one block fits in a single transfer.
            get { return 64*1024; }
        }

        public int DataOutSize
        {
            get { return 64*1024; }
        }

        public UnknownEventDelegate UnknownEvent
        {
            get
            {
                return null;
            }
            set
            {
            }
        }

        public T GetInterface<T>() where T : class
        {
            return null;
        }
    }
}
