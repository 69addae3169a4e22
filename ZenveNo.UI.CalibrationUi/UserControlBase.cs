using System.Windows.Forms;

namespace ZenveNo.UI.CalibrationUi
{
    /// <summary>
    /// The control every calibration page derives from.
    /// </summary>
    public class UserControlBase : UserControl
    {
    }
}
