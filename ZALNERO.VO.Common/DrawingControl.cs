using System.Windows.Forms;

namespace ZALNERO.VO.Common
{
    /// <summary>
    /// Holds back a control's layout and drawing while several of its children change, and redraws it
    /// once afterwards.
    /// </summary>
    public static class DrawingControl
    {
        public static void SuspendDrawing(Control control)
        {
            control.SuspendLayout();
        }

        public static void ResumeDrawing(Control control)
        {
            control.ResumeLayout(true);
            control.Invalidate(true);
        }
    }
}
