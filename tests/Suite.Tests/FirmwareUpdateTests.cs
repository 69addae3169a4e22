using System;
using System.Globalization;
using System.Linq;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using Xunit;
using ZALNERO.Landetor.FirmwareUpdateAffinityEquinox;
using ZenveNo.CodeDownloader;
using ZenveNo.CodeDownloader.Common;
using ZenveNo.CodeDownloader.Landetor;

namespace Suite.Tests
{
    /// <summary>
    /// Part 023, the firmware updater: an update of the unit (the measuring unit's stand-in, named
    /// by the tests' .config as the USB link's unit), its Intel-HEX reader, the version of the
    /// firmware shipped with it and the version-format rule.
    /// </summary>
    public class FirmwareUpdateTests
    {
        private static Stream Text(string text)
        {
            return new MemoryStream(Encoding.ASCII.GetBytes(text));
        }

        [Fact]
        public void UpdateSendsTheEmbeddedFirmwareAndTheUnitThenReportsItsVersions()
        {
            IHardware unit = AffinityHardware.FindDevices().Single();
            Assert.True(unit.Detected);
            // Hardware 1.0, MCU build 5, DSP firmware 10 before the update.
            Assert.Equal(new Version(1, 0, 5, 10), unit.HardwareFirmwareVersion);

            unit.McuUpgrade.Load(FirmwareTools.EmbeddedFirmwareMcu, null);
            unit.DspUpgrade[0].Load(FirmwareTools.EmbeddedFirmwareDsp1, null);
            unit.DspUpgrade[1].Load(FirmwareTools.EmbeddedFirmwareDsp2, null);
            Assert.True(unit.FileFirmwareVersion > unit.HardwareFirmwareVersion);
            unit.Send();

            IHardware updated = AffinityHardware.FindDevices().Single();
            Assert.Equal(new Version(1, 0, 45, 12), updated.HardwareFirmwareVersion);
            Assert.Equal(new Version(1, 0, 45), updated.McuUpgrade.HardwareFirmwareVersion);
            Assert.Equal(12, updated.DspUpgrade[0].HardwareFirmwareVersion.Minor);
        }

        [Fact]
        public void DspImageWithoutVersionBlockOrHeaderFileLoadsAsVersionZero()
        {
            string folder = Path.Combine(Path.GetTempPath(), "DspImage_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            string image = Path.Combine(folder, "dsp.ldr");
            // Header bytes and a final-init record only: no version block is loaded.
            File.WriteAllBytes(image, new byte[2048]);
            IFirmwareUpgrade dsp = AffinityHardware.FindDevices().Single().DspUpgrade[0];

            using (FileStream data = File.OpenRead(image))
                dsp.Load(data, null);

            Assert.Equal(new Version(), dsp.FileFirmwareVersion);
        }

        [Fact]
        public void HexReaderKeepsDataRecordsWithinTheLimitsAtTheirFullAddress()
        {
            // Extended address 0x0001, two data records, one (at 0x00020000) beyond the upper limit.
            string hex = ":020000040001F9\r\n" +
                         ":0400100001020304E2\r\n" +
                         ":02001800AABB81\r\n" +
                         ":020000040002F8\r\n" +
                         ":01000000FF00\r\n" +
                         ":00000001FF\r\n";
            uint lowest, highest;
            var lines = new HexFileReader().ReadHexFile(Text(hex), 0x10000, 0x20000, out lowest, out highest);

            Assert.Equal(2, lines.Count);
            Assert.Equal(0x10010u, lines[0].Address);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, lines[0].Data);
            Assert.Equal(new byte[] { 0xAA, 0xBB }, lines[1].Data);
            Assert.Equal(0x10010u, lowest);
            Assert.Equal(0x1001Au, highest);
        }

        [Fact]
        public void HexReaderSkipsTheChecksumSoAWrongOneDoesNotStopIt()
        {
            // The checksum byte stays unread (the next ':' is searched for), so 0x00 in place of
            // 0xE2 changes nothing.
            string hex = ":040010000102030400\r\n:00000001FF\r\n";
            uint lowest, highest;
            var lines = new HexFileReader().ReadHexFile(Text(hex), 0, uint.MaxValue, out lowest, out highest);

            Assert.Single(lines);
            Assert.Equal(new byte[] { 1, 2, 3, 4 }, lines[0].Data);
        }

        [Fact]
        public void HexReaderRejectsARecordThatIsNotHex()
        {
            string hex = ":04001000010G030400\r\n:00000001FF\r\n";
            uint lowest, highest;
            Assert.Throws<FormatException>(() =>
                new HexFileReader().ReadHexFile(Text(hex), 0, uint.MaxValue, out lowest, out highest));
        }

        [Fact]
        public void EmbeddedFirmwareVersionIsReadFromTheShippedImages()
        {
            // MCU 1.0.45 (at 0x6184 of the HEX image), DSP firmware 12 (the loader files' version
            // block); only hardware major version 1 has shipped firmware.
            Assert.Equal(new Version(1, 0, 45, 12), FirmwareTools.ReadEmbeddedFirmwareVersion(1));
            Assert.Equal(new Version(0, 0, 0, 0), FirmwareTools.ReadEmbeddedFirmwareVersion(2));
        }

        [Fact]
        public void VersionTextIsUnknownForZeroAndCarriesTheBuildDateForPackedDates()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            Thread.CurrentThread.CurrentCulture = CultureInfo.InvariantCulture;
            try
            {
                Assert.Equal("Version: Unknown", VersionFormatter.GetVersion(new Version(0, 0), "{0}.{1:00}"));
                Assert.Equal("1.12.0021", VersionFormatter.GetVersion(new Version(1, 12, 21, 0), "{0}.{1:00}.{2:0000}"));
                // Build 0x2A21 is 2001-01-01 and revision 0x6000 is 12:00:00.
                Assert.Equal("1.12.10785    (Monday, 01 January 2001 12:00:00)",
                    VersionFormatter.GetVersion(new Version(1, 12, 0x2A21, 0x6000), "{0}.{1:00}.{2:0000}"));
                Assert.Equal("1.00.0045.0012", FirmwareTools.GetVersion(new Version(1, 0, 45, 12)));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
        }

        /// <summary>
        /// The embedded form looks for both instrument families, so the unit is listed twice and
        /// none is selected: nothing can be sent until one is chosen.
        /// </summary>
        [Fact]
        public void FormWithoutASelectedUnitKeepsSendOff()
        {
            using (MainForm form = new MainForm(new System.Windows.Forms.Panel()))
            {
                Func<string, System.Windows.Forms.Control> field = name => (System.Windows.Forms.Control)typeof(MainForm)
                    .GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
                Assert.Equal(2, ((System.Windows.Forms.ComboBox)field("comboBoxHardware")).Items.Count);
                Assert.False(field("buttonSend").Enabled);
                Assert.False(field("groupBoxUpgrade").Enabled);
            }
        }
    }
}
