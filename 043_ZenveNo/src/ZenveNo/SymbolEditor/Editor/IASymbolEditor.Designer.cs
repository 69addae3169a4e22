namespace ZenveNo.SymbolEditor.Editor
{
    partial class IASymbolEditor
    {
        private System.ComponentModel.IContainer components;
        private SVGObjectEditor svgObjectEditor;
        private ZenveNo.UI.TabControl tabControl;
        private System.Windows.Forms.TabPage tabPageToneSpeech;
        private System.Windows.Forms.TabPage tabPageWeber;
        private System.Windows.Forms.TabPage tabPageMld;
        private ZenveNo.UI.Panel panelMasked;
        private ZenveNo.UI.Button buttonReset;
        private ZenveNo.UI.Button buttonSave;
        private ZenveNo.UI.RadioButton radioMasked;
        private ZenveNo.UI.RadioButton radioUnmasked;
        private ZenveNo.UI.Panel panelAided;
        private ZenveNo.UI.RadioButton radioAided;
        private ZenveNo.UI.RadioButton radioNotAided;
        private ZenveNo.UI.Panel panelHeard;
        private ZenveNo.UI.RadioButton radioHeard;
        private ZenveNo.UI.RadioButton radioNotHeard;
        private ZenveNo.UI.GroupBox groupBoxLineType;
        private ZenveNo.UI.GroupBox groupBoxLineThickness;
        private System.Windows.Forms.PictureBox pictureBoxSingle;
        private ZenveNo.UI.RadioButton radioLineSingle;
        private System.Windows.Forms.PictureBox pictureBoxBigDash;
        private ZenveNo.UI.RadioButton radioLineBigDash;
        private System.Windows.Forms.PictureBox pictureBoxSmallDash;
        private ZenveNo.UI.RadioButton radioLineSmallDash;
        private System.Windows.Forms.PictureBox pictureBoxNone;
        private ZenveNo.UI.RadioButton radioLineNone;
        private ZenveNo.UI.RadioButton radioThicknessThree;
        private ZenveNo.UI.RadioButton radioThicknessTwo;
        private ZenveNo.UI.RadioButton radioThicknessOne;
        private ZenveNo.UI.GroupBox groupBoxSymbolClass;
        private ZenveNo.UI.GroupBox groupBoxWeber;
        private ZenveNo.UI.RadioButton radioWeberNoReaction;
        private ZenveNo.UI.RadioButton radioWeberNotHeard;
        private ZenveNo.UI.RadioButton radioWeberCenter;
        private ZenveNo.UI.RadioButton radioWeberLeft;
        private ZenveNo.UI.RadioButton radioWeberRight;
        private ZenveNo.UI.Panel panelLevel;
        private ZenveNo.UI.RadioButton radioLevelHL;
        private ZenveNo.UI.RadioButton radioLevelWR1;
        private ZenveNo.UI.RadioButton radioLevelMLC;
        private ZenveNo.UI.RadioButton radioLevelULC;
        private ZenveNo.UI.Panel panelTrans;
        private ZenveNo.UI.RadioButton radioTransAC;
        private ZenveNo.UI.RadioButton radioTransIP;
        private ZenveNo.UI.RadioButton radioTransBC;
        private ZenveNo.UI.RadioButton radioTransFF;
        private ZenveNo.UI.Panel panelSide;
        private ZenveNo.UI.RadioButton radioSideLeft;
        private ZenveNo.UI.RadioButton radioSideRight;
        private ZenveNo.UI.RadioButton radioSideBoth;
        private ZenveNo.UI.RadioButton radioLevelWR3;
        private ZenveNo.UI.RadioButton radioLevelWR2;
        private ZenveNo.UI.GroupBox groupBoxToneColor;
        private System.Windows.Forms.Panel panelToneColor;
        private ZenveNo.UI.GroupBox groupBoxWeberColor;
        private System.Windows.Forms.Panel panelWeberColor;
        private ZenveNo.UI.GroupBox groupBoxMldColor;
        private System.Windows.Forms.Panel panelMldColor;
        private ZenveNo.UI.Label labelSymbolKey;
        private ZenveNo.UI.RadioButton radioLevelTT;
        private ZenveNo.UI.RadioButton radioMaskedBSA;
        private System.Windows.Forms.PictureBox pictureBoxExport;
        private System.Windows.Forms.PictureBox pictureBoxBitmap;
        private System.Windows.Forms.PictureBox pictureBoxDeviceBitmap;
        private ZenveNo.UI.Panel panelPreview;
        private System.Windows.Forms.Label labelPreview2;
        private System.Windows.Forms.Label labelPreview1;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IASymbolEditor));
            tabControl = new ZenveNo.UI.TabControl();
            tabPageToneSpeech = new System.Windows.Forms.TabPage();
            groupBoxToneColor = new ZenveNo.UI.GroupBox();
            panelToneColor = new System.Windows.Forms.Panel();
            groupBoxSymbolClass = new ZenveNo.UI.GroupBox();
            panelSide = new ZenveNo.UI.Panel();
            radioSideLeft = new ZenveNo.UI.RadioButton();
            radioSideRight = new ZenveNo.UI.RadioButton();
            radioSideBoth = new ZenveNo.UI.RadioButton();
            panelLevel = new ZenveNo.UI.Panel();
            radioLevelTT = new ZenveNo.UI.RadioButton();
            radioLevelWR3 = new ZenveNo.UI.RadioButton();
            radioLevelWR2 = new ZenveNo.UI.RadioButton();
            radioLevelHL = new ZenveNo.UI.RadioButton();
            radioLevelWR1 = new ZenveNo.UI.RadioButton();
            radioLevelMLC = new ZenveNo.UI.RadioButton();
            radioLevelULC = new ZenveNo.UI.RadioButton();
            panelTrans = new ZenveNo.UI.Panel();
            radioTransAC = new ZenveNo.UI.RadioButton();
            radioTransIP = new ZenveNo.UI.RadioButton();
            radioTransBC = new ZenveNo.UI.RadioButton();
            radioTransFF = new ZenveNo.UI.RadioButton();
            panelMasked = new ZenveNo.UI.Panel();
            radioMaskedBSA = new ZenveNo.UI.RadioButton();
            radioMasked = new ZenveNo.UI.RadioButton();
            radioUnmasked = new ZenveNo.UI.RadioButton();
            panelHeard = new ZenveNo.UI.Panel();
            radioHeard = new ZenveNo.UI.RadioButton();
            radioNotHeard = new ZenveNo.UI.RadioButton();
            panelAided = new ZenveNo.UI.Panel();
            radioAided = new ZenveNo.UI.RadioButton();
            radioNotAided = new ZenveNo.UI.RadioButton();
            groupBoxLineThickness = new ZenveNo.UI.GroupBox();
            radioThicknessThree = new ZenveNo.UI.RadioButton();
            radioThicknessTwo = new ZenveNo.UI.RadioButton();
            radioThicknessOne = new ZenveNo.UI.RadioButton();
            groupBoxLineType = new ZenveNo.UI.GroupBox();
            pictureBoxNone = new System.Windows.Forms.PictureBox();
            radioLineNone = new ZenveNo.UI.RadioButton();
            pictureBoxSmallDash = new System.Windows.Forms.PictureBox();
            radioLineSmallDash = new ZenveNo.UI.RadioButton();
            pictureBoxBigDash = new System.Windows.Forms.PictureBox();
            radioLineBigDash = new ZenveNo.UI.RadioButton();
            pictureBoxSingle = new System.Windows.Forms.PictureBox();
            radioLineSingle = new ZenveNo.UI.RadioButton();
            tabPageWeber = new System.Windows.Forms.TabPage();
            groupBoxWeberColor = new ZenveNo.UI.GroupBox();
            panelWeberColor = new System.Windows.Forms.Panel();
            groupBoxWeber = new ZenveNo.UI.GroupBox();
            radioWeberNoReaction = new ZenveNo.UI.RadioButton();
            radioWeberNotHeard = new ZenveNo.UI.RadioButton();
            radioWeberCenter = new ZenveNo.UI.RadioButton();
            radioWeberLeft = new ZenveNo.UI.RadioButton();
            radioWeberRight = new ZenveNo.UI.RadioButton();
            tabPageMld = new System.Windows.Forms.TabPage();
            groupBoxMldColor = new ZenveNo.UI.GroupBox();
            panelMldColor = new System.Windows.Forms.Panel();
            buttonReset = new ZenveNo.UI.Button();
            buttonSave = new ZenveNo.UI.Button();
            labelSymbolKey = new ZenveNo.UI.Label();
            pictureBoxExport = new System.Windows.Forms.PictureBox();
            pictureBoxBitmap = new System.Windows.Forms.PictureBox();
            pictureBoxDeviceBitmap = new System.Windows.Forms.PictureBox();
            panelPreview = new ZenveNo.UI.Panel();
            svgObjectEditor = new SVGObjectEditor();
            labelPreview1 = new System.Windows.Forms.Label();
            labelPreview2 = new System.Windows.Forms.Label();
            tabControl.SuspendLayout();
            tabPageToneSpeech.SuspendLayout();
            groupBoxToneColor.SuspendLayout();
            groupBoxSymbolClass.SuspendLayout();
            panelSide.SuspendLayout();
            panelLevel.SuspendLayout();
            panelTrans.SuspendLayout();
            panelMasked.SuspendLayout();
            panelHeard.SuspendLayout();
            panelAided.SuspendLayout();
            groupBoxLineThickness.SuspendLayout();
            groupBoxLineType.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxNone).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxSmallDash).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxBigDash).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxSingle).BeginInit();
            tabPageWeber.SuspendLayout();
            groupBoxWeberColor.SuspendLayout();
            groupBoxWeber.SuspendLayout();
            tabPageMld.SuspendLayout();
            groupBoxMldColor.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxExport).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxBitmap).BeginInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxDeviceBitmap).BeginInit();
            panelPreview.SuspendLayout();
            SuspendLayout();

            tabControl.Controls.Add(tabPageToneSpeech);
            tabControl.Controls.Add(tabPageWeber);
            tabControl.Controls.Add(tabPageMld);
            resources.ApplyResources(tabControl, "tabControl");
            tabControl.Name = "tabControl";
            tabControl.SelectedIndex = 0;
            tabControl.SelectedIndexChanged += new System.EventHandler(tabControl_SelectedIndexChanged);

            tabPageToneSpeech.BackColor = System.Drawing.Color.Transparent;
            tabPageToneSpeech.Controls.Add(groupBoxToneColor);
            tabPageToneSpeech.Controls.Add(groupBoxSymbolClass);
            tabPageToneSpeech.Controls.Add(groupBoxLineThickness);
            tabPageToneSpeech.Controls.Add(groupBoxLineType);
            resources.ApplyResources(tabPageToneSpeech, "tabPageToneSpeech");
            tabPageToneSpeech.Name = "tabPageToneSpeech";

            groupBoxToneColor.CaptionFormat = default(ZenveNo.UI.Wrap);
            groupBoxToneColor.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            groupBoxToneColor.Controls.Add(panelToneColor);
            resources.ApplyResources(groupBoxToneColor, "groupBoxToneColor");
            groupBoxToneColor.MinimumSize = new System.Drawing.Size(0, 0);
            groupBoxToneColor.Name = "groupBoxToneColor";
            groupBoxToneColor.TabStop = false;

            panelToneColor.BackColor = System.Drawing.Color.Black;
            panelToneColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panelToneColor.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(panelToneColor, "panelToneColor");
            panelToneColor.Name = "panelToneColor";
            panelToneColor.Click += new System.EventHandler(panelToneColor_Click);

            groupBoxSymbolClass.CaptionFormat = default(ZenveNo.UI.Wrap);
            groupBoxSymbolClass.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            groupBoxSymbolClass.Controls.Add(panelSide);
            groupBoxSymbolClass.Controls.Add(panelLevel);
            groupBoxSymbolClass.Controls.Add(panelTrans);
            groupBoxSymbolClass.Controls.Add(panelMasked);
            groupBoxSymbolClass.Controls.Add(panelHeard);
            groupBoxSymbolClass.Controls.Add(panelAided);
            resources.ApplyResources(groupBoxSymbolClass, "groupBoxSymbolClass");
            groupBoxSymbolClass.MinimumSize = new System.Drawing.Size(0, 0);
            groupBoxSymbolClass.Name = "groupBoxSymbolClass";
            groupBoxSymbolClass.TabStop = false;

            panelSide.Controls.Add(radioSideLeft);
            panelSide.Controls.Add(radioSideRight);
            panelSide.Controls.Add(radioSideBoth);
            resources.ApplyResources(panelSide, "panelSide");
            panelSide.Name = "panelSide";

            resources.ApplyResources(radioSideLeft, "radioSideLeft");
            radioSideLeft.Checked = true;
            radioSideLeft.ForeColor = System.Drawing.Color.White;
            radioSideLeft.Name = "radioSideLeft";
            radioSideLeft.TabStop = true;
            radioSideLeft.UseVisualStyleBackColor = true;

            resources.ApplyResources(radioSideRight, "radioSideRight");
            radioSideRight.ForeColor = System.Drawing.Color.White;
            radioSideRight.Name = "radioSideRight";
            radioSideRight.TabStop = true;
            radioSideRight.UseVisualStyleBackColor = true;

            resources.ApplyResources(radioSideBoth, "radioSideBoth");
            radioSideBoth.ForeColor = System.Drawing.Color.White;
            radioSideBoth.Name = "radioSideBoth";
            radioSideBoth.TabStop = true;
            radioSideBoth.UseVisualStyleBackColor = true;

            panelLevel.Controls.Add(radioLevelTT);
            panelLevel.Controls.Add(radioLevelWR3);
            panelLevel.Controls.Add(radioLevelWR2);
            panelLevel.Controls.Add(radioLevelHL);
            panelLevel.Controls.Add(radioLevelWR1);
            panelLevel.Controls.Add(radioLevelMLC);
            panelLevel.Controls.Add(radioLevelULC);
            resources.ApplyResources(panelLevel, "panelLevel");
            panelLevel.Name = "panelLevel";

            resources.ApplyResources(radioLevelTT, "radioLevelTT");
            radioLevelTT.ForeColor = System.Drawing.Color.White;
            radioLevelTT.Name = "radioLevelTT";
            radioLevelTT.TabStop = true;
            radioLevelTT.UseVisualStyleBackColor = true;

            resources.ApplyResources(radioLevelWR3, "radioLevelWR3");
            radioLevelWR3.ForeColor = System.Drawing.Color.White;
            radioLevelWR3.Name = "radioLevelWR3";
            radioLevelWR3.TabStop = true;
            radioLevelWR3.UseVisualStyleBackColor = true;

            resources.ApplyResources(radioLevelWR2, "radioLevelWR2");
            radioLevelWR2.ForeColor = System.Drawing.Color.White;
            radioLevelWR2.Name = "radioLevelWR2";
            radioLevelWR2.TabStop = true;
            radioLevelWR2.UseVisualStyleBackColor = true;

            resources.ApplyResources(radioLevelHL, "radioLevelHL");
            radioLevelHL.Checked = true;
            radioLevelHL.ForeColor = System.Drawing.Color.White;
            radioLevelHL.Name = "radioLevelHL";
            radioLevelHL.TabStop = true;
            radioLevelHL.UseVisualStyleBackColor = true;

            resources.ApplyResources(radioLevelWR1, "radioLevelWR1");
            radioLevelWR1.ForeColor = System.Drawing.Color.White;
            radioLevelWR1.Name = "radioLevelWR1";
            radioLevelWR1.TabStop = true;
            radioLevelWR1.UseVisualStyleBackColor = true;

            resources.ApplyResources(radioLevelMLC, "radioLevelMLC");
            radioLevelMLC.ForeColor = System.Drawing.Color.White;
            radioLevelMLC.Name = "radioLevelMLC";
            radioLevelMLC.TabStop = true;
            radioLevelMLC.UseVisualStyleBackColor = true;

            resources.ApplyResources(radioLevelULC, "radioLevelULC");
            radioLevelULC.ForeColor = System.Drawing.Color.White;
            radioLevelULC.Name = "radioLevelULC";
            radioLevelULC.TabStop = true;
            radioLevelULC.UseVisualStyleBackColor = true;

            panelTrans.Controls.Add(radioTransAC);
            panelTrans.Controls.Add(radioTransIP);
            panelTrans.Controls.Add(radioTransBC);
            panelTrans.Controls.Add(radioTransFF);
            resources.ApplyResources(panelTrans, "panelTrans");
            panelTrans.Name = "panelTrans";

            resources.ApplyResources(radioTransAC, "radioTransAC");
            radioTransAC.Checked = true;
            radioTransAC.ForeColor = System.Drawing.Color.White;
            radioTransAC.Name = "radioTransAC";
            radioTransAC.TabStop = true;
            radioTransAC.UseVisualStyleBackColor = true;

            resources.ApplyResources(radioTransIP, "radioTransIP");
            radioTransIP.ForeColor = System.Drawing.Color.White;
            radioTransIP.Name = "radioTransIP";
            radioTransIP.TabStop = true;
            radioTransIP.UseVisualStyleBackColor = true;

            resources.ApplyResources(radioTransBC, "radioTransBC");
            radioTransBC.ForeColor = System.Drawing.Color.White;
            radioTransBC.Name = "radioTransBC";
            radioTransBC.TabStop = true;
            radioTransBC.UseVisualStyleBackColor = true;

            resources.ApplyResources(radioTransFF, "radioTransFF");
            radioTransFF.ForeColor = System.Drawing.Color.White;
            radioTransFF.Name = "radioTransFF";
            radioTransFF.TabStop = true;
            radioTransFF.UseVisualStyleBackColor = true;

            panelMasked.Controls.Add(radioMaskedBSA);
            panelMasked.Controls.Add(radioMasked);
            panelMasked.Controls.Add(radioUnmasked);
            resources.ApplyResources(panelMasked, "panelMasked");
            panelMasked.Name = "panelMasked";

            resources.ApplyResources(radioMaskedBSA, "radioMaskedBSA");
            radioMaskedBSA.ForeColor = System.Drawing.Color.White;
            radioMaskedBSA.Name = "radioMaskedBSA";
            radioMaskedBSA.TabStop = true;
            radioMaskedBSA.UseVisualStyleBackColor = true;

            resources.ApplyResources(radioMasked, "radioMasked");
            radioMasked.ForeColor = System.Drawing.Color.White;
            radioMasked.Name = "radioMasked";
            radioMasked.TabStop = true;
            radioMasked.UseVisualStyleBackColor = true;

            resources.ApplyResources(radioUnmasked, "radioUnmasked");
            radioUnmasked.Checked = true;
            radioUnmasked.ForeColor = System.Drawing.Color.White;
            radioUnmasked.Name = "radioUnmasked";
            radioUnmasked.TabStop = true;
            radioUnmasked.UseVisualStyleBackColor = true;

            panelHeard.Controls.Add(radioHeard);
            panelHeard.Controls.Add(radioNotHeard);
            resources.ApplyResources(panelHeard, "panelHeard");
            panelHeard.Name = "panelHeard";

            resources.ApplyResources(radioHeard, "radioHeard");
            radioHeard.ForeColor = System.Drawing.Color.White;
            radioHeard.Name = "radioHeard";
            radioHeard.TabStop = true;
            radioHeard.UseVisualStyleBackColor = true;

            resources.ApplyResources(radioNotHeard, "radioNotHeard");
            radioNotHeard.Checked = true;
            radioNotHeard.ForeColor = System.Drawing.Color.White;
            radioNotHeard.Name = "radioNotHeard";
            radioNotHeard.TabStop = true;
            radioNotHeard.UseVisualStyleBackColor = true;

            panelAided.Controls.Add(radioAided);
            panelAided.Controls.Add(radioNotAided);
            resources.ApplyResources(panelAided, "panelAided");
            panelAided.Name = "panelAided";

            resources.ApplyResources(radioAided, "radioAided");
            radioAided.ForeColor = System.Drawing.Color.White;
            radioAided.Name = "radioAided";
            radioAided.TabStop = true;
            radioAided.UseVisualStyleBackColor = true;

            resources.ApplyResources(radioNotAided, "radioNotAided");
            radioNotAided.Checked = true;
            radioNotAided.ForeColor = System.Drawing.Color.White;
            radioNotAided.Name = "radioNotAided";
            radioNotAided.TabStop = true;
            radioNotAided.UseVisualStyleBackColor = true;

            groupBoxLineThickness.CaptionFormat = default(ZenveNo.UI.Wrap);
            groupBoxLineThickness.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            groupBoxLineThickness.Controls.Add(radioThicknessThree);
            groupBoxLineThickness.Controls.Add(radioThicknessTwo);
            groupBoxLineThickness.Controls.Add(radioThicknessOne);
            resources.ApplyResources(groupBoxLineThickness, "groupBoxLineThickness");
            groupBoxLineThickness.MinimumSize = new System.Drawing.Size(0, 0);
            groupBoxLineThickness.Name = "groupBoxLineThickness";
            groupBoxLineThickness.TabStop = false;

            resources.ApplyResources(radioThicknessThree, "radioThicknessThree");
            radioThicknessThree.ForeColor = System.Drawing.Color.White;
            radioThicknessThree.Name = "radioThicknessThree";
            radioThicknessThree.TabStop = true;
            radioThicknessThree.UseVisualStyleBackColor = true;

            resources.ApplyResources(radioThicknessTwo, "radioThicknessTwo");
            radioThicknessTwo.ForeColor = System.Drawing.Color.White;
            radioThicknessTwo.Name = "radioThicknessTwo";
            radioThicknessTwo.TabStop = true;
            radioThicknessTwo.UseVisualStyleBackColor = true;

            resources.ApplyResources(radioThicknessOne, "radioThicknessOne");
            radioThicknessOne.Checked = true;
            radioThicknessOne.ForeColor = System.Drawing.Color.White;
            radioThicknessOne.Name = "radioThicknessOne";
            radioThicknessOne.TabStop = true;
            radioThicknessOne.UseVisualStyleBackColor = true;

            groupBoxLineType.CaptionFormat = default(ZenveNo.UI.Wrap);
            groupBoxLineType.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            groupBoxLineType.Controls.Add(pictureBoxNone);
            groupBoxLineType.Controls.Add(radioLineNone);
            groupBoxLineType.Controls.Add(pictureBoxSmallDash);
            groupBoxLineType.Controls.Add(radioLineSmallDash);
            groupBoxLineType.Controls.Add(pictureBoxBigDash);
            groupBoxLineType.Controls.Add(radioLineBigDash);
            groupBoxLineType.Controls.Add(pictureBoxSingle);
            groupBoxLineType.Controls.Add(radioLineSingle);
            resources.ApplyResources(groupBoxLineType, "groupBoxLineType");
            groupBoxLineType.MinimumSize = new System.Drawing.Size(0, 0);
            groupBoxLineType.Name = "groupBoxLineType";
            groupBoxLineType.TabStop = false;

            pictureBoxNone.Image = ZenveNo.SymbolEditor.Properties.Resources.none;
            resources.ApplyResources(pictureBoxNone, "pictureBoxNone");
            pictureBoxNone.Name = "pictureBoxNone";
            pictureBoxNone.TabStop = false;

            resources.ApplyResources(radioLineNone, "radioLineNone");
            radioLineNone.ForeColor = System.Drawing.Color.White;
            radioLineNone.Name = "radioLineNone";
            radioLineNone.TabStop = true;
            radioLineNone.UseVisualStyleBackColor = true;

            pictureBoxSmallDash.BackColor = System.Drawing.Color.White;
            pictureBoxSmallDash.Image = ZenveNo.SymbolEditor.Properties.Resources.smalldashed;
            resources.ApplyResources(pictureBoxSmallDash, "pictureBoxSmallDash");
            pictureBoxSmallDash.Name = "pictureBoxSmallDash";
            pictureBoxSmallDash.TabStop = false;

            resources.ApplyResources(radioLineSmallDash, "radioLineSmallDash");
            radioLineSmallDash.ForeColor = System.Drawing.Color.White;
            radioLineSmallDash.Name = "radioLineSmallDash";
            radioLineSmallDash.TabStop = true;
            radioLineSmallDash.UseVisualStyleBackColor = true;

            pictureBoxBigDash.Image = ZenveNo.SymbolEditor.Properties.Resources.dashed;
            resources.ApplyResources(pictureBoxBigDash, "pictureBoxBigDash");
            pictureBoxBigDash.Name = "pictureBoxBigDash";
            pictureBoxBigDash.TabStop = false;

            resources.ApplyResources(radioLineBigDash, "radioLineBigDash");
            radioLineBigDash.ForeColor = System.Drawing.Color.White;
            radioLineBigDash.Name = "radioLineBigDash";
            radioLineBigDash.TabStop = true;
            radioLineBigDash.UseVisualStyleBackColor = true;

            pictureBoxSingle.Image = ZenveNo.SymbolEditor.Properties.Resources.normal;
            resources.ApplyResources(pictureBoxSingle, "pictureBoxSingle");
            pictureBoxSingle.Name = "pictureBoxSingle";
            pictureBoxSingle.TabStop = false;

            resources.ApplyResources(radioLineSingle, "radioLineSingle");
            radioLineSingle.Checked = true;
            radioLineSingle.ForeColor = System.Drawing.Color.White;
            radioLineSingle.Name = "radioLineSingle";
            radioLineSingle.TabStop = true;
            radioLineSingle.UseVisualStyleBackColor = true;

            tabPageWeber.BackColor = System.Drawing.Color.Transparent;
            tabPageWeber.Controls.Add(groupBoxWeberColor);
            tabPageWeber.Controls.Add(groupBoxWeber);
            resources.ApplyResources(tabPageWeber, "tabPageWeber");
            tabPageWeber.Name = "tabPageWeber";

            groupBoxWeberColor.CaptionFormat = default(ZenveNo.UI.Wrap);
            groupBoxWeberColor.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            groupBoxWeberColor.Controls.Add(panelWeberColor);
            resources.ApplyResources(groupBoxWeberColor, "groupBoxWeberColor");
            groupBoxWeberColor.MinimumSize = new System.Drawing.Size(0, 0);
            groupBoxWeberColor.Name = "groupBoxWeberColor";
            groupBoxWeberColor.TabStop = false;

            panelWeberColor.BackColor = System.Drawing.Color.Black;
            panelWeberColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panelWeberColor.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(panelWeberColor, "panelWeberColor");
            panelWeberColor.Name = "panelWeberColor";
            panelWeberColor.Click += new System.EventHandler(panelWeberColor_Click);

            groupBoxWeber.CaptionFormat = default(ZenveNo.UI.Wrap);
            groupBoxWeber.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            groupBoxWeber.Controls.Add(radioWeberNoReaction);
            groupBoxWeber.Controls.Add(radioWeberNotHeard);
            groupBoxWeber.Controls.Add(radioWeberCenter);
            groupBoxWeber.Controls.Add(radioWeberLeft);
            groupBoxWeber.Controls.Add(radioWeberRight);
            resources.ApplyResources(groupBoxWeber, "groupBoxWeber");
            groupBoxWeber.MinimumSize = new System.Drawing.Size(0, 0);
            groupBoxWeber.Name = "groupBoxWeber";
            groupBoxWeber.TabStop = false;

            resources.ApplyResources(radioWeberNoReaction, "radioWeberNoReaction");
            radioWeberNoReaction.ForeColor = System.Drawing.Color.White;
            radioWeberNoReaction.Name = "radioWeberNoReaction";
            radioWeberNoReaction.UseVisualStyleBackColor = true;

            resources.ApplyResources(radioWeberNotHeard, "radioWeberNotHeard");
            radioWeberNotHeard.ForeColor = System.Drawing.Color.White;
            radioWeberNotHeard.Name = "radioWeberNotHeard";
            radioWeberNotHeard.UseVisualStyleBackColor = true;

            resources.ApplyResources(radioWeberCenter, "radioWeberCenter");
            radioWeberCenter.ForeColor = System.Drawing.Color.White;
            radioWeberCenter.Name = "radioWeberCenter";
            radioWeberCenter.UseVisualStyleBackColor = true;

            resources.ApplyResources(radioWeberLeft, "radioWeberLeft");
            radioWeberLeft.ForeColor = System.Drawing.Color.White;
            radioWeberLeft.Name = "radioWeberLeft";
            radioWeberLeft.UseVisualStyleBackColor = true;

            resources.ApplyResources(radioWeberRight, "radioWeberRight");
            radioWeberRight.Checked = true;
            radioWeberRight.ForeColor = System.Drawing.Color.White;
            radioWeberRight.Name = "radioWeberRight";
            radioWeberRight.TabStop = true;
            radioWeberRight.UseVisualStyleBackColor = true;

            tabPageMld.BackColor = System.Drawing.Color.Transparent;
            tabPageMld.Controls.Add(groupBoxMldColor);
            resources.ApplyResources(tabPageMld, "tabPageMld");
            tabPageMld.Name = "tabPageMld";

            groupBoxMldColor.CaptionFormat = default(ZenveNo.UI.Wrap);
            groupBoxMldColor.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            groupBoxMldColor.Controls.Add(panelMldColor);
            resources.ApplyResources(groupBoxMldColor, "groupBoxMldColor");
            groupBoxMldColor.MinimumSize = new System.Drawing.Size(0, 0);
            groupBoxMldColor.Name = "groupBoxMldColor";
            groupBoxMldColor.TabStop = false;

            panelMldColor.BackColor = System.Drawing.Color.Black;
            panelMldColor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panelMldColor.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(panelMldColor, "panelMldColor");
            panelMldColor.Name = "panelMldColor";
            panelMldColor.Click += new System.EventHandler(panelMldColor_Click);

            resources.ApplyResources(buttonReset, "buttonReset");
            buttonReset.ImageTransparentColor = System.Drawing.Color.Empty;
            buttonReset.Name = "buttonReset";
            buttonReset.Click += new System.EventHandler(buttonReset_Click);

            resources.ApplyResources(buttonSave, "buttonSave");
            buttonSave.ImageTransparentColor = System.Drawing.Color.Empty;
            buttonSave.Name = "buttonSave";
            buttonSave.Click += new System.EventHandler(buttonSave_Click);

            resources.ApplyResources(labelSymbolKey, "labelSymbolKey");
            labelSymbolKey.Name = "labelSymbolKey";
            labelSymbolKey.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;

            pictureBoxExport.Cursor = System.Windows.Forms.Cursors.Hand;
            pictureBoxExport.Image = ZenveNo.SymbolEditor.Properties.Resources.SymbolIcon037;
            resources.ApplyResources(pictureBoxExport, "pictureBoxExport");
            pictureBoxExport.Name = "pictureBoxExport";
            pictureBoxExport.TabStop = false;
            pictureBoxExport.Click += new System.EventHandler(pictureBoxExport_Click);

            pictureBoxBitmap.BackColor = System.Drawing.Color.White;
            pictureBoxBitmap.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(pictureBoxBitmap, "pictureBoxBitmap");
            pictureBoxBitmap.Name = "pictureBoxBitmap";
            pictureBoxBitmap.TabStop = false;

            pictureBoxDeviceBitmap.BackColor = System.Drawing.Color.White;
            pictureBoxDeviceBitmap.Cursor = System.Windows.Forms.Cursors.Hand;
            resources.ApplyResources(pictureBoxDeviceBitmap, "pictureBoxDeviceBitmap");
            pictureBoxDeviceBitmap.Name = "pictureBoxDeviceBitmap";
            pictureBoxDeviceBitmap.TabStop = false;

            panelPreview.BackColor = System.Drawing.Color.FromArgb(255, 255, 255);
            panelPreview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panelPreview.Controls.Add(labelPreview2);
            panelPreview.Controls.Add(labelPreview1);
            panelPreview.Controls.Add(pictureBoxBitmap);
            panelPreview.Controls.Add(pictureBoxDeviceBitmap);
            resources.ApplyResources(panelPreview, "panelPreview");
            panelPreview.Name = "panelPreview";

            svgObjectEditor.BackColor = System.Drawing.Color.Transparent;
            resources.ApplyResources(svgObjectEditor, "svgObjectEditor");
            svgObjectEditor.Name = "svgObjectEditor";

            resources.ApplyResources(labelPreview1, "labelPreview1");
            labelPreview1.Name = "labelPreview1";

            resources.ApplyResources(labelPreview2, "labelPreview2");
            labelPreview2.Name = "labelPreview2";

            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.Transparent;
            Controls.Add(panelPreview);
            Controls.Add(pictureBoxExport);
            Controls.Add(labelSymbolKey);
            Controls.Add(buttonSave);
            Controls.Add(buttonReset);
            Controls.Add(tabControl);
            Controls.Add(svgObjectEditor);
            MaximumSize = new System.Drawing.Size(1016, 600);
            MinimumSize = new System.Drawing.Size(1016, 600);
            Name = "IASymbolEditor";

            tabControl.ResumeLayout(false);
            tabPageToneSpeech.ResumeLayout(false);
            groupBoxToneColor.ResumeLayout(false);
            groupBoxSymbolClass.ResumeLayout(false);
            panelSide.ResumeLayout(false);
            panelSide.PerformLayout();
            panelLevel.ResumeLayout(false);
            panelLevel.PerformLayout();
            panelTrans.ResumeLayout(false);
            panelTrans.PerformLayout();
            panelMasked.ResumeLayout(false);
            panelMasked.PerformLayout();
            panelHeard.ResumeLayout(false);
            panelHeard.PerformLayout();
            panelAided.ResumeLayout(false);
            panelAided.PerformLayout();
            groupBoxLineThickness.ResumeLayout(false);
            groupBoxLineThickness.PerformLayout();
            groupBoxLineType.ResumeLayout(false);
            groupBoxLineType.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)pictureBoxNone).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxSmallDash).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxBigDash).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxSingle).EndInit();
            tabPageWeber.ResumeLayout(false);
            groupBoxWeberColor.ResumeLayout(false);
            groupBoxWeber.ResumeLayout(false);
            groupBoxWeber.PerformLayout();
            tabPageMld.ResumeLayout(false);
            groupBoxMldColor.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)pictureBoxExport).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxBitmap).EndInit();
            ((System.ComponentModel.ISupportInitialize)pictureBoxDeviceBitmap).EndInit();
            panelPreview.ResumeLayout(false);
            panelPreview.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
