using System;
using System.IO;
using System.Windows.Forms;
using AffinitySuiteConfiguration;
using IA.SuiteCommon.SuiteCommonLibrary.Intrefaces;
using IA.SuiteCommon.SuiteLogic;
using IA.SuiteCommon.SuiteUi;
using SessionStore;
using ZenveNo.DatabaseInterface;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralHardware.Auxiliary;
using ZenveNo.ModuleControlInterface;

namespace SuiteStart
{
    internal static class Program
    {
        private const HardwareId Hardware = HardwareId.Affinity2;

        private static readonly ModuleId[] Modules = { ModuleId.AUD, ModuleId.REM, ModuleId.HIT, ModuleId.VO };

        /// <summary>
        /// Creates the session store, the suite logic, the main window, the hardware and each
        /// module's logic and view through the configuration (part 001), and runs the
        /// window. A hardware or module that fails to come up shows its error message; the rest of
        /// the suite still starts.
        /// </summary>
        [STAThread]
        private static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            string dataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "AffinitySuite");
            FileDatabase database = new FileDatabase(dataFolder, DatabaseType.IAustria);
            SuiteLogic suiteLogic = new SuiteLogic(Path.Combine(dataFolder, "Settings"), database);
            MainForm mainForm = new MainForm(suiteLogic);

            IGeneralHardware hardware = null;
            try
            {
                hardware = new HardwareCreator().CreateHardware(Hardware);
                if (hardware.Connect(0))
                {
                    IFirmwareControl firmwareControl = CreateFirmwareControl();
                    IVersionInfo versionInfo = hardware.GetInterface<IVersionInfo>();
                    if (firmwareControl.CanUpdateFirmware(Hardware) && versionInfo != null
                        && versionInfo.FirmwareVersion < firmwareControl.MinmumFirmwareVersion(Hardware))
                    {
                        firmwareControl.UpdateFirmware(Hardware);
                    }
                }
            }
            catch (Exception ex)
            {
                mainForm.ShowHardwareMessage(ex.Message);
            }

            ModuleCreator moduleCreator = new ModuleCreator();
            ModuleUiCreator moduleUiCreator = new ModuleUiCreator();
            foreach (ModuleId moduleId in Modules)
            {
                try
                {
                    IModule module = moduleCreator.CreateModule(moduleId, dataFolder);
                    InitializeModule(moduleId, module, suiteLogic, hardware);
                    suiteLogic.AddModule(moduleId, module);
                    mainForm.AddModule(moduleId, (Control)moduleUiCreator.CreateModuleUi(moduleId, suiteLogic, mainForm));
                }
                catch (Exception ex)
                {
                    mainForm.AddModule(moduleId, ex.Message);
                }
            }

            Application.Run(mainForm);
        }

        /// <summary>
        /// Hands the module logic the suite and the hardware through its Initialize method, which
        /// each module declares with the arguments it takes (the IModule contract has none).
        /// </summary>
        private static void InitializeModule(ModuleId moduleId, IModule module, SuiteLogic suiteLogic, IGeneralHardware hardware)
        {
            switch (moduleId)
            {
                case ModuleId.AUD:
                    ((ZALNERO.AUD.AUDLogic.MainLogic)module).Initialize(suiteLogic, hardware);
                    break;
                case ModuleId.REM:
                    ((ZALNERO.REM.MainLogic.MainLogic)module).Initialize(suiteLogic, hardware);
                    break;
                case ModuleId.HIT:
                    ((ZALNERO.HIT.MainLogic.MainLogic)module).Initialize(suiteLogic, hardware);
                    break;
                case ModuleId.VO:
                    ((ZALNERO.VO.Logic.MainLogic)module).Initialize(suiteLogic);
                    break;
            }
        }

        /// <summary>
        /// The configuration's firmware control (part 001), which is internal to the library.
        /// </summary>
        private static IFirmwareControl CreateFirmwareControl()
        {
            Type type = typeof(HardwareCreator).Assembly.GetType("Firmware.FirmwareControl", true);
            return (IFirmwareControl)Activator.CreateInstance(type, true);
        }
    }
}
