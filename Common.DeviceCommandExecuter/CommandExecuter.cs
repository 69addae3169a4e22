using ZenveNo.StandardCommunication;

namespace Common.DeviceCommandExecuter
{
    /// <summary>
    /// Binds a device's command file to a link; a LoggerManager hands out one bound to itself, so
    /// that what goes through it is logged.
    /// </summary>
    public class CommandExecuter
    {
        private readonly CommandsFromXML m_commands;
        private readonly IStandardCommunication m_communication;

        public CommandExecuter(CommandsFromXML commands, IStandardCommunication communication)
        {
            m_commands = commands;
            m_communication = communication;
        }
    }
}
