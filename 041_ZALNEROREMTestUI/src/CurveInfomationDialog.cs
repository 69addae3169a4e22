using System.Drawing;
using System.Windows.Forms;
using ZenveNo.UI;
using ZALNERO.REM.MainLogic;

namespace ZALNERO.REM.TestUI
{
    /// <summary>
    /// Tool window holding the curve list of a REM screen (the screens create it with themselves
    /// as the curve-update interface, and set the additional logic whose curves it lists too).
    /// </summary>
    public class CurveInfomationDialog : GradientForm
    {
        private ListCurveInformation listcurveinformation;

        public CurveInfomationDialog(ICurveUpdates curveupdateinterface)
        {
            this.BackColor = Color.FromArgb(58, 112, 125);
            this.ControlBox = false;
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            listcurveinformation = new ListCurveInformation(curveupdateinterface);
            listcurveinformation.Dock = DockStyle.Fill;
            this.Controls.Add(listcurveinformation);
        }

        public TestLogic AdditionalLogic
        {
            set { listcurveinformation.AdditionalLogic = value; }
        }
    }
}
