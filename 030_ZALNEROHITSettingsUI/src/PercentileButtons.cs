/*
 * Lets the user choose up to five ordered percentile values, one per row made of an up button, a
 * down button, a value label and a checkbox, and exposes them through the Percentiles property.
 * Each label's Tag holds its row's integer value and its Text displays it. Each button's Tag
 * points at its row's label, so one pair of click handlers serves every row. Clicks and checkbox
 * changes all go through updatePercentile, which bounds a row by the row before it and, when that
 * row is checked, by the row after it. SettingsChangedEvent is raised from label text changes and
 * from every checkbox handler. Checking a row unlocks the next row's checkbox, and unchecking a
 * row clears every later row, so the checked rows form an unbroken run from row 1.
 */
using ZALNERO.Plugins.Parameters.Common;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZALNERO.HIT.HITCommon;
using ZALNERO.Plugins.Parameters.Utilities;

namespace ZALNERO.HIT.SettingsUI
{
    /// <summary>
    /// A user control with a fixed grid of five rows. Row N uses the controls numbered N, except
    /// that row N's checkbox is wired to the handler numbered N + 1.
    /// </summary>
    public class PercentileButtons : UserControl
    {
        #region Public events

        /// <summary>
        /// Invoked with no arguments, so subscribers must read Percentiles themselves. One user
        /// action can raise it several times: once from a label's TextChanged and once from the
        /// checkbox handler, or once per row during an unchecking cascade.
        /// </summary>
        public event TestSetupChangedDelegate SettingsChangedEvent;

        #endregion

        #region Private fields

        private int[]   _percentileMap = new int[5];

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The label fields double as value stores. Their Tag is an int that handlers unbox
        /// directly.
        /// </summary>
        private ZenveNo.UI.IconButton _upButton1;
        private ZenveNo.UI.IconButton _downButton1;
        private ZenveNo.UI.Label _percentileLabel1;
        private ZenveNo.UI.Label _percentileLabel2;
        private ZenveNo.UI.IconButton _downButton2;
        private ZenveNo.UI.IconButton _upButton2;
        private ZenveNo.UI.Label _percentileLabel3;
        private ZenveNo.UI.IconButton _downButton3;
        private ZenveNo.UI.IconButton _upButton3;
        private ZenveNo.UI.Label _percentileLabel4;
        private ZenveNo.UI.IconButton _downButton4;
        private ZenveNo.UI.IconButton _upButton4;
        private ZenveNo.UI.Label _percentileLabel5;
        private ZenveNo.UI.IconButton _downButton5;
        private ZenveNo.UI.IconButton _upButton5;
        private ZenveNo.UI.CheckBox _checkBox1;
        private ZenveNo.UI.CheckBox _checkBox2;
        private ZenveNo.UI.CheckBox _checkBox3;
        private ZenveNo.UI.CheckBox _checkBox4;
        private ZenveNo.UI.CheckBox _checkBox5;

        #endregion

        #region Constructor

        /// <summary>
        /// The order of steps matters. InitializeComponent must run first so the fields exist. The
        /// Tags must hold ints before any click, because the handlers unbox them. TextChanged is
        /// hooked last, so the designer's initial label text raises no event.
        /// </summary>
        public PercentileButtons()
        {
            InitializeComponent();

            _upButton1.Image  =
            _upButton2.Image  =
            _upButton3.Image  =
            _upButton4.Image  =
            _upButton5.Image  = ZenveNo.UI.Properties.Resources.Up_green_24x24;

            _downButton1.Image =
            _downButton2.Image =
            _downButton3.Image =
            _downButton4.Image =
            _downButton5.Image = ZenveNo.UI.Properties.Resources.Down_green_24x24;

            // All twenty child controls start disabled. Only checkbox 1 is re-enabled, so the user
            // has to start with row 1.
            setAllControlsEnabled(false);

            _checkBox1.Enabled = true;

            // A Tag of 0 means the row has never been set. The checkbox handlers for rows 1 to 3
            // replace it with a default, and updatePercentile turns 0 into the previous row's
            // value for rows 2 to 5.
            _percentileLabel1.Tag  = 
            _percentileLabel2.Tag  = 
            _percentileLabel3.Tag  = 
            _percentileLabel4.Tag  = 
            _percentileLabel5.Tag  = 0;

            // The button's Tag is set to its row's label, which lets doIncrement and doDecrement
            // find the row without knowing which button was pressed.
            _downButton1.Click += this.doDecrement;
            _downButton1.Tag = _percentileLabel1;

            _upButton1.Tag = _percentileLabel1;
            _upButton1.Click += this.doIncrement;

            _downButton2.Click += this.doDecrement;
            _downButton2.Tag = _percentileLabel2;

            _upButton2.Tag = _percentileLabel2;
            _upButton2.Click += this.doIncrement;

            _downButton3.Click += this.doDecrement;
            _downButton3.Tag = _percentileLabel3;

            _upButton3.Tag = _percentileLabel3;
            _upButton3.Click += this.doIncrement;

            _downButton4.Click += this.doDecrement;
            _downButton4.Tag = _percentileLabel4;

            _upButton4.Tag = _percentileLabel4;
            _upButton4.Click += this.doIncrement;

            _downButton5.Click += this.doDecrement;
            _downButton5.Tag = _percentileLabel5;

            _upButton5.Tag = _percentileLabel5;
            _upButton5.Click += this.doIncrement;

            // Any change to a displayed value reaches subscribers. A Text assignment that leaves
            // the string the same raises no TextChanged.
            _percentileLabel1.TextChanged += this.notifySettingsChanged;
            _percentileLabel2.TextChanged += this.notifySettingsChanged;
            _percentileLabel3.TextChanged += this.notifySettingsChanged;
            _percentileLabel4.TextChanged += this.notifySettingsChanged;
            _percentileLabel5.TextChanged += this.notifySettingsChanged;
        }

        #endregion

        #region Private methods

        /// <summary>
        /// Walks every direct child, checkboxes included, so callers must re-enable checkbox 1
        /// afterwards.
        /// </summary>
        private void setAllControlsEnabled(bool value)
        {
            foreach (Control c in Controls)
            {
                c.Enabled = value;
            }
        }

        /// <summary>
        /// Switches all four controls of one row together, including that row's checkbox. Row
        /// numbers outside 1 to 5 fall through the switch and do nothing.
        /// </summary>
        private void enableRow(int rowNum, bool enable)
        {
            switch (rowNum)
            {
                case 1:
                    _downButton1.Enabled = 
                    _upButton1.Enabled = 
                    _percentileLabel1.Enabled = 
                    _checkBox1.Enabled = 
                        enable;
                    break;
                case 2:
                    _downButton2.Enabled = 
                    _upButton2.Enabled = 
                    _percentileLabel2.Enabled = 
                    _checkBox2.Enabled = 
                        enable;
                    break;
                case 3:
                    _downButton3.Enabled = 
                    _upButton3.Enabled = 
                    _percentileLabel3.Enabled = 
                    _checkBox3.Enabled = 
                        enable;
                    break;
                case 4:
                    _downButton4.Enabled =
                    _upButton4.Enabled = 
                    _percentileLabel4.Enabled = 
                    _checkBox4.Enabled = 
                        enable;
                    break;
                case 5:
                    _downButton5.Enabled = 
                    _upButton5.Enabled = 
                    _percentileLabel5.Enabled = 
                    _checkBox5.Enabled = 
                        enable;
                    break;
            }
        }

        /// <summary>
        /// Setting Checked runs the checkbox's CheckStateChanged handler when the state actually
        /// changes. That makes this the entry point for the enable and clear cascade. Numbers
        /// outside 1 to 5 are ignored.
        /// </summary>
        private void checkRow(int rowNum, bool check)
        {
            switch (rowNum)
            {
                case 1:
                    _checkBox1.Checked = check;
                    break;
                case 2:
                    _checkBox2.Checked = check;
                    break;
                case 3:
                    _checkBox3.Checked = check;
                    break;
                case 4:
                    _checkBox4.Checked = check;
                    break;
                case 5:
                    _checkBox5.Checked = check;
                    break;
            }
        }

        /// <summary>
        /// Maps a label reference back to its row number. A control that is not one of the five
        /// labels is ignored.
        /// </summary>
        private void updatePercentileForLabel(Control ctrl, int percentile)
        {
            if (ctrl == _percentileLabel1)
            {
                updatePercentile(1, percentile);
            }
            else if (ctrl == _percentileLabel2)
            {
                updatePercentile(2, percentile);
            }
            else if (ctrl == _percentileLabel3)
            {
                updatePercentile(3, percentile);
            }
            else if (ctrl == _percentileLabel4)
            {
                updatePercentile(4, percentile);
            }
            else if (ctrl == _percentileLabel5)
            {
                updatePercentile(5, percentile);
            }
        }

        /// <summary>
        /// Bounds the requested value against the neighbouring rows and stores it in the label's
        /// Tag. The Text is then rebuilt from the Tag. The rules differ between row 1, rows 2 to 4
        /// and row 5.
        /// </summary>
        private void updatePercentile(int rowNum, int percentile)
        {
            switch (rowNum)
            {
                case 1:
                    // For row 1, zero or less becomes 1. Otherwise the value is accepted up to row
                    // 2's value when row 2 is checked, or up to 99 when it is not. A value above
                    // that bound leaves the Tag unchanged. For example, 99 + 1 gives 100, so the
                    // row stays at 99; 5 - 10 gives -5, so the row becomes 1.
                    if (percentile <= 0)
                    {
                        _percentileLabel1.Tag = 1;
                    }
                    else if (_checkBox2.Checked && (percentile <= (int)_percentileLabel2.Tag))
                    {
                        _percentileLabel1.Tag = percentile;
                    }
                    else if ((!_checkBox2.Checked) && (percentile <= 99))
                    {
                        _percentileLabel1.Tag = percentile;
                    }
                    // The Text is reassigned even when the Tag kept its old value. In that case
                    // the string is identical, so no TextChanged fires and no settings event is
                    // raised.
                    _percentileLabel1.Text = _percentileLabel1.Tag.ToString() + LocalizedStrings.StringLookup.hss38Mu7Jf(574);
                    break;

                case 2:
                    // For rows 2 to 4, 0 copies the previous row's value. A value is accepted only
                    // between the previous row's value and either the next row's value, when that
                    // row is checked, or 99. Anything else also falls back to the previous row's
                    // value. For example, with row 1 at 30 and row 3 checked at 70, row 2 at 65
                    // plus 10 gives 75, so row 2 becomes 30.
                    if (percentile == 0)
                    {
                        _percentileLabel2.Tag = (int)_percentileLabel1.Tag;
                    }
                    else if ((int)_percentileLabel1.Tag <= percentile && percentile <= (int)_percentileLabel3.Tag && _checkBox3.Checked)
                    {
                        _percentileLabel2.Tag = percentile;
                    }
                    else if ((!_checkBox3.Checked) && (percentile <= 99) && ((int)_percentileLabel1.Tag <= percentile))
                    {
                        _percentileLabel2.Tag = percentile;
                    }
                    else
                    {
                        _percentileLabel2.Tag = _percentileLabel1.Tag;
                    }
                    _percentileLabel2.Text = _percentileLabel2.Tag.ToString() + LocalizedStrings.StringLookup.hss38Mu7Jf(580);
                    break;

                case 3:
                    // Same rules as row 2, bounded below by row 2 and above by row 4 when checked,
                    // else by 99.
                    if (percentile == 0)
                    {
                        _percentileLabel3.Tag = (int)_percentileLabel2.Tag;
                    }
                    else if ((int)_percentileLabel2.Tag <= percentile && percentile <= (int)_percentileLabel4.Tag && _checkBox4.Checked)
                    {
                        _percentileLabel3.Tag = percentile;
                    }
                    else if ((!_checkBox4.Checked) && (percentile <= 99) && ((int)_percentileLabel2.Tag <= percentile))
                    {
                        _percentileLabel3.Tag = percentile;
                    }
                    else
                    {
                        _percentileLabel3.Tag = _percentileLabel2.Tag;
                    }
                    _percentileLabel3.Text = _percentileLabel3.Tag.ToString() + LocalizedStrings.StringLookup.hss38Mu7Jf(586);
                    break;

                case 4:
                    // Same rules again, bounded below by row 3 and above by row 5 when checked,
                    // else by 99.
                    if (percentile == 0)
                    {
                        _percentileLabel4.Tag = (int)_percentileLabel3.Tag;
                    }
                    else if ((int)_percentileLabel3.Tag <= percentile && percentile <= (int)_percentileLabel5.Tag && _checkBox5.Checked)
                    {
                        _percentileLabel4.Tag = percentile;
                    }
                    else if ((!_checkBox5.Checked) && (percentile <= 99) && ((int)_percentileLabel3.Tag <= percentile))
                    {
                        _percentileLabel4.Tag = percentile;
                    }
                    else
                    {
                        _percentileLabel4.Tag = _percentileLabel3.Tag;
                    }
                    _percentileLabel4.Text = _percentileLabel4.Tag.ToString() + LocalizedStrings.StringLookup.hss38Mu7Jf(592);
                    break;

                case 5:
                    // The last row has no following row, so its only upper bound is 99.
                    // Out-of-range values and 0 take row 4's value.
                    if (percentile == 0)
                    {
                        _percentileLabel5.Tag = (int)_percentileLabel4.Tag;
                    }
                    else if ((int)_percentileLabel4.Tag <= percentile && percentile <= 99)
                    {
                        _percentileLabel5.Tag = percentile;
                    }
                    else
                    {
                        _percentileLabel5.Tag = _percentileLabel4.Tag;
                    }
                    _percentileLabel5.Text = _percentileLabel5.Tag.ToString() + LocalizedStrings.StringLookup.hss38Mu7Jf(598);
                    break;
            }
        }

        #endregion

        #region Event Handlers

        /// <summary>
        /// Hooked to every label's TextChanged. It forwards the change only when someone has
        /// subscribed.
        /// </summary>
        private void notifySettingsChanged(object sender, EventArgs e)
        {
            if (SettingsChangedEvent != null)
            {
                SettingsChangedEvent();
            }
        }

        #region Increment/decrement event handlers for all the setting controls

        /// <summary>
        /// Reads the row's current value from the label Tag and asks updatePercentile to lower it
        /// by 1, or by 10 on a right click. Bounding happens there, not here.
        /// </summary>
        private void doDecrement(object sender, EventArgs e)
        {
            ZenveNo.UI.IconButton butt   = (ZenveNo.UI.IconButton)sender;
            ZenveNo.UI.Label label       = (ZenveNo.UI.Label)butt.Tag;
            int percentile                 = (int)label.Tag;

            updatePercentileForLabel(label, percentile - getAdjustmentAmount(e));
        }

        /// <summary>
        /// Mirror of doDecrement. A value pushed past the allowed range is resolved by
        /// updatePercentile's rules for that row.
        /// </summary>
        private void doIncrement(object sender, EventArgs e)
        {
            ZenveNo.UI.IconButton butt = (ZenveNo.UI.IconButton)sender;
            ZenveNo.UI.Label label     = (ZenveNo.UI.Label)butt.Tag;
            int percentile               = (int)label.Tag;

            updatePercentileForLabel(label, percentile + getAdjustmentAmount(e));
        }

        // Returns the amount by which a '-'/'+' click adjusts a percentile:
        // 10 for a right click, otherwise 1.
        private static int getAdjustmentAmount(EventArgs e)
        {
            // Arguments that are not MouseEventArgs fail this cast and give a step of 1.
            MouseEventArgs mouse = e as MouseEventArgs;
            if (mouse != null && mouse.Button == MouseButtons.Right)
            {
                return 10;
            }

            // It's 1 by default.
            return 1;
        }

        #endregion


        /// <summary>
        /// Handles row 1's checkbox. Checking enables row 1's buttons and label and unlocks
        /// checkbox 2. Unchecking disables them but leaves checkbox 1 itself enabled, so the row
        /// can be turned back on.
        /// </summary>
        private void metroCheckBox2_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                _downButton1.Enabled = 
                _upButton1.Enabled =
                _percentileLabel1.Enabled = true;

                _checkBox2.Enabled = true;

                int percentile = (int)_percentileLabel1.Tag;
                // An unset row 1 starts at 30. A stored value is kept, so re-checking restores the
                // earlier choice.
                if (percentile == 0)
                {
                    percentile = 30;
                }

                // If the stored value is unchanged, Text does not change and TextChanged does not
                // notify, so checking notifies explicitly: the row is back in the percentiles.
                updatePercentile(1, percentile);

                if (SettingsChangedEvent != null)
                {
                    SettingsChangedEvent();
                }
            }
            else
            {
                _downButton1.Enabled = 
                _upButton1.Enabled = 
                _percentileLabel1.Enabled = false;

                // Locking checkbox 2 stops row 2 from being checked while row 1 is off. Unchecking
                // row 2 runs row 2's own handler, which already clears rows 3 to 5, so the later
                // calls find those rows unchecked and change nothing.
                enableRow(2, false);
                checkRow(2, false);
                checkRow(3, false);
                checkRow(4, false);
                checkRow(5, false);

                if (SettingsChangedEvent != null)
                {
                    SettingsChangedEvent();
                }
            }
        }

        /// <summary>
        /// Handles row 2's checkbox, with a default of 65. For example, with row 1 at 80 and row 2
        /// unset, 65 is below row 1, so updatePercentile sets row 2 to 80.
        /// </summary>
        private void metroCheckBox3_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                _downButton2.Enabled = 
                _upButton2.Enabled = 
                _percentileLabel2.Enabled = true;

                _checkBox3.Enabled = true;

                int percentile = (int)_percentileLabel2.Tag;
                if (percentile == 0)
                {
                    percentile = 65;
                }

                updatePercentile(2, percentile);

                if (SettingsChangedEvent != null)
                {
                    SettingsChangedEvent();
                }
            }
            else
            {
                _downButton2.Enabled = 
                _upButton2.Enabled = 
                _percentileLabel2.Enabled = false;

                // Locks row 3 and clears rows 3 to 5. Each row that actually changes raises its
                // own settings event in its handler.
                enableRow(3, false);
                checkRow(3, false);
                checkRow(4, false);
                checkRow(5, false);

                if (SettingsChangedEvent != null)
                {
                    SettingsChangedEvent();
                }
            }
        }

        /// <summary>
        /// Handles row 3's checkbox, with a default of 99. Since row 4 is normally unchecked at
        /// this point, the upper bound is 99 and the default is accepted when row 2 is at or below
        /// it.
        /// </summary>
        private void metroCheckBox4_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                _downButton3.Enabled = 
                _upButton3.Enabled = 
                _percentileLabel3.Enabled = true;

                _checkBox4.Enabled = true;

                int percentile = (int)_percentileLabel3.Tag;
                if (percentile == 0)
                {
                    percentile = 99;
                }

                updatePercentile(3, percentile);

                if (SettingsChangedEvent != null)
                {
                    SettingsChangedEvent();
                }
            }
            else
            {
                _downButton3.Enabled = 
                _upButton3.Enabled = 
                _percentileLabel3.Enabled = false;

                enableRow(4, false);
                checkRow(4, false);
                checkRow(5, false);

                if (SettingsChangedEvent != null)
                {
                    SettingsChangedEvent();
                }
            }
        }

        /// <summary>
        /// Handles row 4's checkbox. It has no default: an unset Tag of 0 makes updatePercentile
        /// copy row 3's value.
        /// </summary>
        private void metroCheckBox5_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                _downButton4.Enabled =
                _upButton4.Enabled =
                _percentileLabel4.Enabled = true;

                _checkBox5.Enabled = true;

                updatePercentile(4, (int)_percentileLabel4.Tag);

                // Like every checkbox, this one also notifies on checking.
                if (SettingsChangedEvent != null)
                {
                    SettingsChangedEvent();
                }
            }
            else
            {
                _downButton4.Enabled = 
                _upButton4.Enabled = 
                _percentileLabel4.Enabled = false;

                enableRow(5, false);
                checkRow(5, false);

                if (SettingsChangedEvent != null)
                {
                    SettingsChangedEvent();
                }
            }
        }

        /// <summary>
        /// Handles the last row's checkbox. There is no next checkbox to unlock and no later row to
        /// clear. An unset Tag again copies row 4's value.
        /// </summary>
        private void metroCheckBox6_CheckedChanged(object sender, EventArgs e)
        {
            if (((CheckBox)sender).Checked)
            {
                _downButton5.Enabled =
                _upButton5.Enabled = 
                _percentileLabel5.Enabled = true;

                updatePercentile(5, (int)_percentileLabel5.Tag);

                if (SettingsChangedEvent != null)
                {
                    SettingsChangedEvent();
                }
            }
            else
            {
                _downButton5.Enabled = 
                _upButton5.Enabled = 
                _percentileLabel5.Enabled = false;

                if (SettingsChangedEvent != null)
                {
                    SettingsChangedEvent();
                }
            }
        }

        /// <summary>
        /// The list of percentiles controlled by this control. Will have 0-5 elements,
        /// depending on which percentiles are enabled.
        /// </summary>
        public List<int> Percentiles
        {
            // Returns a new list of the checked rows' values in row order. Because of the cascade,
            // this is rows 1 to N for some N between 0 and 5.
            get
            {
                List<int> checkedPercentiles = new List<int>();

                if (_checkBox1.Checked)
                {
                    checkedPercentiles.Add((int)_percentileLabel1.Tag);
                }
                if (_checkBox2.Checked)
                {
                    checkedPercentiles.Add((int)_percentileLabel2.Tag);
                }
                if (_checkBox3.Checked)
                {
                    checkedPercentiles.Add((int)_percentileLabel3.Tag);
                }
                if (_checkBox4.Checked)
                {
                    checkedPercentiles.Add((int)_percentileLabel4.Tag);
                }
                if (_checkBox5.Checked)
                {
                    checkedPercentiles.Add((int)_percentileLabel5.Tag);
                }
                
                return checkedPercentiles;
            }

            set
            {
                // Resets the panel to its initial state before rebuilding the rows. Every row is
                // unchecked first, so no earlier check is left over or bounds the new values.
                for (int i = 1; i <= 5; i++)
                {
                    checkRow(i, false);
                }
                setAllControlsEnabled(false);
                _checkBox1.Enabled = true;
                // Values are applied in order while every later row is still unchecked, so each
                // value is bounded by the previous row and by 99. For example, [50, 40] yields
                // [50, 50]. Checking each row runs its handler, which re-applies the same value
                // and raises SettingsChangedEvent. Entries beyond five reach no switch case and
                // are ignored. A null list throws at value.Count.
                for (int i = 0; i < value.Count; i++)
                {
                    updatePercentile(i + 1, value[i]);
                    checkRow(i + 1, true);
                    enableRow(i + 1, true);
                }
            }
        }

        /// <summary>
        /// Replaces the designer's teal background with a transparent one once the control loads.
        /// </summary>
        private void PercentileButtons_Load(object sender, EventArgs e)
        {
            this.BackColor = System.Drawing.Color.Transparent;
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// InitializeComponent never assigns components, so that branch is skipped, and
        /// base.Dispose releases the child controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and positions the twenty child controls, then adds them to Controls. It wires
        /// each checkbox to the handler numbered one higher than itself. It also sets the labels'
        /// initial Text before the constructor hooks TextChanged.
        /// </summary>
        private void InitializeComponent()
        {
            this._upButton1 = new ZenveNo.UI.IconButton();
            this._downButton1 = new ZenveNo.UI.IconButton();
            this._percentileLabel1 = new ZenveNo.UI.Label();
            this._percentileLabel2 = new ZenveNo.UI.Label();
            this._downButton2 = new ZenveNo.UI.IconButton();
            this._upButton2 = new ZenveNo.UI.IconButton();
            this._percentileLabel3 = new ZenveNo.UI.Label();
            this._downButton3 = new ZenveNo.UI.IconButton();
            this._upButton3 = new ZenveNo.UI.IconButton();
            this._percentileLabel4 = new ZenveNo.UI.Label();
            this._downButton4 = new ZenveNo.UI.IconButton();
            this._upButton4 = new ZenveNo.UI.IconButton();
            this._percentileLabel5 = new ZenveNo.UI.Label();
            this._downButton5 = new ZenveNo.UI.IconButton();
            this._upButton5 = new ZenveNo.UI.IconButton();
            this._checkBox1 = new ZenveNo.UI.CheckBox();
            this._checkBox2 = new ZenveNo.UI.CheckBox();
            this._checkBox3 = new ZenveNo.UI.CheckBox();
            this._checkBox4 = new ZenveNo.UI.CheckBox();
            this._checkBox5 = new ZenveNo.UI.CheckBox();
            this.SuspendLayout();
            // 
            // _upButton1
            // 
            this._upButton1.Hotkey = System.Drawing.Text.HotkeyPrefix.None;
            this._upButton1.Image = null;
            this._upButton1.ImageTransparentColor = System.Drawing.Color.Empty;
            this._upButton1.Location = new System.Drawing.Point(4, 4);
            this._upButton1.Name = LocalizedStrings.StringLookup.hss38Mu7Jf(604);
            this._upButton1.Size = new System.Drawing.Size(24, 24);
            this._upButton1.TabIndex = 0;
            this._upButton1.Text = "";
            // 
            // _downButton1
            // 
            this._downButton1.Hotkey = System.Drawing.Text.HotkeyPrefix.None;
            this._downButton1.Image = null;
            this._downButton1.ImageTransparentColor = System.Drawing.Color.Empty;
            this._downButton1.Location = new System.Drawing.Point(5, 39);
            this._downButton1.Name = LocalizedStrings.StringLookup.hss38Mu7Jf(634);
            this._downButton1.Size = new System.Drawing.Size(24, 24);
            this._downButton1.TabIndex = 1;
            this._downButton1.Text = "";
            // 
            // _percentileLabel1
            // 
            this._percentileLabel1.AutoSize = true;
            this._percentileLabel1.Location = new System.Drawing.Point(8, 26);
            this._percentileLabel1.Name = LocalizedStrings.StringLookup.hss38Mu7Jf(668);
            this._percentileLabel1.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this._percentileLabel1.Size = new System.Drawing.Size(30, 13);
            this._percentileLabel1.TabIndex = 2;
            this._percentileLabel1.Text = LocalizedStrings.StringLookup.hss38Mu7Jf(684);
            // 
            // _percentileLabel2
            // 
            this._percentileLabel2.AutoSize = true;
            this._percentileLabel2.Location = new System.Drawing.Point(38, 26);
            this._percentileLabel2.Name = LocalizedStrings.StringLookup.hss38Mu7Jf(694);
            this._percentileLabel2.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this._percentileLabel2.Size = new System.Drawing.Size(30, 13);
            this._percentileLabel2.TabIndex = 5;
            this._percentileLabel2.Text = LocalizedStrings.StringLookup.hss38Mu7Jf(710);
            // 
            // _downButton2
            // 
            this._downButton2.Hotkey = System.Drawing.Text.HotkeyPrefix.None;
            this._downButton2.Image = null;
            this._downButton2.ImageTransparentColor = System.Drawing.Color.Empty;
            this._downButton2.Location = new System.Drawing.Point(35, 39);
            this._downButton2.Name = LocalizedStrings.StringLookup.hss38Mu7Jf(720);
            this._downButton2.Size = new System.Drawing.Size(24, 24);
            this._downButton2.TabIndex = 4;
            this._downButton2.Text = "";
            // 
            // _upButton2
            // 
            this._upButton2.Hotkey = System.Drawing.Text.HotkeyPrefix.None;
            this._upButton2.Image = null;
            this._upButton2.ImageTransparentColor = System.Drawing.Color.Empty;
            this._upButton2.Location = new System.Drawing.Point(34, 4);
            this._upButton2.Name = LocalizedStrings.StringLookup.hss38Mu7Jf(754);
            this._upButton2.Size = new System.Drawing.Size(24, 24);
            this._upButton2.TabIndex = 3;
            this._upButton2.Text = "";
            // 
            // _percentileLabel3
            // 
            this._percentileLabel3.AutoSize = true;
            this._percentileLabel3.Location = new System.Drawing.Point(68, 26);
            this._percentileLabel3.Name = LocalizedStrings.StringLookup.hss38Mu7Jf(784);
            this._percentileLabel3.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this._percentileLabel3.Size = new System.Drawing.Size(30, 13);
            this._percentileLabel3.TabIndex = 8;
            this._percentileLabel3.Text = LocalizedStrings.StringLookup.hss38Mu7Jf(800);
            // 
            // _downButton3
            // 
            this._downButton3.Hotkey = System.Drawing.Text.HotkeyPrefix.None;
            this._downButton3.Image = null;
            this._downButton3.ImageTransparentColor = System.Drawing.Color.Empty;
            this._downButton3.Location = new System.Drawing.Point(65, 39);
            this._downButton3.Name = LocalizedStrings.StringLookup.hss38Mu7Jf(810);
            this._downButton3.Size = new System.Drawing.Size(24, 24);
            this._downButton3.TabIndex = 7;
            this._downButton3.Text = "";
            // 
            // _upButton3
            // 
            this._upButton3.Hotkey = System.Drawing.Text.HotkeyPrefix.None;
            this._upButton3.Image = null;
            this._upButton3.ImageTransparentColor = System.Drawing.Color.Empty;
            this._upButton3.Location = new System.Drawing.Point(64, 4);
            this._upButton3.Name = LocalizedStrings.StringLookup.hss38Mu7Jf(844);
            this._upButton3.Size = new System.Drawing.Size(24, 24);
            this._upButton3.TabIndex = 6;
            this._upButton3.Text = "";
            // 
            // _percentileLabel4
            // 
            this._percentileLabel4.AutoSize = true;
            this._percentileLabel4.Location = new System.Drawing.Point(98, 26);
            this._percentileLabel4.Name = LocalizedStrings.StringLookup.hss38Mu7Jf(874);
            this._percentileLabel4.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this._percentileLabel4.Size = new System.Drawing.Size(30, 13);
            this._percentileLabel4.TabIndex = 11;
            this._percentileLabel4.Text = LocalizedStrings.StringLookup.hss38Mu7Jf(890);
            // 
            // _downButton4
            // 
            this._downButton4.Hotkey = System.Drawing.Text.HotkeyPrefix.None;
            this._downButton4.Image = null;
            this._downButton4.ImageTransparentColor = System.Drawing.Color.Empty;
            this._downButton4.Location = new System.Drawing.Point(95, 39);
            this._downButton4.Name = LocalizedStrings.StringLookup.hss38Mu7Jf(900);
            this._downButton4.Size = new System.Drawing.Size(24, 24);
            this._downButton4.TabIndex = 10;
            this._downButton4.Text = "";
            // 
            // _upButton4
            // 
            this._upButton4.Hotkey = System.Drawing.Text.HotkeyPrefix.None;
            this._upButton4.Image = null;
            this._upButton4.ImageTransparentColor = System.Drawing.Color.Empty;
            this._upButton4.Location = new System.Drawing.Point(94, 4);
            this._upButton4.Name = LocalizedStrings.StringLookup.hss38Mu7Jf(934);
            this._upButton4.Size = new System.Drawing.Size(24, 24);
            this._upButton4.TabIndex = 9;
            this._upButton4.Text = "";
            // 
            // _percentileLabel5
            // 
            this._percentileLabel5.AutoSize = true;
            this._percentileLabel5.Location = new System.Drawing.Point(126, 26);
            this._percentileLabel5.Name = LocalizedStrings.StringLookup.hss38Mu7Jf(964);
            this._percentileLabel5.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            this._percentileLabel5.Size = new System.Drawing.Size(30, 13);
            this._percentileLabel5.TabIndex = 14;
            this._percentileLabel5.Text = LocalizedStrings.StringLookup.hss38Mu7Jf(980);
            // 
            // _downButton5
            // 
            this._downButton5.Hotkey = System.Drawing.Text.HotkeyPrefix.None;
            this._downButton5.Image = null;
            this._downButton5.ImageTransparentColor = System.Drawing.Color.Empty;
            this._downButton5.Location = new System.Drawing.Point(123, 39);
            this._downButton5.Name = LocalizedStrings.StringLookup.hss38Mu7Jf(990);
            this._downButton5.Size = new System.Drawing.Size(24, 24);
            this._downButton5.TabIndex = 13;
            this._downButton5.Text = "";
            // 
            // _upButton5
            // 
            this._upButton5.Hotkey = System.Drawing.Text.HotkeyPrefix.None;
            this._upButton5.Image = null;
            this._upButton5.ImageTransparentColor = System.Drawing.Color.Empty;
            this._upButton5.Location = new System.Drawing.Point(122, 4);
            this._upButton5.Name = LocalizedStrings.StringLookup.hss38Mu7Jf(1024);
            this._upButton5.Size = new System.Drawing.Size(24, 24);
            this._upButton5.TabIndex = 12;
            this._upButton5.Text = "";
            // 
            // _checkBox1
            // 
            this._checkBox1.Appearance = System.Windows.Forms.Appearance.Normal;
            this._checkBox1.AutoSize = true;
            this._checkBox1.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this._checkBox1.ForeColor = System.Drawing.Color.White;
            this._checkBox1.Image = null;
            this._checkBox1.Location = new System.Drawing.Point(12, 65);
            this._checkBox1.MinimumSize = new System.Drawing.Size(0, 0);
            this._checkBox1.Name = LocalizedStrings.StringLookup.hss38Mu7Jf(1054);
            this._checkBox1.Size = new System.Drawing.Size(15, 14);
            this._checkBox1.TabIndex = 15;
            this._checkBox1.UseVisualStyleBackColor = true;
            this._checkBox1.CheckStateChanged += new System.EventHandler(this.metroCheckBox2_CheckedChanged);
            // 
            // _checkBox2
            // 
            this._checkBox2.Appearance = System.Windows.Forms.Appearance.Normal;
            this._checkBox2.AutoSize = true;
            this._checkBox2.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this._checkBox2.ForeColor = System.Drawing.Color.White;
            this._checkBox2.Image = null;
            this._checkBox2.Location = new System.Drawing.Point(42, 65);
            this._checkBox2.MinimumSize = new System.Drawing.Size(0, 0);
            this._checkBox2.Name = LocalizedStrings.StringLookup.hss38Mu7Jf(1090);
            this._checkBox2.Size = new System.Drawing.Size(15, 14);
            this._checkBox2.TabIndex = 16;
            this._checkBox2.UseVisualStyleBackColor = true;
            this._checkBox2.CheckStateChanged += new System.EventHandler(this.metroCheckBox3_CheckedChanged);
            // 
            // _checkBox3
            // 
            this._checkBox3.Appearance = System.Windows.Forms.Appearance.Normal;
            this._checkBox3.AutoSize = true;
            this._checkBox3.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this._checkBox3.ForeColor = System.Drawing.Color.White;
            this._checkBox3.Image = null;
            this._checkBox3.Location = new System.Drawing.Point(72, 65);
            this._checkBox3.MinimumSize = new System.Drawing.Size(0, 0);
            this._checkBox3.Name = LocalizedStrings.StringLookup.hss38Mu7Jf(1126);
            this._checkBox3.Size = new System.Drawing.Size(15, 14);
            this._checkBox3.TabIndex = 17;
            this._checkBox3.UseVisualStyleBackColor = true;
            this._checkBox3.CheckStateChanged += new System.EventHandler(this.metroCheckBox4_CheckedChanged);
            // 
            // _checkBox4
            // 
            this._checkBox4.Appearance = System.Windows.Forms.Appearance.Normal;
            this._checkBox4.AutoSize = true;
            this._checkBox4.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this._checkBox4.ForeColor = System.Drawing.Color.White;
            this._checkBox4.Image = null;
            this._checkBox4.Location = new System.Drawing.Point(102, 65);
            this._checkBox4.MinimumSize = new System.Drawing.Size(0, 0);
            this._checkBox4.Name = LocalizedStrings.StringLookup.hss38Mu7Jf(1162);
            this._checkBox4.Size = new System.Drawing.Size(15, 14);
            this._checkBox4.TabIndex = 18;
            this._checkBox4.UseVisualStyleBackColor = true;
            this._checkBox4.CheckStateChanged += new System.EventHandler(this.metroCheckBox5_CheckedChanged);
            // 
            // _checkBox5
            // 
            this._checkBox5.Appearance = System.Windows.Forms.Appearance.Normal;
            this._checkBox5.AutoSize = true;
            this._checkBox5.CheckAlign = System.Drawing.ContentAlignment.TopLeft;
            this._checkBox5.ForeColor = System.Drawing.Color.White;
            this._checkBox5.Image = null;
            this._checkBox5.Location = new System.Drawing.Point(130, 65);
            this._checkBox5.MinimumSize = new System.Drawing.Size(0, 0);
            this._checkBox5.Name = LocalizedStrings.StringLookup.hss38Mu7Jf(1198);
            this._checkBox5.Size = new System.Drawing.Size(15, 14);
            this._checkBox5.TabIndex = 19;
            this._checkBox5.UseVisualStyleBackColor = true;
            this._checkBox5.CheckStateChanged += new System.EventHandler(this.metroCheckBox6_CheckedChanged);
            // 
            // PercentileButtons
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.Teal;
            this.Controls.Add(this._checkBox5);
            this.Controls.Add(this._checkBox4);
            this.Controls.Add(this._checkBox3);
            this.Controls.Add(this._checkBox2);
            this.Controls.Add(this._checkBox1);
            this.Controls.Add(this._percentileLabel5);
            this.Controls.Add(this._downButton5);
            this.Controls.Add(this._upButton5);
            this.Controls.Add(this._percentileLabel4);
            this.Controls.Add(this._downButton4);
            this.Controls.Add(this._upButton4);
            this.Controls.Add(this._percentileLabel3);
            this.Controls.Add(this._downButton3);
            this.Controls.Add(this._upButton3);
            this.Controls.Add(this._percentileLabel2);
            this.Controls.Add(this._downButton2);
            this.Controls.Add(this._upButton2);
            this.Controls.Add(this._percentileLabel1);
            this.Controls.Add(this._downButton1);
            this.Controls.Add(this._upButton1);
            this.DoubleBuffered = true;
            this.Name = LocalizedStrings.StringLookup.hss38Mu7Jf(1234);
            this.Size = new System.Drawing.Size(155, 86);
            this.Load += new System.EventHandler(this.PercentileButtons_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
