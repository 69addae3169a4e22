using System;
using System.Collections.Generic;
using System.Globalization;
using System.Resources;
using System.Xml;
using ZenveNo.StandardCommunication.Tools;

namespace ZenveNo.StandardCommunication
{
    /// <summary>
    /// The command definitions of a device, read from the command file: the string resource
    /// named after the device's HardwareTypeId. Its form:
    /// <code>
    /// &lt;Commands&gt;
    ///   &lt;Command Id="0105" Name="SetLevel" Bulk="NoBulk" Event="NotEvent" FileHeader="Level"&gt;
    ///     &lt;Parameter Name="Channel" Type="B" Default="0"&gt;&lt;Enum Value="0" Name="Left" /&gt;&lt;/Parameter&gt;
    ///     &lt;Reply Name="Status" Type="Wh" /&gt;
    ///   &lt;/Command&gt;
    /// &lt;/Commands&gt;
    /// </code>
    /// Id is hex; Type is a ParameterDefinition type code; Bulk, Event, FileHeader and Default
    /// may be left out. A command the file does not define gets a definition without values whose
    /// bulk direction comes from the CommandType bits of its id.
    /// </summary>
    public class CommandsFromXML
    {
        private readonly Dictionary<ushort, CommandDefinition> commands = new Dictionary<ushort, CommandDefinition>();

        public CommandsFromXML(ResourceManager resourceManager, IStandardCommunication hardware)
        {
            // The resource is named by HardwareTypeId. Invariant culture makes the same file load
            // whatever the UI language.
            string xml = resourceManager.GetString(hardware.HardwareTypeId, CultureInfo.InvariantCulture);
            // With no resource there are no definitions, and every id gets the fallback from
            // GetCommandDefinition.
            if (xml == null)
                return;

            XmlDocument document = new XmlDocument();
            document.LoadXml(xml);
            foreach (XmlElement command in document.DocumentElement.GetElementsByTagName("Command"))
            {
                CommandDefinition definition = ReadCommand(command);
                // Uses the indexer, not Add, so a duplicate Id keeps the last definition instead
                // of throwing.
                commands[definition.CommandId] = definition;
            }
        }

        public CommandDefinition GetCommandDefinition(ushort commandId)
        {
            CommandDefinition definition;
            if (commands.TryGetValue(commandId, out definition))
                return definition;
            // A new fallback per call, named "Command", with no parameters or replies. Its bulk
            // direction comes from the id bits.
            return new CommandDefinition(commandId, "Command", BulkOf(commandId), EventType.NotEvent, "Command",
                new List<ParameterDefinition>(), new List<ParameterDefinition>());
        }

        /// <summary>
        /// The commands the file defines.
        /// </summary>
        public IEnumerable<CommandDefinition> EnumerateCommands()
        {
            // Only commands the file defines. Fallback ids are never listed.
            return commands.Values;
        }

        private static CommandDefinition ReadCommand(XmlElement command)
        {
            // Hex without a prefix, e.g. "0105" is 261. A value above FFFF throws
            // OverflowException.
            ushort commandId = Convert.ToUInt16(command.GetAttribute("Id"), 16);
            string name = command.GetAttribute("Name");
            // Enum.Parse is case-sensitive here and throws on an unknown name.
            CommandStatus bulk = command.HasAttribute("Bulk")
                ? (CommandStatus)Enum.Parse(typeof(CommandStatus), command.GetAttribute("Bulk"))
                : BulkOf(commandId);
            EventType eventType = command.HasAttribute("Event")
                ? (EventType)Enum.Parse(typeof(EventType), command.GetAttribute("Event"))
                : EventType.NotEvent;
            // Without FileHeader, the command name is used.
            string fileHeader = command.HasAttribute("FileHeader") ? command.GetAttribute("FileHeader") : name;

            List<ParameterDefinition> parameters = new List<ParameterDefinition>();
            List<ParameterDefinition> replyParameters = new List<ParameterDefinition>();
            // Only direct children are read. Comments and text nodes are skipped.
            foreach (XmlNode node in command.ChildNodes)
            {
                XmlElement element = node as XmlElement;
                if (element == null)
                    continue;
                if (element.Name == "Parameter")
                    parameters.Add(ReadParameter(element));
                else if (element.Name == "Reply")
                    replyParameters.Add(ReadParameter(element));
            }
            return new CommandDefinition(commandId, name, bulk, eventType, fileHeader, parameters, replyParameters);
        }

        private static ParameterDefinition ReadParameter(XmlElement element)
        {
            ParameterDefinition parameter = new ParameterDefinition(element.GetAttribute("Name"), element.GetAttribute("Type"));
            // GetElementsByTagName searches all descendants, not only direct children.
            foreach (XmlElement enumElement in element.GetElementsByTagName("Enum"))
            {
                parameter.Enums.Add(new EnumValue(ReadNumber(enumElement.GetAttribute("Value")), enumElement.GetAttribute("Name")));
            }
            // Without the attribute, Default keeps whatever ParameterDefinition starts with.
            if (element.HasAttribute("Default"))
                parameter.Default = ReadNumber(element.GetAttribute("Default"));
            return parameter;
        }

        private static decimal ReadNumber(string text)
        {
            // The lowercase "0x" prefix means hex, e.g. "0x1F" is 31. Anything else is read as an
            // invariant-culture decimal, e.g. "1.5".
            if (text.StartsWith("0x"))
                return Convert.ToUInt64(text.Substring(2), 16);
            return Convert.ToDecimal(text, NumberFormatInfo.InvariantInfo);
        }

        private static CommandStatus BulkOf(ushort commandId)
        {
            // Masks the id with the PARAMTERS bits. CMD_PARAMS_OUTPUT gives BulkReceived,
            // CMD_PARAMS_INPUT gives BulkSent, and anything else gives NoBulk.
            switch (commandId & (int)ZenveNo.StandardCommunication.CommandType.PARAMTERS)
            {
                case (int)ZenveNo.StandardCommunication.CommandType.CMD_PARAMS_OUTPUT:
                    return CommandStatus.BulkReceived;
                case (int)ZenveNo.StandardCommunication.CommandType.CMD_PARAMS_INPUT:
                    return CommandStatus.BulkSent;
                default:
                    return CommandStatus.NoBulk;
            }
        }
    }
}
