using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Resources;
using System.Threading;
using Xunit;
using ZenveNo.StandardCommunication;
using ZenveNo.StandardCommunication.Tools;

namespace Suite.Tests
{
    public class CommunicationTests
    {
        private const string SetLevel =
            "<Commands><Command Id='0105' Name='SetLevel'>" +
            "<Parameter Name='Channel' Type='B'><Enum Value='0' Name='Left'/><Enum Value='1' Name='Right'/></Parameter>" +
            "<Parameter Name='Level' Type='S'/>" +
            "<Reply Name='Channel' Type='B'/><Reply Name='Level' Type='S'/><Reply Name='Extra' Type='Wh'/>" +
            "</Command></Commands>";

        /// <summary>
        /// A resource set holding one device's command file under its hardware id.
        /// </summary>
        private sealed class CommandFile : ResourceManager
        {
            private readonly string hardwareTypeId;
            private readonly string xml;

            public CommandFile(string hardwareTypeId, string xml)
            {
                this.hardwareTypeId = hardwareTypeId;
                this.xml = xml;
            }

            public override string GetString(string name, CultureInfo culture)
            {
                return name == hardwareTypeId ? xml : null;
            }
        }

        private sealed class DeviceControl : ICommunicationControl
        {
            public IStandardCommunication Communication { get; set; }
            public event CommunicationChangedDelegate CommunicationChangedDelegate;
            public event ConnectionEstablishedDelegate ConnectionEstablished;
        }

        [Fact]
        public void ParametersAreWrittenAndReadBackInWireOrder()
        {
            Parameters parameters = default(Parameters);
            parameters.Write((byte)7);
            parameters.Write((short)-2);
            parameters.Write(100000);
            parameters.Write(1.5f);
            parameters.Write<short>(12.34 * 100 + 0.5);
            parameters.WriteInt16Values(DayOfWeek.Friday, 65535);

            Assert.Equal(17, parameters.Position);
            byte[] bytes = parameters.Parameters8;
            Assert.Equal(30, bytes.Length);
            Assert.Equal(new byte[] { 7, 0xFE, 0xFF, 0xA0, 0x86, 0x01, 0x00 }, bytes.Take(7));

            Parameters reply = parameters.Clone();
            reply.ResetPosition();
            Assert.Equal(7, reply.ReadByte());
            Assert.Equal(-2, reply.ReadInt16());
            Assert.Equal(100000, reply.ReadInt32());
            Assert.Equal(1.5f, reply.Read<float>());
            Assert.Equal(1234, reply.ReadInt16());
            Assert.Equal(5, reply.ReadInt16());
            Assert.Equal(65535, reply.ReadUInt16());

            parameters.Position = 28;
            Assert.Throws<EndOfStreamException>(() => parameters.Write(1));
            Assert.Equal(28, parameters.Position);
            parameters.Clear();
            Assert.Equal(0, parameters.Position);
            Assert.All(parameters.Parameters8, b => Assert.Equal(0, b));
        }

        [Fact]
        public void ScriptRunsItsLinesOnTheDevice()
        {
            var device = new SimulatedCommunication("Sim");
            device.Connect(1);
            var interpreter = new ScriptInterpreter(new CommandFile(device.HardwareTypeId, SetLevel), device);

            // The third value is beyond the command's parameters and goes as a 16-bit word.
            interpreter.Script.LoadScriptDirect("0105 Right, -40, 0x1F ; right ear\n\nsleep 1\n");
            Assert.Equal(2, interpreter.Script.ScriptLines.Count);
            IList<decimal[]> replies = interpreter.Run();

            // The simulated device leaves the block as sent, so the reply reads the sent values.
            Assert.Equal(new decimal[] { 1, -40, 31 }, replies[0]);
            Assert.Empty(replies[1]);
        }

        [Fact]
        public void LoggerManagerLogsACommandAndItsReply()
        {
            var device = new SimulatedCommunication("Sim");
            var control = new DeviceControl { Communication = device };
            var logger = new LoggerManager(new CommandFile(device.HardwareTypeId, SetLevel), control);
            var entries = new List<LogEntry>();
            logger.Loggers += entry => { lock (entries) entries.Add(entry); };
            logger.EnableLogging = true;
            Assert.Same(logger, control.Communication);

            control.Communication.Connect(1);
            Parameters parameters = default(Parameters);
            parameters.Write((byte)0);
            parameters.Write((short)55);
            control.Communication.SendCommand(0x0105, ref parameters);
            Stopwatch wait = Stopwatch.StartNew();
            while (wait.ElapsedMilliseconds < 5000 && entries.Count < 2)
                Thread.Sleep(10);
            control.Communication.Disconnect();
            logger.EnableLogging = false;

            Assert.Same(device, control.Communication);
            Assert.Equal(2, entries.Count);
            Assert.Equal("0105 Left, 55", entries[0].CommandLine);
            Assert.Equal(new byte[] { 0, 55, 0 }, entries[0].GetCommandData().Take(3));
            Assert.Null(entries[1].CommandLine);
            Assert.Contains("Level=55", entries[1].Message);
        }

        /// <summary>
        /// Hex text for an unsigned 32-bit parameter may use the whole range; it is read as its
        /// value and shown back as the same hex.
        /// </summary>
        [Fact]
        public void UnsignedHexAboveTheSignedRangeIsReadAsItsValue()
        {
            ParameterDefinition mask = new ParameterDefinition("Mask", "Dh");

            decimal value = mask.GetValue("0xFFFFFFF0");

            Assert.Equal(4294967280m, value);
            Assert.Equal("FFFFFFF0", mask.ToString(value));
        }

        [Fact]
        public void CommandFileWithAnUnknownParameterTypeIsRejected()
        {
            var device = new SimulatedCommunication("Sim");
            string xml = "<Commands><Command Id='0105' Name='SetLevel'><Parameter Name='Level' Type='Uint16Hex'/></Command></Commands>";

            Assert.Throws<NotSupportedException>(() => new CommandsFromXML(new CommandFile(device.HardwareTypeId, xml), device));
        }

        /// <summary>
        /// A telegram line of the log, with date, time and protocol label before the bytes, adds
        /// its command to the script.
        /// </summary>
        [Fact]
        public void LogTelegramLineAddsItsCommandToTheScript()
        {
            var device = new SimulatedCommunication("Sim");
            var processor = new RawLogProcessor(new CommandFile(device.HardwareTypeId, SetLevel), device);

            processor.ProcessLog("Senden CIFX > TELEGRAM: 5.3.2008  14:27:19.461UDPIP:PAC 05 01 01 00 D8 FF 00 00 00 00 00 00 00 00 00 00\r\n");

            var interpreter = (ScriptInterpreter)typeof(RawLogProcessor)
                .GetField("m_ScriptInterpreter", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(processor);
            Assert.StartsWith("0105 ", interpreter.Script.ScriptLines.Single().ToString());
        }
    }
}
