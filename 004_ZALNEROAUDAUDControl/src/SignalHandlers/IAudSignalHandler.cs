using System;

namespace ZALNERO.AUD.AUDControl.SignalHandlers
{
    /// <summary>
    /// Specifies a signal handler that handles any kind of signal on the hardware.
    /// </summary>
    public interface IAudSignalHandler : IDisposable
    {
        /// <summary>
        /// Methode to activate the signal handler.
        /// </summary>
        void Activate();

        /// <summary>
        /// Methode to deactivate the signal handler.
        /// </summary>
        void Deactivate();
    }
}
