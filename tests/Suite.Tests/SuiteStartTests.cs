using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using AffinitySuiteConfiguration;
using IA.SuiteCommon.SuiteLogic;
using IA.SuiteCommon.SuiteUi;
using SessionStore;
using Xunit;
using ZenveNo.DatabaseInterface;
using ZenveNo.ModuleControlInterface;
using ZenveNo.PrintWizard;
using ZenveNo.PrintWizard.Data;

namespace Suite.Tests
{
    public class SuiteStartTests
    {
        private static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "SuiteStartTests_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        private static SuiteLogic NewSuiteLogic(string folder)
        {
            return new SuiteLogic(Path.Combine(folder, "Settings"), new FileDatabase(folder, DatabaseType.IAustria));
        }

        // The start's job: the configuration (part 001) creates the module's logic, which the suite
        // logic keeps and hands to the module's view; leaving saves the suite's settings.
        [Fact]
        public void StartCreatesAModuleThroughTheConfigurationAndSaveAndExitSaves()
        {
            string folder = NewFolder();
            SuiteLogic suiteLogic = NewSuiteLogic(folder);
            IModule aud = new ModuleCreator().CreateModule(ModuleId.AUD, folder);
            suiteLogic.AddModule(ModuleId.AUD, aud);
            using (var window = new MainForm(suiteLogic))
            {
                IModuleUi view = new ModuleUiCreator().CreateModuleUi(ModuleId.AUD, suiteLogic, window);
                window.AddModule(ModuleId.AUD, (Control)view);

                Assert.Same(aud, suiteLogic.GetModuleLogic(ModuleId.AUD));
                Assert.Equal(ModuleId.AUD, window.ShownModule);

                suiteLogic.SaveAndExit();
            }

            Assert.True(File.Exists(suiteLogic.SuiteSettingsPath + "SuiteSetting.xml"));
        }

        // Modules append file and folder names straight to the settings path (036 ProtocolManager).
        [Fact]
        public void SuiteSettingsPathEndsWithASeparator()
        {
            string folder = NewFolder();
            SuiteLogic suiteLogic = NewSuiteLogic(folder);

            Assert.Equal(Path.Combine(folder, "Settings") + Path.DirectorySeparatorChar, suiteLogic.SuiteSettingsPath);
            Assert.True(Directory.Exists(suiteLogic.SuiteSettingsPath));
        }

        // The window shows one module at a time, the bar's buttons switch between them, and
        // closing the window saves the suite's settings, which the next start reads back.
        [Fact]
        public void WindowSwitchesModulesAndClosingSavesTheSettings()
        {
            string folder = NewFolder();
            SuiteLogic suiteLogic = NewSuiteLogic(folder);
            suiteLogic.SuiteSetting.PrintToFileSettings.Enabled = true;
            var aud = new UserControl();
            var rem = new UserControl();
            using (var window = new MainForm(suiteLogic))
            {
                window.AddModule(ModuleId.AUD, aud);
                window.AddModule(ModuleId.REM, rem);
                window.Show();
                Assert.True(aud.Visible);
                Assert.False(rem.Visible);

                window.Controls.Find("REM", true).OfType<Button>().Single().PerformClick();
                Assert.Equal(ModuleId.REM, window.ShownModule);
                Assert.False(aud.Visible);
                Assert.True(rem.Visible);

                window.Close();
            }

            Assert.True(NewSuiteLogic(folder).SuiteSetting.PrintToFileSettings.Enabled);
        }

        // A module's Save and Exit button (028 MainUi.Measurement.cs) closes the suite's window; saving
        // happens once, though the closing window asks again.
        [Fact]
        public void SaveAndExitFromAModuleClosesTheWindowOnce()
        {
            SuiteLogic suiteLogic = NewSuiteLogic(NewFolder());
            int exits = 0;
            suiteLogic.ExitRequested += (sender, e) => exits++;
            var window = new MainForm(suiteLogic);
            window.Show();

            suiteLogic.SaveAndExit();

            Assert.True(window.IsDisposed);
            Assert.Equal(1, exits);
        }

        // HIT refreshes its print button when the print-to-file settings change (028 MainUi.cs:271).
        [Fact]
        public void NewPrintToFileSettingsAreReportedUnderTheirTag()
        {
            var setting = new SuiteSetting();
            string changed = null;
            setting.PropertyChanged += (sender, e) => changed = e.PropertyName;

            setting.PrintToFileSettings = new ZenveNo.PrintWizard.GeneralPrintElements.Data.PrintToFileSettings();

            Assert.Equal(Tags.PRINTTOFILESETTINGS_TAG, changed);
        }

        // Modules reach the print templates through GetInterface<IPrintWizard> (030 ProtocolManager);
        // they live in the suite's settings folder.
        [Fact]
        public void PrintWizardKeepsTemplatesInTheSettingsFolder()
        {
            SuiteLogic suiteLogic = NewSuiteLogic(NewFolder());
            IPrintWizard wizard = suiteLogic.GetInterface<IPrintWizard>();

            wizard.AddTemplate(ZenveNo.UI.Logic.Serializer.XmlSerialize(new PrintTemplate { Id = "t1", Name = "T1" }));

            Assert.StartsWith(suiteLogic.SuiteSettingsPath + "PrintTemplates", wizard.GetTemplate("t1"));
        }
    }
}
