/*
 * A collapsible editor for twelve integer values, each held in a spinner limited to -10..120: one
 * "all" spinner and eleven band spinners keyed 125 to 8000. Data turns them into a dictionary,
 * where key -1 is the "all" spinner. Setting the "all" spinner to anything but -1 copies that
 * value to every band. The settingAll flag keeps the band handler from undoing that copy halfway
 * through. Editing a band so that the values differ switches the "all" spinner off and sets it to
 * -1. Both handlers raise NotifyValueChanged, while expand() toggles the height and raises
 * NotifyExpand only for clicks.
 */
using ZenveNo.UI;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZALNERO.AUD.SettingsUI
{
    public partial class InterauralAttenuationSelector : UserControl
    {
        #region Constructor
        /// <summary>
        /// The styles are set before InitializeComponent, so the child controls are created on a
        /// double-buffered, user-painted surface that supports the designer's transparent
        /// BackColor.
        /// </summary>
        public InterauralAttenuationSelector()
        {
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.ResizeRedraw, true);

            InitializeComponent();

            // All eleven band spinners share one handler; allUpDown gets its own handler, wired in
            // InitializeComponent.
            this.upDown125.ValueChanged   += new EventHandler(frequencyUpDown_ValueChanged);
            this.upDown250.ValueChanged   += new EventHandler(frequencyUpDown_ValueChanged);
            this.upDown500.ValueChanged   += new EventHandler(frequencyUpDown_ValueChanged);
            this.upDown750.ValueChanged   += new EventHandler(frequencyUpDown_ValueChanged);
            this.upDown1000.ValueChanged  += new EventHandler(frequencyUpDown_ValueChanged);
            this.upDown1500.ValueChanged  += new EventHandler(frequencyUpDown_ValueChanged);
            this.upDown2000.ValueChanged  += new EventHandler(frequencyUpDown_ValueChanged);
            this.upDown3000.ValueChanged  += new EventHandler(frequencyUpDown_ValueChanged);
            this.upDown4000.ValueChanged  += new EventHandler(frequencyUpDown_ValueChanged);
            this.upDown6000.ValueChanged  += new EventHandler(frequencyUpDown_ValueChanged);
            this.upDown8000.ValueChanged  += new EventHandler(frequencyUpDown_ValueChanged);
        }
        #endregion // Constructor

        #region Public interface

        #region Event handling

        public delegate void expandDelegate(object sender, bool expanded);

        private expandDelegate notifyExpand;
        /// <summary>
        /// Add and remove use a compare-and-swap loop: if another thread replaced the delegate
        /// between the read and the swap, CompareExchange returns the newer value and the combine
        /// is retried on it.
        /// </summary>
        public event expandDelegate NotifyExpand
        {
            add
            {
                expandDelegate original;
                expandDelegate current = this.notifyExpand;
                do
                {
                    original = current;
                    expandDelegate combined = (expandDelegate)Delegate.Combine(original, value);
                    current = System.Threading.Interlocked.CompareExchange<expandDelegate>(ref this.notifyExpand, combined, original);
                } while (current != original);
            }
            remove
            {
                expandDelegate original;
                expandDelegate current = this.notifyExpand;
                do
                {
                    original = current;
                    expandDelegate combined = (expandDelegate)Delegate.Remove(original, value);
                    current = System.Threading.Interlocked.CompareExchange<expandDelegate>(ref this.notifyExpand, combined, original);
                } while (current != original);
            }
        }

        public delegate void ValueChangedDelegate();

        private ValueChangedDelegate notifyValueChanged;
        public event ValueChangedDelegate NotifyValueChanged
        {
            add
            {
                ValueChangedDelegate original;
                ValueChangedDelegate current = this.notifyValueChanged;
                do
                {
                    original = current;
                    ValueChangedDelegate combined = (ValueChangedDelegate)Delegate.Combine(original, value);
                    current = System.Threading.Interlocked.CompareExchange<ValueChangedDelegate>(ref this.notifyValueChanged, combined, original);
                } while (current != original);
            }
            remove
            {
                ValueChangedDelegate original;
                ValueChangedDelegate current = this.notifyValueChanged;
                do
                {
                    original = current;
                    ValueChangedDelegate combined = (ValueChangedDelegate)Delegate.Remove(original, value);
                    current = System.Threading.Interlocked.CompareExchange<ValueChangedDelegate>(ref this.notifyValueChanged, combined, original);
                } while (current != original);
            }
        }
        #endregion // Event handling

        #region Property wrappers
        /// <summary>
        /// This hides the inherited Control.Name. Through this type it reads and writes the caption
        /// label, while code holding a plain Control reference still sees the designer name.
        /// </summary>
        public string Name
        {
            get { return this.nameLabel.Text; }
            set { this.nameLabel.Text = value; }
        }
        public bool Expanded
        {
            get { return this.expanded; }
            // Going through expand with notify false means setting this in code never raises
            // NotifyExpand; only the chevron click does.
            set { this.expand(value, false); }
        }
        public Dictionary<int, int> Data
        {
            get
            {
                // This builds a new dictionary on every read, so allValuesEqual builds two per
                // call.
                return new Dictionary<int, int>()
                {
                    { -1, this.allUpDown.Value },
                    { 125, this.upDown125.Value },
                    { 250, this.upDown250.Value },
                    { 500, this.upDown500.Value },
                    { 750, this.upDown750.Value },
                    { 1000, this.upDown1000.Value },
                    { 1500, this.upDown1500.Value },
                    { 2000, this.upDown2000.Value },
                    { 3000, this.upDown3000.Value },
                    { 4000, this.upDown4000.Value },
                    { 6000, this.upDown6000.Value },
                    { 8000, this.upDown8000.Value }
                };
            }
            set
            {
                // Input that is null or doesn't have exactly 12 entries is silently ignored. Input
                // with 12 entries but a missing key, such as 100 instead of 125, throws
                // KeyNotFoundException from the indexer.
                if (value != null && value.Count() == 12)
                {
                    // The -1 entry is applied first, so if the spinners raise ValueChanged on
                    // assignment, its copy to every band is then overwritten by the band values
                    // that follow.
                    allUpDown.Value = value[-1];
                    upDown125.Value = value[125];
                    upDown250.Value = value[250];
                    upDown500.Value = value[500];
                    upDown750.Value = value[750];
                    upDown1000.Value = value[1000];
                    upDown1500.Value = value[1500];
                    upDown2000.Value = value[2000];
                    upDown3000.Value = value[3000];
                    upDown4000.Value = value[4000];
                    upDown6000.Value = value[6000];
                    upDown8000.Value = value[8000];
                }
            }
        }
        #endregion // Property wrappers
        #endregion // Public interface

        #region Private mechanics
        private bool expanded;

        private bool allValuesEqual()
        {
            // The -1 "all" entry is part of the comparison. For example, with "all" at 20 and
            // every band at 20, min equals max; if one band becomes 25, min 20 and max 25 differ.
            return (Data.Min(q => q.Value) == Data.Max(q => q.Value));
        }

        private void expand(bool expand, bool notify)
        {
            // 186 shows the band rows; 26 leaves only the header row of name, "all" spinner and
            // chevron.
            this.Height = (expand ? 186 : 26);

            // The indexes follow the key names set on chevronImageList: 1 is the up chevron, 0 the
            // down one.
            this.expandPictureBox.Image = (expand ? chevronImageList.Images[1] : chevronImageList.Images[0]);
            this.framePanel.BackColor = (!expand ? Colors.ContentframeDark : Color.FromArgb(60, Colors.GreenDark));

            expanded = expand;
            if (expand)
            {
                // Brings the expanded control to the top of its parent's z-order, above its
                // sibling controls.
                this.BringToFront();
            }

            if (notifyExpand != null)
            {
                if (notify)
                {
                    notifyExpand(this, expand);
                }
            }
        } // expand()

        private bool settingAll;
        #endregion // Private mechanics

        #region GUI events
        private void expandPictureBox_Click(object sender, EventArgs e)
        {
            // expand() assigns the field again, so flipping it here only decides which state is
            // requested.
            expanded = !expanded;
            expand(expanded, true);
        }

        private void frequencyUpDown_ValueChanged(object sender, EventArgs e)
        {
            // This skips the reset while allUpDown_ValueChanged is copying, because the bands
            // differ midway through that copy. Outside a copy, once "all" is -1, any band that
            // differs from -1 keeps it there; a band edit never switches it back on.
            if (!allValuesEqual() && !settingAll)
            {
                allUpDown.IsOff = true;
                allUpDown.Value = -1;
            }

            // This fires for every band change, including ones raised during an "all" copy, so
            // subscribers may be notified several times for one edit.
            if (notifyValueChanged != null)
            {
                notifyValueChanged();
            }
        }

        private void allUpDown_ValueChanged(object sender, EventArgs e)
        {
            // -1 is the "off" marker set by frequencyUpDown_ValueChanged, so it is never copied to
            // the bands.
            if (allUpDown.Value != -1)
            {
                // The flag must be set before the first band assignment and cleared after the last
                // one; it covers the whole copy.
                settingAll = true;
                allUpDown.IsOff = false;

                int allValue = allUpDown.Value;
                upDown125.Value = allValue;
                upDown250.Value = allValue;
                upDown500.Value = allValue;
                upDown750.Value = allValue;
                upDown1000.Value = allValue;
                upDown1500.Value = allValue;
                upDown2000.Value = allValue;
                upDown3000.Value = allValue;
                upDown4000.Value = allValue;
                upDown6000.Value = allValue;
                upDown8000.Value = allValue;

                settingAll = false;
            }
            else
            {
                allUpDown.IsOff = true;
            }

            if (notifyValueChanged != null)
            {
                notifyValueChanged();
            }
        }
        #endregion // GUI events
    }
}
