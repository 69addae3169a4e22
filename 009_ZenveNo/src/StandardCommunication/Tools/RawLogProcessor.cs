using System;
using System.IO;
using System.Resources;
using System.Collections.Generic;

namespace ZenveNo.StandardCommunication.Tools
{
    public class RawLogProcessor
    {
        private readonly Dictionary<ushort, NewEventDelegate> m_OnNewResult = new Dictionary<ushort, NewEventDelegate>();
        private readonly Dictionary<ushort, NewRealtimeEventDelegate> m_OnNewRealtimeResult =
            new Dictionary<ushort, NewRealtimeEventDelegate>();
        private readonly ScriptInterpreter m_ScriptInterpreter;

        public RawLogProcessor(ResourceManager resourceManager, IStandardCommunication hardware)
        {
            m_ScriptInterpreter = new ScriptInterpreter(resourceManager, hardware);
        }

        public void ProcessLog(string log)
        {
            var lines = log.Split('\n');

            foreach (var line in lines)
            {
                // Only log lines containing this marker are telegrams; all other lines are
                // ignored.
                if (line.Contains("CIFX > TELEGRAM:"))
                {
                    bool sent;
                    // "Empfangen" sets sent to true and "Senden" sets it to false.
                    int pos = line.IndexOf("Empfangen");
                    if (pos == -1)
                    {
                        pos = line.IndexOf("Senden");
                        if (pos == -1)
                            continue;       // Telegram-Typ-Angabe nicht gefunden, d.h. nicht vom PC-Interface-Tool aufgezeichnet
                        else
                            sent = false;
                    }
                    else
                        sent = true;

                    // TELEGRAM: 5.3.2008  14:27:19.461UDPIP:PAC 00 78 2F 00 01 00 00 00 00 00 00 00 FF FF FF FF E8 03 00 00 12 00 00 00 00 00 00 00 01 00 64 00
                    pos = line.IndexOf("TELEGRAM:", pos);
                    if (pos != -1)
                    {
                        // The bytes follow the protocol label after the time ("UDPIP:PAC" above), so
                        // LogPacket receives the text after the first space behind the line's last colon.
                        var packetInfo = new LogPacket(line.Substring(line.IndexOf(' ', line.LastIndexOf(':')) + 1));
                        ushort command = packetInfo.GetCommand();
                        // For command 15 (echo) the first parameter word is read and the parameter
                        // position reset, and that echoed command is passed on below.
                        if (command == 15)
                        {
                            // das ist ein Echo
                            var parameters = packetInfo.GetParameters();
                            command = parameters.ReadUInt16();
                            packetInfo.GetParameters().ResetPosition();
                        }

                        LogSinglePacket(command, packetInfo.GetParameters(), null, 0, "", sent);
                    }
                }
            }
        }

        public void LogSinglePacket(ushort command, Parameters parameters, Stream data, int length, string filename, bool sent)
        {
            m_ScriptInterpreter.AddResult(command);
        }

        class LogPacket
        {
            readonly ushort command;
            readonly Parameters parameters;

            public ushort GetCommand()
            {
                return command;
            }

            public Parameters GetParameters()
            {
                return parameters;
            }

            public LogPacket(string line)
            {
                line = line.Trim();
                // Removes the spaces between the bytes, single ones as above or runs of three.
                line = line.Replace(" ", ""); // durch PC-Interface protokolliert?
                // Only exactly 32 or 64 characters are accepted; anything else throws
                // FormatException, which ProcessLog does not catch.
                if (line.Length != 32 && line.Length != 64)
                    throw new FormatException();
                int l = 0;
                var tempUShort = Convert.ToUInt16(line.Substring(l, 4), 16);
                l += 4;
                // The first two bytes are swapped, so the text "1200" yields command 0x0012.
                command = (ushort)((tempUShort << 8) | (tempUShort >> 8));
                parameters = new Parameters();
                for (; l < line.Length; l += 2)
                {
                    byte o = Convert.ToByte(line.Substring(l, 2), 16);
                    parameters.Write(o);
                }
                parameters.ResetPosition();   // auf den Anfang setzen, damit das Telegramm direkt zum Parsen verwendet werden kann
            }

        }


    }
}
