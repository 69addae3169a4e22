/*
 * Sits between callers and a hardware communication object. When logging is enabled it installs
 * itself as the controller's Communication, so every command passes through it and is then
 * forwarded to the hardware object captured at construction. For each command it looks up a
 * CommandDefinition in the XML command table, formats the parameters and replies, and queues
 * LogEntry2 records stamped from a stopwatch onto an AsyncQueue. Hooking swaps its own handlers in
 * for the hardware's event receivers and keeps the previous receivers in dictionaries, so events
 * are logged and then forwarded; unhooking puts those receivers back.
 */
using System;
using System.Resources;
using ZenveNo.StandardCommunication;
using System.Collections.Generic;
using System.IO;
using System.Diagnostics;
using ZenveNo.StandardCommunication.Tools;
using Common.DeviceCommandExecuter;
using BackgroundQueue;

namespace ZenveNo.StandardCommunication.Tools
{
    /// <summary>
    /// Implements the same communication interface as the hardware it wraps. That is what lets the
    /// controller hold this instance in place of the hardware without callers noticing.
    /// </summary>
    public class LoggerManager : ILoggerManager, IStandardCommunication
    {
        #region Declarations & constructor

        /// <summary>
        /// Command table built from the resource manager and the hardware. Every logging path
        /// resolves a command id through it to get parameter decoding, reply decoding and text
        /// formatting.
        /// </summary>
        private CommandsFromXML m_cmdXml;

        // Different event delegates
        private NewEventDelegate m_NewEvent;
        /// <summary>
        /// Both handler delegates are created once in the constructor. The same two instances are
        /// then registered with the hardware for every intercepted event command.
        /// </summary>
        private NewRealtimeEventDelegate m_NewRealTimeEvent;

        // Counters used to build automatic data file names
        private Dictionary<string, int> mDictAutoFileName = new Dictionary<string, int>();

        // Normal Hardware event reciever - storage
        private Dictionary<ushort, NewEventDelegate> m_oHardwareNormalEvents = new Dictionary<ushort, NewEventDelegate>();

        // Real time Hardware event reciever - storage
        private Dictionary<ushort, NewRealtimeEventDelegate> m_oHardwareRealtimeEvents = new Dictionary<ushort, NewRealtimeEventDelegate>();

        // Generic Hardware event reciever
        private UnknownEventDelegate m_UnknownEvent;

        /// <summary>
        /// Built over the command table with this logger, not the raw hardware, as its second
        /// argument.
        /// </summary>
        private CommandExecuter m_outExecuter;
        /// <summary>
        /// Time base for log entries. LogQueueAdd stamps each entry with ElapsedMilliseconds, and
        /// the clock is reset on Connect and on hookup, so times count from the latest of those.
        /// </summary>
        private Stopwatch m_Clock = new Stopwatch();

        /// <summary>
        /// Entries are enqueued on the calling thread and handed to doLog through the queue's
        /// dequeue event. The queue is started on Connect, or on hookup when already connected, and
        /// stopped on Disconnect or unhook.
        /// </summary>
        private AsyncQueue<LogEntry2> m_LogQueue = new AsyncQueue<LogEntry2>();

        /// <summary>
        /// Controls only whether realtime events are logged. Realtime events are forwarded to their
        /// receivers whether or not this is set.
        /// </summary>
        private bool m_bEnableRealTimeEventLogging;

        private readonly ResourceManager m_resourceManager;
        /// <summary>
        /// The controller whose Communication property is switched between this logger and
        /// m_hardware to turn logging on and off.
        /// </summary>
        private readonly ICommunicationControl m_hardwareController;
        /// <summary>
        /// Captured once in the constructor. It is whatever object the controller held at that
        /// moment, and all real traffic is forwarded to it.
        /// </summary>
        private readonly IStandardCommunication m_hardware;

        /// <summary>
        /// Set by HookupToHardware and cleared by UnhookFromHardware. Hookup checks it and unhooks
        /// first, because hooking twice would read back the logger's own handlers as the "previous"
        /// receivers, and those would then forward to themselves.
        /// </summary>
        private bool m_bEventsHooked;

        /// <summary>
        /// Constructor.
        /// </summary>
        public LoggerManager(ResourceManager resourceManager, ICommunicationControl hardwareController)
        {
            m_resourceManager = resourceManager;
            m_hardwareController = hardwareController;
            // Read before anything can set the controller's Communication to this instance, so
            // m_hardware is the real object to forward to.
            m_hardware = hardwareController.Communication;

            m_cmdXml = new CommandsFromXML(resourceManager, m_hardware);

            // Create command executer
            m_outExecuter = new CommandExecuter(m_cmdXml, this);

            // Create the event delegates
            m_NewEvent = new NewEventDelegate(NormalEventReceiverLogger);
            m_NewRealTimeEvent = new NewRealtimeEventDelegate(OnNewRealTimeEvent);

            // Handle the entries taken from the log queue
            m_LogQueue.OnDequeue += doLog;
        }

        #endregion Declarations & constructor

        #region Get/set

        public IStandardCommunication Hardware
        {
            get
            {
                return m_hardware;
            }
            set
            {
            }
        }

        /// <summary>
        /// The state is derived, not stored: logging is on exactly when the controller's
        /// Communication is this instance. Enabling installs the logger and then hooks events.
        /// Disabling unhooks first, so the original receivers are back on the hardware before the
        /// controller points at it again.
        /// </summary>
        public bool EnableLogging
        {
            get
            {
                return m_hardwareController.Communication == this;
            }
            set
            {
                if (value)
                {
                    m_hardwareController.Communication = this;
                    HookupToHardware();
                }
                else
                {
                    UnhookFromHardware();
                    m_hardwareController.Communication = m_hardware;
                }
            }
        }

        public bool EnableRealTimeEventLogging
        {
            get
            {
                return m_bEnableRealTimeEventLogging;
            }
            set
            {
                m_bEnableRealTimeEventLogging = value;
            }
        }

        /// <summary>
        /// Every logging path checks this event for null. With no subscribers, commands go straight
        /// to the hardware and no entries are queued. The delegate value at enqueue time is stored
        /// inside each entry.
        /// </summary>
        public event LoggerDelegate Loggers;

        public CommandExecuter CommandExecuter
        {
            get
            {
                return m_outExecuter;
            }
        }

        #endregion Get/set

        #region IHardware Interface

        public string HardwareTypeId { get { return m_hardware.HardwareTypeId; } }

        public bool Connected { get { return m_hardware.Connected; } }

        public long Serial { get { return m_hardware.Serial; } }

        public IList<long> FindDevices()
        {
            return m_hardware.FindDevices();
        }

        /// <summary>
        /// The clock and the queue are started before connecting, so entries from the first command
        /// have a running time base and a running consumer. Entry times restart at zero on each
        /// Connect.
        /// </summary>
        public bool Connect(long serial)
        {
            m_Clock.Reset();
            m_Clock.Start();
            m_LogQueue.Start();

            return m_hardware.Connect(serial);
        }

        public void Disconnect()
        {
            // The log queue is stopped before the hardware is disconnected and before the clock
            // stops.
            m_LogQueue.Stop();

            m_hardware.Disconnect();
            m_Clock.Stop();
        }

        /// <summary>
        /// Logging path, in order: queue a command entry, forward the call, then decode the reply
        /// values from the ref-updated parameters and queue a reply entry. If the hardware throws,
        /// an error entry carrying the pre-call parameter bytes is queued and the exception is
        /// rethrown, so no reply entry is produced.
        /// </summary>
        public void SendCommand(ushort command, ref Parameters parameters)
        {
            // Create a copy of the parameter
            byte[] param8 = parameters.Parameters8;

            // The definition lookup and value decoding run even when no logger is attached.
            CommandDefinition cmdDef = m_cmdXml.GetCommandDefinition(command);
            decimal[] paramValue = cmdDef.GetValues(parameters);

            if (Loggers == null)
            {
                m_hardware.SendCommand(command, ref parameters);
            }
            else
            {
                // The command line is built with an empty file name because this overload
                // transfers no data file.
                CommandCallback(command, param8, cmdDef.CommandToString(paramValue), false, cmdDef.GetCommandLine(paramValue, ""), Loggers);

                try
                {
                    m_hardware.SendCommand(command, ref parameters);
                }
                catch (Exception e)
                {
                    ErrorCallback(command, param8, "Error occurd on command:" + e.Message, false, Loggers);
                    throw e;
                }

                // Reads the reply after the call, because the hardware returns its results through
                // the ref parameters.
                paramValue = cmdDef.GetReplyValues(parameters);
                ErrorCallback(command, null, cmdDef.ReplyToString(paramValue), false, Loggers);
            }
        }

        /// <summary>
        /// Only when loggers are attached does this overload generate a file name, which advances
        /// that header's counter, and go through SendCommandWithData. Without loggers, no counter
        /// is consumed.
        /// </summary>
        public void SendCommand(ushort command, ref Parameters parameters, System.IO.Stream sendData, int dataLength)
        {
            if (Loggers == null)
            {
                m_hardware.SendCommand(command, ref parameters, sendData, dataLength);
            }
            else
            {
                CommandDefinition cmdDef = m_cmdXml.GetCommandDefinition(command);
                string fileName = autoFileNameGenerator(cmdDef);

                SendCommandWithData(cmdDef, ref parameters, sendData, dataLength, fileName);
            }
        }

        /// <summary>
        /// Mirrors the send-data overload: a file name is generated and a counter consumed only
        /// when loggers are attached, and the receive is then routed through ReceiveCommandData.
        /// </summary>
        public void SendCommand(ushort command, ref Parameters parameters, System.IO.Stream receiveData)
        {
            if (Loggers == null)
            {
                m_hardware.SendCommand(command, ref parameters, receiveData);
            }
            else
            {
                CommandDefinition cmdDef = m_cmdXml.GetCommandDefinition(command);
                string fileName = autoFileNameGenerator(cmdDef);

                ReceiveCommandData(cmdDef, ref parameters, receiveData, fileName);
            }
        }

        /// <summary>
        /// The caller's receiver becomes the downstream target, while the hardware always gets
        /// m_NewEvent, so each event is logged before it is forwarded. Removing before Add lets a
        /// second registration replace the first instead of throwing on the duplicate key. A null
        /// receiver is stored as-is; forwarding checks for null.
        /// </summary>
        public void SetEventReceiver(ushort command, NewEventDelegate eventReciever)
        {
            // Remove odd data
            m_oHardwareNormalEvents.Remove(command);

            // Put new data
            m_oHardwareNormalEvents.Add(command, eventReciever);

            m_hardware.SetEventReceiver(command, m_NewEvent);
        }

        /// <summary>
        /// Same scheme for realtime events, with OnNewRealTimeEvent registered on the hardware in
        /// place of the caller's receiver.
        /// </summary>
        public void SetEventReceiver(ushort command, NewRealtimeEventDelegate eventReciever)
        {
            // Remove odd data
            m_oHardwareRealtimeEvents.Remove(command);

            // Put new data
            m_oHardwareRealtimeEvents.Add(command, eventReciever);

            m_hardware.SetEventReceiver(command, m_NewRealTimeEvent);
        }

        /// <summary>
        /// Returns the receiver stored here, not what the hardware holds, so callers get back their
        /// own handler rather than the logger's. Returns null when the command has no entry.
        /// </summary>
        public NewEventDelegate GetEventReicever(ushort command)
        {
            NewEventDelegate eventDelegate;
            if (m_oHardwareNormalEvents.TryGetValue(command, out eventDelegate))
            {
                return eventDelegate;
            }

            return null;
        }

        public NewRealtimeEventDelegate GetRealtimeEventReicever(ushort command)
        {
            NewRealtimeEventDelegate eventDelegate;
            if (m_oHardwareRealtimeEvents.TryGetValue(command, out eventDelegate))
            {
                return eventDelegate;
            }

            return null;
        }

        /// <summary>
        /// While hooked, this holds the hardware's previous handler, and UnknownHardwareEvent
        /// delegates to it. Setting it changes that downstream target without touching the handler
        /// installed on the hardware.
        /// </summary>
        public UnknownEventDelegate UnknownEvent
        {
            get
            {
                return m_UnknownEvent;
            }
            set
            {
                m_UnknownEvent = value;
            }
        }

        /// <summary>
        /// Clears only the local maps. The hardware keeps the logger's delegate, which then finds
        /// no entry and forwards the event to nobody.
        /// </summary>
        public void RemoveEventReceiver(ushort command)
        {
            // Remove normal event receiver
            m_oHardwareNormalEvents.Remove(command);

            // Remove realtime event receiver
            m_oHardwareRealtimeEvents.Remove(command);
        }

        /// <summary>
        /// When loggers are attached, an entry flagged true for the events-only argument is queued
        /// first. The call is forwarded to the hardware in either case.
        /// </summary>
        public void SendDummyEventResponses(ushort command)
        {
            // Log the event
            if (Loggers != null)
            {
                ErrorCallback(command, null, string.Format("Event with command code {0} was sent to event drive", command), true, Loggers);
            }

            // Then send the event to driver anyway
            m_hardware.SendDummyEventResponses(command);
        }

        /// <summary>
        /// Raised through SoruiceSurpriseRemoved, which is subscribed to the hardware's event only
        /// while hooked.
        /// </summary>
        public event SurpriseRemovedDelegate SurpriseRemoved;

        /// <summary>
        /// Passes straight through to the hardware, with no logging.
        /// </summary>
        public TimeoutHandlerDelegate TimeoutHandler
        {
            get
            {
                return m_hardware.TimeoutHandler;
            }
            set
            {
                m_hardware.TimeoutHandler = value;
            }
        }

        public ProductInformation ProductInformation
        {
            get { return m_hardware.ProductInformation; }
        }

        public int DataInSize
        {
            get { return m_hardware.DataInSize; }
        }

        public int DataOutSize
        {
            get { return m_hardware.DataOutSize; }
        }

        /// <summary>
        /// Interfaces come from the wrapped hardware, not from this logger. With no hardware,
        /// default(T) is null because T is constrained to a class.
        /// </summary>
        public T GetInterface<T>() where T : class
        {
            if (m_hardware == null)
            {
                return default(T);
            }

            return m_hardware.GetInterface<T>();
        }

        #endregion IHardware Interface

        #region Local functions

        /// <summary>
        /// Reads dataLength bytes from the current position into rawData and seeks back, so the
        /// hardware reads the same bytes. Example: with Position 100 and dataLength 16, bytes
        /// 100–115 are copied and Position returns to 100. The stream must be seekable, and the
        /// copy is made even when no logger is attached. On success, entries are queued in this
        /// order: command, data, reply.
        /// </summary>
        internal void SendCommandWithData(CommandDefinition oCommand, ref Parameters parameters, System.IO.Stream sendData, int dataLength, string fileName)
        {
            // Create a copy of the parameter
            byte[] param8 = parameters.Parameters8;

            decimal[] paramValue = oCommand.GetValues(parameters);
            long initPosition = sendData.Position;

            byte[] rawData = new byte[dataLength];
            sendData.Read(rawData, 0, dataLength);
            sendData.Seek(initPosition, SeekOrigin.Begin);

            if (Loggers == null)
            {
                m_hardware.SendCommand(oCommand.CommandId, ref parameters, sendData, dataLength);
            }
            else
            {
                // The command line embeds the generated file name, tying the logged command to its
                // data entry.
                CommandCallback(oCommand.CommandId, param8, oCommand.CommandToString(paramValue), false, oCommand.GetCommandLine(paramValue, fileName), Loggers);
                try
                {
                    m_hardware.SendCommand(oCommand.CommandId, ref parameters, sendData, dataLength);
                }
                catch (Exception e)
                {
                    ErrorCallback(oCommand.CommandId, param8, "Error occurd on command:" + e.Message, false, Loggers);
                    throw e;
                }

                string message = string.Format("Data file \"{0}\" {1} bytes saved", fileName, dataLength);
                CommandCallbackWithData(oCommand.CommandId, null, message, false, rawData, fileName, Loggers);

                paramValue = oCommand.GetReplyValues(parameters);
                ErrorCallback(oCommand.CommandId, null, oCommand.ReplyToString(paramValue), false, Loggers);
            }
        }

        /// <summary>
        /// Measures how much the hardware wrote from the change in Position, then seeks back and
        /// copies that range for the log. Example: Position 0 before and 512 after gives dataLength
        /// 512, and bytes 0–511 are read. A full read leaves Position at 512 again, where the
        /// caller expects it. The stream must be readable and seekable.
        /// </summary>
        internal void ReceiveCommandData(CommandDefinition oCommand, ref Parameters parameters, System.IO.Stream receiveData, string fileName)
        {
            // Create a copy of the parameter
            byte[] param8 = parameters.Parameters8;

            decimal[] paramValue = oCommand.GetValues(parameters);

            if (Loggers == null)
            {
                m_hardware.SendCommand(oCommand.CommandId, ref parameters, receiveData);
            }
            else
            {
                // Output command and params
                CommandCallback(oCommand.CommandId, param8, oCommand.CommandToString(paramValue), false, oCommand.GetCommandLine(paramValue, ""), Loggers);

                // Send the data to the driver
                long initPosition = receiveData.Position;
                try
                {
                    m_hardware.SendCommand(oCommand.CommandId, ref parameters, receiveData);
                }
                catch (Exception e)
                {
                    ErrorCallback(oCommand.CommandId, param8, "Error occurd on command:" + e.Message, false, Loggers);
                    throw e;
                }
                long dataLength = receiveData.Position - initPosition;

                // Log the data transfered
                byte[] rawData = new byte[dataLength];
                receiveData.Seek(initPosition, SeekOrigin.Begin);
                receiveData.Read(rawData, 0, (int)dataLength);

                CommandCallbackWithData(oCommand.CommandId, null, string.Format("Data file \"{0}\" {1} bytes saved", fileName, dataLength), false, rawData, fileName, Loggers);

                // Log the command return values
                paramValue = oCommand.GetReplyValues(parameters);
                ErrorCallback(oCommand.CommandId, null, oCommand.ReplyToString(paramValue), false, Loggers);
            }
        }

        /// <summary>
        /// Relays the hardware's surprise-removed notification to this object's subscribers. The
        /// null check skips the call when nobody is subscribed.
        /// </summary>
        private void SoruiceSurpriseRemoved()
        {
            if (SurpriseRemoved != null)
            {
                SurpriseRemoved();
            }
        }

        /// <summary>
        /// Central sink for every log entry, and a no-op when logOut is null. The entry carries the
        /// elapsed time at enqueue, the logger delegate and the events-only flag. GeneratePreBody
        /// receives param8, which is null for reply, data and event entries.
        /// </summary>
        private void LogQueueAdd(ushort command, byte[] param8, String answerString, String commandLine, byte[] outdata, String filename, bool bEventsOnly, LoggerDelegate logOut)
        {
            if (logOut != null)
            {
                LogEntry2 l = new LogEntry2(m_Clock.ElapsedMilliseconds, command, answerString, commandLine, outdata, filename, bEventsOnly, logOut);
                l.GeneratePreBody(param8);

                m_LogQueue.Enqueue(l);
            }
        }

        /// <summary>
        /// The three wrappers differ only in which fields they fill. This one sets no command line,
        /// no data and an empty file name.
        /// </summary>
        private void ErrorCallback(ushort command, byte[] param8, String answerString, bool bTransaction, LoggerDelegate logOut)
        {
            LogQueueAdd(command, param8, answerString, null, null, "", bTransaction, logOut);
        }

        /// <summary>
        /// Carries the raw data and its file name, with no command line.
        /// </summary>
        private void CommandCallbackWithData(ushort command, byte[] param8, String answerString, bool bEventsOnly, byte[] outstream, String filename, LoggerDelegate logOut)
        {
            LogQueueAdd(command, param8, answerString, null, outstream, filename, bEventsOnly, logOut);
        }

        /// <summary>
        /// Carries the formatted parameters and the command line, with no data. Command paths pass
        /// false for the flag; event handlers pass true.
        /// </summary>
        private void CommandCallback(ushort command, byte[] param8, String parameterString, bool bTransaction, String commandLine, LoggerDelegate logOut)
        {
            LogQueueAdd(command, param8, parameterString, commandLine, null, "", bTransaction, logOut);
        }

        /// <summary>
        /// Registered in the constructor as the dequeue handler, so it runs for each entry taken
        /// off m_LogQueue. It calls only SetTime on the entry.
        /// </summary>
        private void doLog(LogEntry2 l)
        {
            l.SetTime();
        }

        /// <summary>
        /// Triggers logging of all commands and events
        /// </summary>
        private void HookupToHardware()
        {
            if (m_bEventsHooked)
            {
                // If already hooked, first unhook
                UnhookFromHardware();
            }
            // With no hardware, nothing is intercepted, yet the flag below is still set to true.
            if (m_hardware != null)
            {
                // Take Clock and start it
                m_Clock.Reset();
                m_Clock.Start();

                // Start the logger queue
                if (m_hardware.Connected)
                {
                    m_LogQueue.Start();
                }

                // Walk through all commands supported - find any events
                foreach (CommandDefinition oCommand in m_cmdXml.EnumerateCommands())
                {
                    ushort command = oCommand.CommandId;

                    switch (oCommand.EventType)
                    {
                        case EventType.NormalEvent:
                            // Save the eventreciever and setup a new one

                            // Save old eventreciever if any - then replace it with a new one
                            m_oHardwareNormalEvents[command] = m_hardware.GetEventReicever(command);
                            m_hardware.SetEventReceiver(command, m_NewEvent);
                            break;

                        case EventType.RealtimeEvent:
                            // Save the eventreciever and setup a new one

                            // Save old eventreciever if any - then replace it with a new one
                            m_oHardwareRealtimeEvents[command] = m_hardware.GetRealtimeEventReicever(command);
                            m_hardware.SetEventReceiver(command, m_NewRealTimeEvent);
                            break;
                    }
                }

                // its not always hardware has defined one, so we cant save it.
                // make a new receiver in any case to make the event looger work.
                m_UnknownEvent = m_hardware.UnknownEvent;
                m_hardware.UnknownEvent = new UnknownEventDelegate(UnknownHardwareEvent);

                // Set up surprise removel event
                m_hardware.SurpriseRemoved += new SurpriseRemovedDelegate(SoruiceSurpriseRemoved);
            }
            m_bEventsHooked = true;
        }

        /// <summary>
        /// Untriggers logging of all commands and events
        /// </summary>
        private void UnhookFromHardware()
        {
            // Stops the clock and the queue, puts every saved receiver back on the hardware (nulls
            // included), then clears the maps. Clearing also discards receivers registered through
            // SetEventReceiver while hooked. Nothing happens unless hooked, but the flag is
            // cleared either way.
            if (m_hardware != null)
            {
                if (m_bEventsHooked)
                {
                    m_Clock.Stop();

                    m_LogQueue.Stop();

                    // Walk through all commands supported - find any events
                    foreach (KeyValuePair<ushort, NewEventDelegate> oPair in m_oHardwareNormalEvents)
                    {
                        m_hardware.SetEventReceiver(oPair.Key, oPair.Value);
                    }
                    m_oHardwareNormalEvents.Clear();

                    // Walk through all commands supported - find any events
                    foreach (KeyValuePair<ushort, NewRealtimeEventDelegate> oPair in m_oHardwareRealtimeEvents)
                    {
                        m_hardware.SetEventReceiver(oPair.Key, oPair.Value);
                    }
                    m_oHardwareRealtimeEvents.Clear();

                    m_hardware.UnknownEvent = m_UnknownEvent;
                    m_UnknownEvent = null;

                    m_hardware.SurpriseRemoved -= new SurpriseRemovedDelegate(SoruiceSurpriseRemoved);
                }
            }
            m_bEventsHooked = false;
        }

        /// <summary>
        /// Will log all event reponses to GUI.
        /// </summary>
        private void NormalEventReceiverLogger(ushort command, Parameters parameters, Stream sendData, int dataLength)
        {
            CommandDefinition oCommand; // cc: command class
            decimal[] paramValue;   // cc: parameter values

            if (Loggers != null)
            {
                oCommand = m_cmdXml.GetCommandDefinition(command);

                if (oCommand.EventType == EventType.NormalEvent)
                {
                    paramValue = oCommand.GetValues(parameters);
                    switch (oCommand.CommandType)
                    {
                        case CommandStatus.NoBulk:
                            // Output command and params
                            ErrorCallback(command, null, oCommand.CommandToString(paramValue), true, Loggers);
                            break;

                        case CommandStatus.BulkSent:
                            // Log the data transfered
                            long initPosition = sendData.Position;
                            byte[] rawData = new byte[dataLength];
                            sendData.Read(rawData, 0, dataLength);
                            sendData.Position = initPosition;

                            // Build a file name
                            string fileName = autoFileNameGenerator(oCommand);

                            CommandCallbackWithData(command, null, oCommand.CommandToString(paramValue), true, rawData, fileName, Loggers);
                            break;

                        case CommandStatus.BulkReceived:
                            // Output command and params
                            ErrorCallback(command, null, oCommand.CommandToString(paramValue), true, Loggers);
                            break;
                    }
                }
            }

            // Let anyone else reacte to the event
            NewEventDelegate eventDelegate;
            if (m_oHardwareNormalEvents.TryGetValue(command, out eventDelegate))
            {
                if (eventDelegate != null)
                {
                    eventDelegate(command, parameters, sendData, dataLength);
                }
            }
        }

        /// <summary>
        /// Both branches forward to the saved receiver. On the logging branch, forwarding comes
        /// first, so the reply values logged afterwards include whatever that receiver wrote into
        /// the ref parameters. All three command types produce the same entry; for BulkSent, no
        /// data is copied.
        /// </summary>
        private void OnNewRealTimeEvent(ushort command, ref Parameters parameters, Stream sendData, int dataLength)
        {
            if (Loggers != null && m_bEnableRealTimeEventLogging)
            {
                CommandDefinition oCommand = m_cmdXml.GetCommandDefinition(command);
                decimal[] paramValue = oCommand.GetValues(parameters);

                // Let anyone else reacte to the event
                NewRealtimeEventDelegate eventDelegate;
                if (m_oHardwareRealtimeEvents.TryGetValue(command, out eventDelegate) && eventDelegate != null)
                {
                    eventDelegate(command, ref parameters, sendData, dataLength);
                }

                if (oCommand.EventType == EventType.RealtimeEvent)
                {
                    paramValue = oCommand.GetReplyValues(parameters);
                    switch (oCommand.CommandType)
                    {
                        case CommandStatus.NoBulk:
                            // Output command and params
                            ErrorCallback(command, null, oCommand.CommandToString(paramValue), true, Loggers);
                            break;

                        case CommandStatus.BulkSent:
                            // Output command and params, but no data
                            ErrorCallback(command, null, oCommand.CommandToString(paramValue), true, Loggers);
                            break;

                        case CommandStatus.BulkReceived:
                            // Output command and params
                            ErrorCallback(command, null, oCommand.CommandToString(paramValue), true, Loggers);
                            break;
                    }
                }

            }
            else
            {
                // Let anyone else reacte to the event
                NewRealtimeEventDelegate eventDelegate;
                if (m_oHardwareRealtimeEvents.TryGetValue(command, out eventDelegate) && eventDelegate != null)
                {
                    eventDelegate(command, ref parameters, sendData, dataLength);
                }
            }

        }

        /// <summary>
        /// Will log all event reponses to GUI.
        /// </summary>
        private bool UnknownHardwareEvent(ushort command, ref Parameters parameters, Stream sendData, int dataLength)
        {
            CommandDefinition oCommand = m_cmdXml.GetCommandDefinition(command);
            decimal[] paramValue = oCommand.GetValues(parameters);

            // Log the command response
            if (Loggers != null)
            {
                ErrorCallback(command, null, oCommand.CommandToString(paramValue), true, Loggers);
            }

            // see event response to anyone with interest
            if (m_UnknownEvent != null)
            {
                return m_UnknownEvent(command, ref parameters, sendData, dataLength);
            }

            // by default ack responses and clear parameters
            parameters.Clear();
            return (oCommand.EventType == EventType.BroadcastEvent);
        }

        /// <summary>
        /// Appends a per-header counter. Example: for header "Dump", the first call adds the key
        /// with 1, reads 1 and stores 2, returning "Dump1_"; the next call returns "Dump2_". The
        /// counters live as long as this instance and are not reset on Connect or unhook.
        /// </summary>
        private string autoFileNameGenerator(CommandDefinition oCommand)
        {
            string fileName = oCommand.AutoFileNameHeader;


            if (!mDictAutoFileName.ContainsKey(fileName))
            {
                mDictAutoFileName.Add(fileName, 1);
            }

            int counter = mDictAutoFileName[fileName]++;
            fileName += counter + "_";

            return fileName;

        }

        #endregion Local functions
    }
}
