using System.Windows.Forms;

namespace ZenveNo.ModuleControlInterface.Auxiliary
{
    /// <summary>
    /// Passes the suite window's key events to the active module. A module sets the handlers when
    /// it is activated and sets them to null when it is deactivated.
    /// </summary>
    public interface IFormsKeyboardHelper
    {
        KeyEventHandler HandleKeyDown { get; set; }

        KeyEventHandler HandleKeyUp { get; set; }
    }
}
