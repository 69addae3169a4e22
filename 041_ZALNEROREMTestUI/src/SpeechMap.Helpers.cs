using System.Runtime.CompilerServices;
using System.Windows.Forms;

using REMCommon;

namespace ZALNERO.REM.TestUI
{
    /// <summary>
    /// The members the speech map's pieces call that no piece declared.
    /// </summary>
    public partial class SpeechMap
    {
        /// <summary>
        /// The measured curves are drawn (the test and noise curves).
        /// </summary>
        private bool showMeasurements = true;

        /// <summary>
        /// The layout panel's column and row styles, which the designer resources hold as
        /// LayoutSettings (Mono reads none from text): the two chart columns, the level meter's
        /// row (its height set per test), the charts' row and the controls' row.
        /// </summary>
        private void ApplyLayoutStyles()
        {
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 4F));
            layoutPanel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 0F));
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
            layoutPanel.RowStyles.Add(new RowStyle(SizeType.Absolute, 40F));
        }

        /// <summary>
        /// The noise curves follow their test's hide state.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ShowHideNoise()
        {
            foreach (TestUI testUi in testUis)
            {
                if (testUi.TestData.TestGroup() == MeasurementGroup.NOISE_CURVE && testUi.TestCurve != null)
                {
                    testUi.TestCurve.Hidden = !showMeasurements || testUi.TestData.HideCurve;
                }
            }
        }

        /// <summary>
        /// Takes the cursor lines and their label off both charts.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HideCursor()
        {
            cursorShown = false;
            RemoveCursorLines();
        }

        /// <summary>
        /// The module's activation reaches the screen (the curve dialog hides with it).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void SubscribeLogicEvents()
        {
            mainLogic.ActivatedChanged += activated => IsActivated = activated;
        }
    }
}
