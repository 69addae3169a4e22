using System;
using System.IO;
using System.Linq;
using System.Threading;
using System.Xml.Linq;
using Microsoft.Win32;
using SessionStore;
using Xunit;
using ZenveNo.DalneLor;
using ZenveNo.DalneLor.DatabaseAccess;
using ZenveNo.DatabaseInterface;
using ZenveNo.FilterTools;
using ZenveNo.RrecoveryTools;

namespace Suite.Tests
{
    public class RecoveryFiltersLauncherTests
    {
        private static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "RecoveryFiltersLauncherTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            // The returned folder ends with a directory separator.
            return folder + Path.DirectorySeparatorChar;
        }

        /// <summary>Peak output of the filter for a unit sine at the frequency, once it has settled.</summary>
        private static double Gain(IFilter filter, double frequency, double samplingFrequency)
        {
            double peak = 0;
            // Half a second of samples is skipped so the filter's start-up transient is not
            // counted. The peak is taken over the next tenth of a second. At 44100 Hz, samples 0
            // to 22049 are skipped and samples 22050 to 26459 (4410 samples) are measured.
            int settled = (int)samplingFrequency / 2;
            for (int n = 0; n < settled + (int)samplingFrequency / 10; n++)
            {
                // A unit-amplitude input, so the settled peak is the filter's gain at this
                // frequency.
                double y = filter.SingleSample(Math.Sin(2 * Math.PI * frequency * n / samplingFrequency));
                if (n >= settled)
                    peak = Math.Max(peak, Math.Abs(y));
            }
            return peak;
        }

        [Fact]
        public void BackupOfTheSessionIsFoundAndLoadedBackWithItsClient()
        {
            string dataFolder = NewFolder();
            var db = new FileDatabase(dataFolder, DatabaseType.ia_pro_q);
            db.CurrentClient = db.NewClient("Ada", "Lovelace");
            // The backup file is named per module; the same name is used again to find it after
            // the restart.
            var helper = new RecoveryHelper("AUD.backup", db, dataFolder);
            ISession session = helper.NewSessionToMakeBackUp(ModuleId.AUD);
            session.NewTest("Tone").Data.Write(new byte[] { 1, 2, 3 }, 0, 3);
            // The backup holds the session with its test data and the client that was current.
            helper.GenerateBackUpFile(session);

            // After a crash: the suite starts again with another client open.
            var restarted = new FileDatabase(dataFolder, DatabaseType.ia_pro_q);
            restarted.CurrentClient = restarted.NewClient("Bob", "Baker");
            var recovery = new RecoveryHelper("AUD.backup", restarted, dataFolder);
            Assert.True(recovery.HasBackUpFile());
            recovery.LoadBackUpFile(ModuleId.AUD);

            ITest tone = recovery.GetBackUpSession().Tests.Single();
            Assert.Equal("Tone", tone.Name);
            Assert.Equal(new byte[] { 1, 2, 3 }, ((MemoryStream)tone.Data).ToArray());
            // The recovered client information is the backup's client, not the one now open.
            Assert.Equal("Ada\x0010Lovelace", recovery.GetRecoveryClientInformation());
        }

        [Fact]
        public void BackupOfAnotherClientIsKeptUntilThatClientIsOpen()
        {
            string dataFolder = NewFolder();
            var db = new FileDatabase(dataFolder, DatabaseType.ia_pro_q);
            StoredClient ada = db.NewClient("Ada", "Lovelace");
            db.CurrentClient = ada;
            var helper = new RecoveryHelper("HIT.backup", db, dataFolder);
            helper.GenerateBackUpFile(helper.NewSessionToMakeBackUp(ModuleId.HIT));

            // Another client is made current before the backup is loaded.
            db.CurrentClient = db.NewClient("Bob", "Baker");
            var recovery = new RecoveryHelper("HIT.backup", db, dataFolder);
            recovery.LoadBackUpFile(ModuleId.HIT);
            // While a client other than the backup's is open, the delete leaves the file in place.
            recovery.DeleteBackUpFile();
            Assert.True(recovery.HasBackUpFile());

            db.CurrentClient = ada;
            // Once the backup's own client is current again, the delete removes the file.
            recovery.DeleteBackUpFile();
            Assert.False(recovery.HasBackUpFile());
        }

        [Fact]
        public void NarrowbandNoiseFilterPassesItsCentreFrequencyAtUnitGain()
        {
            // At 44100 Hz the noise gain factor is 1 for 11025 Hz; an octave away little passes.
            DoubleSimpleIirFilter filter = NarrowbandNoiseFilters.CreateFilter(11025);
            Assert.InRange(Gain(filter, 11025, 44100), 0.98, 1.02);
            // Reset clears the filter state, so the second measurement starts from rest and not
            // from the first sine.
            filter.Reset();
            Assert.True(Gain(filter, 5512.5, 44100) < 0.1);
        }

        [Fact]
        public void HearingLossSimulationLowersItsBandByTheLoss()
        {
            var filter = new HLSFilter();
            // With no loss set, the filter passes 1000 Hz at about unit gain.
            Assert.InRange(Gain(filter, 1000, 44100), 0.95, 1.1);

            // 40 dB at 1000 Hz leaves mostly the neighbouring bands' skirts (about 0.03 each).
            filter.SetHearingLossLevel(1000, 40);
            // The state is cleared after the change, so the new band gains are measured from rest.
            filter.Reset();
            Assert.InRange(Gain(filter, 1000, 44100), 0.02, 0.1);
        }

        [Fact]
        public void LauncherRunsTheModuleForARecordAndStoresItsOutputAsANewEntry()
        {
            // A unique product name gives this test a registry key of its own under LocalMachine,
            // removed in finally. Writing there needs administrator rights.
            string product = "Test" + Guid.NewGuid().ToString("N");
            string baseKey = @"software\Microsoft\Windows NT\CurrentVersion\OEM\OEMGeneral-" + product;
            // The module executable has to lie beside the test assembly.
            string module = Path.Combine(Path.GetDirectoryName(typeof(RecoveryFiltersLauncherTests).Assembly.Location), "MeasurementModule.exe");
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(baseKey))
            {
                key.SetValue("MolmPath", module);
                using (RegistryKey entry = key.CreateSubKey("Tympanometry"))
                {
                    entry.SetValue("InstalledApplication", "1");
                    entry.SetValue("ClinicalProtocolId", "Tympanometry");
                    entry.SetValue("IconFilePath", "");
                }
            }
            try
            {
                string folder = NewFolder();
                var client = new StoredClient(1, DateTime.Now) { FirstName = "Ada", LastName = "Lovelace" };
                // The records folder and the exchange folder lie in the test's own folder.
                var db = new DatabaseManager(Path.Combine(folder, "Records"), client, "Tess Tester");
                // One stored measurement; its ReadableResult becomes the first record's summary.
                db.Add(new XElement("MeasurementData", new XAttribute("MeasurementId", "Tympanometry"),
                    new XElement("ReadableResult", "Type A"), new XElement("Peak", "0.8")));
                var modules = new MeasurementModules(product, db, Path.Combine(folder, "Exchange"));
                // Only the subkey marked as installed is listed as a measurement entry.
                Assert.Equal("Tympanometry", modules.Registry.MeasurementEntries.Single().Name);

                IRecord record = modules.RecordRepository.Records.Single();
                var done = new ManualResetEvent(false);
                // The handler is attached before the call, so a completion raised at once is not
                // missed.
                record.ViewOrUpdateAsyncCompleted += (s, e) => done.Set();
                record.ViewOrUpdateAsync();
                // Waits up to 60 seconds for the module run to finish.
                Assert.True(done.WaitOne(60000));

                var records = modules.RecordRepository.Records;
                Assert.Equal(2, records.Count);
                Assert.Equal("Type A", records[0].Summary);
                // The module's output is added as a second record; the first record stays as it
                // was.
                Assert.Equal("Updated for Ada Lovelace by Tess Tester", records[1].Summary);
                Assert.Equal("Tympanometry", records[1].MeasurementId);
            }
            finally
            {
                // DeleteSubKeyTree removes the entry subkey together with the product key.
                Registry.LocalMachine.DeleteSubKeyTree(baseKey);
            }
        }
    }
}
