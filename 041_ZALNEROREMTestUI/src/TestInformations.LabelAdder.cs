/*
 * Bundles a set of label texts, their values and a comment with the owning TestInformations
 * control, so they can be handed to that control's AddLabels in one later call; initialization
 * goes through InitLabels.
 */
using System.Collections.Generic;
using System.Windows.Forms;

using ZenveNo.HitLib;
using ZenveNoLib;
using ZALNERO.REM;
using ZALNERO.REM.FittingInterface;
using ZALNERO.REM.GainCalc;
using IA.SettingsLib;
using REMCommon;

namespace ZALNERO.REM.TestUI
{
    using ZenveNo.FittingPrescription;
    using ZALNERO.REM.MainLogic;
    using ZALNERO.REM.MainUI;
    using ZALNERO.REM.SettingsData;
    using ZALNERO.REM.TestData;
    using ZenveNo.UI;
    using ZALNERO.REM.TestRendering;

    /// <summary>
    /// Shows test informations
    /// </summary>
    public partial class TestInformations : UserControl
    {
        private void InvokeInitialization()
        {
            InitLabels();
        }

        /// <summary>
        /// Adds a set of labels, values and a comment to the owning control
        /// </summary>
        private sealed class LabelAdder
        {
            public TestInformations Owner;
            /// <summary>
            /// Passed with Values as they stand, so any pairing of a label with a value follows the
            /// order of the two lists.
            /// </summary>
            public List<string> Labels;
            public List<string> Values;
            public string commenttext;

            /// <summary>
            /// Owner must be set before this is called, because it is dereferenced here.
            /// </summary>
            public void ApplyLabels()
            {
                Owner.AddLabels(Labels, Values, commenttext);
            }
        }
    }
}
