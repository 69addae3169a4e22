namespace ZALNERO.REM.TestUI
{
    public partial class REMChart
    {
        /// <summary>
        /// Locks (false) or frees the chart's own controls, the input-level bar and its buttons,
        /// e.g. while a test runs.
        /// </summary>
        public void SetInteractionEnabled(bool enabled)
        {
            inputLevelScrollBar.Enabled = enabled;
            BtnIlUp.Enabled = enabled;
            BtnIlDw.Enabled = enabled;
        }
    }
}
