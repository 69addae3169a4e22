/*
 * A WinForms user control that lets the user pick up to five ascending percentile values. Each
 * value is shown as a label with up and down arrow buttons and an enabling checkbox. Each label's
 * Tag holds its integer value, and each arrow button's Tag holds the label it steps, so the shared
 * click handlers find their target and pass the stepped value to SetPercentileLabelValue. That
 * method checks the value against the neighbouring labels and rewrites the "N %" text. The
 * checkboxes form a chain: checking one enables its arrows and the next checkbox, while unchecking
 * one unchecks and disables every later group, and label text changes and checkbox changes raise
 * SettingsChangedEvent.
 */
using System.Windows.Forms;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using ZenveNo.UI;

namespace ZALNERO.REM.SettingsUI
{
    using Common = ZenveNo;
    public class PercentileButtons : UserControl
    {
        private int[] m_PercentilesList;
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Each group n owns upButtonn, downButtonn, percentileLabeln and percentileCheckBoxn, and
        /// the switch statements and handlers below address a group by that number, 1 to 5.
        /// </summary>
        private IconButton upButton1;
        private IconButton downButton1;
        private ZenveNo.UI.Label percentileLabel1;
        private ZenveNo.UI.Label percentileLabel2;
        private IconButton downButton2;
        private IconButton upButton2;
        private ZenveNo.UI.Label percentileLabel3;
        private IconButton downButton3;
        private IconButton upButton3;
        private ZenveNo.UI.Label percentileLabel4;
        private IconButton downButton4;
        private IconButton upButton4;
        private ZenveNo.UI.Label percentileLabel5;
        private IconButton downButton5;
        private IconButton upButton5;
        private ZenveNo.UI.CheckBox percentileCheckBox1;
        private ZenveNo.UI.CheckBox percentileCheckBox2;
        private ZenveNo.UI.CheckBox percentileCheckBox3;
        private ZenveNo.UI.CheckBox percentileCheckBox4;
        private ZenveNo.UI.CheckBox percentileCheckBox5;

        public PercentileButtons()
        {
            m_PercentilesList = new int[5] { 0, 0, 0, 0, 0 };
            // InitializeComponent has to run first because it creates every child control, so the
            // image assignments, Tag writes and handler hookups below would otherwise hit null
            // fields; it also wires the checkbox CheckStateChanged handlers.
            InitializeComponent();

            // Set up the images for the percentile buttons.
            upButton1.Image = Common.UI.Properties.Resources.Up_green_24x24;
            downButton1.Image = Common.UI.Properties.Resources.Down_green_24x24;
            downButton2.Image = Common.UI.Properties.Resources.Down_green_24x24;
            upButton2.Image = Common.UI.Properties.Resources.Up_green_24x24;
            downButton3.Image = Common.UI.Properties.Resources.Down_green_24x24;
            upButton3.Image = Common.UI.Properties.Resources.Up_green_24x24;
            downButton4.Image = Common.UI.Properties.Resources.Down_green_24x24;
            upButton4.Image = Common.UI.Properties.Resources.Up_green_24x24;
            downButton5.Image = Common.UI.Properties.Resources.Down_green_24x24;
            upButton5.Image = Common.UI.Properties.Resources.Up_green_24x24;

            // Disable all the percentile controls.
            EnableAllControls(false);

            // Always enable the first percentile group controls.
            percentileCheckBox1.Enabled = true;

            // Set all the control tags to 0.
            percentileLabel1.Tag = percentileLabel2.Tag = percentileLabel3.Tag = percentileLabel4.Tag = percentileLabel5.Tag = 0;

            // Hook up event handlers.
            downButton1.Click += new EventHandler(OnDownButtonClick);
            // Each arrow button carries its label in Tag so OnDownButtonClick and OnUpButtonClick
            // can reach it; the labels' Tags were set to a boxed 0 just above because every
            // handler unboxes them with (int)Tag, which would throw on a null Tag.
            downButton1.Tag = percentileLabel1;
            upButton1.Tag = percentileLabel1;
            upButton1.Click += new EventHandler(OnUpButtonClick);
            downButton2.Click += new EventHandler(OnDownButtonClick);
            downButton2.Tag = percentileLabel2;
            upButton2.Tag = percentileLabel2;
            upButton2.Click += new EventHandler(OnUpButtonClick);
            downButton3.Click += new EventHandler(OnDownButtonClick);
            downButton3.Tag = percentileLabel3;
            upButton3.Tag = percentileLabel3;
            upButton3.Click += new EventHandler(OnUpButtonClick);
            downButton4.Click += new EventHandler(OnDownButtonClick);
            downButton4.Tag = percentileLabel4;
            upButton4.Tag = percentileLabel4;
            upButton4.Click += new EventHandler(OnUpButtonClick);
            downButton5.Click += new EventHandler(OnDownButtonClick);
            downButton5.Tag = percentileLabel5;
            upButton5.Tag = percentileLabel5;
            upButton5.Click += new EventHandler(OnUpButtonClick);

            // Every label text change raises SettingsChangedEvent, so each value that
            // SetPercentileLabelValue writes reaches listeners through this path rather than from
            // the click handlers.
            percentileLabel1.TextChanged += new EventHandler(OnPercentileLabelTextChanged);
            percentileLabel2.TextChanged += new EventHandler(OnPercentileLabelTextChanged);
            percentileLabel3.TextChanged += new EventHandler(OnPercentileLabelTextChanged);
            percentileLabel4.TextChanged += new EventHandler(OnPercentileLabelTextChanged);
            percentileLabel5.TextChanged += new EventHandler(OnPercentileLabelTextChanged);
        }

        protected override void Dispose(bool disposing)
        {
            // components is only disposed when it was assigned; the child controls themselves are
            // released through base.Dispose.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Raised when the percentile settings change.
        /// </summary>
        public event TestSetupChangeddelegate SettingsChangedEvent;

        /// <summary>
        /// Get/set the list of selected percentiles.
        /// </summary>
        public List<int> Percentiles
        {
            // Reads the five groups in order and collects the Tag of each checked one, so the
            // result is empty when nothing is checked; for example, boxes 1 and 2 checked with
            // Tags 30 and 65 give [30, 65].
            get
            {
                List<int> selectedPercentiles = new List<int>();
                if (percentileCheckBox1.Checked)
                {
                    selectedPercentiles.Add((int)percentileLabel1.Tag);
                }
                if (percentileCheckBox2.Checked)
                {
                    selectedPercentiles.Add((int)percentileLabel2.Tag);
                }
                if (percentileCheckBox3.Checked)
                {
                    selectedPercentiles.Add((int)percentileLabel3.Tag);
                }
                if (percentileCheckBox4.Checked)
                {
                    selectedPercentiles.Add((int)percentileLabel4.Tag);
                }
                if (percentileCheckBox5.Checked)
                {
                    selectedPercentiles.Add((int)percentileLabel5.Tag);
                }
                return selectedPercentiles;
            }
            // Unchecking box 1 runs its CheckStateChanged handler, which unchecks boxes 2 to 5 in
            // turn, so the chain is cleared before the new values are written.
            set
            {
                // Uncheck and disable the whole group first.
                SetPercentileCheckValue(1, false);
                // Disabling everything and re-enabling only box 1 means an empty list leaves box 1
                // enabled but unchecked and every other control disabled.
                EnableAllControls(false);

                // Only the first checkbox should be enabled.
                percentileCheckBox1.Enabled = true;

                // For each entry the value is written before its box is checked, so the checkbox
                // handler then finds a nonzero Tag and re-applies it instead of its own starting
                // value; entries past the fifth reach the default cases and do nothing. Each value
                // is checked against the previous entry, so [50, 40] is stored as 50 and 51.
                for (int i = 0; i < value.Count; ++i)
                {
                    SetPercentileLabelValue(i + 1, value[i]);
                    SetPercentileCheckValue(i + 1, true);
                    EnablePercentileControls(i + 1, true);
                }
            }
        }

        /// <summary>
        /// Unchecking box 1 first lets its handler cascade through the later boxes, so the
        /// remaining assignments only affect boxes that were still checked; each real state change
        /// raises SettingsChangedEvent from its handler.
        /// </summary>
        internal void UncheckAllPercentilesDueToFOS()
        {
            percentileCheckBox1.Checked = false;
            percentileCheckBox2.Checked = false;
            percentileCheckBox3.Checked = false;
            percentileCheckBox4.Checked = false;
            percentileCheckBox5.Checked = false;
        }

        /// <summary>
        /// Enable/disable all the controls in the panel.
        /// </summary>
        private void EnableAllControls(bool enable)
        {
            // After InitializeComponent, Controls holds the five labels, ten arrow buttons and
            // five checkboxes, so this switches every group at once.
            foreach (Control ctrl in Controls)
            {
                ctrl.Enabled = enable;
            }
        }

        /// <summary>
        /// Enable/disable the controls associated with a percentile from 1
        /// to 5.
        /// </summary>
        private void EnablePercentileControls(int p, bool enabled)
        {
            // p is 1-based and switches all four controls of one group together; any other p
            // leaves everything unchanged.
            switch (p)
            {
                case 1:
                    {
                        downButton1.Enabled = upButton1.Enabled = percentileLabel1.Enabled = percentileCheckBox1.Enabled = enabled;
                        break;
                    }
                case 2:
                    {
                        downButton2.Enabled = upButton2.Enabled = percentileLabel2.Enabled = percentileCheckBox2.Enabled = enabled;
                        break;
                    }
                case 3:
                    {
                        downButton3.Enabled = upButton3.Enabled = percentileLabel3.Enabled = percentileCheckBox3.Enabled = enabled;
                        break;
                    }
                case 4:
                    {
                        downButton4.Enabled = upButton4.Enabled = percentileLabel4.Enabled = percentileCheckBox4.Enabled = enabled;
                        break;
                    }
                case 5:
                    {
                        downButton5.Enabled = upButton5.Enabled = percentileLabel5.Enabled = percentileCheckBox5.Enabled = enabled;
                        break;
                    }
                default:
                    {
                        break;
                    }
            }
        } // EnablePercentileControls()

        /// <summary>
        /// Set a percentile checkbox to checked (true) or unchecked (false).
        /// </summary>
        private void SetPercentileCheckValue(int p, bool value)
        {
            // Setting Checked runs the matching CheckStateChanged handler when the state changes,
            // so unchecking group p also unchecks the groups after it and raises
            // SettingsChangedEvent.
            switch (p)
            {
                case 1:
                    { percentileCheckBox1.Checked = value; break; }
                case 2:
                    { percentileCheckBox2.Checked = value; break; }
                case 3:
                    { percentileCheckBox3.Checked = value; break; }
                case 4:
                    { percentileCheckBox4.Checked = value; break; }
                case 5:
                    { percentileCheckBox5.Checked = value; break; }
                default:
                    { break; }
            }
        }

        /// <summary>
        /// Set a percentile value label to either the given value, or the nearest
        /// acceptable value, given the current state of the button panel.
        /// </summary>
        /// <param name="p">Percentile to set value of.</param>
        /// <param name="value">Percentile value.</param>
        private void SetPercentileLabelValue(int p, int value)
        {
            // A value of 0 means unset and picks the smallest allowed value for the group;
            // otherwise each case compares the request with the previous label's Tag and, while
            // the next box is checked, the next label's Tag, falling back to the previous Tag plus
            // one when refused. The text is rebuilt from Tag at the end of each case.
            switch (p)
            {
                // Group 1 has no lower neighbour: 0 becomes 1, and another value is taken only if
                // it is below label 2 while box 2 is checked, or at most 99 while box 2 is
                // unchecked; otherwise the Tag keeps its old value. Example: box 2 checked at 65,
                // an up click from 64 asks for 65, no branch matches and 64 stays.
                case 1:
                    if (value == 0)
                    {
                        percentileLabel1.Tag = 1;
                    }
                    else if (percentileCheckBox2.Checked && (value < (int)percentileLabel2.Tag))
                    {
                        percentileLabel1.Tag = value;
                    }
                    else if (!percentileCheckBox2.Checked && value <= 99)
                    {
                        percentileLabel1.Tag = value;
                    }
                    percentileLabel1.Text = percentileLabel1.Tag.ToString() + " %";
                    break;
                // When labels 1 and 2 both already hold 99, a nonzero request pulls label 1 back
                // to 98 so the pair differs. Otherwise the value must exceed label 1 and be below
                // label 3 (box 3 checked) or at most 99 (box 3 unchecked); a refused value becomes
                // label 1 plus 1, capped at 99. Example: label 1 at 30, box 3 unchecked, a request
                // of 20 stores 31.
                case 2:
                    if (value == 0)
                    {
                        percentileLabel2.Tag = (int)percentileLabel1.Tag + 1;
                    }
                    else if ((int)percentileLabel1.Tag == 99 && (int)percentileLabel2.Tag == 99)
                    {
                        percentileLabel1.Tag = 98;
                        percentileLabel1.Text = percentileLabel1.Tag.ToString() + " %";
                        percentileLabel2.Tag = 99;
                    }
                    else if (((int)percentileLabel1.Tag < value) && (value < (int)percentileLabel3.Tag) && percentileCheckBox3.Checked)
                    {
                        percentileLabel2.Tag = value;
                    }
                    else if (!percentileCheckBox3.Checked && (value <= 99) && ((int)percentileLabel1.Tag < value))
                    {
                        percentileLabel2.Tag = value;
                    }
                    else if ((int)percentileLabel1.Tag + 1 <= 99)
                    {
                        percentileLabel2.Tag = (int)percentileLabel1.Tag + 1;
                    }
                    else
                    {
                        // Reached when label 1 plus 1 passes 99; label 2 is capped at 99 and, if
                        // label 1 is exactly 99, label 1 moves to 98 and its text is refreshed.
                        percentileLabel2.Tag = 99;
                        // fix 1st perc label as well, if needed...
                        if ((int)percentileLabel1.Tag == 99 && (int)percentileLabel2.Tag == 99)
                        {
                            percentileLabel1.Tag = 98;
                            percentileLabel1.Text = percentileLabel1.Tag.ToString() + " %";
                        }
                    }
                    percentileLabel2.Text = percentileLabel2.Tag.ToString() + " %";
                    break;
                // Same rule as group 2 one step along: above label 2, and below label 4 while box
                // 4 is checked or at most 99 otherwise; a refused value becomes label 2 plus 1, or
                // 99 when that would pass 99. Example: label 2 at 65, box 4 unchecked, the request
                // of 99 from box 3's handler is stored as 99.
                case 3:
                    if (value == 0)
                    {
                        percentileLabel3.Tag = (int)percentileLabel2.Tag + 1;
                    }
                    else if (((int)percentileLabel2.Tag < value) && (value < (int)percentileLabel4.Tag) && percentileCheckBox4.Checked)
                    {
                        percentileLabel3.Tag = value;
                    }
                    else if (!percentileCheckBox4.Checked && (value <= 99) && ((int)percentileLabel2.Tag < value))
                    {
                        percentileLabel3.Tag = value;
                    }
                    else if ((int)percentileLabel2.Tag + 1 <= 99)
                    {
                        percentileLabel3.Tag = (int)percentileLabel2.Tag + 1;
                    }
                    else
                    {
                        percentileLabel3.Tag = 99;
                    }
                    percentileLabel3.Text = percentileLabel3.Tag.ToString() + " %";
                    break;
                // Follows the group 3 rule against labels 3 and 5. The value-0 path adds one to
                // label 3 without a cap, so the check after the branches brings a result above 99
                // back to 99; for example, label 3 at 99 and a request of 0 gives 100, then 99.
                case 4:
                    if (value == 0)
                    {
                        percentileLabel4.Tag = (int)percentileLabel3.Tag + 1;
                    }
                    else if ((int)percentileLabel4.Tag > 99)
                    {
                        percentileLabel4.Tag = 99;
                    }
                    else if (((int)percentileLabel3.Tag < value) && (value < (int)percentileLabel5.Tag) && percentileCheckBox5.Checked)
                    {
                        percentileLabel4.Tag = value;
                    }
                    else if (!percentileCheckBox5.Checked && (value <= 99) && ((int)percentileLabel3.Tag < value))
                    {
                        percentileLabel4.Tag = value;
                    }
                    else if ((int)percentileLabel3.Tag + 1 <= 99)
                    {
                        percentileLabel4.Tag = (int)percentileLabel3.Tag + 1;
                    }
                    else
                    {
                        percentileLabel4.Tag = 99;
                    }
                    if ((int)percentileLabel4.Tag > 99)
                    {
                        percentileLabel4.Tag = 99;
                    }
                    percentileLabel4.Text = percentileLabel4.Tag.ToString() + " %";
                    break;
                // The last group has no upper neighbour, so a value is accepted when it is above
                // label 4 and at most 99. Otherwise it falls back to label 4 plus 1 or 99, and the
                // final check caps the value-0 path as in group 4.
                case 5:
                    if (value == 0)
                    {
                        percentileLabel5.Tag = (int)percentileLabel4.Tag + 1;
                    }
                    else if ((int)percentileLabel5.Tag > 99)
                    {
                        percentileLabel5.Tag = 99;
                    }
                    else if (((int)percentileLabel4.Tag < value) && (value <= 99))
                    {
                        percentileLabel5.Tag = value;
                    }
                    else if ((int)percentileLabel4.Tag + 1 <= 99)
                    {
                        percentileLabel5.Tag = (int)percentileLabel4.Tag + 1;
                    }
                    else
                    {
                        percentileLabel5.Tag = 99;
                    }
                    if ((int)percentileLabel5.Tag > 99)
                    {
                        percentileLabel5.Tag = 99;
                    }
                    percentileLabel5.Text = percentileLabel5.Tag.ToString() + " %";
                    break;
                default:
                    break;
            }
        } // SetPercentileLabelValue()

        /// <summary>
        /// Called when a percentile label value changes.
        /// </summary>
        private void OnPercentileLabelTextChanged(object sender, EventArgs e)
        {
            // Shared by all five labels; the event is invoked with no arguments, and only when a
            // listener is attached.
            if (SettingsChangedEvent != null)
            {
                SettingsChangedEvent();
            }
        }

        /// <summary>
        /// Called when the user clicks a 'decrease value of percentile' button.
        /// </summary>
        private void OnDownButtonClick(object sender, EventArgs e)
        {
            // The lowered value goes to the routing overload, which may adjust or refuse it.
            // Example: label 2 at 40 with label 1 at 30, a left click asks for 39 and is stored.
            ZenveNo.UI.Label lbl = (ZenveNo.UI.Label)((IconButton)sender).Tag;
            int value = (int)lbl.Tag;
            SetPercentileLabelValue(lbl, value - GetStepSize(e));
        }

        /// <summary>
        /// Called when the user clicks an 'increase value of percentile' button.
        /// </summary>
        private void OnUpButtonClick(object sender, EventArgs e)
        {
            // Example: label 3 at 50 with label 2 at 40 and box 4 unchecked, a right click asks
            // for 60, which is above label 2 and at most 99, so 60 is stored.
            ZenveNo.UI.Label lbl = (ZenveNo.UI.Label)((IconButton)sender).Tag;
            int value = (int)lbl.Tag;
            SetPercentileLabelValue(lbl, value + GetStepSize(e));
        }

        /// <summary>
        /// Called to obtain the amount to increment/decrement a percentile
        /// by. If the right mouse button is pressed, 10; otherwise 1.
        /// </summary>
        private static int GetStepSize(EventArgs e)
        {
            // Only MouseEventArgs carry a button, so a click raised with plain EventArgs always
            // steps by 1.
            MouseEventArgs mev = e as MouseEventArgs;
            if (mev != null)
            {
                if (mev.Button == MouseButtons.Right)
                {
                    return 10;
                }
            }
            return 1;
        }

        /// <summary>
        /// Change the value of a percentile using the current state of
        /// its accompanying controls.
        /// </summary>
        private void SetPercentileLabelValue(Control c, int value)
        {
            // Maps a label back to its 1-based group so the arrow handlers need no index; a
            // control that is none of the five labels is ignored.
            if (c == percentileLabel1)
            {
                SetPercentileLabelValue(1, value);
            }
            else if (c == percentileLabel2)
            {
                SetPercentileLabelValue(2, value);
            }
            else if (c == percentileLabel3)
            {
                SetPercentileLabelValue(3, value);
            }
            else if (c == percentileLabel4)
            {
                SetPercentileLabelValue(4, value);
            }
            else if (c == percentileLabel5)
            {
                SetPercentileLabelValue(5, value);
            }
        }

        // checkboxes

        private void OnPercentileCheckBox1CheckStateChanged(object sender, EventArgs e)
        {
            // Checking re-applies the label value through SetPercentileLabelValue so it is checked
            // against the current neighbours. Unchecking sets boxes 2 to 5 unchecked explicitly,
            // and their own handlers run too, each raising SettingsChangedEvent, so one click can
            // raise several notifications.
            ZenveNo.UI.CheckBox chk = (ZenveNo.UI.CheckBox)sender;

            if (chk.Checked)
            {
                // Enable the associated label arrows.
                downButton1.Enabled = upButton1.Enabled = percentileLabel1.Enabled = true;

                // Enable the next percentile checkbox in the group.
                percentileCheckBox2.Enabled = true;

                int value = (int)percentileLabel1.Tag;

                //
                // If the label hasn't been set yet, use a default value of 30%,
                // otherwise use the label's current value.
                //
                if (value == 0)
                {
                    value = 30;
                }

                // Set the percentile label value again.
                SetPercentileLabelValue(1, value);
            }
            else
            {
                // Disable the associated label arrows.
                downButton1.Enabled = upButton1.Enabled = percentileLabel1.Enabled = false;
                // Disable all subsequent checkboxes AND arrow buttons.
                EnablePercentileControls(2, false);
                SetPercentileCheckValue(2, false);
                SetPercentileCheckValue(3, false);
                SetPercentileCheckValue(4, false);
                SetPercentileCheckValue(5, false);
            }

            // This event is now independent of how control changed it's state.
            if (SettingsChangedEvent != null)
            {
                SettingsChangedEvent();
            }
        }

        /// <summary>
        /// Same pattern as box 1 for group 2, starting at 65 when unset; since the value must
        /// exceed label 1, a start below it becomes label 1 plus 1, for example label 1 at 80 gives
        /// 81.
        /// </summary>
        private void OnPercentileCheckBox2CheckStateChanged(object sender, EventArgs e)
        {
            ZenveNo.UI.CheckBox chk = (ZenveNo.UI.CheckBox)sender;

            if (chk.Checked)
            {
                // Enable the associated label arrows.
                downButton2.Enabled = upButton2.Enabled = percentileLabel2.Enabled = true;
                // Enable the next percentile checkbox in the group.
                percentileCheckBox3.Enabled = true;

                int value = (int)percentileLabel2.Tag;
                //
                // If the label hasn't been set yet, use a default value,
                // otherwise use the label's current value.
                //
                if (value == 0)
                {
                    value = 65;
                }

                // Set the percentile label value again.
                SetPercentileLabelValue(2, value);
            }
            else
            {
                // Disable the associated label arrows.
                downButton2.Enabled = upButton2.Enabled = percentileLabel2.Enabled = false;
                // Disable all subsequent checkboxes AND arrow buttons.
                EnablePercentileControls(3, false);
                SetPercentileCheckValue(3, false);
                SetPercentileCheckValue(4, false);
                SetPercentileCheckValue(5, false);
            }

            // This event is now independent of how control changed it's state.
            if (SettingsChangedEvent != null)
            {
                SettingsChangedEvent();
            }
        }

        /// <summary>
        /// Group 3 starts at 99 when unset, which SetPercentileLabelValue accepts when label 2 is
        /// below 99 and box 4 is unchecked.
        /// </summary>
        private void OnPercentileCheckBox3CheckStateChanged(object sender, EventArgs e)
        {
            ZenveNo.UI.CheckBox chk = (ZenveNo.UI.CheckBox)sender;

            if (chk.Checked)
            {
                // Enable the associated label arrows.
                downButton3.Enabled = upButton3.Enabled = percentileLabel3.Enabled = true;
                // Enable the next percentile checkbox in the group.
                percentileCheckBox4.Enabled = true;

                int value = (int)percentileLabel3.Tag;
                //
                // If the label hasn't been set yet, use a default value,
                // otherwise use the label's current value.
                //
                if (value == 0)
                {
                    value = 99;
                }

                // Set the percentile label value again.
                SetPercentileLabelValue(3, value);
            }
            else
            {
                // Disable the associated label arrows.
                downButton3.Enabled = upButton3.Enabled = percentileLabel3.Enabled = false;
                // Disable all subsequent checkboxes AND arrow buttons.
                EnablePercentileControls(4, false);
                SetPercentileCheckValue(4, false);
                SetPercentileCheckValue(5, false);
            }

            // This event is now independent of how control changed it's state.
            if (SettingsChangedEvent != null)
            {
                SettingsChangedEvent();
            }
        }

        /// <summary>
        /// Unlike boxes 1 to 3 there is no starting value here: a Tag of 0 goes to
        /// SetPercentileLabelValue as is, whose value-0 path sets label 3 plus 1, capped at 99.
        /// </summary>
        private void OnPercentileCheckBox4CheckStateChanged(object sender, EventArgs e)
        {
            ZenveNo.UI.CheckBox chk = (ZenveNo.UI.CheckBox)sender;

            if (chk.Checked)
            {
                // Enable the associated label arrows.
                downButton4.Enabled = upButton4.Enabled = percentileLabel4.Enabled = true;
                // Enable the next percentile checkbox in the group.
                percentileCheckBox5.Enabled = true;

                //
                // Set the percentile label value again.
                //
                SetPercentileLabelValue(4, (int)percentileLabel4.Tag);
            }
            else
            {
                // Disable the associated label arrows.
                downButton4.Enabled = upButton4.Enabled = percentileLabel4.Enabled = false;
                // Disable all subsequent checkboxes AND arrow buttons.
                EnablePercentileControls(5, false);
                SetPercentileCheckValue(5, false);
            }

            // This event is now independent of how control changed it's state.
            if (SettingsChangedEvent != null)
            {
                SettingsChangedEvent();
            }
        }

        /// <summary>
        /// The last box enables only its own arrows since no group follows; an unset Tag becomes
        /// label 4 plus 1 through the value-0 path, capped at 99.
        /// </summary>
        private void OnPercentileCheckBox5CheckStateChanged(object sender, EventArgs e)
        {
            ZenveNo.UI.CheckBox chk = (ZenveNo.UI.CheckBox)sender;

            if (chk.Checked)
            {
                // Enable the associated label arrows.
                downButton5.Enabled = upButton5.Enabled = percentileLabel5.Enabled = true;

                //
                // Set the percentile label value again.
                //
                SetPercentileLabelValue(5, (int)percentileLabel5.Tag);
            }
            else
            {
                // Disable the associated label arrows.
                downButton5.Enabled = upButton5.Enabled = percentileLabel5.Enabled = false;
            }

            // This event is now independent of how control changed it's state.
            if (SettingsChangedEvent != null)
            {
                SettingsChangedEvent();
            }
        }

        /// <summary>
        /// Runs on Load and replaces the Teal background set in InitializeComponent with a
        /// transparent one.
        /// </summary>
        private void PercentileButtons_Load(object sender, System.EventArgs e)
        {
            base.BackColor = Color.Transparent;
        }

        /// <summary>
        /// Creates and positions the twenty child controls in five columns. Each column has an up
        /// button, a label starting at "0 %" to match its Tag of 0, a down button and a checkbox,
        /// and the checkbox CheckStateChanged handlers are wired here. Layout is suspended while
        /// this runs and resumed at the end.
        /// </summary>
        private void InitializeComponent()
        {
            upButton1 = new IconButton();
            downButton1 = new IconButton();
            percentileLabel1 = new ZenveNo.UI.Label();
            percentileLabel2 = new ZenveNo.UI.Label();
            downButton2 = new IconButton();
            upButton2 = new IconButton();
            percentileLabel3 = new ZenveNo.UI.Label();
            downButton3 = new IconButton();
            upButton3 = new IconButton();
            percentileLabel4 = new ZenveNo.UI.Label();
            downButton4 = new IconButton();
            upButton4 = new IconButton();
            percentileLabel5 = new ZenveNo.UI.Label();
            downButton5 = new IconButton();
            upButton5 = new IconButton();
            percentileCheckBox1 = new ZenveNo.UI.CheckBox();
            percentileCheckBox2 = new ZenveNo.UI.CheckBox();
            percentileCheckBox3 = new ZenveNo.UI.CheckBox();
            percentileCheckBox4 = new ZenveNo.UI.CheckBox();
            percentileCheckBox5 = new ZenveNo.UI.CheckBox();
            SuspendLayout();
            //
            // upButton1
            //
            upButton1.Hotkey = System.Drawing.Text.HotkeyPrefix.None;
            upButton1.Image = null;
            upButton1.ImageTransparentColor = Color.Empty;
            upButton1.Location = new Point(4, 4);
            upButton1.Name = "upButton1";
            upButton1.Size = new Size(24, 24);
            upButton1.TabIndex = 0;
            upButton1.Text = "";
            //
            // downButton1
            //
            downButton1.Hotkey = System.Drawing.Text.HotkeyPrefix.None;
            downButton1.Image = null;
            downButton1.ImageTransparentColor = Color.Empty;
            downButton1.Location = new Point(5, 39);
            downButton1.Name = "downButton1";
            downButton1.Size = new Size(24, 24);
            downButton1.TabIndex = 1;
            downButton1.Text = "";
            //
            // percentileLabel1
            //
            percentileLabel1.AutoSize = true;
            percentileLabel1.Location = new Point(8, 26);
            percentileLabel1.Name = "percentileLabel1";
            percentileLabel1.RequiredIndicatorAlign = ContentAlignment.TopRight;
            percentileLabel1.Size = new Size(30, 13);
            percentileLabel1.TabIndex = 2;
            percentileLabel1.Text = "0 %";
            //
            // percentileLabel2
            //
            percentileLabel2.AutoSize = true;
            percentileLabel2.Location = new Point(38, 26);
            percentileLabel2.Name = "percentileLabel2";
            percentileLabel2.RequiredIndicatorAlign = ContentAlignment.TopRight;
            percentileLabel2.Size = new Size(30, 13);
            percentileLabel2.TabIndex = 5;
            percentileLabel2.Text = "0 %";
            //
            // downButton2
            //
            downButton2.Hotkey = System.Drawing.Text.HotkeyPrefix.None;
            downButton2.Image = null;
            downButton2.ImageTransparentColor = Color.Empty;
            downButton2.Location = new Point(35, 39);
            downButton2.Name = "downButton2";
            downButton2.Size = new Size(24, 24);
            downButton2.TabIndex = 4;
            downButton2.Text = "";
            //
            // upButton2
            //
            upButton2.Hotkey = System.Drawing.Text.HotkeyPrefix.None;
            upButton2.Image = null;
            upButton2.ImageTransparentColor = Color.Empty;
            upButton2.Location = new Point(34, 4);
            upButton2.Name = "upButton2";
            upButton2.Size = new Size(24, 24);
            upButton2.TabIndex = 3;
            upButton2.Text = "";
            //
            // percentileLabel3
            //
            percentileLabel3.AutoSize = true;
            percentileLabel3.Location = new Point(68, 26);
            percentileLabel3.Name = "percentileLabel3";
            percentileLabel3.RequiredIndicatorAlign = ContentAlignment.TopRight;
            percentileLabel3.Size = new Size(30, 13);
            percentileLabel3.TabIndex = 8;
            percentileLabel3.Text = "0 %";
            //
            // downButton3
            //
            downButton3.Hotkey = System.Drawing.Text.HotkeyPrefix.None;
            downButton3.Image = null;
            downButton3.ImageTransparentColor = Color.Empty;
            downButton3.Location = new Point(65, 39);
            downButton3.Name = "downButton3";
            downButton3.Size = new Size(24, 24);
            downButton3.TabIndex = 7;
            downButton3.Text = "";
            //
            // upButton3
            //
            upButton3.Hotkey = System.Drawing.Text.HotkeyPrefix.None;
            upButton3.Image = null;
            upButton3.ImageTransparentColor = Color.Empty;
            upButton3.Location = new Point(64, 4);
            upButton3.Name = "upButton3";
            upButton3.Size = new Size(24, 24);
            upButton3.TabIndex = 6;
            upButton3.Text = "";
            //
            // percentileLabel4
            //
            percentileLabel4.AutoSize = true;
            percentileLabel4.Location = new Point(98, 26);
            percentileLabel4.Name = "percentileLabel4";
            percentileLabel4.RequiredIndicatorAlign = ContentAlignment.TopRight;
            percentileLabel4.Size = new Size(30, 13);
            percentileLabel4.TabIndex = 11;
            percentileLabel4.Text = "0 %";
            //
            // downButton4
            //
            downButton4.Hotkey = System.Drawing.Text.HotkeyPrefix.None;
            downButton4.Image = null;
            downButton4.ImageTransparentColor = Color.Empty;
            downButton4.Location = new Point(95, 39);
            downButton4.Name = "downButton4";
            downButton4.Size = new Size(24, 24);
            downButton4.TabIndex = 10;
            downButton4.Text = "";
            //
            // upButton4
            //
            upButton4.Hotkey = System.Drawing.Text.HotkeyPrefix.None;
            upButton4.Image = null;
            upButton4.ImageTransparentColor = Color.Empty;
            upButton4.Location = new Point(94, 4);
            upButton4.Name = "upButton4";
            upButton4.Size = new Size(24, 24);
            upButton4.TabIndex = 9;
            upButton4.Text = "";
            //
            // percentileLabel5
            //
            percentileLabel5.AutoSize = true;
            percentileLabel5.Location = new Point(126, 26);
            percentileLabel5.Name = "percentileLabel5";
            percentileLabel5.RequiredIndicatorAlign = ContentAlignment.TopRight;
            percentileLabel5.Size = new Size(30, 13);
            percentileLabel5.TabIndex = 14;
            percentileLabel5.Text = "0 %";
            //
            // downButton5
            //
            downButton5.Hotkey = System.Drawing.Text.HotkeyPrefix.None;
            downButton5.Image = null;
            downButton5.ImageTransparentColor = Color.Empty;
            downButton5.Location = new Point(123, 39);
            downButton5.Name = "downButton5";
            downButton5.Size = new Size(24, 24);
            downButton5.TabIndex = 13;
            downButton5.Text = "";
            //
            // upButton5
            //
            upButton5.Hotkey = System.Drawing.Text.HotkeyPrefix.None;
            upButton5.Image = null;
            upButton5.ImageTransparentColor = Color.Empty;
            upButton5.Location = new Point(122, 4);
            upButton5.Name = "upButton5";
            upButton5.Size = new Size(24, 24);
            upButton5.TabIndex = 12;
            upButton5.Text = "";
            //
            // percentileCheckBox1
            //
            percentileCheckBox1.Appearance = Appearance.Normal;
            percentileCheckBox1.AutoSize = true;
            percentileCheckBox1.CheckAlign = ContentAlignment.TopLeft;
            percentileCheckBox1.ForeColor = Color.White;
            percentileCheckBox1.Image = null;
            percentileCheckBox1.Location = new Point(12, 65);
            percentileCheckBox1.MinimumSize = new Size(0, 0);
            percentileCheckBox1.Name = "percentileCheckBox1";
            percentileCheckBox1.Size = new Size(15, 14);
            percentileCheckBox1.TabIndex = 15;
            percentileCheckBox1.UseVisualStyleBackColor = true;
            percentileCheckBox1.CheckStateChanged += new EventHandler(OnPercentileCheckBox1CheckStateChanged);
            //
            // percentileCheckBox2
            //
            percentileCheckBox2.Appearance = Appearance.Normal;
            percentileCheckBox2.AutoSize = true;
            percentileCheckBox2.CheckAlign = ContentAlignment.TopLeft;
            percentileCheckBox2.ForeColor = Color.White;
            percentileCheckBox2.Image = null;
            percentileCheckBox2.Location = new Point(42, 65);
            percentileCheckBox2.MinimumSize = new Size(0, 0);
            percentileCheckBox2.Name = "percentileCheckBox2";
            percentileCheckBox2.Size = new Size(15, 14);
            percentileCheckBox2.TabIndex = 16;
            percentileCheckBox2.UseVisualStyleBackColor = true;
            percentileCheckBox2.CheckStateChanged += new EventHandler(OnPercentileCheckBox2CheckStateChanged);
            //
            // percentileCheckBox3
            //
            percentileCheckBox3.Appearance = Appearance.Normal;
            percentileCheckBox3.AutoSize = true;
            percentileCheckBox3.CheckAlign = ContentAlignment.TopLeft;
            percentileCheckBox3.ForeColor = Color.White;
            percentileCheckBox3.Image = null;
            percentileCheckBox3.Location = new Point(72, 65);
            percentileCheckBox3.MinimumSize = new Size(0, 0);
            percentileCheckBox3.Name = "percentileCheckBox3";
            percentileCheckBox3.Size = new Size(15, 14);
            percentileCheckBox3.TabIndex = 17;
            percentileCheckBox3.UseVisualStyleBackColor = true;
            percentileCheckBox3.CheckStateChanged += new EventHandler(OnPercentileCheckBox3CheckStateChanged);
            //
            // percentileCheckBox4
            //
            percentileCheckBox4.Appearance = Appearance.Normal;
            percentileCheckBox4.AutoSize = true;
            percentileCheckBox4.CheckAlign = ContentAlignment.TopLeft;
            percentileCheckBox4.ForeColor = Color.White;
            percentileCheckBox4.Image = null;
            percentileCheckBox4.Location = new Point(102, 65);
            percentileCheckBox4.MinimumSize = new Size(0, 0);
            percentileCheckBox4.Name = "percentileCheckBox4";
            percentileCheckBox4.Size = new Size(15, 14);
            percentileCheckBox4.TabIndex = 18;
            percentileCheckBox4.UseVisualStyleBackColor = true;
            percentileCheckBox4.CheckStateChanged += new EventHandler(OnPercentileCheckBox4CheckStateChanged);
            //
            // percentileCheckBox5
            //
            percentileCheckBox5.Appearance = Appearance.Normal;
            percentileCheckBox5.AutoSize = true;
            percentileCheckBox5.CheckAlign = ContentAlignment.TopLeft;
            percentileCheckBox5.ForeColor = Color.White;
            percentileCheckBox5.Image = null;
            percentileCheckBox5.Location = new Point(130, 65);
            percentileCheckBox5.MinimumSize = new Size(0, 0);
            percentileCheckBox5.Name = "percentileCheckBox5";
            percentileCheckBox5.Size = new Size(15, 14);
            percentileCheckBox5.TabIndex = 19;
            percentileCheckBox5.UseVisualStyleBackColor = true;
            percentileCheckBox5.CheckStateChanged += new EventHandler(OnPercentileCheckBox5CheckStateChanged);
            //
            // PercentileButtons
            //
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.Teal;
            Controls.Add(percentileCheckBox5);
            Controls.Add(percentileCheckBox4);
            Controls.Add(percentileCheckBox3);
            Controls.Add(percentileCheckBox2);
            Controls.Add(percentileCheckBox1);
            Controls.Add(percentileLabel5);
            Controls.Add(downButton5);
            Controls.Add(upButton5);
            Controls.Add(percentileLabel4);
            Controls.Add(downButton4);
            Controls.Add(upButton4);
            Controls.Add(percentileLabel3);
            Controls.Add(downButton3);
            Controls.Add(upButton3);
            Controls.Add(percentileLabel2);
            Controls.Add(downButton2);
            Controls.Add(upButton2);
            Controls.Add(percentileLabel1);
            Controls.Add(downButton1);
            Controls.Add(upButton1);
            DoubleBuffered = true;
            Name = "PercentileButtons";
            Size = new Size(155, 86);
            Load += new EventHandler(PercentileButtons_Load);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
