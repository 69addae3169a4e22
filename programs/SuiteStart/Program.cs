using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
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
        /// module's logic and view through the configuration's creators (part 001), and runs the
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
                hardware = CreateConfiguration<IHardwareCreator>().CreateHardware(Hardware);
                if (hardware.Connect(0))
                {
                    IFirmwareControl firmwareControl = CreateConfiguration<IFirmwareControl>();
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

            foreach (ModuleId moduleId in Modules)
            {
                try
                {
                    IModule module = CreateConfiguration<IModuleCreator>().CreateModule(moduleId, dataFolder);
                    InitializeModule(module, suiteLogic, hardware);
                    suiteLogic.AddModule(moduleId, module);
                    mainForm.AddModule(moduleId, (Control)CreateConfiguration<IModuleUiCreator>().CreateModuleUi(moduleId, suiteLogic, mainForm));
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
        private static void InitializeModule(IModule module, SuiteLogic suiteLogic, IGeneralHardware hardware)
        {
            MethodInfo initialize = module.GetType().GetMethod("Initialize");
            if (initialize == null)
            {
                return;
            }
            object[] arguments = initialize.GetParameters()
                .Select(parameter => parameter.ParameterType == typeof(IGeneralHardware) ? (object)hardware : suiteLogic)
                .ToArray();
            try
            {
                initialize.Invoke(module, arguments);
            }
            catch (TargetInvocationException ex)
            {
                throw ex.InnerException;
            }
        }

        /// <summary>
        /// A new instance of the configuration's class (part 001) that implements the interface;
        /// the classes are found by the interface, as the firmware control is internal.
        /// </summary>
        private static T CreateConfiguration<T>()
        {
            Type type = typeof(SuiteLogic).Assembly.GetTypes().FirstOrDefault(t => typeof(T).IsAssignableFrom(t) && t.IsClass && !t.IsAbstract);
            if (type == null)
            {
                throw new TypeLoadException("The suite's build holds no " + typeof(T).Name + ".");
            }
            return (T)Activator.CreateInstance(type, true);
        }
    }
}
