using System;
using ZenveNo.GeneralHardware.Auxiliary;

namespace ZALNERO.AUD.AUDControl.AudKeyboardHandlers
{
    /// <summary>
    /// A handler that returns false lets the caller pass the key on to another handler.
    /// </summary>
    public interface IAudKeyboardHandler : IDisposable
    {
        /// <summary>
        /// Methode to handle the up event of a key.
        /// </summary>
        /// <param name="key">Specifies which key was released.</param>
        /// <returns>Bool indication whether the key event is handled.</returns>
        bool HandelKeyUpEvent(Key key);

        /// <summary>
        /// Methode to handle the down event of a key.
        /// </summary>
        /// <param name="key">Specifies which key was pressed.</param>
        /// <returns>Bool indication whether the key event is handled.</returns>
        bool HandleKeyDownEvent(Key key);
    }
}
