using System;
using System.IO;
using System.Windows.Forms;
using AffinitySuiteConfiguration;
using IA.SuiteCommon.SuiteCommonLibrary.Intrefaces;
using ZenveNo.DatabaseInterface;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralHardware.Auxiliary;
using ZenveNo.ModuleControlInterface;

namespace IA.SuiteCommon.SuiteUi
{
    /// <summary>
    /// The suite's start, shared by the start program (programs/SuiteStart) and the database
    /// shell's launcher (AffinitySuiteMiaLauncher): the suite logic, the main window, the hardware
    /// and each module's logic and view through the configuration (part 001).
    /// </summary>
    public static class SuiteStarter
    {
        private const HardwareId Hardware = HardwareId.Affinity2;

        private static readonly ModuleId[] Modules = { ModuleId.AUD, ModuleId.REM, ModuleId.HIT, ModuleId.VO };

        /// <summary>
        /// The suite's data and settings folder.
        /// </summary>
        public static readonly string DataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "AffinitySuite");

        /// <summary>
        /// Creates the suite logic on the session store, the main window, the hardware and each
        /// module's logic and view. A hardware or module that fails to come up shows its error
        /// message; the rest of the suite still starts.
        /// </summary>
        /// <returns>The main window, not yet shown.</returns>
        public static MainForm Start(IDatabase database)
        {
            SuiteLogic.SuiteLogic suiteLogic = new SuiteLogic.SuiteLogic(Path.Combine(DataFolder, "Settings"), database);
            MainForm mainForm = new MainForm(suiteLogic);

            IGeneralHardware hardware = null;
            try
            {
                hardware = new HardwareCreator().CreateHardware(Hardware);
                if (hardware.Connect(0))
                {
                    IFirmwareControl firmwareControl = new Firmware.FirmwareControl();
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
                    IModule module = moduleCreator.CreateModule(moduleId, DataFolder);
                    InitializeModule(moduleId, module, suiteLogic, hardware);
                    suiteLogic.AddModule(moduleId, module);
                    mainForm.AddModule(moduleId, (Control)moduleUiCreator.CreateModuleUi(moduleId, suiteLogic, mainForm));
                }
                catch (Exception ex)
                {
                    mainForm.AddModule(moduleId, ex.Message);
                }
            }
            return mainForm;
        }

        /// <summary>
        /// Hands the module logic the suite and the hardware through its Initialize method, which
        /// each module declares with the arguments it takes (the IModule contract has none).
        /// </summary>
        private static void InitializeModule(ModuleId moduleId, IModule module, SuiteLogic.SuiteLogic suiteLogic, IGeneralHardware hardware)
        {
            switch (moduleId)
            {
                case ModuleId.AUD:
                    ZALNERO.AUD.AUDLogic.MainLogic audLogic = (ZALNERO.AUD.AUDLogic.MainLogic)module;
                    audLogic.Initialize(suiteLogic, hardware);
                    // Closing stores the session in progress (the unit's save command, part 004:
                    // saved, then its backup deleted).
                    suiteLogic.ExitRequested += delegate { new ZALNERO.AUD.AUDControl.CommandControls.MainCommandControl(audLogic).ExecuteCommand(ZALNERO.AUD.AUDCommon.Enums.CommandIds.SaveSession); };
                    break;
                case ModuleId.REM:
                    ((ZALNERO.REM.MainLogic.MainLogic)module).Initialize(suiteLogic, hardware);
                    break;
                case ModuleId.HIT:
                    ((ZALNERO.HIT.MainLogic.MainLogic)module).Initialize(suiteLogic, hardware);
                    break;
                case ModuleId.VO:
                    ZALNERO.VO.Logic.MainLogic voLogic = (ZALNERO.VO.Logic.MainLogic)module;
                    voLogic.Initialize(suiteLogic);
                    suiteLogic.ExitRequested += delegate { SaveVoSession(voLogic, suiteLogic.Database); };
                    break;
            }
        }

        /// <summary>
        /// On closing, VO's actual session, when it holds captures, is stored as a new session of
        /// the current client (VO writes its session only when asked).
        /// </summary>
        private static void SaveVoSession(ZALNERO.VO.Logic.MainLogic voLogic, IDatabase database)
        {
            IExportHelpers store = database.CurrentClient == null ? null : database.GetInterface<IExportHelpers>();
            if (store != null && voLogic.SessionLogic.ActualSession.TestDataSet.ContainData)
            {
                voLogic.SaveSession(store.NewSession(ModuleId.VO, false, database.CurrentClient));
            }
        }
    }
}
