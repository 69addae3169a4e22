/*
 * Lets the user view and edit a Y value for each of twelve fixed X positions, 125 to 10000,
 * through one text box per position whose Tag holds that X value. The list constructor writes the
 * given points into the boxes. Each keystroke and each focus loss re-parses the box and trims a
 * trailing character that breaks the integer. On OK, updateList rebuilds the result from the
 * non-empty boxes and keeps the dialog open when a value fails to parse or too few boxes are
 * filled.
 */
using ZenveNo.UI;
using System;
using System.Collections.Generic;
using REMCommon.Properties;
using ZenveNo.GeneralSuiteAndModuleInterface;
using System.Windows.Forms;

namespace ZALNERO.REM.SettingsUI
{
    /// <summary>
    /// class EditPointsDialog
    /// </summary>
    public partial class EditPointsDialog : GradientForm
    {
        #region Members

        private List<XYPoint> _originalList;
        /// <summary>
        /// Built fresh by updateList on every OK click and null before the first one.
        /// </summary>
        private List<XYPoint> _pointsList;
        /// <summary>
        /// Set by every TextChanged, including the ones fillData causes, which is why fillData
        /// clears it at the end.
        /// </summary>
        private bool _valuesChanged = false;
        /// <summary>
        /// Same values and order as the boxes that updateList walks.
        /// </summary>
        private static readonly int[] _intensities = new int[] { 125, 250, 500, 750, 1000, 1500, 2000, 3000, 4000, 6000, 8000, 10000 };
        /// <summary>
        /// Stays 0 unless set, and then any count passes the check in updateList.
        /// </summary>
        private int _minimumDataCount;

        #endregion Members

        #region Getters

        public static int[] Intensities { get { return _intensities; } }

        public int MinimumDataCount { set { _minimumDataCount = value; } }

        #endregion Getters

        #region Constructor

        public EditPointsDialog()
        {
            InitializeComponent();
        }

        public EditPointsDialog(List<XYPoint> list)
        {
            InitializeComponent();

            _originalList = list;
            fillData();
        }

        #endregion Constructor

        #region Public

        public bool ValuesChanged
        {
            get { return _valuesChanged; }
        }

        public List<XYPoint> List
        {
            get { return _pointsList; }
        }

        public bool BothEars
        {
            get { return selectBothEarsCheckBox.Checked; }
        }

        #endregion Public

        #region Private

        private void fillData()
        {
            // A null or empty list leaves every box blank and the flag false.
            if (_originalList == null || _originalList.Count <= 0) return;
            string temp;
            foreach (XYPoint point in _originalList)
            {
                temp = ((int)point.Y).ToString();
                // Points whose X matches none of the twelve are ignored. If two points share an X,
                // the later one wins.
                if (point.X == 125)
                    i125TextBox.Text = temp;
                else if (point.X == 250)
                    i250TextBox.Text = temp;
                else if (point.X == 500)
                    i500TextBox.Text = temp;
                else if (point.X == 750)
                    i750TextBox.Text = temp;
                else if (point.X == 1000)
                    i1000TextBox.Text = temp;
                else if (point.X == 1500)
                    i1500TextBox.Text = temp;
                else if (point.X == 2000)
                    i2000TextBox.Text = temp;
                else if (point.X == 3000)
                    i3000TextBox.Text = temp;
                else if (point.X == 4000)
                    i4000TextBox.Text = temp;
                else if (point.X == 6000)
                    i6000TextBox.Text = temp;
                else if (point.X == 8000)
                    i8000TextBox.Text = temp;
                else if (point.X == 10000)
                    i10000TextBox.Text = temp;
            }
            // Setting Text above fired onValuesChanged, so this reset makes a freshly loaded
            // dialog report no change.
            _valuesChanged = false;
        }

        /// <summary>
        /// Shows the checkbox and sets its starting state; BothEars reads it back.
        /// </summary>
        public void enableSelectBothEars(bool check)
        {
            selectBothEarsCheckBox.Visible = true;
            selectBothEarsCheckBox.Checked = check;
        }

        #endregion Private

        #region Helper Methods

        private bool updateList()
        {
            _pointsList = new List<XYPoint>();
            // This fixed order makes the result list ascend in X, whatever the layout order is.
            foreach (Control control in new List<Control>() { i125TextBox, i250TextBox, i500TextBox, i750TextBox, i1000TextBox, i1500TextBox, i2000TextBox, i3000TextBox, i4000TextBox, i6000TextBox, i8000TextBox, i10000TextBox })
            {
                if (control.GetType() == typeof(ZenveNo.UI.TextBox))
                {
                    ZenveNo.UI.TextBox point = (ZenveNo.UI.TextBox)control;
                    int yVal = int.MaxValue;
                    try
                    {
                        string yText = point.Text.Trim();
                        // Blank boxes are skipped rather than rejected, so the list can hold fewer
                        // than twelve points.
                        if (yText != "")
                        {
                            yVal = int.Parse(yText);
                            // The Tag string becomes X, so a box tagged "250" containing "40" adds
                            // (250, 40).
                            _pointsList.Add(new XYPoint(int.Parse(point.Tag.ToString()), yVal));
                        }
                    }
                    catch (Exception)
                    {
                        // Any parse failure, such as a lone "-" or a number past int range, stops
                        // the loop here before the count check. _pointsList keeps the points added
                        // so far.
                        System.Windows.Forms.MessageBox.Show(ResourceMessageBoxText.textMustContainNumbers, ResourceMessageBoxText.textREM, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        control.Focus();
                        return false;
                    }
                }
            }
            // For example, with a minimum of 3 and only two boxes filled, this shows the message
            // and returns false.
            if (_pointsList.Count < _minimumDataCount)
            {
                string errorMessage = string.Format(Properties.Resource.textMinimumNumberOfValues, _minimumDataCount);
                ZenveNo.UI.MessageBox.Show(errorMessage);
                return false;
            }
            return true;
        }

        #endregion Helper Methods

        #region Event Handling

        private void onOk(object sender, EventArgs e)
        {
            if (!updateList())
            {
                // The button's own DialogResult would close the form, and None cancels that so the
                // user can correct the input.
                DialogResult = DialogResult.None;
            }
            else
            {
                DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// A lone "-" is let through so that a negative number can be typed.
        /// </summary>
        private void onValuesChanged(object sender, EventArgs e)
        {
            _valuesChanged = true;
            try
            {
                string txt = ((System.Windows.Forms.TextBox)sender).Text.Trim();
                if (txt != "" && txt != "-")
                {
                    int.Parse(txt);
                }
            }
            catch (Exception)
            {
                // Only the last character is dropped, so "12a" becomes "12". Setting Text raises
                // TextChanged again, which re-checks the shorter text.
                string newTxt = ((System.Windows.Forms.TextBox)sender).Text.Remove(((System.Windows.Forms.TextBox)sender).Text.Length - 1);
                ((System.Windows.Forms.TextBox)sender).Text = newTxt;
                System.Windows.Forms.MessageBox.Show(ResourceMessageBoxText.textMustContainNumbers, ResourceMessageBoxText.textREM, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ((System.Windows.Forms.TextBox)sender).Focus();
            }
        }

        /// <summary>
        /// Same check as onValuesChanged, but "-" is not allowed here. A lone "-" left in a box
        /// fails to parse and is trimmed to an empty string.
        /// </summary>
        private void onTextBoxLeave(object sender, EventArgs e)
        {
            try
            {
                string txt = ((ZenveNo.UI.TextBox)sender).Text.Trim();
                if (txt != "")
                {
                    int.Parse(txt);
                }
            }
            catch (Exception)
            {
                string newTxt = ((ZenveNo.UI.TextBox)sender).Text.Remove(((ZenveNo.UI.TextBox)sender).Text.Length - 1);
                ((ZenveNo.UI.TextBox)sender).Text = newTxt;
                System.Windows.Forms.MessageBox.Show(ResourceMessageBoxText.textMustContainNumbers, ResourceMessageBoxText.textREM, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                ((ZenveNo.UI.TextBox)sender).Focus();
            }
        }

        #endregion Event Handling
    }
}
