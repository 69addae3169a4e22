/*
 * Lets the user view and overwrite a curve held as one integer value at each of twelve fixed
 * frequencies from 125 to 10000. That curve is either the RECD measurement of an ear's first test,
 * or a target for one ear, level and test type. The constructor chosen sets the mode: the
 * two-argument one loads the boxes through RECDInit, and the level-taking ones load them through
 * TargetInit, with curveLevel left at Int32.MaxValue marking RECD mode. Input is checked on each
 * keystroke and when a box loses focus. On OK, IsTextBoxDataValid collects the filled boxes into
 * valueList, keyed by each box's Tag, and then SaveCurveTestData or SaveTargetTestData replaces
 * the stored points with that list.
 */
namespace ZALNERO.REM.TestUI
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using ZenveNo.GeneralSuiteAndModuleInterface;
    using ZenveNo.MathTools;
    using ZenveNo.UI;
    using ZALNERO.REM.MainLogic;
    using ZALNERO.REM.TestData;
    using REMCommon;
    using MessageBox = ZenveNo.UI.MessageBox;



    /// <summary>
    /// This class implements the dialog where the curves are modified.
    /// </summary>
    public class CurveEditDialog : GradientForm
    {
        #region Private Type Definition

        /// <summary>
        /// Right-ear RECD test written by SaveCurveTestData: the dialog's own test when editing the
        /// right ear, or the copy written when editing the left ear with the checkbox ticked; it
        /// stays null otherwise and is then skipped.
        /// </summary>
        private TestData recdtestothers;
        /// <summary>
        /// Left-ear RECD test written by SaveCurveTestData, mirroring recdtestothers for the other
        /// side.
        /// </summary>
        private TestData recdtest;
        /// <summary>
        /// Data set that is both read when the dialog opens and written on OK; among the
        /// constructors only the default one leaves it unset.
        /// </summary>
        private TestDataSet testDataSet;
        private EarSide earSide;
        /// <summary>
        /// Target found or created by SaveTargetTestData for the left ear; at most one of this and
        /// targetDataRight is set per save, since only the dialog's own ear is handled.
        /// </summary>
        private TargetData targetDataLeft;
        private TargetData targetDataRight;
        /// <summary>
        /// Level of the target being edited; Int32.MaxValue means no level was given and selects
        /// the RECD save path in OkButtonClick.
        /// </summary>
        private int curveLevel;
        /// <summary>
        /// Frequency-to-value pairs from the last IsTextBoxDataValid run, kept sorted by frequency
        /// so FillData emits points in ascending frequency order.
        /// </summary>
        private SortedList<int, int> valueList;
        private REMTestType testType;
        /// <summary>
        /// Smallest number of filled boxes OK accepts: 2 for targets, raised to 4 by RECDInit.
        /// </summary>
        private int minCount;
        private IContainer components;
        private ZenveNo.UI.TableLayoutPanel tableLayoutPanel;
        private ZenveNo.UI.Label labelFrequency;
        private ZenveNo.UI.TextBox textbox500;
        private ZenveNo.UI.Label labelColumn1;
        private ZenveNo.UI.Label labelValue;
        private ZenveNo.UI.TextBox textbox250;
        private ZenveNo.UI.TextBox textbox125;
        private ZenveNo.UI.TextBox textbox10000;
        private ZenveNo.UI.TextBox textbox8000;
        private ZenveNo.UI.TextBox textbox6000;
        private ZenveNo.UI.TextBox textbox4000;
        private ZenveNo.UI.TextBox textbox3000;
        private ZenveNo.UI.TextBox textbox2000;
        private ZenveNo.UI.TextBox textbox1500;
        private ZenveNo.UI.TextBox textbox1000;
        private ZenveNo.UI.TextBox textbox750;
        private ZenveNo.UI.Label labelColumn12;
        private ZenveNo.UI.Label labelColumn11;
        private ZenveNo.UI.Label labelColumn10;
        private ZenveNo.UI.Label labelColumn9;
        private ZenveNo.UI.Label labelColumn8;
        private ZenveNo.UI.Label labelColumn7;
        private ZenveNo.UI.Label labelColumn6;
        private ZenveNo.UI.Label labelColumn5;
        private ZenveNo.UI.Label labelColumn4;
        private ZenveNo.UI.Label labelColumn3;
        private ZenveNo.UI.Label labelColumn2;
        private ZenveNo.UI.Button cancelButton;
        private ZenveNo.UI.Button okButton;
        /// <summary>
        /// When ticked, the RECD curve is also written to the other ear; it starts ticked from
        /// InitializeComponent and is cleared and hidden in target mode.
        /// </summary>
        private ZenveNo.UI.CheckBox checkboxRecd;

        public CurveEditDialog()
        {
            // Leaves testDataSet unset and curveLevel at Int32.MaxValue, so only the layout is
            // built and no curve is loaded.
            this.curveLevel = Int32.MaxValue;
            this.valueList = new SortedList<int, int>();
            this.minCount = 2;
            this.InitializeComponent();           
        }

        public CurveEditDialog(TestDataSet recdtestdataset, EarSide earside)
        {
            this.curveLevel = Int32.MaxValue;
            this.valueList = new SortedList<int, int>();
            this.minCount = 2;
            this.InitializeComponent();
            this.earSide = earside;
            this.testDataSet = recdtestdataset;
            // RECDInit reads only earSide and testDataSet, so both are assigned first, and the
            // later testType assignment does not affect it.
            this.RECDInit();
            this.testType = recdtestdataset.TestType;

        }

        public CurveEditDialog(TestDataSet targettestdataset, EarSide earside, int inputlevel)
        {
            this.curveLevel = Int32.MaxValue;
            this.valueList = new SortedList<int, int>();
            this.minCount = 2;
            this.InitializeComponent();
            this.earSide = earside;
            this.testDataSet = targettestdataset;
            // Overwrites the Int32.MaxValue default and so switches OK to the target save path; a
            // caller passing Int32.MaxValue here would still get the RECD path.
            this.curveLevel = inputlevel;
            // The test type comes from the data set itself; the four-argument overload lets the
            // caller supply a different one.
            this.testType = targettestdataset.TestType;
            // TargetInit needs earSide, testDataSet, curveLevel and testType, so it runs after all
            // of them are set.
            this.TargetInit();
        }

        public CurveEditDialog(TestDataSet targettestdataset, EarSide earside, int inputlevel, REMTestType testtype)
        {
            this.curveLevel = Int32.MaxValue;
            this.valueList = new SortedList<int, int>();
            this.minCount = 2;
            this.InitializeComponent();
            this.earSide = earside;
            this.testDataSet = targettestdataset;
            this.curveLevel = inputlevel;
            this.testType = testtype;
            this.TargetInit();
        }

        /// <summary>
        /// Fills the boxes from the stored target for this ear, level and type, and leaves them
        /// empty when there is none. Each Y is cast to int, which drops the fraction toward zero
        /// (12.7 shows 12, -3.6 shows -3). Points whose X is not exactly one of the twelve box
        /// frequencies are not shown.
        /// </summary>
        private void TargetInit()
        {            
            this.checkboxRecd.Checked = false;
            // SaveTargetTestData never reads the checkbox, so it is hidden and cleared in this
            // mode.
            this.checkboxRecd.Visible = false;            
            this.Text = REMCommon.Properties.Resource.textEditTarget;

            TargetData temptarget = this.testDataSet.GetTarget(this.earSide, this.curveLevel, this.testType);
            List<XYPoint> data = null;

            if (null == temptarget) return;
            data = temptarget.TargetDataList;
            if (null == data || data.Count <= 0) return;
            
            if (data.Count > 0)
            {
                string valuetostring;

                foreach (XYPoint point in data)
                {                        
                        valuetostring = ((int)point.Y).ToString();
                        if (point.X == 125)
                        {
                            this.textbox125.Text = valuetostring;                           
                        }
                        else if (point.X == 250)
                        {
                            this.textbox250.Text = valuetostring;
                        }
                        else if (point.X == 500)
                        {
                            this.textbox500.Text = valuetostring;
                        }
                        else if (point.X == 750)
                        {
                            this.textbox750.Text = valuetostring;
                        }
                        else if (point.X == 1000)
                        {
                            this.textbox1000.Text = valuetostring;
                        }
                        else if (point.X == 1500)
                        {
                            this.textbox1500.Text = valuetostring;
                        }
                        else if (point.X == 2000)
                        {
                            this.textbox2000.Text = valuetostring;
                        }
                        else if (point.X == 3000)
                        {
                            this.textbox3000.Text = valuetostring;
                        }
                        else if (point.X == 4000)
                        {
                            this.textbox4000.Text = valuetostring;
                        }
                        else if (point.X == 6000)
                        {
                            this.textbox6000.Text = valuetostring;
                        }
                        else if (point.X == 8000)
                        {
                            this.textbox8000.Text = valuetostring;
                        }
                        else if (point.X == 10000)
                        {
                            this.textbox10000.Text = valuetostring;
                        }                      
                }
            }
           
        }

        /// <summary>
        /// Fills the boxes from the first test stored for this ear and raises the OK minimum to
        /// four filled boxes. For stimuli whose recording type is ACUST, the measured points are
        /// interpolated, so every box gets a value even where no point lies exactly on its
        /// frequency. For other stimuli only points at exactly a box frequency are shown, truncated
        /// to int.
        /// </summary>
        private void RECDInit()
        {
            this.minCount = 4;
            this.Text = REMCommon.Properties.Resource.textEditRECD;
            IList<TestData> testdatalist = this.testDataSet.GetTestDataByEarSide(this.earSide);
            List<XYPoint> testdatalistdata = null;
            // Default used when the ear has no test yet; the early return below then leaves all
            // boxes empty anyway.
            StimulusType stimulustype = StimulusType.HLNoise;
            if (testdatalist.Count > 0)
            {
                testdatalistdata = testdatalist[0].MeasurementData;
                stimulustype = testdatalist[0].Settings.StimulusType;
            }


            if (null == testdatalistdata || testdatalistdata.Count <= 0) return;
            if (testdatalistdata.Count > 0 && REMUtility.RecordingType(stimulustype) == RecordingType.ACUST)
            {
                double[] Xvalues;
                double[] Yvalues;
                Xvalues = new double[testdatalistdata.Count];
                Yvalues = new double[testdatalistdata.Count];
                for (int i = 0; i < testdatalistdata.Count; i++)
                {
                    Xvalues[i] = testdatalistdata[i].X;
                    Yvalues[i] = testdatalistdata[i].Y;
                }

                // Builds an interpolator over the measured X and Y arrays, passing 3 as its third
                // argument, and samples it at each box frequency; each sample is truncated to int
                // for display.
                Interpolation tempinterprec = new Interpolation(Xvalues, Yvalues, 3);
                this.textbox125.Text = ((int)tempinterprec[125]).ToString();
                this.textbox250.Text = ((int)tempinterprec[250]).ToString();
                this.textbox500.Text = ((int)tempinterprec[500]).ToString();
                this.textbox750.Text = ((int)tempinterprec[750]).ToString();
                this.textbox1000.Text = ((int)tempinterprec[1000]).ToString();
                this.textbox1500.Text = ((int)tempinterprec[1500]).ToString();
                this.textbox2000.Text = ((int)tempinterprec[2000]).ToString();
                this.textbox3000.Text = ((int)tempinterprec[3000]).ToString();
                this.textbox4000.Text = ((int)tempinterprec[4000]).ToString();
                this.textbox6000.Text = ((int)tempinterprec[6000]).ToString();
                this.textbox8000.Text = ((int)tempinterprec[8000]).ToString();
                this.textbox10000.Text = ((int)tempinterprec[10000]).ToString();

            }
            else
            {
                if (testdatalistdata.Count > 0)
                {
                    string valuetostring;

                    foreach (XYPoint point in testdatalistdata)
                    {
                        valuetostring = ((int)point.Y).ToString();
                        if (point.X == 125)
                        {
                            this.textbox125.Text = valuetostring;
                        }
                        else if (point.X == 250)
                        {
                            this.textbox250.Text = valuetostring;
                        }
                        else if (point.X == 500)
                        {
                            this.textbox500.Text = valuetostring;
                        }
                        else if (point.X == 750)
                        {
                            this.textbox750.Text = valuetostring;
                        }
                        else if (point.X == 1000)
                        {
                            this.textbox1000.Text = valuetostring;
                        }
                        else if (point.X == 1500)
                        {
                            this.textbox1500.Text = valuetostring;
                        }
                        else if (point.X == 2000)
                        {
                            this.textbox2000.Text = valuetostring;
                        }
                        else if (point.X == 3000)
                        {
                            this.textbox3000.Text = valuetostring;
                        }
                        else if (point.X == 4000)
                        {
                            this.textbox4000.Text = valuetostring;
                        }
                        else if (point.X == 6000)
                        {
                            this.textbox6000.Text = valuetostring;
                        }
                        else if (point.X == 8000)
                        {
                            this.textbox8000.Text = valuetostring;
                        }
                        else if (point.X == 10000)
                        {
                            this.textbox10000.Text = valuetostring;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Method checks if the data is valid.
        /// </summary>
        /// <returns>false: if structure contains invalid data else true</returns>
        private bool IsTextBoxDataValid()
        {
            // A new list is made on each call, so values from an earlier failed attempt never
            // linger. Empty boxes are skipped rather than rejected. A box with non-numeric text
            // shows a warning, takes focus and stops the check. Keys come from each box's Tag, so
            // the Tag strings set in InitializeComponent decide which frequency a value is saved
            // under.
            this.valueList = new SortedList<int, int>();
            foreach (Control control in tableLayoutPanel.Controls)
            {
                // Exact type comparison: only controls whose runtime type is ZenveNo.UI.TextBox
                // are read, and the labels in the same panel are passed over.
                if (control.GetType() == typeof(ZenveNo.UI.TextBox))
                {
                    ZenveNo.UI.TextBox textBox = (ZenveNo.UI.TextBox)control;
                    int val = int.MaxValue;
                    try
                    {
                            textBox.Text.Trim();
                            if (textBox.Text != "")
                            {

                            // int.Parse accepts surrounding whitespace and a leading sign, so " -5
                            // " is stored as -5.
                            val = int.Parse(textBox.Text);
                            this.valueList.Add(int.Parse(textBox.Tag.ToString()), val);
                            }
                    }
                    catch (Exception)
                    {
                        MessageBox.Show(REMCommon.Properties.ResourceMessageBoxText.textMustContainNumbers, REMCommon.Properties.ResourceMessageBoxText.textREM, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        control.Focus();
                        return false;
                    }
                }
            }
            // Too few filled boxes returns false without any message and leaves the dialog open,
            // e.g. three filled boxes in RECD mode against a minimum of 4.
            if (this.valueList.Count < this.minCount) return false;
            return true;
        }

        /// <summary>
        /// Appends one point per entry to data, in ascending frequency because sortedlist is
        /// ordered by key. It does not clear data first, so callers clear it to replace rather than
        /// append. Example: {500: 10, 1000: 15} adds (500, 10) then (1000, 15).
        /// </summary>
        private void FillData(IList<XYPoint> data, SortedList<int, int> sortedlist)
        {
            foreach (int freq in sortedlist.Keys)
            {
                int val;

                if (sortedlist.TryGetValue(freq, out val))
                {
                    data.Add(new XYPoint(freq, val));
                }
            }
        }

        /// <summary>
        /// Ok button method
        /// </summary>
        private void OkButtonClick(object sender, EventArgs e)
        {
            // Both save paths read valueList, which only IsTextBoxDataValid fills, so validation
            // must run first; when it fails DialogResult stays unset and the dialog remains open.
            if (this.IsTextBoxDataValid())
            {                          
                // Int32.MaxValue in curveLevel means the dialog was opened for an RECD curve
                // rather than a target.
                if (this.curveLevel != Int32.MaxValue)
                {
                    this.SaveTargetTestData();
                }
                else
                {
                    this.SaveCurveTestData();
                }    
                    this.DialogResult = DialogResult.OK;
            }
        }

        /// <summary>
        /// Finds the RECD test for the edited ear, creating and adding one when the ear has none,
        /// and does the same for the other ear when the checkbox is ticked. Left-ear tests end up
        /// in recdtest and right-ear tests in recdtestothers. Each one that is set has its points
        /// replaced by valueList and is marked as user recorded.
        /// </summary>
        private void SaveCurveTestData()
        {
            // Passed unchanged as the level argument to each new RECDTest created here.
            int outputlevel = 70;
            if (this.earSide == EarSide.Left)
            {
                if (this.testDataSet.GetTestDataByEarSide(this.earSide).Count > 0)
                {
                    // Only the first test for the ear is edited, the same one RECDInit displayed.
                    this.recdtest = this.testDataSet.GetTestDataByEarSide(this.earSide)[0];
                }
                else
                {
                    this.recdtest = new RECDTest(MainLogic.Instance.ProtocolManager.CurrentProtocol.GetTest(REMTestType.RECD), this.earSide, outputlevel, false);
                    // The edited ear's new test is added with true as the second argument, while
                    // the other ear's new test below is added with false.
                    this.testDataSet.AddNewTest(this.recdtest, true);
                }

                //If checkbox checked, add the same curve to the right ear also.
                if (this.checkboxRecd.Checked && this.testDataSet.GetTestDataByEarSide(EarSide.Right).Count > 0)
                {
                    this.recdtestothers = this.testDataSet.GetTestDataByEarSide(EarSide.Right)[0];
                }
                else if (this.checkboxRecd.Checked)
                {
                    this.recdtestothers = new RECDTest(MainLogic.Instance.ProtocolManager.CurrentProtocol.GetTest(REMTestType.RECD), EarSide.Right, outputlevel, false);
                    this.testDataSet.AddNewTest(this.recdtestothers, false);
                }
            }
            else if (this.earSide == EarSide.Right)
            {
                if (this.testDataSet.GetTestDataByEarSide(this.earSide).Count > 0)
                {
                    this.recdtestothers = this.testDataSet.GetTestDataByEarSide(this.earSide)[0];
                }
                else
                {
                    this.recdtestothers = new RECDTest(MainLogic.Instance.ProtocolManager.CurrentProtocol.GetTest(REMTestType.RECD), EarSide.Right, outputlevel, false);
                    this.testDataSet.AddNewTest(this.recdtestothers, true);
                }
                //If checkbox checked, add the same curve to the left ear also.
                if (this.checkboxRecd.Checked && this.testDataSet.GetTestDataByEarSide(EarSide.Left).Count > 0)
                {
                    this.recdtest = this.testDataSet.GetTestDataByEarSide(EarSide.Left)[0];
                }
                else if (this.checkboxRecd.Checked)
                {
                    this.recdtest = new RECDTest(MainLogic.Instance.ProtocolManager.CurrentProtocol.GetTest(REMTestType.RECD), EarSide.Left, outputlevel, false);
                    this.testDataSet.AddNewTest(this.recdtest, false);
                }
            }

            // Clearing before FillData makes the saved curve exactly the filled boxes, so points
            // for emptied boxes are dropped.
            if (null != this.recdtest)
            {
                this.recdtest.ClearMeasurementData();
                this.FillData(this.recdtest.MeasurementData, this.valueList);
                this.recdtest.CurveRecordedMethod = RecordedMethod.UserRecorded;
            }
            if (null != this.recdtestothers)
            {
                this.recdtestothers.ClearMeasurementData();
                this.FillData(this.recdtestothers.MeasurementData, this.valueList);
                this.recdtestothers.CurveRecordedMethod = RecordedMethod.UserRecorded;
            }
            // Set after every save through this path, whichever ears were written.
            MainLogic.Instance.SessionLogic.CouplerEnabled = true;
        }

        /// <summary>
        /// Target counterpart of SaveCurveTestData. It finds the target for the edited ear, level
        /// and type, or creates one with the protocol's temporary target settings and adds it to
        /// Targets. Its points are then replaced with valueList and it is marked user recorded.
        /// Only the edited ear is written, and the checkbox plays no part.
        /// </summary>
        private void SaveTargetTestData()
        {
            if (this.earSide == EarSide.Left)
            {
                if (null != this.testDataSet.GetTarget(this.earSide, this.curveLevel, this.testType))
                {
                    this.targetDataLeft = this.testDataSet.GetTarget(this.earSide, this.curveLevel, this.testType);
                }
                else
                {
                    // A new target starts with an empty point list, which FillData fills below.
                    this.targetDataLeft = new TargetData(this.earSide, new List<XYPoint>(), MainLogic.Instance.ProtocolManager.CurrentProtocol.TemporaryTargetSettings, this.curveLevel, this.testType);
                    this.testDataSet.Targets.Add(this.targetDataLeft);
                }
            }
            else if (this.earSide == EarSide.Right)
            {
                if (null != this.testDataSet.GetTarget(this.earSide, this.curveLevel, this.testType))
                {
                    this.targetDataRight = this.testDataSet.GetTarget(this.earSide, this.curveLevel, this.testType);
                }
                else
                {
                    this.targetDataRight = new TargetData(this.earSide, new List<XYPoint>(), MainLogic.Instance.ProtocolManager.CurrentProtocol.TemporaryTargetSettings, this.curveLevel, this.testType);
                    this.testDataSet.Targets.Add(this.targetDataRight);
                }
            }



            // ClearTargetData before FillData makes the save a replacement rather than an append.
            if (this.targetDataLeft != null)
            {
                this.targetDataLeft.ClearTargetData();
                this.FillData(this.targetDataLeft.TargetDataList, this.valueList);
                this.targetDataLeft.TargetType = RecordedMethod.UserRecorded;
            }             
            if (this.targetDataRight != null)
            {
                this.targetDataRight.ClearTargetData();
                this.FillData(this.targetDataRight.TargetDataList, this.valueList);
                this.targetDataRight.TargetType = RecordedMethod.UserRecorded;
            }
           
        }

        /// <summary>
        /// Method handles the main text box changes.
        /// </summary>
        private void MainTextBoxChanged(object sender, EventArgs e)
        {
            // Runs on every text change. An empty box or a lone minus sign is let through so a
            // negative number can be typed one character at a time. Any other text that fails to
            // parse loses its last character, then a warning is shown and focus is put back; e.g.
            // typing "12a" leaves "12".
            try
            {
                string enteredText = ((System.Windows.Forms.TextBox)sender).Text.Trim();
                if (enteredText != "" && enteredText != "-")
                {
                    int.Parse(enteredText);
                }
            }
            catch (Exception)
            {
                // The removal works on the untrimmed Text and drops its final character, whichever
                // character made parsing fail.
                string shortenedText = ((System.Windows.Forms.TextBox)sender).Text.Remove(((System.Windows.Forms.TextBox)sender).Text.Length - 1);
                ((System.Windows.Forms.TextBox)sender).Text = shortenedText;                
                MessageBox.Show(REMCommon.Properties.ResourceMessageBoxText.textMustContainNumbers, REMCommon.Properties.ResourceMessageBoxText.textREM, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ((System.Windows.Forms.TextBox)sender).Focus();
            }
        }

        /// <summary>
        /// Method handles leaving a main text box.
        /// </summary>
        private void MainTextBoxLeave(object sender, EventArgs e)
        {
            // Runs when focus leaves a box and, unlike MainTextBoxChanged, does not let a lone
            // minus sign through: "-" fails to parse, its last character is removed leaving an
            // empty box, and a warning is shown.
            try
            {
                string enteredText = ((ZenveNo.UI.TextBox)sender).Text.Trim();
                if (enteredText != "")
                {
                    int.Parse(enteredText);
                }
            }
            catch (Exception)
            {
                string shortenedText = ((ZenveNo.UI.TextBox)sender).Text.Remove(((ZenveNo.UI.TextBox)sender).Text.Length - 1);
                ((ZenveNo.UI.TextBox)sender).Text = shortenedText;
                MessageBox.Show(REMCommon.Properties.ResourceMessageBoxText.textMustContainNumbers, REMCommon.Properties.ResourceMessageBoxText.textREM, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                ((ZenveNo.UI.TextBox)sender).Focus();
            }
        }

        #endregion

        /// <summary>
        /// Disposes the component container only when called with disposing true rather than from a
        /// finalizer, then lets the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout. The twelve value boxes and their column labels go into
        /// tableLayoutPanel, the collection IsTextBoxDataValid scans, and each box gets its
        /// frequency as a string Tag plus the Leave and TextChanged handlers. The cancel button
        /// closes with Cancel on its own, while OK is also the accept button, so Enter runs
        /// OkButtonClick, which sets OK only after a successful save.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CurveEditDialog));
            this.tableLayoutPanel = new ZenveNo.UI.TableLayoutPanel();
            this.textbox250 = new ZenveNo.UI.TextBox();
            this.textbox125 = new ZenveNo.UI.TextBox();
            this.textbox10000 = new ZenveNo.UI.TextBox();
            this.textbox8000 = new ZenveNo.UI.TextBox();
            this.textbox6000 = new ZenveNo.UI.TextBox();
            this.textbox4000 = new ZenveNo.UI.TextBox();
            this.textbox3000 = new ZenveNo.UI.TextBox();
            this.textbox2000 = new ZenveNo.UI.TextBox();
            this.textbox1500 = new ZenveNo.UI.TextBox();
            this.textbox1000 = new ZenveNo.UI.TextBox();
            this.textbox750 = new ZenveNo.UI.TextBox();
            this.labelColumn12 = new ZenveNo.UI.Label();
            this.labelColumn11 = new ZenveNo.UI.Label();
            this.labelColumn10 = new ZenveNo.UI.Label();
            this.labelColumn9 = new ZenveNo.UI.Label();
            this.labelColumn8 = new ZenveNo.UI.Label();
            this.labelColumn7 = new ZenveNo.UI.Label();
            this.labelColumn6 = new ZenveNo.UI.Label();
            this.labelColumn5 = new ZenveNo.UI.Label();
            this.labelColumn4 = new ZenveNo.UI.Label();
            this.labelColumn3 = new ZenveNo.UI.Label();
            this.labelColumn2 = new ZenveNo.UI.Label();
            this.labelColumn1 = new ZenveNo.UI.Label();
            this.labelFrequency = new ZenveNo.UI.Label();
            this.labelValue = new ZenveNo.UI.Label();
            this.textbox500 = new ZenveNo.UI.TextBox();
            this.cancelButton = new ZenveNo.UI.Button();
            this.okButton = new ZenveNo.UI.Button();
            this.checkboxRecd = new ZenveNo.UI.CheckBox();
            this.tableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
            this.tableLayoutPanel.Controls.Add(this.textbox250, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.textbox125, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.textbox10000, 10, 1);
            this.tableLayoutPanel.Controls.Add(this.textbox8000, 9, 1);
            this.tableLayoutPanel.Controls.Add(this.textbox6000, 8, 1);
            this.tableLayoutPanel.Controls.Add(this.textbox4000, 7, 1);
            this.tableLayoutPanel.Controls.Add(this.textbox3000, 6, 1);
            this.tableLayoutPanel.Controls.Add(this.textbox2000, 5, 1);
            this.tableLayoutPanel.Controls.Add(this.textbox1500, 4, 1);
            this.tableLayoutPanel.Controls.Add(this.textbox1000, 3, 1);
            this.tableLayoutPanel.Controls.Add(this.textbox750, 2, 1);
            this.tableLayoutPanel.Controls.Add(this.labelColumn12, 12, 0);
            this.tableLayoutPanel.Controls.Add(this.labelColumn11, 11, 0);
            this.tableLayoutPanel.Controls.Add(this.labelColumn10, 10, 0);
            this.tableLayoutPanel.Controls.Add(this.labelColumn9, 9, 0);
            this.tableLayoutPanel.Controls.Add(this.labelColumn8, 8, 0);
            this.tableLayoutPanel.Controls.Add(this.labelColumn7, 7, 0);
            this.tableLayoutPanel.Controls.Add(this.labelColumn6, 6, 0);
            this.tableLayoutPanel.Controls.Add(this.labelColumn5, 5, 0);
            this.tableLayoutPanel.Controls.Add(this.labelColumn4, 4, 0);
            this.tableLayoutPanel.Controls.Add(this.labelColumn3, 3, 0);
            this.tableLayoutPanel.Controls.Add(this.labelColumn2, 2, 0);
            this.tableLayoutPanel.Controls.Add(this.labelColumn1, 1, 0);
            this.tableLayoutPanel.Controls.Add(this.labelFrequency, 0, 0);
            this.tableLayoutPanel.Controls.Add(this.labelValue, 0, 1);
            this.tableLayoutPanel.Controls.Add(this.textbox500, 1, 1);
            this.tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // textbox250
            // 
            this.textbox250.AutoCompleteMode = AutoCompleteMode.None;
            this.textbox250.AutoCompleteSource = AutoCompleteSource.None;
            resources.ApplyResources(this.textbox250, "textbox250");
            this.textbox250.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.textbox250.ForeColor = SystemColors.WindowText;
            this.textbox250.Name = "textbox250";
            this.textbox250.Tag = "250";
            this.textbox250.TextBackColor = SystemColors.Window;
            this.textbox250.Leave += new EventHandler(this.MainTextBoxLeave);
            this.textbox250.TextChanged += new EventHandler(this.MainTextBoxChanged);
            // 
            // textbox125
            // 
            this.textbox125.AutoCompleteMode = AutoCompleteMode.None;
            this.textbox125.AutoCompleteSource = AutoCompleteSource.None;
            resources.ApplyResources(this.textbox125, "textbox125");
            this.textbox125.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.textbox125.ForeColor = SystemColors.WindowText;
            this.textbox125.Name = "textbox125";
            this.textbox125.Tag = "125";
            this.textbox125.TextBackColor = SystemColors.Window;
            this.textbox125.Leave += new EventHandler(this.MainTextBoxLeave);
            this.textbox125.TextChanged += new EventHandler(this.MainTextBoxChanged);
            // 
            // textbox10000
            // 
            this.textbox10000.AutoCompleteMode = AutoCompleteMode.None;
            this.textbox10000.AutoCompleteSource = AutoCompleteSource.None;
            resources.ApplyResources(this.textbox10000, "textbox10000");
            this.textbox10000.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.textbox10000.ForeColor = SystemColors.WindowText;
            this.textbox10000.Name = "textbox10000";
            this.textbox10000.Tag = "10000";
            this.textbox10000.TextBackColor = SystemColors.Window;
            this.textbox10000.Leave += new EventHandler(this.MainTextBoxLeave);
            this.textbox10000.TextChanged += new EventHandler(this.MainTextBoxChanged);
            // 
            // textbox8000
            // 
            this.textbox8000.AutoCompleteMode = AutoCompleteMode.None;
            this.textbox8000.AutoCompleteSource = AutoCompleteSource.None;
            resources.ApplyResources(this.textbox8000, "textbox8000");
            this.textbox8000.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.textbox8000.ForeColor = SystemColors.WindowText;
            this.textbox8000.Name = "textbox8000";
            this.textbox8000.Tag = "8000";
            this.textbox8000.TextBackColor = SystemColors.Window;
            this.textbox8000.Leave += new EventHandler(this.MainTextBoxLeave);
            this.textbox8000.TextChanged += new EventHandler(this.MainTextBoxChanged);
            // 
            // textbox6000
            // 
            this.textbox6000.AutoCompleteMode = AutoCompleteMode.None;
            this.textbox6000.AutoCompleteSource = AutoCompleteSource.None;
            resources.ApplyResources(this.textbox6000, "textbox6000");
            this.textbox6000.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.textbox6000.ForeColor = SystemColors.WindowText;
            this.textbox6000.Name = "textbox6000";
            this.textbox6000.Tag = "6000";
            this.textbox6000.TextBackColor = SystemColors.Window;
            this.textbox6000.Leave += new EventHandler(this.MainTextBoxLeave);
            this.textbox6000.TextChanged += new EventHandler(this.MainTextBoxChanged);
            // 
            // textbox4000
            // 
            this.textbox4000.AutoCompleteMode = AutoCompleteMode.None;
            this.textbox4000.AutoCompleteSource = AutoCompleteSource.None;
            resources.ApplyResources(this.textbox4000, "textbox4000");
            this.textbox4000.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.textbox4000.ForeColor = SystemColors.WindowText;
            this.textbox4000.Name = "textbox4000";
            this.textbox4000.Tag = "4000";
            this.textbox4000.TextBackColor = SystemColors.Window;
            this.textbox4000.Leave += new EventHandler(this.MainTextBoxLeave);
            this.textbox4000.TextChanged += new EventHandler(this.MainTextBoxChanged);
            // 
            // textbox3000
            // 
            this.textbox3000.AutoCompleteMode = AutoCompleteMode.None;
            this.textbox3000.AutoCompleteSource = AutoCompleteSource.None;
            resources.ApplyResources(this.textbox3000, "textbox3000");
            this.textbox3000.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.textbox3000.ForeColor = SystemColors.WindowText;
            this.textbox3000.Name = "textbox3000";
            this.textbox3000.Tag = "3000";
            this.textbox3000.TextBackColor = SystemColors.Window;
            this.textbox3000.Leave += new EventHandler(this.MainTextBoxLeave);
            this.textbox3000.TextChanged += new EventHandler(this.MainTextBoxChanged);
            // 
            // textbox2000
            // 
            this.textbox2000.AutoCompleteMode = AutoCompleteMode.None;
            this.textbox2000.AutoCompleteSource = AutoCompleteSource.None;
            resources.ApplyResources(this.textbox2000, "textbox2000");
            this.textbox2000.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.textbox2000.ForeColor = SystemColors.WindowText;
            this.textbox2000.Name = "textbox2000";
            this.textbox2000.Tag = "2000";
            this.textbox2000.TextBackColor = SystemColors.Window;
            this.textbox2000.Leave += new EventHandler(this.MainTextBoxLeave);
            this.textbox2000.TextChanged += new EventHandler(this.MainTextBoxChanged);
            // 
            // textbox1500
            // 
            this.textbox1500.AutoCompleteMode = AutoCompleteMode.None;
            this.textbox1500.AutoCompleteSource = AutoCompleteSource.None;
            resources.ApplyResources(this.textbox1500, "textbox1500");
            this.textbox1500.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.textbox1500.ForeColor = SystemColors.WindowText;
            this.textbox1500.Name = "textbox1500";
            this.textbox1500.Tag = "1500";
            this.textbox1500.TextBackColor = SystemColors.Window;
            this.textbox1500.Leave += new EventHandler(this.MainTextBoxLeave);
            this.textbox1500.TextChanged += new EventHandler(this.MainTextBoxChanged);
            // 
            // textbox1000
            // 
            this.textbox1000.AutoCompleteMode = AutoCompleteMode.None;
            this.textbox1000.AutoCompleteSource = AutoCompleteSource.None;
            resources.ApplyResources(this.textbox1000, "textbox1000");
            this.textbox1000.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.textbox1000.ForeColor = SystemColors.WindowText;
            this.textbox1000.Name = "textbox1000";
            this.textbox1000.Tag = "1000";
            this.textbox1000.TextBackColor = SystemColors.Window;
            this.textbox1000.Leave += new EventHandler(this.MainTextBoxLeave);
            this.textbox1000.TextChanged += new EventHandler(this.MainTextBoxChanged);
            // 
            // textbox750
            // 
            this.textbox750.AutoCompleteMode = AutoCompleteMode.None;
            this.textbox750.AutoCompleteSource = AutoCompleteSource.None;
            resources.ApplyResources(this.textbox750, "textbox750");
            this.textbox750.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.textbox750.ForeColor = SystemColors.WindowText;
            this.textbox750.Name = "textbox750";
            this.textbox750.Tag = "750";
            this.textbox750.TextBackColor = SystemColors.Window;
            this.textbox750.Leave += new EventHandler(this.MainTextBoxLeave);
            this.textbox750.TextChanged += new EventHandler(this.MainTextBoxChanged);
            // 
            // labelColumn12
            // 
            resources.ApplyResources(this.labelColumn12, "labelColumn12");
            this.labelColumn12.Name = "labelColumn12";
            this.labelColumn12.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // labelColumn11
            // 
            resources.ApplyResources(this.labelColumn11, "labelColumn11");
            this.labelColumn11.Name = "labelColumn11";
            this.labelColumn11.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // labelColumn10
            // 
            resources.ApplyResources(this.labelColumn10, "labelColumn10");
            this.labelColumn10.Name = "labelColumn10";
            this.labelColumn10.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // labelColumn9
            // 
            resources.ApplyResources(this.labelColumn9, "labelColumn9");
            this.labelColumn9.Name = "labelColumn9";
            this.labelColumn9.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // labelColumn8
            // 
            resources.ApplyResources(this.labelColumn8, "labelColumn8");
            this.labelColumn8.Name = "labelColumn8";
            this.labelColumn8.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // labelColumn7
            // 
            resources.ApplyResources(this.labelColumn7, "labelColumn7");
            this.labelColumn7.Name = "labelColumn7";
            this.labelColumn7.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // labelColumn6
            // 
            resources.ApplyResources(this.labelColumn6, "labelColumn6");
            this.labelColumn6.Name = "labelColumn6";
            this.labelColumn6.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // labelColumn5
            // 
            resources.ApplyResources(this.labelColumn5, "labelColumn5");
            this.labelColumn5.Name = "labelColumn5";
            this.labelColumn5.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // labelColumn4
            // 
            resources.ApplyResources(this.labelColumn4, "labelColumn4");
            this.labelColumn4.Name = "labelColumn4";
            this.labelColumn4.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // labelColumn3
            // 
            resources.ApplyResources(this.labelColumn3, "labelColumn3");
            this.labelColumn3.Name = "labelColumn3";
            this.labelColumn3.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // labelColumn2
            // 
            resources.ApplyResources(this.labelColumn2, "labelColumn2");
            this.labelColumn2.Name = "labelColumn2";
            this.labelColumn2.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // labelColumn1
            // 
            resources.ApplyResources(this.labelColumn1, "labelColumn1");
            this.labelColumn1.Name = "labelColumn1";
            this.labelColumn1.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // labelFrequency
            // 
            resources.ApplyResources(this.labelFrequency, "labelFrequency");
            this.labelFrequency.Name = "labelFrequency";
            this.labelFrequency.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // labelValue
            // 
            resources.ApplyResources(this.labelValue, "labelValue");
            this.labelValue.Name = "labelValue";
            this.labelValue.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // textbox500
            // 
            this.textbox500.AutoCompleteMode = AutoCompleteMode.None;
            this.textbox500.AutoCompleteSource = AutoCompleteSource.None;
            resources.ApplyResources(this.textbox500, "textbox500");
            this.textbox500.AutoValidate = AutoValidate.EnableAllowFocusChange;
            this.textbox500.ForeColor = SystemColors.WindowText;
            this.textbox500.Name = "textbox500";
            this.textbox500.Tag = "500";
            this.textbox500.TextBackColor = SystemColors.Window;
            this.textbox500.Leave += new EventHandler(this.MainTextBoxLeave);
            this.textbox500.TextChanged += new EventHandler(this.MainTextBoxChanged);
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.ImageTransparentColor = Color.Empty;
            resources.ApplyResources(this.cancelButton, "cancelButton");
            this.cancelButton.Name = "cancelButton";
            // 
            // okButton
            // 
            this.okButton.ImageTransparentColor = Color.Empty;
            resources.ApplyResources(this.okButton, "okButton");
            this.okButton.Name = "okButton";
            this.okButton.Click += new EventHandler(this.OkButtonClick);
            // 
            // checkboxRecd
            // 
            resources.ApplyResources(this.checkboxRecd, "checkboxRecd");
            this.checkboxRecd.Checked = true;
            this.checkboxRecd.CheckState = CheckState.Checked;
            this.checkboxRecd.ForeColor = Color.White;
            this.checkboxRecd.Image = null;
            this.checkboxRecd.MinimumSize = new Size(0, 0);
            this.checkboxRecd.Name = "checkboxRecd";
            this.checkboxRecd.UseVisualStyleBackColor = true;
            // 
            // CurveEditDialog
            // 
            this.AcceptButton = this.okButton;
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.CancelButton = this.cancelButton;
            this.Controls.Add(this.checkboxRecd);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.tableLayoutPanel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "CurveEditDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.SizeGripStyle = SizeGripStyle.Hide;
            this.tableLayoutPanel.ResumeLayout(false);
            this.tableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
