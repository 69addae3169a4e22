using System.Windows.Forms;
using ZenveNo.GeneralHardware;

namespace ZenveNo.UI.CalibrationUi
{
    /// <summary>
    /// A calibration page: Activate starts it on the given unit, Deactivate stops it; Ui is the
    /// control shown, and ValuesChanged tells of an edit not yet saved.
    /// </summary>
    public interface ICalibrationControl
    {
        void Activate(IGeneralHardware hardware);

        void Deactivate();

        Control Ui { get; }

        event ValuesChangedDelegate ValuesChanged;
    }
}
