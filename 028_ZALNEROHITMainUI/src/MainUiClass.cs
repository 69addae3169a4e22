/*
 * Part of the MainUi control: two static checks for a skull-simulator coupler, and two small
 * holder classes that keep the control plus an argument so a later parameterless call can pass it
 * to the control's print or hardware handler.
 */
using System.Windows.Forms;

using ZenveNo.UI;
using ZenveNo.StdModuleInterface;
using ZenveNo.SuiteLogic;
using ZenveNo.ModuleControlInterface;
using ZenveNo.PrintWizard;
using ZenveNo.PrintElements;
using ZenveNo.GeneralHardware;

using ZALNERO.HIT.MainLogic;
using ZALNERO.HIT.MainUI.Properties;
using ZALNERO.HIT.ReportEditor;
using ZALNERO.HIT.TestData;
using ZALNERO.HIT.TestUI;
using ZALNERO.HIT.HITCommon;
using ZALNERO.HIT.SettingsData;
using ZALNERO.HIT.SettingsUI;
using ZenveNo.PrintWizard.PrintInterface.CommonWizardPagesInterface;

namespace ZALNERO.HIT.MainUI
{
    public partial class MainUi : GradientUserControl, IModuleUi
    {
        /// <summary>
        /// True for either of the two skull-simulator coupler types; every other coupler gives
        /// false.
        /// </summary>
        private static bool IsSkullSimulatorSetup(TestSetup setup)
        {
            return setup.Coupler == CouplerType.SkullSimulator || setup.Coupler == CouplerType.SkullSimulatorPonto;
        }

        private static bool HasSkullSimulatorCoupler(TestSetup setup)
        {
            return setup.Coupler == CouplerType.SkullSimulator || setup.Coupler == CouplerType.SkullSimulatorPonto;
        }

        /// <summary>
        /// Holds the print mode and template ID until Print runs; Owner must be set first, because
        /// Print calls through it.
        /// </summary>
        private sealed class PrintRequest
        {
            public MainUi Owner;
            public PrintMode printMode;
            public string printTemplateID;

            public void Print()
            {
                Owner.OnPrintRequested(printMode, printTemplateID);
            }
        }

        /// <summary>
        /// Keeps a hardware object until ApplyToHardware hands it to the owning control; Owner must
        /// be assigned beforehand.
        /// </summary>
        private sealed class HardwareContext
        {
            public MainUi Owner;
            public IGeneralHardware hardware;

            public void ApplyToHardware()
            {
                Owner.HandleHardwareChanged(hardware);
            }
        }
    }
}
