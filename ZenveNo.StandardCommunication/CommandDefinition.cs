using System;
using System.Collections.Generic;
using System.Globalization;
using System.Runtime.InteropServices;
using System.Text;
using ZenveNo.StandardCommunication.Tools;

namespace ZenveNo.StandardCommunication
{
    /// <summary>
    /// One command of the command file: its id, the values it sends and the values of its reply,
    /// each packed one after the other from the start of the parameter block.
    /// </summary>
    public class CommandDefinition
    {
        private readonly ushort commandId;
        private readonly string name;
        private readonly List<ParameterDefinition> parameters;
        private readonly List<ParameterDefinition> replyParameters;
        private readonly CommandStatus commandType;
        private readonly EventType eventType;
        private readonly string autoFileNameHeader;

        internal CommandDefinition(ushort commandId, string name, CommandStatus commandType, EventType eventType, string autoFileNameHeader,
            List<ParameterDefinition> parameters, List<ParameterDefinition> replyParameters)
        {
            this.commandId = commandId;
            this.name = name;
            this.commandType = commandType;
            this.eventType = eventType;
            this.autoFileNameHeader = autoFileNameHeader;
            this.parameters = parameters;
            this.replyParameters = replyParameters;
        }

        public ushort CommandId
        {
            get { return commandId; }
        }

        /// <summary>
        /// The values the command sends, in block order.
        /// </summary>
        public List<ParameterDefinition> Parameters
        {
            get { return parameters; }
        }

        public CommandStatus CommandType
        {
            get { return commandType; }
        }

        public EventType EventType
        {
            get { return eventType; }
        }

        /// <summary>
        /// The start of the names of the files its bulk data is logged to.
        /// </summary>
        public string AutoFileNameHeader
        {
            get { return autoFileNameHeader; }
        }

        /// <summary>
        /// Packs the values into a block by the parameter definitions; values beyond them go as
        /// 16-bit words. A value that does not fit the block throws ArgumentException.
        /// </summary>
        public unsafe Parameters GetParameters(decimal[] values)
        {
            byte[] block = new byte[ZenveNo.StandardCommunication.Parameters.Size];
            fixed (byte* start = block)
            {
                byte* pointer = start;
                for (int i = 0; i < values.Length; i++)
                {
                    ParameterDefinition definition = i < parameters.Count ? parameters[i] : new ParameterDefinition("", "Wh");
                    if (pointer - start + Marshal.SizeOf(definition.Type) > block.Length)
                        throw new ArgumentException(string.Format("Parameter {0} of command {1:X4} does not fit in the parameter block.", i + 1, commandId));
                    definition.WriteToPointer(ref pointer, values[i]);
                }
            }
            Parameters result = new Parameters();
            result.CopyFrom(block, 0);
            return result;
        }

        /// <summary>
        /// Reads the values the command sends from the start of the block.
        /// </summary>
        public decimal[] GetValues(Parameters parameters)
        {
            return ReadValues(this.parameters, parameters);
        }

        /// <summary>
        /// Reads the values of the device's reply from the start of the block.
        /// </summary>
        public decimal[] GetReplyValues(Parameters parameters)
        {
            return ReadValues(replyParameters, parameters);
        }

        /// <summary>
        /// For the log, for example "SetLevel (0105): Channel=[Left] Level=0064".
        /// </summary>
        public string CommandToString(decimal[] values)
        {
            return string.Format("{0} ({1:X4}):{2}", name, commandId, ValuesToString(parameters, values));
        }

        /// <summary>
        /// For the log, for example "SetLevel (0105) reply: Status=0".
        /// </summary>
        public string ReplyToString(decimal[] values)
        {
            return string.Format("{0} ({1:X4}) reply:{2}", name, commandId, ValuesToString(replyParameters, values));
        }

        /// <summary>
        /// The command as a script line that ScriptLine reads back: hex id, then the values
        /// separated by commas (enum values by name), then the quoted file name if there is one,
        /// for example "0105 Left, 100, \"data.bin\"".
        /// </summary>
        public string GetCommandLine(decimal[] values, string filename)
        {
            StringBuilder line = new StringBuilder(commandId.ToString("X4", CultureInfo.InvariantCulture));
            for (int i = 0; i < values.Length; i++)
            {
                line.Append(i == 0 ? " " : ", ");
                line.Append(ValueToText(i < parameters.Count ? parameters[i] : null, values[i]));
            }
            if (!string.IsNullOrEmpty(filename))
                line.Append(values.Length == 0 ? " \"" : ", \"").Append(filename).Append('"');
            return line.ToString();
        }

        private static string ValueToText(ParameterDefinition definition, decimal value)
        {
            if (definition != null)
            {
                foreach (EnumValue enumValue in definition.Enums)
                {
                    if (enumValue.Value == value)
                        return enumValue.Discription;
                }
            }
            return value.ToString(NumberFormatInfo.InvariantInfo);
        }

        private static unsafe decimal[] ReadValues(List<ParameterDefinition> definitions, Parameters parameters)
        {
            byte[] block = parameters.Parameters8;
            List<decimal> values = new List<decimal>();
            fixed (byte* start = block)
            {
                byte* pointer = start;
                foreach (ParameterDefinition definition in definitions)
                {
                    if (pointer - start + Marshal.SizeOf(definition.Type) > block.Length)
                        break;
                    values.Add(definition.ReadFromPointer(ref pointer));
                }
            }
            return values.ToArray();
        }

        private static string ValuesToString(List<ParameterDefinition> definitions, decimal[] values)
        {
            StringBuilder text = new StringBuilder();
            for (int i = 0; i < values.Length; i++)
            {
                text.Append(' ');
                if (i < definitions.Count)
                    text.Append(definitions[i].Discription).Append('=').Append(definitions[i].ToString(values[i]));
                else
                    text.Append(values[i].ToString(NumberFormatInfo.InvariantInfo));
            }
            return text.ToString();
        }
    }
}
