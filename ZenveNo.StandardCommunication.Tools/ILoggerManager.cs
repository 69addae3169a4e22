namespace ZenveNo.StandardCommunication.Tools
{
    /// <summary>
    /// Switches the logging of a device's commands and events on and off and takes the loggers.
    /// </summary>
    public interface ILoggerManager
    {
        event LoggerDelegate Loggers;

        bool EnableLogging { get; set; }

        bool EnableRealTimeEventLogging { get; set; }
    }
}
