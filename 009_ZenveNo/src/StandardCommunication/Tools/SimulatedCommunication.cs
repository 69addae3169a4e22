/*
 * Lets a script run with no device attached by answering the communication interface with fixed
 * values: every command method returns without touching its arguments, the event registration
 * methods keep nothing, and the lookups return null. Its state is the product name from the
 * constructor, a connected flag that Connect sets and Disconnect clears, and the stored
 * SurpriseRemoved and TimeoutHandler delegates. Device discovery and the serial both report the
 * value 1, so a caller that finds devices and connects to the first one succeeds.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace ZenveNo.StandardCommunication.Tools
{
    /// <summary>
    /// This class is used to test the features of a script without connecting a hardware.
    /// </summary>
    public class SimulatedCommunication : IStandardCommunication
    {
        /// <summary>
        /// Set once in the constructor and read only when ProductInformation is built.
        /// </summary>
        private readonly string m_productName;
        /// <summary>
        /// False until Connect is called; Disconnect resets it, and Connected reads it back.
        /// </summary>
        private bool connected = false;
        /// <summary>
        /// Backing field for the SurpriseRemoved event, changed only through the
        /// compare-and-exchange loops in its add and remove accessors.
        /// </summary>
        private SurpriseRemovedDelegate surpriseRemoved;
        private TimeoutHandlerDelegate timeoutHandler;

        /// <summary>
        /// Create a simulated device.
        /// </summary>
        /// <param name="productName">The name of the simulated device.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SimulatedCommunication(string productName)
        {
            m_productName = productName;
        }

        public string HardwareTypeId
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The same fixed identifier string is returned on every read, whatever the
                // connection state.
                return @"USB\VID_1781&amp;pid_0C00";
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IList<long> FindDevices()
        {
            // Exactly one device with serial 1 is reported, matching the Serial property, so
            // connecting to the first found serial lines up with what Serial later returns.
            return new long[] { 1 };
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool Connect(long serial)
        {
            // The serial argument is not checked; any value connects, and the call reports success
            // every time.
            connected = true;
            return true;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Disconnect()
        {
            connected = false;
        }

        public bool Connected
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return connected;
            }
        }

        public long Serial
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Constant 1 whether or not Connect has been called.
                return 1;
            }
        }

        /// <summary>
        /// The body is empty, so the ref parameters come back exactly as they were passed in, and a
        /// caller reading reply values from them sees its own request values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendCommand(ushort command, ref Parameters parameters)
        {

        }

        /// <summary>
        /// The stream is neither read nor advanced, so its position and dataLength have no effect.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendCommand(ushort command, ref Parameters parameters, Stream sendData, int dataLength)
        {
        }

        /// <summary>
        /// Nothing is written to receiveData, so a MemoryStream passed here stays empty.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendCommand(ushort command, ref Parameters parameters, Stream receiveData)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetEventReceiver(ushort command, NewEventDelegate eventReciever)
        {

        }

        /// <summary>
        /// The delegate is dropped, so no realtime events are ever raised, and
        /// GetRealtimeEventReicever still returns null afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SetEventReceiver(ushort command, NewRealtimeEventDelegate eventReciever)
        {

        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NewEventDelegate GetEventReicever(ushort command)
        {
            // Null for every command, even after SetEventReceiver, because registrations are not
            // stored.
            return null;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public NewRealtimeEventDelegate GetRealtimeEventReicever(ushort command)
        {
            return null;
        }

        public UnknownEventDelegate UnknownEvent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // The getter returns null and the setter drops the value.
                return null;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void RemoveEventReceiver(ushort command)
        {
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void SendDummyEventResponses(ushort command)
        {

        }

        public event SurpriseRemovedDelegate SurpriseRemoved
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            add
            {
                // The current delegate is read, the combined one is built, and it is published
                // only if the field still holds what was read; if another thread changed it in the
                // meantime, CompareExchange returns the newer value and the loop retries, so
                // neither handler is lost.
                SurpriseRemovedDelegate oldHandler;
                SurpriseRemovedDelegate newHandler;
                do
                {
                    oldHandler = surpriseRemoved;
                    newHandler = (SurpriseRemovedDelegate)Delegate.Combine(oldHandler, value);
                } while (
                    System.Threading.Interlocked.CompareExchange<SurpriseRemovedDelegate>(
                        ref surpriseRemoved, newHandler, oldHandler) != oldHandler);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            remove
            {
                SurpriseRemovedDelegate oldHandler;
                SurpriseRemovedDelegate newHandler;
                do
                {
                    oldHandler = surpriseRemoved;
                    // Same retry loop as add, using Delegate.Remove; removing a handler that was
                    // never added leaves the list unchanged, and the loop ends after one pass.
                    newHandler = (SurpriseRemovedDelegate)Delegate.Remove(oldHandler, value);
                } while (
                    System.Threading.Interlocked.CompareExchange<SurpriseRemovedDelegate>(
                        ref surpriseRemoved, newHandler, oldHandler) != oldHandler);
            }
        }

        public TimeoutHandlerDelegate TimeoutHandler
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // Plain field access with no compare-and-exchange, unlike SurpriseRemoved.
                return timeoutHandler;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                timeoutHandler = value;
            }
        }

        public virtual ProductInformation ProductInformation
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                // A new ProductInformation is built on each read, pairing the fixed text "Unknown"
                // with the product name from the constructor.
                return new ProductInformation("Unknown", this.m_productName);
            }
        }

        public int DataInSize
        {
            // 64 * 1024 = 65536 bytes, the same value DataOutSize reports.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return 64 * 1024; }
        }

        public int DataOutSize
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get { return 64 * 1024; }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public T GetInterface<T>() where T : class
        {
            // Null for every T, so a caller asking for an extra interface must handle its absence.
            return null;
        }
    }
}
