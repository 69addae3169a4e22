namespace ZenveNo.StandardCommunication.Tools
{
    /// <summary>
    /// Looks up the command definitions script lines are parsed by.
    /// </summary>
    public class ScriptCommandIntepreter
    {
        private readonly CommandsFromXML commands;

        internal ScriptCommandIntepreter(CommandsFromXML commands)
        {
            this.commands = commands;
        }

        internal CommandDefinition GetCommandDefinitionFromCommandId(ushort commandId)
        {
            return commands.GetCommandDefinition(commandId);
        }
    }
}
