using System.Collections.Generic;
using System.Resources;

namespace ZenveNo.StandardCommunication.Tools
{
    /// <summary>
    /// Holds a command script for one device, parsed by the device's command file, and runs it on
    /// the device.
    /// </summary>
    public class ScriptInterpreter : ScriptCommandIntepreter
    {
        private readonly IStandardCommunication m_hardware;
        private readonly CommandScript m_script;

        public ScriptInterpreter(ResourceManager resourceManager, IStandardCommunication hardware)
            : base(new CommandsFromXML(resourceManager, hardware))
        {
            m_hardware = hardware;
            m_script = new CommandScript(this, hardware.Connected ? hardware.Serial : 0);
        }

        public CommandScript Script
        {
            get { return m_script; }
        }

        /// <summary>
        /// Adds a line for a command seen in a log, with the command's default values.
        /// </summary>
        public void AddResult(ushort commandId)
        {
            CommandDefinition definition = GetCommandDefinitionFromCommandId(commandId);
            decimal[] values = new decimal[definition.Parameters.Count];
            for (int i = 0; i < values.Length; i++)
                values[i] = definition.Parameters[i].Default;
            m_script.ScriptLines.Add(new ScriptLine(definition, values, ""));
        }

        /// <summary>
        /// Runs the script's lines in order; returns the reply values of each line.
        /// </summary>
        public IList<decimal[]> Run()
        {
            List<decimal[]> replies = new List<decimal[]>();
            foreach (ScriptLine line in m_script.ScriptLines)
                replies.Add(line.Execute(m_hardware));
            return replies;
        }
    }
}
