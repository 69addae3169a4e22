/*
 * Shows a fixed-size dialog on a gradient form where the user picks a test type and an ear side,
 * optional header text, and a set of display options. Callers set the public properties before
 * showing the dialog and read them back after it closes. Most options pass straight through to a
 * check box. TestTypes and EarSide are cached in fields that are kept in step with their radio
 * buttons in both directions: setting either property pushes the value to the buttons, and the
 * buttons' CheckedChanged handlers write the user's choice back. OK and Cancel close the dialog
 * with the matching DialogResult.
 */
using System;
using System.CodeDom.Compiler;
using System.Resources;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using System.ComponentModel;

using ZenveNo.UI;
using ZALNERO.AUD.AUDCommon;
using ZALNERO.AUD.AUDCommon.Enums;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDTestUIPrint.UI
{
    public class GraphType : GradientForm
    {
        #region Fields

        /// <summary>
        /// Starts as Unmaskd and is overwritten from a radio button's Tag whenever any test-type
        /// button raises CheckedChanged.
        /// </summary>
        private AUDTestType m_testTypes;
        private EarSide m_earSide;
        private bool m_blnHideMaskingOptions;
        private System.ComponentModel.IContainer components;
        private ZenveNo.UI.GroupBox m_gbTestType;
        private ZenveNo.UI.GroupBox m_gbEarSide;
        private ZenveNo.UI.RadioButton m_rbBothEars;
        private ZenveNo.UI.RadioButton m_rbLeft;
        private ZenveNo.UI.RadioButton m_rbRight;
        private ZenveNo.UI.Button m_bnOK;
        private ZenveNo.UI.Button m_bnCancel;
        private ZenveNo.UI.RadioButton m_rbUnmaskd;
        private ZenveNo.UI.RadioButton m_rbContralateral;
        private ZenveNo.UI.RadioButton m_rbMasked;
        private ZenveNo.UI.GroupBox m_gbHeader;
        private ZenveNo.UI.Label m_lbHeader;
        private System.Windows.Forms.TextBox m_tbHeader;
        private ZenveNo.UI.CheckBox m_cbShowSpeechBanana;
        private ZenveNo.UI.CheckBox m_cbShowClassificationArea;
        private ZenveNo.UI.CheckBox m_cbHideSoundLevelBelowReferenceThreshold;
        private ZenveNo.UI.CheckBox m_cbSoundExamples;
        private ZenveNo.UI.CheckBox m_cbShowPhonemes;
        private ZenveNo.UI.Panel m_pnlSizeSub;
        private ZenveNo.UI.Label m_lbSize;
        private System.Windows.Forms.NumericUpDown m_nudPhonemesSize;
        private ZenveNo.UI.GroupBox m_gbOptions;
        private ZenveNo.UI.Panel m_pnlMaskingCheckBoxes;
        /// <summary>
        /// These masking-table check boxes are public as well as wrapped by properties, so callers
        /// can reach the controls directly.
        /// </summary>
        public ZenveNo.UI.CheckBox checkBoxShowIPMaskingTable;
        public ZenveNo.UI.CheckBox checkBoxShowFFMaskingTable;
        public ZenveNo.UI.CheckBox checkBoxShowBCMaskingTable;
        public ZenveNo.UI.CheckBox checkBoxShowACMaskingTable;
        public ZenveNo.UI.CheckBox checkBoxShowMaskingTable;
        private ZenveNo.UI.CheckBox m_cbOffSetBoneSymbols;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Switches between two fixed layouts that differ by exactly 120 pixels. Hiding shrinks the
        /// header group from 204 to 84, moves the options group from 367 to 247 and the ear-side
        /// group from 512 to 392, and shrinks the form from 685 to 565. Only vertical positions
        /// change, so any edit to the designer layout has to update both branches together.
        /// </summary>
        public bool HideMaskingOptions
        {
            get { return m_blnHideMaskingOptions; }
            set
            {
                m_blnHideMaskingOptions = value;

                if (m_blnHideMaskingOptions)
                {
                    m_gbHeader.Height = 84;
                    m_gbOptions.Location = new Point(
                        m_gbOptions.Location.X,
                        247);
                    m_gbEarSide.Location = new Point(
                        m_gbEarSide.Location.X,
                        392);
                    Height = 565;
                }
                else
                {
                    m_gbHeader.Height = 204;
                    m_gbOptions.Location = new Point(
                        m_gbOptions.Location.X,
                        367);
                    m_gbEarSide.Location = new Point(
                        m_gbEarSide.Location.X,
                        512);
                    Height = 685;
                }
            }
        }

        public string Header
        {
            get
            {
                // A disabled header box reads as an empty string whatever text it holds; the
                // setter writes the text regardless of the enabled state.
                if (m_tbHeader.Enabled == false)
                {
                    return string.Empty;
                }
                return m_tbHeader.Text;
            }
            set
            {
                m_tbHeader.Text = value;
            }
        }

        public bool ShowMaskingTable
        {
            get
            {
                // Reports false while the check box is disabled, even if it is ticked.
                if (checkBoxShowMaskingTable.Enabled == false)
                {
                    return false;
                }
                return checkBoxShowMaskingTable.Checked;
            }
            set { checkBoxShowMaskingTable.Checked = value; }
        }

        /// <summary>
        /// The per-column masking flags read Checked directly. They can return true while their
        /// panel is disabled because the master masking-table box is clear, so callers should
        /// combine them with ShowMaskingTable.
        /// </summary>
        public bool ShowACMaskingTable
        {
            get
            {
                return checkBoxShowACMaskingTable.Checked;
            }
            set
            {
                checkBoxShowACMaskingTable.Checked = value;
            }
        }

        public bool ShowBCMaskingTable
        {
            get
            {
                return checkBoxShowBCMaskingTable.Checked;
            }
            set
            {
                checkBoxShowBCMaskingTable.Checked = value;
            }
        }

        public bool ShowFFMaskingTable
        {
            get
            {
                return checkBoxShowFFMaskingTable.Checked;
            }
            set
            {
                checkBoxShowFFMaskingTable.Checked = value;
            }
        }

        public bool ShowIPMaskingTable
        {
            get
            {
                return checkBoxShowIPMaskingTable.Checked;
            }
            set
            {
                checkBoxShowIPMaskingTable.Checked = value;
            }
        }

        public bool ShowSpeechBanana
        {
            get
            {
                // As with ShowMaskingTable, a disabled box reads as false.
                if (m_cbShowSpeechBanana.Enabled == false)
                {
                    return false;
                }
                return m_cbShowSpeechBanana.Checked;
            }
            set
            {
                m_cbShowSpeechBanana.Checked = value;
            }
        }

        public bool ShowClassificationArea
        {
            get { return m_cbShowClassificationArea.Checked; }
            set { m_cbShowClassificationArea.Checked = value; }
        }

        public bool ShowPhonemes
        {
            get { return m_cbShowPhonemes.Checked; }
            set { m_cbShowPhonemes.Checked = value; }
        }

        public int PhonemesFontSize
        {
            // The NumericUpDown limits this to 6..22 and starts at 20. The setter throws
            // ArgumentOutOfRangeException outside that range, and the getter truncates the
            // decimal.
            get { return (int)m_nudPhonemesSize.Value; }
            set { m_nudPhonemesSize.Value = value; }
        }

        public bool ShowSoundExamples
        {
            get { return m_cbSoundExamples.Checked; }
            set { m_cbSoundExamples.Checked = value; }
        }

        public bool ShowHideUnmaskedThreshold
        {
            get { return m_cbHideSoundLevelBelowReferenceThreshold.Checked; }
            set { m_cbHideSoundLevelBelowReferenceThreshold.Checked = value; }
        }

        public bool OffSetBoneSymbols
        {
            get { return m_cbOffSetBoneSymbols.Checked; }
            set { m_cbOffSetBoneSymbols.Checked = value; }
        }

        public AUDTestType TestTypes
        {
            get
            {
                return m_testTypes;
            }
            set
            {
                m_testTypes = value;
                // Pushing the value to the buttons raises TestType_CheckedChanged for each button
                // whose state changes. That handler rewrites m_testTypes from the button's Tag, so
                // the stored value after this setter can differ from the one assigned.
                UpdateCheckboxes();
            }
        }

        public EarSide EarSide
        {
            get
            {
                return m_earSide;
            }
            set
            {
                m_earSide = value;
                // Ticking a button raises EarSide_CheckedChanged, which recomputes m_earSide from
                // the buttons.
                UpdateEarSideRadioButtons();
            }
        }


        #endregion Properties

        #region Constructors

        /// <summary>
        /// Fields are assigned directly rather than through the properties, so UpdateCheckboxes and
        /// UpdateEarSideRadioButtons do not run here. The buttons keep their designer state until a
        /// caller sets TestTypes or EarSide.
        /// </summary>
        public GraphType()
        {
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            // Initialisation
            m_testTypes = AUDTestType.Unmaskd;
            m_earSide = EarSide.Right;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Ticks one ear-side button; in a radio group ticking one clears the others. Any value
        /// other than Right, Left or Both falls back to Right.
        /// </summary>
        private void UpdateEarSideRadioButtons()
        {
            if (m_earSide == EarSide.Right)
            {
                m_rbRight.Checked = true;
            }
            else if (m_earSide == EarSide.Left)
            {
                m_rbLeft.Checked = true;
            }
            else if (m_earSide == EarSide.Both)
            {
                m_rbBothEars.Checked = true;
            }
            else
            {
                m_rbRight.Checked = true;
            }
        }

        #endregion Methods

        #region Core logic events

        private void UpdateCheckboxes()
        {
            // The value is copied to a local first because each Checked assignment can fire
            // TestType_CheckedChanged and overwrite m_testTypes part-way through.
            AUDTestType testTypes = m_testTypes;
            m_rbMasked.Checked = (testTypes & AUDTestType.Mc) != 0;
            m_rbContralateral.Checked = (testTypes & AUDTestType.C) != 0;
            m_rbUnmaskd.Checked = (testTypes & AUDTestType.Ic) != 0;
        }

        #endregion Core logic events

        #region UI events

        private void TestType_CheckedChanged(object c, EventArgs e)
        {
            // Converts the sender's Tag string ("1", "2" or "4" from InitializeComponent) to the
            // enum using the invariant culture. The handler runs on unchecking as well as checking
            // and does not look at Checked, so m_testTypes ends up with the Tag of whichever
            // button raised the event last.
            m_testTypes = (AUDTestType)(Convert.ToInt32(((ZenveNo.UI.RadioButton)c).Tag,
                CultureInfo.InvariantCulture));
        }

        private void OK_Click(object c, EventArgs e)
        {
            // The OK button also carries DialogResult.OK and is the form's AcceptButton, so a
            // modal caller sees OK. Cancel needs no handler because CancelButton and its
            // DialogResult close the form.
            Close();
        }

        private void EarSide_CheckedChanged(object c, EventArgs e)
        {
            // Reads the buttons rather than the sender, so the result is the same whichever button
            // fired; with neither Right nor Left ticked it yields Both.
            if (m_rbRight.Checked)
            {
                m_earSide = EarSide.Right;
            }
            else if (m_rbLeft.Checked)
            {
                m_earSide = EarSide.Left;
            }
            else
            {
                m_earSide = EarSide.Both;
            }
        }

        private void ShowPhonemes_CheckedChanged(object c, EventArgs e)
        {
            // The font-size panel is visible only while phonemes are shown; PhonemesFontSize still
            // reads and writes the hidden control.
            m_pnlSizeSub.Visible = m_cbShowPhonemes.Checked;
        }

        private void ShowMaskingTable_CheckedChanged(object c, EventArgs e)
        {
            // Disabling the panel greys out all four per-column masking boxes but leaves their
            // Checked values unchanged.
            m_pnlMaskingCheckBoxes.Enabled = checkBoxShowMaskingTable.Checked;
        }

        #endregion UI events

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Only a disposing call releases the designer container; a finaliser call goes
            // straight to the base.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Most text, positions and sizes come from the form's resources, keyed by name. Several
        /// keys differ from the field names, such as "m_cbID" for the IP box and "OK" for the OK
        /// button, so renaming a field does not rename its resource entry. Layout is suspended
        /// during set-up, and the NumericUpDown is wrapped in BeginInit/EndInit so its range is in
        /// place before its value applies.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphType));
            m_gbTestType = new ZenveNo.UI.GroupBox();
            m_rbUnmaskd = new ZenveNo.UI.RadioButton();
            m_rbContralateral = new ZenveNo.UI.RadioButton();
            m_rbMasked = new ZenveNo.UI.RadioButton();
            m_gbEarSide = new ZenveNo.UI.GroupBox();
            m_rbBothEars = new ZenveNo.UI.RadioButton();
            m_rbLeft = new ZenveNo.UI.RadioButton();
            m_rbRight = new ZenveNo.UI.RadioButton();
            m_bnOK = new ZenveNo.UI.Button();
            m_bnCancel = new ZenveNo.UI.Button();
            m_gbHeader = new ZenveNo.UI.GroupBox();
            m_pnlMaskingCheckBoxes = new ZenveNo.UI.Panel();
            checkBoxShowIPMaskingTable = new ZenveNo.UI.CheckBox();
            checkBoxShowFFMaskingTable = new ZenveNo.UI.CheckBox();
            checkBoxShowBCMaskingTable = new ZenveNo.UI.CheckBox();
            checkBoxShowACMaskingTable = new ZenveNo.UI.CheckBox();
            m_cbHideSoundLevelBelowReferenceThreshold = new ZenveNo.UI.CheckBox();
            m_lbHeader = new ZenveNo.UI.Label();
            m_tbHeader = new System.Windows.Forms.TextBox();
            checkBoxShowMaskingTable = new ZenveNo.UI.CheckBox();
            m_pnlSizeSub = new ZenveNo.UI.Panel();
            m_nudPhonemesSize = new System.Windows.Forms.NumericUpDown();
            m_lbSize = new ZenveNo.UI.Label();
            m_cbSoundExamples = new ZenveNo.UI.CheckBox();
            m_cbShowPhonemes = new ZenveNo.UI.CheckBox();
            m_cbShowClassificationArea = new ZenveNo.UI.CheckBox();
            m_cbShowSpeechBanana = new ZenveNo.UI.CheckBox();
            m_gbOptions = new ZenveNo.UI.GroupBox();
            m_cbOffSetBoneSymbols = new ZenveNo.UI.CheckBox();
            m_gbTestType.SuspendLayout();
            m_gbEarSide.SuspendLayout();
            m_gbHeader.SuspendLayout();
            m_pnlMaskingCheckBoxes.SuspendLayout();
            m_pnlSizeSub.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)m_nudPhonemesSize).BeginInit();
            m_gbOptions.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_gbTestType
            // 
            m_gbTestType.CaptionFormat = ZenveNo.UI.Wrap.Wrap;
            m_gbTestType.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            m_gbTestType.Controls.Add(m_rbUnmaskd);
            m_gbTestType.Controls.Add(m_rbContralateral);
            m_gbTestType.Controls.Add(m_rbMasked);
            resources.ApplyResources(m_gbTestType, "m_gbTestType");
            m_gbTestType.MakeRoomForImage = false;
            m_gbTestType.Name = "m_gbTestType";
            m_gbTestType.TabStop = false;
            // 
            // m_rbUnmaskd
            // 
            resources.ApplyResources(m_rbUnmaskd, "m_rbUnmaskd");
            m_rbUnmaskd.ForeColor = System.Drawing.Color.White;
            m_rbUnmaskd.Name = "m_rbUnmaskd";
            m_rbUnmaskd.Tag = "1";
            m_rbUnmaskd.UseVisualStyleBackColor = true;
            this.m_rbUnmaskd.CheckedChanged += new System.EventHandler(this.TestType_CheckedChanged);
            // 
            // m_rbContralateral
            // 
            resources.ApplyResources(m_rbContralateral, "m_rbContralateral");
            m_rbContralateral.ForeColor = System.Drawing.Color.White;
            m_rbContralateral.Name = "m_rbContralateral";
            m_rbContralateral.Tag = "2";
            m_rbContralateral.UseVisualStyleBackColor = true;
            this.m_rbContralateral.CheckedChanged += new System.EventHandler(this.TestType_CheckedChanged);
            // 
            // m_rbMasked
            // 
            resources.ApplyResources(m_rbMasked, "m_rbMasked");
            m_rbMasked.ForeColor = System.Drawing.Color.White;
            m_rbMasked.Name = "m_rbMasked";
            m_rbMasked.Tag = "4";
            m_rbMasked.UseVisualStyleBackColor = true;
            this.m_rbMasked.CheckedChanged += new System.EventHandler(this.TestType_CheckedChanged);
            // 
            // m_gbEarSide
            // 
            m_gbEarSide.CaptionFormat = ZenveNo.UI.Wrap.Wrap;
            m_gbEarSide.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            m_gbEarSide.Controls.Add(m_rbBothEars);
            m_gbEarSide.Controls.Add(m_rbLeft);
            m_gbEarSide.Controls.Add(m_rbRight);
            resources.ApplyResources(m_gbEarSide, "m_gbEarSide");
            m_gbEarSide.MakeRoomForImage = false;
            m_gbEarSide.Name = "m_gbEarSide";
            m_gbEarSide.TabStop = false;
            // 
            // m_rbBothEars
            // 
            resources.ApplyResources(m_rbBothEars, "m_rbBothEars");
            m_rbBothEars.ForeColor = System.Drawing.Color.White;
            m_rbBothEars.Name = "m_rbBothEars";
            m_rbBothEars.TabStop = true;
            m_rbBothEars.UseVisualStyleBackColor = true;
            this.m_rbBothEars.CheckedChanged += new System.EventHandler(this.EarSide_CheckedChanged);
            // 
            // m_rbLeft
            // 
            resources.ApplyResources(m_rbLeft, "m_rbLeft");
            m_rbLeft.ForeColor = System.Drawing.Color.White;
            m_rbLeft.Name = "m_rbLeft";
            m_rbLeft.TabStop = true;
            m_rbLeft.UseVisualStyleBackColor = true;
            this.m_rbLeft.CheckedChanged += new System.EventHandler(this.EarSide_CheckedChanged);
            // 
            // m_rbRight
            // 
            resources.ApplyResources(m_rbRight, "m_rbRight");
            m_rbRight.Checked = true;
            m_rbRight.ForeColor = System.Drawing.Color.White;
            m_rbRight.Name = "m_rbRight";
            m_rbRight.TabStop = true;
            m_rbRight.UseVisualStyleBackColor = true;
            this.m_rbRight.CheckedChanged += new System.EventHandler(this.EarSide_CheckedChanged);
            // 
            // m_bnOK
            // 
            resources.ApplyResources(m_bnOK, "OK");
            m_bnOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            m_bnOK.ImageTransparentColor = System.Drawing.Color.Empty;
            m_bnOK.Name = "m_bnOK";
            this.m_bnOK.Click += new System.EventHandler(this.OK_Click);
            // 
            // m_bnCancel
            // 
            resources.ApplyResources(m_bnCancel, "m_bnCancel");
            m_bnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            m_bnCancel.ImageTransparentColor = System.Drawing.Color.Empty;
            m_bnCancel.Name = "m_bnCancel";
            // 
            // m_gbHeader
            // 
            m_gbHeader.CaptionFormat = ZenveNo.UI.Wrap.Wrap;
            m_gbHeader.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            m_gbHeader.Controls.Add(m_cbOffSetBoneSymbols);
            m_gbHeader.Controls.Add(m_pnlMaskingCheckBoxes);
            m_gbHeader.Controls.Add(m_cbHideSoundLevelBelowReferenceThreshold);
            m_gbHeader.Controls.Add(m_lbHeader);
            m_gbHeader.Controls.Add(m_tbHeader);
            m_gbHeader.Controls.Add(checkBoxShowMaskingTable);
            resources.ApplyResources(m_gbHeader, "m_gbHeader");
            m_gbHeader.MakeRoomForImage = false;
            m_gbHeader.Name = "m_gbHeader";
            m_gbHeader.TabStop = false;
            // 
            // m_pnlMaskingCheckBoxes
            // 
            m_pnlMaskingCheckBoxes.Controls.Add(checkBoxShowIPMaskingTable);
            m_pnlMaskingCheckBoxes.Controls.Add(checkBoxShowFFMaskingTable);
            m_pnlMaskingCheckBoxes.Controls.Add(checkBoxShowBCMaskingTable);
            m_pnlMaskingCheckBoxes.Controls.Add(checkBoxShowACMaskingTable);
            resources.ApplyResources(m_pnlMaskingCheckBoxes, "m_pnlMaskingCheckBoxes");
            m_pnlMaskingCheckBoxes.Name = "m_pnlMaskingCheckBoxes";
            // 
            // checkBoxShowIPMaskingTable
            // 
            resources.ApplyResources(checkBoxShowIPMaskingTable, "m_cbID");
            checkBoxShowIPMaskingTable.ForeColor = System.Drawing.Color.White;
            checkBoxShowIPMaskingTable.Name = "checkBoxShowIPMaskingTable";
            checkBoxShowIPMaskingTable.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowFFMaskingTable
            // 
            resources.ApplyResources(checkBoxShowFFMaskingTable, "m_cbFF");
            checkBoxShowFFMaskingTable.ForeColor = System.Drawing.Color.White;
            checkBoxShowFFMaskingTable.Name = "checkBoxShowFFMaskingTable";
            checkBoxShowFFMaskingTable.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowBCMaskingTable
            // 
            resources.ApplyResources(checkBoxShowBCMaskingTable, "m_cbBC");
            checkBoxShowBCMaskingTable.ForeColor = System.Drawing.Color.White;
            checkBoxShowBCMaskingTable.Name = "checkBoxShowBCMaskingTable";
            checkBoxShowBCMaskingTable.UseVisualStyleBackColor = true;
            // 
            // checkBoxShowACMaskingTable
            // 
            resources.ApplyResources(checkBoxShowACMaskingTable, "m_cbAC");
            checkBoxShowACMaskingTable.ForeColor = System.Drawing.Color.White;
            checkBoxShowACMaskingTable.Name = "checkBoxShowACMaskingTable";
            checkBoxShowACMaskingTable.UseVisualStyleBackColor = true;
            // 
            // m_cbHideSoundLevelBelowReferenceThreshold
            // 
            resources.ApplyResources(m_cbHideSoundLevelBelowReferenceThreshold, "m_cbHideSoundLevelBelowReferenceThreshold");
            m_cbHideSoundLevelBelowReferenceThreshold.ForeColor = System.Drawing.Color.White;
            m_cbHideSoundLevelBelowReferenceThreshold.Name = "m_cbHideSoundLevelBelowReferenceThreshold";
            m_cbHideSoundLevelBelowReferenceThreshold.UseVisualStyleBackColor = true;
            // 
            // m_lbHeader
            // 
            resources.ApplyResources(m_lbHeader, "m_lbHeader");
            m_lbHeader.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            m_lbHeader.BorderWidth = 1F;
            m_lbHeader.Name = "m_lbHeader";
            m_lbHeader.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // m_tbHeader
            // 
            resources.ApplyResources(m_tbHeader, "m_tbHeader");
            m_tbHeader.Name = "m_tbHeader";
            // 
            // checkBoxShowMaskingTable
            // 
            resources.ApplyResources(checkBoxShowMaskingTable, "m_cbMaskingTable");
            checkBoxShowMaskingTable.ForeColor = System.Drawing.Color.White;
            checkBoxShowMaskingTable.Name = "checkBoxShowMaskingTable";
            checkBoxShowMaskingTable.UseVisualStyleBackColor = true;
            this.checkBoxShowMaskingTable.CheckedChanged += new System.EventHandler(this.ShowMaskingTable_CheckedChanged);
            // 
            // m_pnlSizeSub
            // 
            m_pnlSizeSub.Controls.Add(m_nudPhonemesSize);
            m_pnlSizeSub.Controls.Add(m_lbSize);
            resources.ApplyResources(m_pnlSizeSub, "m_pnlSizeSub");
            m_pnlSizeSub.Name = "m_pnlSizeSub";
            // 
            // m_nudPhonemesSize
            // 
            resources.ApplyResources(m_nudPhonemesSize, "m_nudPhonemesSize");
            m_nudPhonemesSize.Maximum = new decimal(new int[] {
                22,
                0,
                0,
                0});
            m_nudPhonemesSize.Minimum = new decimal(new int[] {
                6,
                0,
                0,
                0});
            m_nudPhonemesSize.Name = "m_nudPhonemesSize";
            m_nudPhonemesSize.Value = new decimal(new int[] {
                20,
                0,
                0,
                0});
            // 
            // m_lbSize
            // 
            resources.ApplyResources(m_lbSize, "m_lbSize");
            m_lbSize.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            m_lbSize.BorderWidth = 1F;
            m_lbSize.Name = "m_lbSize";
            m_lbSize.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // m_cbSoundExamples
            // 
            resources.ApplyResources(m_cbSoundExamples, "m_cbSoundExamples");
            m_cbSoundExamples.ForeColor = System.Drawing.Color.White;
            m_cbSoundExamples.Name = "m_cbSoundExamples";
            m_cbSoundExamples.UseVisualStyleBackColor = true;
            // 
            // m_cbShowPhonemes
            // 
            resources.ApplyResources(m_cbShowPhonemes, "m_cbShowPhonemes");
            m_cbShowPhonemes.ForeColor = System.Drawing.Color.White;
            m_cbShowPhonemes.Name = "m_cbShowPhonemes";
            m_cbShowPhonemes.UseVisualStyleBackColor = true;
            this.m_cbShowPhonemes.CheckedChanged += new System.EventHandler(this.ShowPhonemes_CheckedChanged);
            // 
            // m_cbShowClassificationArea
            // 
            resources.ApplyResources(m_cbShowClassificationArea, "checkBoxShowClassificationArea");
            m_cbShowClassificationArea.ForeColor = System.Drawing.Color.White;
            m_cbShowClassificationArea.Name = "m_cbShowClassificationArea";
            m_cbShowClassificationArea.UseVisualStyleBackColor = true;
            // 
            // m_cbShowSpeechBanana
            // 
            resources.ApplyResources(m_cbShowSpeechBanana, "m_cbShowSpeechBanana");
            m_cbShowSpeechBanana.ForeColor = System.Drawing.Color.White;
            m_cbShowSpeechBanana.Name = "m_cbShowSpeechBanana";
            m_cbShowSpeechBanana.UseVisualStyleBackColor = true;
            // 
            // m_gbOptions
            // 
            m_gbOptions.CaptionFormat = ZenveNo.UI.Wrap.Wrap;
            m_gbOptions.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            m_gbOptions.Controls.Add(m_pnlSizeSub);
            m_gbOptions.Controls.Add(m_cbShowSpeechBanana);
            m_gbOptions.Controls.Add(m_cbShowPhonemes);
            m_gbOptions.Controls.Add(m_cbSoundExamples);
            m_gbOptions.Controls.Add(m_cbShowClassificationArea);
            resources.ApplyResources(m_gbOptions, "m_gbOptions");
            m_gbOptions.MakeRoomForImage = false;
            m_gbOptions.Name = "m_gbOptions";
            m_gbOptions.TabStop = false;
            // 
            // m_cbOffSetBoneSymbols
            // 
            resources.ApplyResources(m_cbOffSetBoneSymbols, "m_cbOffSetBoneSymbols");
            m_cbOffSetBoneSymbols.ForeColor = System.Drawing.Color.White;
            m_cbOffSetBoneSymbols.Name = "m_cbOffSetBoneSymbols";
            m_cbOffSetBoneSymbols.UseVisualStyleBackColor = true;
            // 
            // GraphType
            // 
            this.AcceptButton = this.m_bnOK;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.CancelButton = this.m_bnCancel;
            resources.ApplyResources(this, "$this");
            this.Controls.Add(m_gbOptions);
            this.Controls.Add(m_gbHeader);
            this.Controls.Add(m_bnCancel);
            this.Controls.Add(m_bnOK);
            this.Controls.Add(m_gbEarSide);
            this.Controls.Add(m_gbTestType);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GraphType";
            this.ShowIcon = false;
            m_gbTestType.ResumeLayout(false);
            m_gbTestType.PerformLayout();
            m_gbEarSide.ResumeLayout(false);
            m_gbEarSide.PerformLayout();
            m_gbHeader.ResumeLayout(false);
            m_gbHeader.PerformLayout();
            m_pnlMaskingCheckBoxes.ResumeLayout(false);
            m_pnlMaskingCheckBoxes.PerformLayout();
            m_pnlSizeSub.ResumeLayout(false);
            m_pnlSizeSub.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)m_nudPhonemesSize).EndInit();
            m_gbOptions.ResumeLayout(false);
            m_gbOptions.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
