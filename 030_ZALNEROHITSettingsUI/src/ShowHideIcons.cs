/*
 * Presents a dialog with one check box per IconItems flag. The constructor checks the boxes for
 * the flags it is given and tags each box with its flag. When OK is clicked, the flags of the
 * checked boxes are combined into a single value. Callers read that value through IconsState after
 * the dialog closes.
 */
using System;
using System.Windows.Forms;
using ZenveNo.UI;
using ZALNERO.HIT.HITCommon;

namespace ZALNERO.HIT.SettingsUI
{
    public partial class ShowHideIcons : GradientForm
    {
        /// <summary>
        /// Holds the flags built by SaveState. The flags constructor never assigns this field, so
        /// it stays None until SaveState runs or IconsState is set.
        /// </summary>
        private IconItems iconstate = IconItems.None;
        public ShowHideIcons()
        {
            InitializeComponent();
        }
        public ShowHideIcons(IconItems iconstate)
        {
            InitializeComponent();
            StartPosition = FormStartPosition.Manual;
            StartPosition = FormStartPosition.CenterParent;
            SetState(iconstate);
            // Each Tag carries its box's flag, so SaveState can rebuild the value by walking
            // Controls without naming each box.
            checkBoxIconStatus.Tag=IconItems.IconStatus;
            checkBoxIconDescription.Tag=IconItems.IconDescription;
            checkBoxIconClusterMap.Tag=IconItems.IconClusterMap;
            checkBoxIconIpsi.Tag=IconItems.IconIpsi;
            checkBoxIconRearrangementsData.Tag=IconItems.IconRearrangementData;
            checkBoxIconRearrangements.Tag = IconItems.IconRearrangements;
            checkBoxSubjectData.Tag = IconItems.IconSubjectData;
            checkBoxIconSubject.Tag = IconItems.IconSubject;
            checkBoxIconStimData.Tag = IconItems.IconStimData;
            checkBoxIconStimulyTiming.Tag = IconItems.IconStimulusTiming;
            checkBoxIconStimuly.Tag = IconItems.IconStimulus;
            checkBoxIconRecordingData.Tag = IconItems.IconRecordingData;
            checkBoxIconTrial.Tag = IconItems.IconTrial;
            checkBoxIconSession.Tag = IconItems.IconSession;
            checkBoxIconColors.Tag = IconItems.IconColors;
            checkBoxIconDisplayArea.Tag = IconItems.IconDisplayArea;
            checkBoxIconMenu.Tag = IconItems.IconMenu;
        }

        public IconItems IconsState
        {
            get { return iconstate; }
            set { iconstate=value; }
        }
        private void SetState(IconItems e)
        {
            // Every bit of All must be present to take this branch, and then every check box on
            // the form is checked, not only the listed ones.
            if ((e & IconItems.All) == (IconItems.All))
            {
                foreach (Control c in this.Controls)
                    if (c is ZenveNo.UI.CheckBox) (c as ZenveNo.UI.CheckBox).Checked = true;
                    
                return;
            }
            // Each test only ever checks a box and never unchecks one. For example, IconSubject |
            // IconMenu checks just those two boxes.
            if ((e & IconItems.IconSubject) > 0) checkBoxIconSubject.Checked = true;
            if ((e & IconItems.IconSubjectData) > 0) checkBoxSubjectData.Checked = true;
            if ((e & IconItems.IconStimulus) > 0) checkBoxIconStimuly.Checked = true;
            if ((e & IconItems.IconStimulusTiming) > 0) checkBoxIconStimulyTiming.Checked = true;
            if ((e & IconItems.IconStimData) > 0) checkBoxIconStimData.Checked = true;
            if ((e & IconItems.IconRecordingData) > 0) checkBoxIconRecordingData.Checked = true;
            if ((e & IconItems.IconRearrangements) > 0) checkBoxIconRearrangements.Checked = true;
            if ((e & IconItems.IconRearrangementData) > 0) checkBoxIconRearrangementsData.Checked = true;
            if ((e & IconItems.IconIpsi) > 0) checkBoxIconIpsi.Checked = true;
            if ((e & IconItems.IconClusterMap) > 0) checkBoxIconClusterMap.Checked = true;
            if ((e & IconItems.IconDescription) > 0) checkBoxIconDescription.Checked = true;
            if ((e & IconItems.IconStatus) > 0) checkBoxIconStatus.Checked = true;
            if ((e & IconItems.IconTrial) > 0) checkBoxIconTrial.Checked = true;
            if ((e & IconItems.IconSession) > 0) checkBoxIconSession.Checked = true;
            if ((e & IconItems.IconColors) > 0) checkBoxIconColors.Checked = true;
            if ((e & IconItems.IconDisplayArea) > 0) checkBoxIconDisplayArea.Checked = true;
            if ((e & IconItems.IconMenu) > 0) checkBoxIconMenu.Checked = true;
 
        }
        private void SaveState()
        {
            bool first = true;
            foreach(Control c in this.Controls)
                if (c is ZenveNo.UI.CheckBox)
                {
                    if (!(c as ZenveNo.UI.CheckBox).Checked) continue;
                    // The first checked box replaces the stored value instead of OR-ing into it,
                    // so flags from an earlier state are dropped. For example, with Menu and Trial
                    // checked the result is IconMenu | IconTrial. If no box is checked, iconstate
                    // keeps its previous value.
                    if (first)
                    {
                        iconstate = (IconItems)c.Tag;
                        first = false;
                    }
                    else iconstate |= (IconItems)c.Tag;
                }
        }
        private void buttonOk_Click(object sender, EventArgs e)
        {
            // Saving first means IconsState already holds the new flags when setting DialogResult
            // ends the modal dialog.
            SaveState();
            DialogResult = DialogResult.OK;
        }
    }
}
