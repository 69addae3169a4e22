using System;
using System.Text;
using System.IO;
using System.Globalization;
using System.Threading;
using ZenveNo.StandardCommunication;

namespace ZenveNo.StandardCommunication.Tools
{
    /// <summary>
    /// This class interprets a line of script.
    /// </summary>
    public class ScriptLine
    {
        private readonly char[] Separators = new char[] { ' ', '\t' };
        private readonly decimal[] m_parameters;
        private readonly string m_filename;
        private readonly string m_filenameArgument;
        private readonly int m_filenameArgumentIndex;
        private readonly CommandDefinition m_commandDefinition;
        private readonly string m_scriptLine;
        private readonly EventType m_eventType;
        private FileStream m_realtimeEventFile;
        private byte[] m_realtimeEventData;
        private readonly object m_executeLock = new object();

        /// <summary>
        /// Create a script line out of a text.
        /// Parses the text and sets the paramters.
        /// </summary>
        /// <param name="commandIntepreter">The interpreter that is used to parse the script.</param>
        /// <param name="sourceLine">
        /// The source line in the script file.
        /// </param>
        /// <param name="sourceDirectory">
        /// The directory from which the script is executed.
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal ScriptLine(ScriptCommandIntepreter commandIntepreter, string sourceLine, string sourceDirectory)
        {
            // The untrimmed source text is kept so ToString returns the line exactly as written in
            // the script.
            m_scriptLine = sourceLine;
            String line = sourceLine.Trim(); // Remove spaces
            // Only the first space or tab splits the command id from the rest; everything after it
            // is one comma-separated parameter list.
            int separatorPosition = line.IndexOfAny(Separators); // Split command and parameters
            if (separatorPosition < 0)
                separatorPosition = line.Length;
            String commandId = line.Substring(0, separatorPosition)
                .ToLower(CultureInfo.InvariantCulture);
            String parameterList = line.Substring(separatorPosition).Trim();
            // A line with no parameters still yields one empty string here, so parameterStrings
            // always has at least one element.
            String[] parameterStrings = parameterList.Split(new char[] { ',' });

            m_eventType = EventType.NotEvent;
            // int.MaxValue marks "no filename argument", so the start-position and length checks
            // in Execute never match unless a quoted filename was found.
            m_filenameArgumentIndex = int.MaxValue;

            // A sleep line has no command definition, which is what makes ExecuteCommand treat it
            // as a plain delay in milliseconds.
            if (commandId == "sleep")
            {
                m_filename = "";
                m_parameters = new decimal[1];
                // A missing or non-numeric argument throws here, so "sleep" without a value fails
                // while the script is parsed.
                m_parameters[0] = Convert.ToInt32(parameterStrings[0]);
            }
            else if (commandId == "event")
            {
                m_eventType = EventType.RealtimeEvent;
                line = parameterList;
                separatorPosition = line.IndexOfAny(Separators); // Split command and parameters
                if (separatorPosition < 0)
                    separatorPosition = line.Length;
                commandId = line.Substring(0, separatorPosition)
                    .ToLower(CultureInfo.InvariantCulture);
                parameterList = line.Substring(separatorPosition).Trim();
                parameterStrings = parameterList.Split(new char[] { ',' });

                // Command ids are hexadecimal, for example "1a" gives 26; a value above ffff
                // throws OverflowException.
                ushort commandValue = Convert.ToUInt16(commandId, 16);
                m_commandDefinition = commandIntepreter.GetCommandDefinitionFromCommandId(commandValue);
                m_filename = "";
                m_parameters = new decimal[1];
                m_parameters[0] = 0;

                // Set parameters
                m_parameters = new decimal[parameterStrings.Length];
                // Every numeric parameter goes into slot 0, so only the last one given is kept as
                // the buffer size.
                foreach (String parameterString in parameterStrings)
                {
                    string parameter = parameterString.Trim(); // Remove Spaces

                    // An empty parameter makes this index throw, unlike the normal command branch
                    // below, which checks the length first.
                    if (parameter[0] == '\"')
                    {
                        // Filename is always the last parameter.
                        m_filenameArgument = parameter.Trim(new char[] { '\"' }); // Remove quotes
                        // The directory is joined by plain concatenation, so sourceDirectory must
                        // already end with a path separator.
                        m_filename = sourceDirectory + m_filenameArgument;
                    }
                    else if (parameter.StartsWith("0x"))
                    {
                        // Hexaparameter
                        m_parameters[0] = Convert.ToInt32(parameter.Substring(2), 16);
                    }
                    else
                    {
                        // Normal parameter.
                        m_parameters[0] = Convert.ToInt32(parameter);
                    }
                }
            }
            else
            {
                // Get the command.
                ushort commandValue = Convert.ToUInt16(commandId, 16);
                // A sleep or event keyword never reaches this lookup; any other first word must be
                // a hex command id.
                m_commandDefinition = commandIntepreter.GetCommandDefinitionFromCommandId(commandValue);
                m_filenameArgument = "";
                m_filename = "";

                // Set parameters
                int index = 0;
                m_parameters = new decimal[parameterStrings.Length];
                foreach (String parameterString in parameterStrings)
                {
                    string parameter = parameterString.Trim(); // Remove Spaces

                    // An empty parameter, such as the one produced by a line with no arguments, is
                    // stored as 0 and still takes up its slot.
                    if (parameter.Length < 1)
                    {
                        // skip empty parameters
                        m_parameters[index] = 0;
                    }
                    else if (parameter[0] == '\"')
                    {
                        // Filename is always the last parameter.
                        m_filenameArgument = parameter.Trim(new char[] { '\"' }); // Remove quotes
                        m_filename = sourceDirectory + m_filenameArgument;
                        // The filename's own slot stays 0 in m_parameters; the numbers after it
                        // are read in Execute as start position and length.
                        m_filenameArgumentIndex = index;
                    }
                    else if (index >= m_commandDefinition.Parameters.Count)
                    {
                        // Normal parameter that is not specified. Assume it is a Uint16 hex number.
                        ParameterDefinition parameterDefinition = new ParameterDefinition("", "Wh");
                        // Parameters beyond the command's definition are parsed as Uint16 hex
                        // values, so they still end up in m_parameters.
                        m_parameters[index] = parameterDefinition.GetValue(parameter);
                    }
                    else
                    {
                        // Normal parameter that is specified.
                        ParameterDefinition parameterDefinition = m_commandDefinition.Parameters[index];
                        m_parameters[index] = parameterDefinition.GetValue(parameter);
                    }
                    index++;
                }
            }
        }

        /// <summary>
        /// Create a script line out of a text command and a parameter structure.
        /// </summary>
        /// <param name="commandDefinition">The command to store in the line.</param>
        /// <param name="parameters">A collection of the parameters for the command.</param>
        /// <param name="filename">The filename for a command with a filename.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal ScriptLine(CommandDefinition commandDefinition, decimal[] parameters, string filename)
        {
            m_commandDefinition = commandDefinition;
            // The text is rebuilt from the definition so a line created in code prints like a
            // parsed one.
            m_scriptLine = commandDefinition.GetCommandLine(parameters, filename);
            m_parameters = parameters;
            m_filenameArgument = filename;
            m_filename = filename;
        }

        /// <summary>
        /// Execute a command.
        /// </summary>
        /// <param name="o">A product that implements IStandardCommunication.</param>
        /// <returns>The return parameter of the command as decimals.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal decimal[] Execute(IStandardCommunication o)
        {
            // wait for any event execution to stop before executing this command
            lock (m_executeLock)
            {
                Stream dataStream = null;
                int dataLength = 0;
                // A sleep line has no definition, so it opens no stream and passes straight
                // through to ExecuteCommand.
                if (m_commandDefinition != null)
                {
                    switch (m_commandDefinition.CommandType)
                    {
                        case CommandStatus.NoBulk:
                            break;
                        case CommandStatus.BulkSent:
                            // If a start position is not specified, send from the beginning.
                            dataStream = new FileStream(m_filename, FileMode.Open, FileAccess.Read);
                            int startPosition = 0;
                            // For example, with the filename at index 1, a parameter at index 2 is
                            // the start offset and one at index 3 is the byte count.
                            if (m_parameters.Length > m_filenameArgumentIndex + 1)
                            {
                                // User specified start position
                                startPosition = (int)m_parameters[m_filenameArgumentIndex + 1];
                                dataStream.Seek(startPosition, SeekOrigin.Begin);
                            }
                            if (m_parameters.Length > m_filenameArgumentIndex + 2)
                            {
                                // User specified number of bytes to send.
                                dataLength = (int)m_parameters[m_filenameArgumentIndex + 2];
                            }
                            else
                            {
                                // Send to the end of the file.
                                dataLength = (int)dataStream.Length - startPosition;
                            }

                            break;
                        case CommandStatus.BulkReceived:
                            // The received data goes into memory and is thrown away once the
                            // stream is closed below.
                            dataStream = new MemoryStream();
                            break;
                        default:
                            throw new NotSupportedException(ResourceDispatcher.GetString("E040_e"));
                    }
                }

                decimal[] returnParameters = ExecuteCommand(o, dataStream, dataLength);
                if (dataStream != null)
                {
                    // The stream is closed only when ExecuteCommand returns; if the command
                    // throws, the file stays open.
                    dataStream.Close();
                }
                return returnParameters;
            }
        }

        /// <summary>
        /// Execute a command.
        /// </summary>
        /// <param name="o">A product that implements IStandardCommunication.</param>
        /// <param name="dataStream">A datastream that will be sent or write the readout. 
        /// If the command is a bulk sent command, the data is read from the stream.
        /// If the command is not bulk, this is unused.</param>
        /// <param name="dataLength">The length of the data to send in bulk commands. 
        /// 
        /// This is unused for bulk receive and non-bulk commands.</param>
        /// <returns>The return parameter of the command as decimals.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal decimal[] ExecuteCommand(IStandardCommunication o, Stream dataStream, int dataLength)
        {
            if (m_commandDefinition == null)
            {
                // This is the sleep case: parameter 0 is the delay in milliseconds.
                Thread.Sleep((int)m_parameters[0]);
                return new decimal[0];
            }

            // wait for any event execution to stop before executing this command
            lock (m_executeLock)
            {
                if (m_eventType == EventType.NotEvent)
                {
                    LoggerManager lm = null;
                    Type oType = o.GetType();
                    // A LoggerManager gets the full definition and the filename so it can log the
                    // transfer; other devices get only the command id.
                    if (oType == typeof(LoggerManager) || oType.IsSubclassOf(typeof(LoggerManager)))
                    {
                        lm = (LoggerManager)o;
                    }
                    // The parameter object is passed by ref, and the device's reply is read back
                    // from it on the next step.
                    Parameters parameters = m_commandDefinition.GetParameters(m_parameters);
                    switch (m_commandDefinition.CommandType)
                    {
                        case CommandStatus.NoBulk:
                            o.SendCommand(m_commandDefinition.CommandId, ref parameters);
                            break;
                        case CommandStatus.BulkSent:
                            if (lm != null)
                            {
                                lm.SendCommandWithData(m_commandDefinition, ref parameters, dataStream, dataLength, m_filenameArgument);
                            }
                            else
                            {
                                o.SendCommand(m_commandDefinition.CommandId, ref parameters, dataStream, dataLength);
                            }
                            break;
                        case CommandStatus.BulkReceived:
                            if (lm != null)
                            {
                                lm.ReceiveCommandData(m_commandDefinition, ref parameters, dataStream, m_filenameArgument);
                            }
                            else
                            {
                                o.SendCommand(m_commandDefinition.CommandId, ref parameters, dataStream);
                            }
                            break;
                        default:
                            throw new NotSupportedException(ResourceDispatcher.GetString("E045_e"));
                    }

                    // The return values come from the parameters as changed by the device.
                    return m_commandDefinition.GetReplyValues(parameters);
                }
                else if (m_eventType == EventType.RealtimeEvent)
                {
                    // OPEN THE FILES
                    o.SetEventReceiver(m_commandDefinition.CommandId, new NewRealtimeEventDelegate(WriteRealtimeData));
                    // Open events.
                    m_realtimeEventFile = new FileStream(m_filename, FileMode.Open, FileAccess.Read);

                    // Open buffer
                    if (m_parameters[0] == 0)
                        m_realtimeEventData = new byte[m_realtimeEventFile.Length];
                    else
                        m_realtimeEventData = new byte[(int)m_parameters[0]];
                }
                // Event setup and any other event type return no values.
                return new decimal[0];
            }
        }

        /// <summary>
        /// Returns the source text of the script line.
        /// </summary>
        /// <returns>The script line as text.</returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            return m_scriptLine;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void WriteRealtimeData(ushort commandId, ref Parameters parameters, Stream dataStream, int dataLength)
        {
            // This event is only for bulk receive commands.
            if (m_commandDefinition.CommandType != CommandStatus.BulkReceived)
                return;

            // read data from input.
            int bytesRead = m_realtimeEventFile.Read(m_realtimeEventData, 0, m_realtimeEventData.Length);
            // When the file runs out, reading wraps to the start so each event still delivers a
            // full buffer; a file shorter than the remaining gap still leaves it part-filled.
            if (bytesRead < m_realtimeEventData.Length)
            {
                // Rewind and fill the rest of the buffer.
                m_realtimeEventFile.Seek(0, SeekOrigin.Begin);
                m_realtimeEventFile.Read(m_realtimeEventData, bytesRead, m_realtimeEventData.Length - bytesRead);
            }

            // Write the data to output.
            dataStream.Write(m_realtimeEventData, 0, m_realtimeEventData.Length);
        }
    }
}
