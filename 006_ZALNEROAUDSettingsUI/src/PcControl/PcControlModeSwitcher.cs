using ZenveNo.GeneralHardware;
using ZenveNo.GeneralHardware.Auxiliary;
using ZenveNo.UI;

namespace PcControl
{
    /// <summary>
    /// This class remembers the device's control mode before switching, so it can be put back
    /// later. Call TryApplyMode before RestoreSavedMode.
    /// </summary>
    internal class PcControlModeSwitcher
    {
        #region Fields

        private readonly IPcControlMode pcControlModeInterface;
        private PcControlMode previousMode;
        private PcControlMode requestedMode;
        #endregion

        #region Constructor

        /// <summary>
        /// Starts a session in which hardware must be in control
        /// </summary>
        /// <param name="hardware">Available hardware</param>
        /// <param name="mode">Control mode required</param>
        public PcControlModeSwitcher(IGeneralHardware hardware, PcControlMode mode)
        {
            // This can return null when the hardware has no control-mode support. Every method
            // then does nothing or returns false.
            pcControlModeInterface = hardware.GetInterface<IPcControlMode>();
            requestedMode = mode;
        }
        #endregion

        #region Public methods

        /// <summary>
        /// Request hardware control to the control mode required
        /// </summary>
        /// <returns>True if the control was obtained, false in other case</returns>
        public bool TryApplyMode()
        {
            if (pcControlModeInterface == null)
            { return false; }
            // The current mode is saved before the switch is attempted, so a restore after a
            // failed switch sets back the same mode.
            previousMode = pcControlModeInterface.PcControlMode;
            if (pcControlModeInterface.TrySetPcControlMode(requestedMode))
            { return true; }
            // On failure, a modal message tells the user to check the cabling and restart the
            // device.
            MessageBox.Show( "Ha ocurrido un error al inicializar el equipo.\nComprueba el cableado y reinicia el equipo.", "Error inicializando el equipo", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
            return false;
        }

        /// <summary>
        /// Frees the hardware control to its original control mode
        /// </summary>
        public void RestoreSavedMode()
        {
            if (pcControlModeInterface == null)
            { return; }
            // If TryApplyMode was never called, previousMode still has its default enum value, and
            // that value is written to the device.
            pcControlModeInterface.PcControlMode = previousMode;
        }
        #endregion
    }
}
