/*
 * Asks the device once for its docking state and caches the answer, so Docked reports false until
 * Connect has run and only changes when Connect is called again.
 */
using ZenveNo.HardwareControl.Hardware;
using ZenveNo.StandardCommunication;
using StandardCommunication;

namespace Docking
{
    using CommandCode;

    class DockingControl : IDockedControl
    {
        private bool docked;
        private CommandSender sender;

        public DockingControl(CommandSender sender)
        {
            this.sender = sender;
        }

        #region IDockControl Members

        public void Connect()
        {

            Parameters p = new Parameters();
            sender.SendParameters(CommandCode.GetDockingState, ref p);
            // A reply byte of 1 means docked; any other value reads as not docked.
            docked = (p.ReadByte() == 1);
        }

        public bool Docked
        {
            get 
            {
                return docked;
            }
        }
        #endregion
    }
}
