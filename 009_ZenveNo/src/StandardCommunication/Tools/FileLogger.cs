/*
 * Writes log entries to files in a timestamped folder that ResetLogging creates. Until
 * ResetLogging has set the file paths, every handler returns without writing. FileLogger offers
 * two delegates: Logger appends each entry's text to Commands.log, and CommandLogger appends the
 * command line to ConPortStatus.log and, when the entry carries command data, appends the command
 * id and raw bytes to Communication.log. Both handlers also save any attachment as a file of its
 * own. TimingFileLogger swaps Logger for a one-line summary per entry in Messages.log.
 */
using System;
using System.IO;

namespace ZenveNo.StandardCommunication.Tools
{
    public class FileLogger
    {
        string logCommands;
        string logConPortStatus;
        string logCommunication;

        protected string logDirectory;

        private LoggerDelegate logger;
        public virtual LoggerDelegate Logger
        {
            get { return logger; }
        }

        private LoggerDelegate commandLogger;
        public LoggerDelegate CommandLogger
        {
            get { return commandLogger; }
        }


        public FileLogger()
        {
            logger = new LoggerDelegate(LogMessages);
            commandLogger = new LoggerDelegate(LogCommunication);
        }

        public virtual void ResetLogging(string header, String logRoot)
        {
            // A trailing backslash is added only when missing, so the root and the header are
            // always separated by exactly one.
            if (!logRoot.EndsWith("\\"))
                logRoot += @"\";

            // The doubled escape puts a literal backslash into the format, so the date becomes a
            // folder and the time a subfolder inside it, as in header "Run" giving
            // Run-yy-MM-dd\HH-mm-ss.
            logDirectory = logRoot + header + DateTime.Now.ToString("-yy-MM-dd\\\\HH-mm-ss");

            // CreateDirectory also creates any missing parent folders, including the date folder,
            // and does nothing if the folder already exists.
            Directory.CreateDirectory(logDirectory);

            logCommands = logDirectory + @"\Commands.log";
            logConPortStatus = logDirectory + @"\ConPortStatus.log";
            logCommunication = logDirectory + @"\Communication.log";
        }

        private void LogMessages(LogEntry o)
        {
            if (logCommands == null)
                return;

            // The writer is opened in append mode and closed for each entry, so earlier entries
            // stay in the file.
            StreamWriter sw = new StreamWriter(logCommands, true);

            sw.Write(o.ToString());

            sw.Close();
            LogAttachment(o.Attachment, o.AttachmentFilename);
        }

        private void LogCommunication(LogEntry o)
        {
            if (logConPortStatus == null)
                return;

            StreamWriter sw = new StreamWriter(logConPortStatus, true);

            sw.Write(o.CommandLine);

            sw.Close();
            LogAttachment(o.Attachment, o.AttachmentFilename);

            byte[] commandData = o.GetCommandData();

            if (commandData != null)
            {
                // Records are appended back to back with no separator or length prefix: first the
                // command id as BinaryWriter encodes its type, then the data bytes.
                FileStream fs = new FileStream(logCommunication, FileMode.Append);
                BinaryWriter bw = new BinaryWriter(fs);

                bw.Write(o.CommandId);
                bw.Write(commandData, 0, commandData.Length);
                fs.Close();
            }
        }

        private void LogAttachment(byte[] data, String filename)
        {
            // Entries without attachment data, or with an empty filename, write no attachment.
            if (data == null || filename == "")
                return;

            // FileMode.Create replaces any existing file of the same name, so a repeated
            // attachment filename keeps only the latest data.
            FileStream fs = new FileStream(logDirectory + filename, FileMode.Create, FileAccess.Write);
            fs.Write(data, 0, data.Length);
            fs.Close();
        }

    }

    public class TimingFileLogger : FileLogger
    {
        string logMessages;

        /// <summary>
        /// This field hides the base class's logger; the overridden Logger property returns it, so
        /// Logger leads to Messages.log and not to Commands.log.
        /// </summary>
        private LoggerDelegate logger;
        public override LoggerDelegate Logger
        {
            get { return logger; }
        }

        public TimingFileLogger()
        {
            logger = new LoggerDelegate(LogMessages);
        }

        public override void ResetLogging(string header, String logRoot)
        {
            base.ResetLogging(header, logRoot);

            // This is set after base.ResetLogging so that logDirectory already holds the new
            // folder.
            logMessages = logDirectory + @"\Messages.log";
        }

        private void LogMessages(LogEntry o) 
        {
            if (logMessages == null)
                return;

            // The summary holds the command id followed by one of three things: the attachment
            // size, nothing when CommandLine is null, or only the first line of Message.
            string s = string.Format(" {0}", o.CommandId);

            if (o.Attachment != null)
                s += string.Format(" <data packet - {0} bytes>", o.Attachment.Length);

            else if (o.CommandLine == null)
                s += string.Format("");
            else
                s += new StringReader(o.Message).ReadLine();    // get the first line only
            
            // Each line is the timestamp, a space, and then s, which itself starts with a space.
            using (StreamWriter sw = new StreamWriter(logMessages, true))
                sw.Write(string.Format("{0} {1}\r\n", o.TimeStamp, s)); 
        }
    }
}
