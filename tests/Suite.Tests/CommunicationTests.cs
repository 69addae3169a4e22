using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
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
        public void CommandFileWithAnUnknownParameterTypeIsRejected()
        {
            var device = new SimulatedCommunication("Sim");
            string xml = "<Commands><Command Id='0105' Name='SetLevel'><Parameter Name='Level' Type='Uint16Hex'/></Command></Commands>";

            Assert.Throws<NotSupportedException>(() => new CommandsFromXML(new CommandFile(device.HardwareTypeId, xml), device));
        }
    }
}
