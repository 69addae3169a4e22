/*
 * A dialog that either shows a read-only notice or lets the user choose which parts of a backup
 * session to copy into the current session. The notice constructor hides the recovery controls,
 * relabels the OK button with the Close resource text and leaves every checkbox unchecked. The
 * session constructor splits the client text and calls LoadData, which enables a checkbox only for
 * backup data that has entries and then checks all enabled boxes. Ok_Click assigns each checked
 * backup part to the current session. When nothing is checked, Ok_Click raises DeleteRecoveryData,
 * and Cancel_Click always raises it. RaiseDeleteRecoveryData fires the event only outside notice
 * mode, which it detects from the OK button's text.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using ZALNERO.AUD.AUDData;
using ZALNERO.AUD.AUDMainUI.Properties;
using ZenveNo.UI;


namespace ZALNERO.AUD.AUDMainUI
{
    public class RecoveryManger : GradientForm
    {
        /// <summary>
        /// Text for the two read-only client boxes; set to empty before parsing so notice mode has
        /// defined values.
        /// </summary>
        readonly string firstClientInformation;
        readonly string secondClientInformation;
        /// <summary>
        /// Empty when the backup has no report, which keeps the report checkbox disabled in
        /// LoadData.
        /// </summary>
        readonly string backupReport;
        /// <summary>
        /// Kept only so Ok_Click can write the recovered report back; the test data is changed
        /// through currentTestDataSet.
        /// </summary>
        readonly Session currentSession;
        readonly TestDataSet currentTestDataSet;
        /// <summary>
        /// Source of every recovered data set; left unset by the notice constructor, so LoadData
        /// and Ok_Click's copy branch must not run in that mode.
        /// </summary>
        readonly TestDataSet backupTestDataSet;
        public delegate void DeleteAll();
        /// <summary>
        /// Raised through RaiseDeleteRecoveryData when the user declines recovery, either by Cancel
        /// or by OK with nothing checked.
        /// </summary>
        public event DeleteAll DeleteRecoveryData;
    #region Constructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RecoveryManger"/> class.
        /// </summary>
        /// <param name="information">A information to let the user know a recovery file
        /// was opened.</param>
        public RecoveryManger(string information)
        {
            this.firstClientInformation = "";
            this.secondClientInformation = "";
            this.backupReport = "";
            this.InitializeComponent();

            // Hiding groupBoxClient also makes Ok_Click skip all copying, so OK only closes the
            // form in this mode.
            this.groupBoxRecover.Visible = this.groupBoxClient.Visible = this.buttonCheckAll.Visible =
                this.buttonUncheckAll.Visible = this.labelDescription.Visible = false;
            // This text also marks notice mode; RaiseDeleteRecoveryData compares against it to
            // suppress the delete event.
            this.buttonOk.Text = Resources.RecoveryManger_RecoveryManger_Close;
            this.buttonCancel.Visible = false;
            this.panelInformation.Location = new System.Drawing.Point(13, 86);
            this.textBoxInformation.Text = information;
            // Leaves every checkbox unchecked whatever its enabled state, since SetCheckMarks
            // forces false for both cases.
            this.SetCheckMarks(false);
        }


        /// <summary>
        /// Copies references to both test data sets and the backup report, then fills the form;
        /// current, backup and clientInformation must be non-null or these lines throw.
        /// </summary>
        public RecoveryManger(Session current, Session backup, string clientInformation)
        {
            this.firstClientInformation = "";
            this.secondClientInformation = "";
            this.backupReport = "";
            this.InitializeComponent();

            this.currentTestDataSet = current.TestDataSet;
            this.backupTestDataSet = backup.TestDataSet;
            this.backupReport = backup.Report;
            this.currentSession = current;
            // Splits on the character '\x0010': the first part goes to the first box and the
            // second, if present, to the second box; for "A\x0010B\x0010C" the boxes show "A" and
            // "B" and "C" is dropped.
            this.firstClientInformation = clientInformation.Split('\x0010')[0];
            if(clientInformation.Split('\x0010').Length > 1)
            {
                this.secondClientInformation = clientInformation.Split('\x0010')[1];
            }
            // Must run after the fields above are set, because it reads the backup data and the
            // backup report.
            this.LoadData();
        }
    #endregion

        /// <summary>
        /// Shows the client information and enables the 'Recover' checkmarks for the
        /// test data and report available in the backup.
        /// </summary>
        public void LoadData()
        {
            this.textBoxClient1.Text = this.firstClientInformation;
            this.textBoxClient2.Text = this.secondClientInformation;
            // A data set that is null or has no entries leaves its box disabled, so SetCheckMarks
            // can never check it and Ok_Click never copies it.
            this.checkBoxMLD.Enabled = this.backupTestDataSet.MLDDataSet != null
                && this.backupTestDataSet.MLDDataSet.Count > 0;
            this.checkBoxQuickSin.Enabled = this.backupTestDataSet.QuickSinDataList != null
                && this.backupTestDataSet.QuickSinDataList.Count > 0;
            this.checkBoxSisi.Enabled = this.backupTestDataSet.SisiDataSet != null
                && this.backupTestDataSet.SisiDataSet.Count > 0;
            this.checkBoxSpeech.Enabled = this.backupTestDataSet.SpeechDataSet != null
                && this.backupTestDataSet.SpeechDataSet.Count > 0;
            this.checkBoxTone.Enabled = this.backupTestDataSet.ToneDataSet != null
                && this.backupTestDataSet.ToneDataSet.Count > 0;
            this.checkBoxWeber.Enabled = this.backupTestDataSet.WeberDataSet != null
                && this.backupTestDataSet.WeberDataSet.Count > 0;
            this.checkBoxReport.Enabled = this.backupReport != "";
            // Defaults to recovering everything available; the user can then uncheck individual
            // items.
            this.SetCheckMarks(true);
        }

        /// <summary>
        /// Check or Uncheck the 'Recover' checkmarks according to <paramref name="state"/>.
        /// </summary>
        /// <param name="state">If <c>true</c>, all the 'Recover' checkmarks are set, if 
        /// <c>false</c>, all 'Recover' checkmarks are reset.</param>
        public void SetCheckMarks(bool state)
        {
            // A disabled box is always forced to false, so Check All only affects parts the backup
            // actually holds.
            this.checkBoxMLD.Checked = this.checkBoxMLD.Enabled ? state : false;
            this.checkBoxQuickSin.Checked = this.checkBoxQuickSin.Enabled ? state : false;
            this.checkBoxSisi.Checked = this.checkBoxSisi.Enabled ? state : false;
            this.checkBoxSpeech.Checked = this.checkBoxSpeech.Enabled ? state : false;
            this.checkBoxTone.Checked = this.checkBoxTone.Enabled ? state : false;
            this.checkBoxWeber.Checked = this.checkBoxWeber.Enabled ? state : false;
            this.checkBoxReport.Checked = this.checkBoxReport.Enabled ? state : false;
        }

        /// <summary>
        /// Handles the click action to overwrite all the checkmarks.
        /// </summary>
        private void CheckAll_Click(object sender, EventArgs e)
        {
            this.SetCheckMarks(true);
        }


        /// <summary>
        /// Handles the click action to uncheck all the checkmarks.
        /// </summary>
        private void UncheckAll_Click(object sender, EventArgs e)
        {
            this.SetCheckMarks(false);
        }


        /// <summary>
        /// Handles the click action to close the form and overwrite the appropriate data,
        /// depending of which check-marks were made.
        /// </summary>
        private void Ok_Click(object sender, EventArgs e)
        {
            // True only for the session constructor; in notice mode nothing is copied and the
            // delete event is not raised.
            if (this.groupBoxClient.Visible)
            {
                if (this.checkBoxMLD.Checked)
                {
                    // Assigns the backup's value to the current data set, replacing whatever the
                    // current session held for that test.
                    this.currentTestDataSet.MLDDataSet = this.backupTestDataSet.MLDDataSet;

                }
                if (this.checkBoxQuickSin.Checked)
                {
                    this.currentTestDataSet.QuickSinDataList = this.backupTestDataSet.QuickSinDataList;

                }
                if (this.checkBoxSisi.Checked)
                {
                    this.currentTestDataSet.SisiDataSet = this.backupTestDataSet.SisiDataSet;

                }
                if (this.checkBoxSpeech.Checked)
                {
                    this.currentTestDataSet.SpeechDataSet = this.backupTestDataSet.SpeechDataSet;

                }
                if (this.checkBoxTone.Checked)
                {
                    this.currentTestDataSet.ToneDataSet = this.backupTestDataSet.ToneDataSet;

                }
                if (this.checkBoxWeber.Checked)
                {
                    this.currentTestDataSet.WeberDataSet = this.backupTestDataSet.WeberDataSet;

                }
                if (this.checkBoxReport.Checked)
                {
                    // The report is stored on the session rather than on the test data set, which
                    // is why currentSession is kept.
                    this.currentSession.Report = this.backupReport;
                }

                //if no checkboxes were checked
                if (!this.checkBoxMLD.Checked && !this.checkBoxQuickSin.Checked &&
                    !this.checkBoxSisi.Checked && !this.checkBoxSpeech.Checked &&
                    !this.checkBoxTone.Checked && !this.checkBoxWeber.Checked && 
                    !this.checkBoxReport.Checked)
                {
                    // Reached only when every box, including any disabled ones, is unchecked, so
                    // declining all recovery is treated like Cancel.
                    this.RaiseDeleteRecoveryData();

                }
            }

            // Closes in every case, including after the delete event, so subscribers run before
            // the form goes away.
            this.Close();
        }

        /// <summary>
        /// Handles the click action to cancel the recovery manager and delete all RecoveryData files. 
        /// </summary>
        private void Cancel_Click(object sender, EventArgs e)
        {
            // Raised before closing; in notice mode Cancel is hidden and the guard below would
            // suppress the event anyway.
            this.RaiseDeleteRecoveryData();
            this.Close();
        }

        private void RaiseDeleteRecoveryData()
        {
            // Does nothing without subscribers, and does nothing in notice mode, where the OK
            // button carries the Close resource text.
            if (this.DeleteRecoveryData != null && this.buttonOk.Text !=
                Resources.RecoveryManger_RecoveryManger_Close)
            {
                this.DeleteRecoveryData();
            }
        }

    #region Windows Form Designer generated code

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // The components container is disposed only on explicit disposal, and only if it was
            // created.
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(RecoveryManger));
            this.checkBoxMLD = new ZenveNo.UI.CheckBox();
            this.checkBoxQuickSin = new ZenveNo.UI.CheckBox();
            this.checkBoxSisi = new ZenveNo.UI.CheckBox();
            this.checkBoxSpeech = new ZenveNo.UI.CheckBox();
            this.checkBoxTone = new ZenveNo.UI.CheckBox();
            this.checkBoxWeber = new ZenveNo.UI.CheckBox();
            this.groupBoxRecover = new ZenveNo.UI.GroupBox();
            this.checkBoxReport = new ZenveNo.UI.CheckBox();
            this.buttonUncheckAll = new ZenveNo.UI.Button();
            this.buttonCheckAll = new ZenveNo.UI.Button();
            this.groupBoxClient = new ZenveNo.UI.GroupBox();
            this.textBoxClient2 = new ZenveNo.UI.TextBox();
            this.textBoxClient1 = new ZenveNo.UI.TextBox();
            this.labelClient1 = new ZenveNo.UI.Label();
            this.labelClient2 = new ZenveNo.UI.Label();
            this.buttonOk = new ZenveNo.UI.Button();
            this.labelDescription = new ZenveNo.UI.Label();
            this.panelInformation = new ZenveNo.UI.Panel();
            this.pictureBoxWarning = new System.Windows.Forms.PictureBox();
            this.textBoxInformation = new ZenveNo.UI.TextBox();
            this.pictureBoxRecovery = new System.Windows.Forms.PictureBox();
            this.buttonCancel = new ZenveNo.UI.Button();
            this.labelHeader = new ZenveNo.UI.Label();
            this.labelSubHeader = new ZenveNo.UI.Label();
            this.groupBoxRecover.SuspendLayout();
            this.groupBoxClient.SuspendLayout();
            this.panelInformation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRecovery)).BeginInit();
            this.SuspendLayout();
            // 
            // checkBoxMLD
            // 
            resources.ApplyResources(this.checkBoxMLD, "rSKY320tQv");
            this.checkBoxMLD.ForeColor = System.Drawing.Color.White;
            this.checkBoxMLD.Name = "rSKY320tQv";
            this.checkBoxMLD.TabStop = false;
            this.checkBoxMLD.UseVisualStyleBackColor = true;
            // 
            // checkBoxQuickSin
            // 
            resources.ApplyResources(this.checkBoxQuickSin, "buWYD6o1Lk");
            this.checkBoxQuickSin.ForeColor = System.Drawing.Color.White;
            this.checkBoxQuickSin.Name = "buWYD6o1Lk";
            this.checkBoxQuickSin.TabStop = false;
            this.checkBoxQuickSin.UseVisualStyleBackColor = true;
            // 
            // checkBoxSisi
            // 
            resources.ApplyResources(this.checkBoxSisi, "KbcY6tYBie");
            this.checkBoxSisi.ForeColor = System.Drawing.Color.White;
            this.checkBoxSisi.Name = "KbcY6tYBie";
            this.checkBoxSisi.TabStop = false;
            this.checkBoxSisi.UseVisualStyleBackColor = true;
            // 
            // checkBoxSpeech
            // 
            resources.ApplyResources(this.checkBoxSpeech, "SJjY2aopJA");
            this.checkBoxSpeech.ForeColor = System.Drawing.Color.White;
            this.checkBoxSpeech.Name = "SJjY2aopJA";
            this.checkBoxSpeech.TabStop = false;
            this.checkBoxSpeech.UseVisualStyleBackColor = true;
            // 
            // checkBoxTone
            // 
            resources.ApplyResources(this.checkBoxTone, "KhJYIsYdqt");
            this.checkBoxTone.ForeColor = System.Drawing.Color.White;
            this.checkBoxTone.Name = "KhJYIsYdqt";
            this.checkBoxTone.TabStop = false;
            this.checkBoxTone.UseVisualStyleBackColor = true;
            // 
            // checkBoxWeber
            // 
            resources.ApplyResources(this.checkBoxWeber, "kMnYvk2MSe");
            this.checkBoxWeber.ForeColor = System.Drawing.Color.White;
            this.checkBoxWeber.Name = "kMnYvk2MSe";
            this.checkBoxWeber.TabStop = false;
            this.checkBoxWeber.UseVisualStyleBackColor = true;
            // 
            // groupBoxRecover
            // 
            this.groupBoxRecover.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.groupBoxRecover.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxRecover.Controls.Add(this.checkBoxReport);
            this.groupBoxRecover.Controls.Add(this.buttonUncheckAll);
            this.groupBoxRecover.Controls.Add(this.buttonCheckAll);
            this.groupBoxRecover.Controls.Add(this.checkBoxMLD);
            this.groupBoxRecover.Controls.Add(this.checkBoxWeber);
            this.groupBoxRecover.Controls.Add(this.checkBoxQuickSin);
            this.groupBoxRecover.Controls.Add(this.checkBoxTone);
            this.groupBoxRecover.Controls.Add(this.checkBoxSisi);
            this.groupBoxRecover.Controls.Add(this.checkBoxSpeech);
            resources.ApplyResources(this.groupBoxRecover, "RL9YWnmPGL");
            this.groupBoxRecover.MakeRoomForImage = false;
            this.groupBoxRecover.Name = "RL9YWnmPGL";
            this.groupBoxRecover.TabStop = false;
            // 
            // checkBoxReport
            // 
            resources.ApplyResources(this.checkBoxReport, "sZBYDthL2T");
            this.checkBoxReport.ForeColor = System.Drawing.Color.White;
            this.checkBoxReport.Name = "sZBYDthL2T";
            this.checkBoxReport.TabStop = false;
            this.checkBoxReport.UseVisualStyleBackColor = true;
            // 
            // buttonUncheckAll
            // 
            this.buttonUncheckAll.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.buttonUncheckAll, "CQCYS0S0Tm");
            this.buttonUncheckAll.Name = "CQCYS0S0Tm";
            this.buttonUncheckAll.TabStop = false;
            this.buttonUncheckAll.Click += new System.EventHandler(this.UncheckAll_Click);
            // 
            // buttonCheckAll
            // 
            this.buttonCheckAll.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.buttonCheckAll, "twhY6Y0497");
            this.buttonCheckAll.Name = "twhY6Y0497";
            this.buttonCheckAll.TabStop = false;
            this.buttonCheckAll.Click += new System.EventHandler(this.CheckAll_Click);
            // 
            // groupBoxClient
            // 
            this.groupBoxClient.CaptionFormat = ZenveNo.UI.Wrap.None;
            this.groupBoxClient.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxClient.Controls.Add(this.textBoxClient2);
            this.groupBoxClient.Controls.Add(this.textBoxClient1);
            this.groupBoxClient.Controls.Add(this.labelClient1);
            this.groupBoxClient.Controls.Add(this.labelClient2);
            resources.ApplyResources(this.groupBoxClient, "OgvY4KUTeU");
            this.groupBoxClient.MakeRoomForImage = false;
            this.groupBoxClient.Name = "OgvY4KUTeU";
            this.groupBoxClient.TabStop = false;
            // 
            // textBoxClient2
            // 
            this.textBoxClient2.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxClient2.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxClient2, "NR8YwjDRMn");
            this.textBoxClient2.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxClient2.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxClient2.Name = "NR8YwjDRMn";
            this.textBoxClient2.ReadOnly = true;
            this.textBoxClient2.TabStop = false;
            this.textBoxClient2.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // textBoxClient1
            // 
            this.textBoxClient1.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxClient1.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxClient1, "MNLYBOIXm9");
            this.textBoxClient1.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxClient1.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxClient1.Name = "MNLYBOIXm9";
            this.textBoxClient1.ReadOnly = true;
            this.textBoxClient1.TabStop = false;
            this.textBoxClient1.TextBackColor = System.Drawing.SystemColors.Control;
            // 
            // labelClient2
            // 
            resources.ApplyResources(this.labelClient2, "QgvYivrlvD");
            this.labelClient2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelClient2.BorderWidth = 1F;
            this.labelClient2.Name = "QgvYivrlvD";
            this.labelClient2.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelClient1
            // 
            resources.ApplyResources(this.labelClient1, "c0jYGNAcGC");
            this.labelClient1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelClient1.BorderWidth = 1F;
            this.labelClient1.Name = "c0jYGNAcGC";
            this.labelClient1.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // buttonOk
            // 
            this.buttonOk.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.buttonOk, "BeYY4l47n2");
            this.buttonOk.Name = "BeYY4l47n2";
            this.buttonOk.Click += new System.EventHandler(this.Ok_Click);
            // 
            // labelDescription
            // 
            resources.ApplyResources(this.labelDescription, "vaRYjKl2gd");
            this.labelDescription.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelDescription.BorderWidth = 1F;
            this.labelDescription.Name = "vaRYjKl2gd";
            this.labelDescription.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panelInformation
            // 
            this.panelInformation.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.panelInformation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelInformation.Controls.Add(this.pictureBoxWarning);
            this.panelInformation.Controls.Add(this.textBoxInformation);
            resources.ApplyResources(this.panelInformation, "msvY80WEDC");
            this.panelInformation.Name = "msvY80WEDC";
            // 
            // pictureBoxWarning
            // 
            this.pictureBoxWarning.Image = global::ZALNERO.AUD.AUDMainUI.Properties.Resources.warning1;
            resources.ApplyResources(this.pictureBoxWarning, "NrnYoLQ7Kj");
            this.pictureBoxWarning.Name = "NrnYoLQ7Kj";
            this.pictureBoxWarning.TabStop = false;
            // 
            // textBoxInformation
            // 
            this.textBoxInformation.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxInformation.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxInformation, "RqLYeamczR");
            this.textBoxInformation.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxInformation.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxInformation.Name = "RqLYeamczR";
            this.textBoxInformation.ReadOnly = true;
            this.textBoxInformation.TabStop = false;
            this.textBoxInformation.TextBackColor = System.Drawing.SystemColors.Control;
            // 
            // pictureBoxRecovery
            // 
            this.pictureBoxRecovery.BackColor = System.Drawing.Color.Transparent;
            this.pictureBoxRecovery.Image = global::ZALNERO.AUD.AUDMainUI.Properties.Resources.recoverymanger1;
            resources.ApplyResources(this.pictureBoxRecovery, "wv9YxgRPhu");
            this.pictureBoxRecovery.Name = "wv9YxgRPhu";
            this.pictureBoxRecovery.TabStop = false;
            // 
            // buttonCancel
            // 
            this.buttonCancel.ImageTransparentColor = System.Drawing.Color.Empty;
            resources.ApplyResources(this.buttonCancel, "XnTY3cd9bG");
            this.buttonCancel.Name = "XnTY3cd9bG";
            this.buttonCancel.Click += new System.EventHandler(this.Cancel_Click);
            // 
            // labelHeader
            // 
            resources.ApplyResources(this.labelHeader, "esYYHIgouD");
            this.labelHeader.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelHeader.BorderWidth = 1F;
            this.labelHeader.Name = "esYYHIgouD";
            this.labelHeader.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // labelSubHeader
            // 
            resources.ApplyResources(this.labelSubHeader, "qwvYgvl7tM");
            this.labelSubHeader.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.labelSubHeader.BorderWidth = 1F;
            this.labelSubHeader.Name = "qwvYgvl7tM";
            this.labelSubHeader.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // RecoveryManger
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            resources.ApplyResources(this, "$this");
            this.ControlBox = false;
            this.Controls.Add(this.labelSubHeader);
            this.Controls.Add(this.labelHeader);
            this.Controls.Add(this.buttonCancel);
            this.Controls.Add(this.panelInformation);
            this.Controls.Add(this.labelDescription);
            this.Controls.Add(this.buttonOk);
            this.Controls.Add(this.groupBoxClient);
            this.Controls.Add(this.groupBoxRecover);
            this.Controls.Add(this.pictureBoxRecovery);
            this.Name = "RecoveryManger";
            this.ShowIcon = false;
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.groupBoxRecover.ResumeLayout(false);
            this.groupBoxRecover.PerformLayout();
            this.groupBoxClient.ResumeLayout(false);
            this.groupBoxClient.PerformLayout();
            this.panelInformation.ResumeLayout(false);
            this.panelInformation.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxWarning)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxRecovery)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        } 
    #endregion

        // Variables
        #region // Variables
        IContainer components;

        //GroupBoxes
        ZenveNo.UI.GroupBox groupBoxRecover;
        ZenveNo.UI.GroupBox groupBoxClient;
        // CheckBoxes
        ZenveNo.UI.CheckBox checkBoxQuickSin;
        ZenveNo.UI.CheckBox checkBoxWeber;
        ZenveNo.UI.CheckBox checkBoxTone;
        ZenveNo.UI.CheckBox checkBoxSisi;
        ZenveNo.UI.CheckBox checkBoxSpeech;
        ZenveNo.UI.CheckBox checkBoxMLD;
        ZenveNo.UI.CheckBox checkBoxReport;
        // Buttons
        ZenveNo.UI.Button buttonCheckAll;
        ZenveNo.UI.Button buttonUncheckAll;
        ZenveNo.UI.Button buttonOk;
        ZenveNo.UI.Button buttonCancel;
        // Labels
        ZenveNo.UI.Label labelClient1;
        ZenveNo.UI.Label labelClient2;
        ZenveNo.UI.Label labelHeader;
        ZenveNo.UI.Label labelSubHeader;
        ZenveNo.UI.Label labelDescription;
        // Panels
        ZenveNo.UI.Panel panelInformation;
        // TextBoxes
        ZenveNo.UI.TextBox textBoxClient2;
        ZenveNo.UI.TextBox textBoxClient1;
        ZenveNo.UI.TextBox textBoxInformation;
        // Picture Boxes
        System.Windows.Forms.PictureBox pictureBoxWarning;
        System.Windows.Forms.PictureBox pictureBoxRecovery;

        #endregion

    }
}
