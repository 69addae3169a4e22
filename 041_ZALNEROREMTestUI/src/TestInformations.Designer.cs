namespace ZALNERO.REM.TestUI
{
	using ZenveNo.UI;
	using ZALNERO.REM.SettingsUI;

	partial class TestInformations
	{
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TestInformations));
			this.panel1 = new ZenveNo.UI.Panel();
			this.arc5 = new ZenveNo.UI.Arc();
			this.tableLayoutPanel3 = new ZenveNo.UI.TableLayoutPanel();
			this.bottomPanel = new ZenveNo.UI.Panel();
			this.lvCurve = new ListCurveInformation();
			this.tableLayoutPanel1 = new ZenveNo.UI.TableLayoutPanel();
			this.panel5 = new ZenveNo.UI.Panel();
			this.lbiAdditionalNotes = new ZenveNo.UI.Label();
			this.tbAdditionalNotes = new System.Windows.Forms.TextBox();
			this.panel4 = new ZenveNo.UI.Panel();
			this.tableLayoutPanel4 = new ZenveNo.UI.TableLayoutPanel();
			this.panel3 = new ZenveNo.UI.Panel();
			this.fittingPrescriptionPanel = new ZenveNo.UI.Panel();
			this.tableLayoutPanel5 = new ZenveNo.UI.TableLayoutPanel();
			this.lbiPreset2 = new ZenveNo.UI.Label();
			this.lbiPreset1 = new ZenveNo.UI.Label();
			this.couplerTypeSelector = new ZenveNo.UI.ComboBox();
			this.cbPreset1 = new ZenveNo.UI.ComboBox();
			this.lbiTestDate = new ZenveNo.UI.Label();
			this.lbiDeviceType = new ZenveNo.UI.Label();
			this.transducerSelector = new ZALNERO.REM.SettingsUI.TransducerComboBox();
			this.ageSelector = new ZALNERO.REM.SettingsUI.AgeComboBox();
			this.lbiPatientAge = new ZenveNo.UI.Label();
			this.lbiGender = new ZenveNo.UI.Label();
			this.clientTypeSelector = new ZenveNo.UI.ComboBox();
			this.lbiVentSize = new ZenveNo.UI.Label();
			this.ventSizeSelector = new ZALNERO.REM.SettingsUI.VentSizeComboBox();
			this.lbiHearingAidType = new ZenveNo.UI.Label();
			this.hearingAidSelector = new ZALNERO.REM.SettingsUI.HearingAidComboBox();
			this.lbiMicCalibrationLevel = new ZenveNo.UI.Label();
			this.genderSelector = new ZenveNo.UI.ComboBox();
			this.hearingAidExperienceSelector = new ZenveNo.UI.ComboBox();
			this.lbiFineTune = new ZenveNo.UI.Label();
			((System.Windows.Forms.Control)this.panel1).SuspendLayout();
			((System.Windows.Forms.Control)this.tableLayoutPanel3).SuspendLayout();
			((System.Windows.Forms.Control)this.bottomPanel).SuspendLayout();
			((System.Windows.Forms.Control)this.panel5).SuspendLayout();
			((System.Windows.Forms.Control)this.panel4).SuspendLayout();
			((System.Windows.Forms.Control)this.fittingPrescriptionPanel).SuspendLayout();
			((System.Windows.Forms.Control)this.panel3).SuspendLayout();
			((System.Windows.Forms.Control)this.tableLayoutPanel5).SuspendLayout();
			((System.Windows.Forms.Control)this).SuspendLayout();
			((System.Windows.Forms.Control)this.panel1).Controls.Add(
				(System.Windows.Forms.Control)this.arc5);
			((System.Windows.Forms.Control)this.panel1).Controls.Add(
				(System.Windows.Forms.Control)this.tableLayoutPanel3);
			resources.ApplyResources(
				(object)this.panel1,
				(string)StringLookup2.ResourceStrings.Get(19384));
			((System.Windows.Forms.Control)this.panel1).Name =
				StringLookup2.ResourceStrings.Get(19400);
			this.arc5.Align = (Arc.Alignment)0;
			((System.Windows.Forms.Control)this.arc5).BackColor =
				System.Drawing.Color.Transparent;
			resources.ApplyResources(
				(object)this.arc5,
				(string)StringLookup2.ResourceStrings.Get(19416));
			((System.Windows.Forms.Control)this.arc5).Name =
				StringLookup2.ResourceStrings.Get(19428);
			resources.ApplyResources(
				(object)this.tableLayoutPanel3,
				(string)StringLookup2.ResourceStrings.Get(19440));
			((System.Windows.Forms.TableLayoutPanel)this.tableLayoutPanel3).Controls.Add(
				(System.Windows.Forms.Control)this.bottomPanel,
				0,
				5);
			((System.Windows.Forms.TableLayoutPanel)this.tableLayoutPanel3).Controls.Add(
				(System.Windows.Forms.Control)this.panel5,
				0,
				4);
			((System.Windows.Forms.TableLayoutPanel)this.tableLayoutPanel3).Controls.Add(
				(System.Windows.Forms.Control)this.panel4,
				0,
				3);
			((System.Windows.Forms.TableLayoutPanel)this.tableLayoutPanel3).Controls.Add(
				(System.Windows.Forms.Control)this.fittingPrescriptionPanel,
				0,
				2);
			((System.Windows.Forms.Control)this.tableLayoutPanel3).Name =
				StringLookup2.ResourceStrings.Get(19478);
			resources.ApplyResources(
				(object)this.bottomPanel,
				(string)StringLookup2.ResourceStrings.Get(19516));
			this.bottomPanel.BackColor =
				System.Drawing.Color.White;
			((System.Windows.Forms.Control)this.bottomPanel).Controls.Add(
				(System.Windows.Forms.Control)this.lvCurve);
			((System.Windows.Forms.Control)this.bottomPanel).Controls.Add(
				(System.Windows.Forms.Control)this.tableLayoutPanel1);
			this.bottomPanel.DropShadow = true;
			((System.Windows.Forms.Control)this.bottomPanel).Name =
				StringLookup2.ResourceStrings.Get(19552);
			this.bottomPanel.RoundCorners = (Corners)30;
			resources.ApplyResources(
				(object)this.lvCurve,
				(string)StringLookup2.ResourceStrings.Get(19588));
			this.lvCurve.BackColor =
				System.Drawing.Color.Transparent;
			((System.Windows.Forms.ListView)this.lvCurve).BorderStyle =
				System.Windows.Forms.BorderStyle.None;
			((System.Windows.Forms.ListView)this.lvCurve).CheckBoxes = true;
			((System.Windows.Forms.ListView)this.lvCurve).FullRowSelect = true;
			((System.Windows.Forms.ListView)this.lvCurve).MultiSelect = false;
			((System.Windows.Forms.Control)this.lvCurve).Name =
				StringLookup2.ResourceStrings.Get(19634);
			this.lvCurve.OwnerDraw = false;
			((System.Windows.Forms.ListView)this.lvCurve).ShowGroups = false;
			((System.Windows.Forms.ListView)this.lvCurve).UseCompatibleStateImageBehavior =
				false;
			this.lvCurve.View = System.Windows.Forms.View.SmallIcon;
			resources.ApplyResources(
				(object)this.tableLayoutPanel1,
				(string)StringLookup2.ResourceStrings.Get(19680));
			((System.Windows.Forms.Control)this.tableLayoutPanel1).Name =
				StringLookup2.ResourceStrings.Get(19718);
			resources.ApplyResources(
				(object)this.panel5,
				(string)StringLookup2.ResourceStrings.Get(19756));
			this.panel5.BackColor =
				System.Drawing.Color.White;
			((System.Windows.Forms.Control)this.panel5).Controls.Add(
				(System.Windows.Forms.Control)this.lbiAdditionalNotes);
			((System.Windows.Forms.Control)this.panel5).Controls.Add(
				(System.Windows.Forms.Control)this.tbAdditionalNotes);
			this.panel5.DropShadow = true;
			((System.Windows.Forms.Control)this.panel5).Name =
				StringLookup2.ResourceStrings.Get(19790);
			this.panel5.RoundCorners = (Corners)30;
			resources.ApplyResources(
				(object)this.lbiAdditionalNotes,
				(string)StringLookup2.ResourceStrings.Get(19824));
			this.lbiAdditionalNotes.BorderColor =
				System.Drawing.Color.FromArgb(60, 0, 0, 0);
			this.lbiAdditionalNotes.BorderWidth = 1f;
			this.lbiAdditionalNotes.ForeColor = System.Drawing.Color.Black;
			((System.Windows.Forms.Control)this.lbiAdditionalNotes).Name =
				StringLookup2.ResourceStrings.Get(19840);
			this.lbiAdditionalNotes.PaintType = (Label.PaintTypes)2;
			this.lbiAdditionalNotes.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			resources.ApplyResources(
				(object)this.tbAdditionalNotes,
				(string)StringLookup2.ResourceStrings.Get(19856));
			((System.Windows.Forms.Control)this.tbAdditionalNotes).BackColor =
				System.Drawing.Color.White;
			((System.Windows.Forms.TextBoxBase)this.tbAdditionalNotes).BorderStyle =
				System.Windows.Forms.BorderStyle.None;
			((System.Windows.Forms.Control)this.tbAdditionalNotes).Name =
				StringLookup2.ResourceStrings.Get(19880);
			((System.Windows.Forms.Control)this.tbAdditionalNotes).TextChanged +=
				new System.EventHandler(this.OnAdditionalNotesTextChanged);
			resources.ApplyResources(
				(object)this.panel4,
				(string)StringLookup2.ResourceStrings.Get(19904));
			this.panel4.BackColor =
				System.Drawing.Color.White;
			((System.Windows.Forms.Control)this.panel4).Controls.Add(
				(System.Windows.Forms.Control)this.tableLayoutPanel4);
			this.panel4.DropShadow = true;
			((System.Windows.Forms.Control)this.panel4).Name =
				StringLookup2.ResourceStrings.Get(19926);
			this.panel4.RoundCorners = (Corners)30;
			resources.ApplyResources(
				(object)this.tableLayoutPanel4,
				(string)StringLookup2.ResourceStrings.Get(19948));
			((System.Windows.Forms.Control)this.tableLayoutPanel4).Name =
				StringLookup2.ResourceStrings.Get(19984);
			resources.ApplyResources(
				(object)this.fittingPrescriptionPanel,
				(string)StringLookup2.ResourceStrings.Get(20020));
			this.fittingPrescriptionPanel.BackColor =
				System.Drawing.Color.FromArgb(60, 0, 0, 0);
			((System.Windows.Forms.Control)this.fittingPrescriptionPanel).Controls.Add(
				(System.Windows.Forms.Control)this.panel3);
			this.fittingPrescriptionPanel.DropShadow = true;
			((System.Windows.Forms.Control)this.fittingPrescriptionPanel).Name =
				StringLookup2.ResourceStrings.Get(20036);
			this.fittingPrescriptionPanel.RoundCorners = (Corners)30;
			resources.ApplyResources(
				(object)this.panel3,
				(string)StringLookup2.ResourceStrings.Get(20052));
			this.panel3.BackColor =
				System.Drawing.Color.White;
			((System.Windows.Forms.Control)this.panel3).Controls.Add(
				(System.Windows.Forms.Control)this.tableLayoutPanel5);
			((System.Windows.Forms.Control)this.panel3).Controls.Add(
				(System.Windows.Forms.Control)this.lbiFineTune);
			((System.Windows.Forms.Control)this.panel3).Name =
				StringLookup2.ResourceStrings.Get(20080);
			this.panel3.RoundCorners = (Corners)30;
			resources.ApplyResources(
				(object)this.tableLayoutPanel5,
				(string)StringLookup2.ResourceStrings.Get(20108));
			((System.Windows.Forms.TableLayoutPanel)this.tableLayoutPanel5).Controls.Add(
				(System.Windows.Forms.Control)this.lbiPreset2,
				0,
				3);
			((System.Windows.Forms.TableLayoutPanel)this.tableLayoutPanel5).Controls.Add(
				(System.Windows.Forms.Control)this.lbiPreset1,
				0,
				0);
			((System.Windows.Forms.TableLayoutPanel)this.tableLayoutPanel5).Controls.Add(
				(System.Windows.Forms.Control)this.couplerTypeSelector,
				1,
				8);
			((System.Windows.Forms.TableLayoutPanel)this.tableLayoutPanel5).Controls.Add(
				(System.Windows.Forms.Control)this.cbPreset1,
				1,
				0);
			((System.Windows.Forms.TableLayoutPanel)this.tableLayoutPanel5).Controls.Add(
				(System.Windows.Forms.Control)this.lbiTestDate,
				0,
				8);
			((System.Windows.Forms.TableLayoutPanel)this.tableLayoutPanel5).Controls.Add(
				(System.Windows.Forms.Control)this.lbiDeviceType,
				0,
				1);
			((System.Windows.Forms.TableLayoutPanel)this.tableLayoutPanel5).Controls.Add(
				(System.Windows.Forms.Control)this.transducerSelector,
				1,
				7);
			((System.Windows.Forms.TableLayoutPanel)this.tableLayoutPanel5).Controls.Add(
				(System.Windows.Forms.Control)this.ageSelector,
				1,
				1);
			((System.Windows.Forms.TableLayoutPanel)this.tableLayoutPanel5).Controls.Add(
				(System.Windows.Forms.Control)this.lbiPatientAge,
				0,
				7);
			((System.Windows.Forms.TableLayoutPanel)this.tableLayoutPanel5).Controls.Add(
				(System.Windows.Forms.Control)this.lbiGender,
				0,
				2);
			((System.Windows.Forms.TableLayoutPanel)this.tableLayoutPanel5).Controls.Add(
				(System.Windows.Forms.Control)this.clientTypeSelector,
				1,
				2);
			((System.Windows.Forms.TableLayoutPanel)this.tableLayoutPanel5).Controls.Add(
				(System.Windows.Forms.Control)this.lbiVentSize,
				0,
				6);
			((System.Windows.Forms.TableLayoutPanel)this.tableLayoutPanel5).Controls.Add(
				(System.Windows.Forms.Control)this.ventSizeSelector,
				1,
				6);
			((System.Windows.Forms.TableLayoutPanel)this.tableLayoutPanel5).Controls.Add(
				(System.Windows.Forms.Control)this.lbiHearingAidType,
				0,
				5);
			((System.Windows.Forms.TableLayoutPanel)this.tableLayoutPanel5).Controls.Add(
				(System.Windows.Forms.Control)this.hearingAidSelector,
				1,
				5);
			((System.Windows.Forms.TableLayoutPanel)this.tableLayoutPanel5).Controls.Add(
				(System.Windows.Forms.Control)this.lbiMicCalibrationLevel,
				0,
				4);
			((System.Windows.Forms.TableLayoutPanel)this.tableLayoutPanel5).Controls.Add(
				(System.Windows.Forms.Control)this.genderSelector,
				1,
				3);
			((System.Windows.Forms.TableLayoutPanel)this.tableLayoutPanel5).Controls.Add(
				(System.Windows.Forms.Control)this.hearingAidExperienceSelector,
				1,
				4);
			((System.Windows.Forms.Control)this.tableLayoutPanel5).Name =
				StringLookup2.ResourceStrings.Get(20146);
			resources.ApplyResources(
				(object)this.lbiPreset2,
				(string)StringLookup2.ResourceStrings.Get(20184));
			this.lbiPreset2.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
			this.lbiPreset2.BorderWidth = 1f;
			this.lbiPreset2.ForeColor = System.Drawing.Color.Black;
			((System.Windows.Forms.Control)this.lbiPreset2).Name =
				StringLookup2.ResourceStrings.Get(20210);
			this.lbiPreset2.PaintType = (Label.PaintTypes)2;
			this.lbiPreset2.RequiredIndicatorAlign = System.Drawing.ContentAlignment.MiddleRight;
			resources.ApplyResources(
				(object)this.lbiPreset1,
				(string)StringLookup2.ResourceStrings.Get(20236));
			this.lbiPreset1.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
			this.lbiPreset1.BorderWidth = 1f;
			this.lbiPreset1.ForeColor = System.Drawing.Color.Black;
			((System.Windows.Forms.Control)this.lbiPreset1).Name =
				StringLookup2.ResourceStrings.Get(20258);
			this.lbiPreset1.PaintType = (Label.PaintTypes)2;
			this.lbiPreset1.RequiredIndicatorAlign = System.Drawing.ContentAlignment.MiddleRight;
			resources.ApplyResources(
				(object)this.couplerTypeSelector,
				(string)StringLookup2.ResourceStrings.Get(20280));
			this.couplerTypeSelector.BackColor =
				System.Drawing.SystemColors.Control;
			this.couplerTypeSelector.DrawMode =
				System.Windows.Forms.DrawMode.OwnerDrawFixed;
			((System.Windows.Forms.ComboBox)this.couplerTypeSelector).DropDownWidth = 120;
			((System.Windows.Forms.ListControl)this.couplerTypeSelector).FormattingEnabled = true;
			((System.Windows.Forms.Control)this.couplerTypeSelector).Name =
				StringLookup2.ResourceStrings.Get(20322);
			((System.Windows.Forms.ComboBox)this.couplerTypeSelector).SelectionChangeCommitted +=
				new System.EventHandler(this.OnCouplerTypeSelectionChanged);
			resources.ApplyResources(
				(object)this.cbPreset1,
				(string)StringLookup2.ResourceStrings.Get(20364));
			this.cbPreset1.BackColor =
				System.Drawing.SystemColors.Control;
			this.cbPreset1.DrawMode =
				System.Windows.Forms.DrawMode.OwnerDrawFixed;
			((System.Windows.Forms.ComboBox)this.cbPreset1).DropDownWidth = 120;
			((System.Windows.Forms.ListControl)this.cbPreset1).FormattingEnabled = true;
			((System.Windows.Forms.Control)this.cbPreset1).Name =
				StringLookup2.ResourceStrings.Get(20408);
			((System.Windows.Forms.ComboBox)this.cbPreset1).SelectionChangeCommitted +=
				new System.EventHandler(this.OnPresetSelectionChanged);
			resources.ApplyResources(
				(object)this.lbiTestDate,
				(string)StringLookup2.ResourceStrings.Get(20452));
			this.lbiTestDate.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
			this.lbiTestDate.BorderWidth = 1f;
			this.lbiTestDate.ForeColor = System.Drawing.Color.Black;
			((System.Windows.Forms.Control)this.lbiTestDate).Name =
				StringLookup2.ResourceStrings.Get(20488);
			this.lbiTestDate.PaintType = (Label.PaintTypes)2;
			this.lbiTestDate.RequiredIndicatorAlign = System.Drawing.ContentAlignment.MiddleRight;
			resources.ApplyResources(
				(object)this.lbiDeviceType,
				(string)StringLookup2.ResourceStrings.Get(20524));
			this.lbiDeviceType.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
			this.lbiDeviceType.BorderWidth = 1f;
			this.lbiDeviceType.ForeColor = System.Drawing.Color.Black;
			((System.Windows.Forms.Control)this.lbiDeviceType).Name =
				StringLookup2.ResourceStrings.Get(20544);
			this.lbiDeviceType.PaintType = (Label.PaintTypes)2;
			this.lbiDeviceType.RequiredIndicatorAlign = System.Drawing.ContentAlignment.MiddleRight;
			resources.ApplyResources(
				(object)this.transducerSelector,
				(string)StringLookup2.ResourceStrings.Get(20564));
			((ZenveNo.UI.ComboBox)this.transducerSelector).BackColor =
				System.Drawing.SystemColors.Control;
			((ZenveNo.UI.ComboBox)this.transducerSelector).DrawMode =
				System.Windows.Forms.DrawMode.OwnerDrawFixed;
			((System.Windows.Forms.ComboBox)this.transducerSelector).DropDownWidth = 120;
			((System.Windows.Forms.ListControl)this.transducerSelector).FormattingEnabled =
				true;
			((System.Windows.Forms.Control)this.transducerSelector).Name =
				StringLookup2.ResourceStrings.Get(20606);
			this.transducerSelector.SelectedItem = unchecked((ZenveNo.FittingPrescription.Transducers)(-1));
			((System.Windows.Forms.ComboBox)this.transducerSelector).SelectionChangeCommitted +=
				new System.EventHandler(this.OnTransducerSelectionChanged);
			resources.ApplyResources(
				(object)this.ageSelector,
				(string)StringLookup2.ResourceStrings.Get(20648));
			((ZenveNo.UI.ComboBox)this.ageSelector).BackColor =
				System.Drawing.SystemColors.Control;
			((ZenveNo.UI.ComboBox)this.ageSelector).DrawMode =
				System.Windows.Forms.DrawMode.OwnerDrawFixed;
			((System.Windows.Forms.ComboBox)this.ageSelector).DropDownWidth = 120;
			((System.Windows.Forms.ListControl)this.ageSelector).FormattingEnabled = true;
			((System.Windows.Forms.ComboBox)this.ageSelector).Items.AddRange(
				new object[]
				{
					resources.GetString(StringLookup2.ResourceStrings.Get(20674)),
					resources.GetString(StringLookup2.ResourceStrings.Get(20712)),
					resources.GetString(StringLookup2.ResourceStrings.Get(20752)),
					resources.GetString(StringLookup2.ResourceStrings.Get(20792)),
					resources.GetString(StringLookup2.ResourceStrings.Get(20832)),
					resources.GetString(StringLookup2.ResourceStrings.Get(20872)),
					resources.GetString(StringLookup2.ResourceStrings.Get(20912)),
					resources.GetString(StringLookup2.ResourceStrings.Get(20952)),
					resources.GetString(StringLookup2.ResourceStrings.Get(20992)),
					resources.GetString(StringLookup2.ResourceStrings.Get(21032)),
					resources.GetString(StringLookup2.ResourceStrings.Get(21072)),
					resources.GetString(StringLookup2.ResourceStrings.Get(21114)),
					resources.GetString(StringLookup2.ResourceStrings.Get(21156)),
					resources.GetString(StringLookup2.ResourceStrings.Get(21198)),
					resources.GetString(StringLookup2.ResourceStrings.Get(21240)),
					resources.GetString(StringLookup2.ResourceStrings.Get(21282)),
					resources.GetString(StringLookup2.ResourceStrings.Get(21324)),
					resources.GetString(StringLookup2.ResourceStrings.Get(21366)),
					resources.GetString(StringLookup2.ResourceStrings.Get(21408)),
					resources.GetString(StringLookup2.ResourceStrings.Get(21450)),
					resources.GetString(StringLookup2.ResourceStrings.Get(21492)),
					resources.GetString(StringLookup2.ResourceStrings.Get(21534)),
					resources.GetString(StringLookup2.ResourceStrings.Get(21576)),
					resources.GetString(StringLookup2.ResourceStrings.Get(21618)),
					resources.GetString(StringLookup2.ResourceStrings.Get(21660)),
					resources.GetString(StringLookup2.ResourceStrings.Get(21702)),
					resources.GetString(StringLookup2.ResourceStrings.Get(21744)),
					resources.GetString(StringLookup2.ResourceStrings.Get(21786)),
					resources.GetString(StringLookup2.ResourceStrings.Get(21828)),
					resources.GetString(StringLookup2.ResourceStrings.Get(21870)),
					resources.GetString(StringLookup2.ResourceStrings.Get(21912)),
					resources.GetString(StringLookup2.ResourceStrings.Get(21954)),
					resources.GetString(StringLookup2.ResourceStrings.Get(21996)),
					resources.GetString(StringLookup2.ResourceStrings.Get(22038)),
					resources.GetString(StringLookup2.ResourceStrings.Get(22080)),
					resources.GetString(StringLookup2.ResourceStrings.Get(22122)),
					resources.GetString(StringLookup2.ResourceStrings.Get(22164)),
					resources.GetString(StringLookup2.ResourceStrings.Get(22206)),
					resources.GetString(StringLookup2.ResourceStrings.Get(22248)),
					resources.GetString(StringLookup2.ResourceStrings.Get(22290)),
					resources.GetString(StringLookup2.ResourceStrings.Get(22332)),
					resources.GetString(StringLookup2.ResourceStrings.Get(22374)),
					resources.GetString(StringLookup2.ResourceStrings.Get(22416)),
					resources.GetString(StringLookup2.ResourceStrings.Get(22458)),
					resources.GetString(StringLookup2.ResourceStrings.Get(22500)),
					resources.GetString(StringLookup2.ResourceStrings.Get(22542)),
					resources.GetString(StringLookup2.ResourceStrings.Get(22584)),
					resources.GetString(StringLookup2.ResourceStrings.Get(22626)),
					resources.GetString(StringLookup2.ResourceStrings.Get(22668)),
					resources.GetString(StringLookup2.ResourceStrings.Get(22710)),
					resources.GetString(StringLookup2.ResourceStrings.Get(22752)),
					resources.GetString(StringLookup2.ResourceStrings.Get(22794)),
					resources.GetString(StringLookup2.ResourceStrings.Get(22836)),
					resources.GetString(StringLookup2.ResourceStrings.Get(22878)),
					resources.GetString(StringLookup2.ResourceStrings.Get(22920)),
					resources.GetString(StringLookup2.ResourceStrings.Get(22962)),
					resources.GetString(StringLookup2.ResourceStrings.Get(23004)),
					resources.GetString(StringLookup2.ResourceStrings.Get(23046)),
					resources.GetString(StringLookup2.ResourceStrings.Get(23088)),
					resources.GetString(StringLookup2.ResourceStrings.Get(23130)),
					resources.GetString(StringLookup2.ResourceStrings.Get(23172)),
					resources.GetString(StringLookup2.ResourceStrings.Get(23214)),
					resources.GetString(StringLookup2.ResourceStrings.Get(23256)),
					resources.GetString(StringLookup2.ResourceStrings.Get(23298)),
					resources.GetString(StringLookup2.ResourceStrings.Get(23340)),
					resources.GetString(StringLookup2.ResourceStrings.Get(23382)),
					resources.GetString(StringLookup2.ResourceStrings.Get(23424)),
					resources.GetString(StringLookup2.ResourceStrings.Get(23466)),
					resources.GetString(StringLookup2.ResourceStrings.Get(23508)),
					resources.GetString(StringLookup2.ResourceStrings.Get(23550)),
					resources.GetString(StringLookup2.ResourceStrings.Get(23592)),
					resources.GetString(StringLookup2.ResourceStrings.Get(23634)),
					resources.GetString(StringLookup2.ResourceStrings.Get(23676)),
					resources.GetString(StringLookup2.ResourceStrings.Get(23718)),
					resources.GetString(StringLookup2.ResourceStrings.Get(23760)),
					resources.GetString(StringLookup2.ResourceStrings.Get(23802)),
					resources.GetString(StringLookup2.ResourceStrings.Get(23844)),
					resources.GetString(StringLookup2.ResourceStrings.Get(23886)),
					resources.GetString(StringLookup2.ResourceStrings.Get(23928)),
					resources.GetString(StringLookup2.ResourceStrings.Get(23970)),
					resources.GetString(StringLookup2.ResourceStrings.Get(24012)),
					resources.GetString(StringLookup2.ResourceStrings.Get(24054)),
					resources.GetString(StringLookup2.ResourceStrings.Get(24096)),
					resources.GetString(StringLookup2.ResourceStrings.Get(24138)),
					resources.GetString(StringLookup2.ResourceStrings.Get(24180)),
					resources.GetString(StringLookup2.ResourceStrings.Get(24222)),
					resources.GetString(StringLookup2.ResourceStrings.Get(24264)),
					resources.GetString(StringLookup2.ResourceStrings.Get(24306)),
					resources.GetString(StringLookup2.ResourceStrings.Get(24348)),
					resources.GetString(StringLookup2.ResourceStrings.Get(24390)),
					resources.GetString(StringLookup2.ResourceStrings.Get(24432)),
					resources.GetString(StringLookup2.ResourceStrings.Get(24474)),
					resources.GetString(StringLookup2.ResourceStrings.Get(24516)),
					resources.GetString(StringLookup2.ResourceStrings.Get(24558)),
					resources.GetString(StringLookup2.ResourceStrings.Get(24600)),
					resources.GetString(StringLookup2.ResourceStrings.Get(24642)),
					resources.GetString(StringLookup2.ResourceStrings.Get(24684)),
					resources.GetString(StringLookup2.ResourceStrings.Get(24726)),
					resources.GetString(StringLookup2.ResourceStrings.Get(24768)),
					resources.GetString(StringLookup2.ResourceStrings.Get(24810)),
					resources.GetString(StringLookup2.ResourceStrings.Get(24852)),
					resources.GetString(StringLookup2.ResourceStrings.Get(24896)),
					resources.GetString(StringLookup2.ResourceStrings.Get(24940)),
					resources.GetString(StringLookup2.ResourceStrings.Get(24984)),
					resources.GetString(StringLookup2.ResourceStrings.Get(25028)),
					resources.GetString(StringLookup2.ResourceStrings.Get(25072)),
					resources.GetString(StringLookup2.ResourceStrings.Get(25116)),
					resources.GetString(StringLookup2.ResourceStrings.Get(25160)),
					resources.GetString(StringLookup2.ResourceStrings.Get(25204)),
					resources.GetString(StringLookup2.ResourceStrings.Get(25248)),
					resources.GetString(StringLookup2.ResourceStrings.Get(25292)),
					resources.GetString(StringLookup2.ResourceStrings.Get(25336)),
					resources.GetString(StringLookup2.ResourceStrings.Get(25380)),
					resources.GetString(StringLookup2.ResourceStrings.Get(25424)),
					resources.GetString(StringLookup2.ResourceStrings.Get(25468)),
					resources.GetString(StringLookup2.ResourceStrings.Get(25512)),
					resources.GetString(StringLookup2.ResourceStrings.Get(25556)),
					resources.GetString(StringLookup2.ResourceStrings.Get(25600)),
					resources.GetString(StringLookup2.ResourceStrings.Get(25644)),
					resources.GetString(StringLookup2.ResourceStrings.Get(25688)),
					resources.GetString(StringLookup2.ResourceStrings.Get(25732)),
					resources.GetString(StringLookup2.ResourceStrings.Get(25776)),
					resources.GetString(StringLookup2.ResourceStrings.Get(25820)),
					resources.GetString(StringLookup2.ResourceStrings.Get(25864)),
					resources.GetString(StringLookup2.ResourceStrings.Get(25908)),
					resources.GetString(StringLookup2.ResourceStrings.Get(25952)),
					resources.GetString(StringLookup2.ResourceStrings.Get(25996)),
					resources.GetString(StringLookup2.ResourceStrings.Get(26040)),
					resources.GetString(StringLookup2.ResourceStrings.Get(26084)),
					resources.GetString(StringLookup2.ResourceStrings.Get(26128)),
					resources.GetString(StringLookup2.ResourceStrings.Get(26172)),
					resources.GetString(StringLookup2.ResourceStrings.Get(26216)),
					resources.GetString(StringLookup2.ResourceStrings.Get(26260)),
					resources.GetString(StringLookup2.ResourceStrings.Get(26304)),
					resources.GetString(StringLookup2.ResourceStrings.Get(26348)),
					resources.GetString(StringLookup2.ResourceStrings.Get(26392)),
					resources.GetString(StringLookup2.ResourceStrings.Get(26436)),
					resources.GetString(StringLookup2.ResourceStrings.Get(26480)),
					resources.GetString(StringLookup2.ResourceStrings.Get(26524)),
					resources.GetString(StringLookup2.ResourceStrings.Get(26568)),
					resources.GetString(StringLookup2.ResourceStrings.Get(26612)),
					resources.GetString(StringLookup2.ResourceStrings.Get(26656)),
					resources.GetString(StringLookup2.ResourceStrings.Get(26700)),
					resources.GetString(StringLookup2.ResourceStrings.Get(26744)),
					resources.GetString(StringLookup2.ResourceStrings.Get(26788)),
					resources.GetString(StringLookup2.ResourceStrings.Get(26832)),
					resources.GetString(StringLookup2.ResourceStrings.Get(26876)),
					resources.GetString(StringLookup2.ResourceStrings.Get(26920)),
					resources.GetString(StringLookup2.ResourceStrings.Get(26964)),
					resources.GetString(StringLookup2.ResourceStrings.Get(27008)),
					resources.GetString(StringLookup2.ResourceStrings.Get(27052)),
					resources.GetString(StringLookup2.ResourceStrings.Get(27096)),
					resources.GetString(StringLookup2.ResourceStrings.Get(27140)),
					resources.GetString(StringLookup2.ResourceStrings.Get(27184)),
					resources.GetString(StringLookup2.ResourceStrings.Get(27228)),
					resources.GetString(StringLookup2.ResourceStrings.Get(27272)),
					resources.GetString(StringLookup2.ResourceStrings.Get(27316)),
					resources.GetString(StringLookup2.ResourceStrings.Get(27360)),
					resources.GetString(StringLookup2.ResourceStrings.Get(27404)),
					resources.GetString(StringLookup2.ResourceStrings.Get(27448)),
					resources.GetString(StringLookup2.ResourceStrings.Get(27492)),
					resources.GetString(StringLookup2.ResourceStrings.Get(27536)),
					resources.GetString(StringLookup2.ResourceStrings.Get(27580)),
					resources.GetString(StringLookup2.ResourceStrings.Get(27624)),
					resources.GetString(StringLookup2.ResourceStrings.Get(27668)),
					resources.GetString(StringLookup2.ResourceStrings.Get(27712)),
					resources.GetString(StringLookup2.ResourceStrings.Get(27756)),
					resources.GetString(StringLookup2.ResourceStrings.Get(27800)),
					resources.GetString(StringLookup2.ResourceStrings.Get(27844)),
					resources.GetString(StringLookup2.ResourceStrings.Get(27888)),
					resources.GetString(StringLookup2.ResourceStrings.Get(27932)),
					resources.GetString(StringLookup2.ResourceStrings.Get(27976)),
					resources.GetString(StringLookup2.ResourceStrings.Get(28020)),
					resources.GetString(StringLookup2.ResourceStrings.Get(28064)),
					resources.GetString(StringLookup2.ResourceStrings.Get(28108)),
					resources.GetString(StringLookup2.ResourceStrings.Get(28152)),
					resources.GetString(StringLookup2.ResourceStrings.Get(28196)),
					resources.GetString(StringLookup2.ResourceStrings.Get(28240)),
					resources.GetString(StringLookup2.ResourceStrings.Get(28284)),
					resources.GetString(StringLookup2.ResourceStrings.Get(28328)),
					resources.GetString(StringLookup2.ResourceStrings.Get(28372)),
					resources.GetString(StringLookup2.ResourceStrings.Get(28416)),
					resources.GetString(StringLookup2.ResourceStrings.Get(28460)),
					resources.GetString(StringLookup2.ResourceStrings.Get(28504)),
					resources.GetString(StringLookup2.ResourceStrings.Get(28548)),
					resources.GetString(StringLookup2.ResourceStrings.Get(28592)),
					resources.GetString(StringLookup2.ResourceStrings.Get(28636)),
					resources.GetString(StringLookup2.ResourceStrings.Get(28680)),
					resources.GetString(StringLookup2.ResourceStrings.Get(28724)),
					resources.GetString(StringLookup2.ResourceStrings.Get(28768)),
					resources.GetString(StringLookup2.ResourceStrings.Get(28812)),
					resources.GetString(StringLookup2.ResourceStrings.Get(28856)),
					resources.GetString(StringLookup2.ResourceStrings.Get(28900)),
					resources.GetString(StringLookup2.ResourceStrings.Get(28944)),
					resources.GetString(StringLookup2.ResourceStrings.Get(28988)),
					resources.GetString(StringLookup2.ResourceStrings.Get(29032)),
					resources.GetString(StringLookup2.ResourceStrings.Get(29076)),
					resources.GetString(StringLookup2.ResourceStrings.Get(29120)),
					resources.GetString(StringLookup2.ResourceStrings.Get(29164)),
					resources.GetString(StringLookup2.ResourceStrings.Get(29208)),
					resources.GetString(StringLookup2.ResourceStrings.Get(29252)),
					resources.GetString(StringLookup2.ResourceStrings.Get(29296)),
					resources.GetString(StringLookup2.ResourceStrings.Get(29340)),
					resources.GetString(StringLookup2.ResourceStrings.Get(29384)),
					resources.GetString(StringLookup2.ResourceStrings.Get(29428)),
					resources.GetString(StringLookup2.ResourceStrings.Get(29472)),
					resources.GetString(StringLookup2.ResourceStrings.Get(29516)),
					resources.GetString(StringLookup2.ResourceStrings.Get(29560)),
					resources.GetString(StringLookup2.ResourceStrings.Get(29604)),
					resources.GetString(StringLookup2.ResourceStrings.Get(29648)),
					resources.GetString(StringLookup2.ResourceStrings.Get(29692)),
					resources.GetString(StringLookup2.ResourceStrings.Get(29736)),
					resources.GetString(StringLookup2.ResourceStrings.Get(29780)),
					resources.GetString(StringLookup2.ResourceStrings.Get(29824)),
					resources.GetString(StringLookup2.ResourceStrings.Get(29868)),
					resources.GetString(StringLookup2.ResourceStrings.Get(29912)),
					resources.GetString(StringLookup2.ResourceStrings.Get(29956)),
					resources.GetString(StringLookup2.ResourceStrings.Get(30000)),
					resources.GetString(StringLookup2.ResourceStrings.Get(30044)),
					resources.GetString(StringLookup2.ResourceStrings.Get(30088)),
					resources.GetString(StringLookup2.ResourceStrings.Get(30132)),
					resources.GetString(StringLookup2.ResourceStrings.Get(30176)),
					resources.GetString(StringLookup2.ResourceStrings.Get(30220)),
					resources.GetString(StringLookup2.ResourceStrings.Get(30264)),
					resources.GetString(StringLookup2.ResourceStrings.Get(30308)),
					resources.GetString(StringLookup2.ResourceStrings.Get(30352)),
					resources.GetString(StringLookup2.ResourceStrings.Get(30396)),
					resources.GetString(StringLookup2.ResourceStrings.Get(30440)),
					resources.GetString(StringLookup2.ResourceStrings.Get(30484)),
					resources.GetString(StringLookup2.ResourceStrings.Get(30528)),
					resources.GetString(StringLookup2.ResourceStrings.Get(30572)),
					resources.GetString(StringLookup2.ResourceStrings.Get(30616)),
					resources.GetString(StringLookup2.ResourceStrings.Get(30660)),
					resources.GetString(StringLookup2.ResourceStrings.Get(30704)),
					resources.GetString(StringLookup2.ResourceStrings.Get(30748)),
					resources.GetString(StringLookup2.ResourceStrings.Get(30792)),
					resources.GetString(StringLookup2.ResourceStrings.Get(30836)),
					resources.GetString(StringLookup2.ResourceStrings.Get(30880)),
					resources.GetString(StringLookup2.ResourceStrings.Get(30924)),
					resources.GetString(StringLookup2.ResourceStrings.Get(30968)),
					resources.GetString(StringLookup2.ResourceStrings.Get(31012)),
					resources.GetString(StringLookup2.ResourceStrings.Get(31056)),
					resources.GetString(StringLookup2.ResourceStrings.Get(31100)),
					resources.GetString(StringLookup2.ResourceStrings.Get(31144)),
					resources.GetString(StringLookup2.ResourceStrings.Get(31188)),
					resources.GetString(StringLookup2.ResourceStrings.Get(31232)),
					resources.GetString(StringLookup2.ResourceStrings.Get(31276)),
					resources.GetString(StringLookup2.ResourceStrings.Get(31320)),
					resources.GetString(StringLookup2.ResourceStrings.Get(31364)),
					resources.GetString(StringLookup2.ResourceStrings.Get(31408)),
					resources.GetString(StringLookup2.ResourceStrings.Get(31452)),
					resources.GetString(StringLookup2.ResourceStrings.Get(31496)),
					resources.GetString(StringLookup2.ResourceStrings.Get(31540)),
					resources.GetString(StringLookup2.ResourceStrings.Get(31584)),
					resources.GetString(StringLookup2.ResourceStrings.Get(31628)),
					resources.GetString(StringLookup2.ResourceStrings.Get(31672)),
					resources.GetString(StringLookup2.ResourceStrings.Get(31716)),
					resources.GetString(StringLookup2.ResourceStrings.Get(31760)),
					resources.GetString(StringLookup2.ResourceStrings.Get(31804)),
					resources.GetString(StringLookup2.ResourceStrings.Get(31848)),
					resources.GetString(StringLookup2.ResourceStrings.Get(31892)),
					resources.GetString(StringLookup2.ResourceStrings.Get(31936)),
					resources.GetString(StringLookup2.ResourceStrings.Get(31980)),
					resources.GetString(StringLookup2.ResourceStrings.Get(32024)),
					resources.GetString(StringLookup2.ResourceStrings.Get(32068)),
					resources.GetString(StringLookup2.ResourceStrings.Get(32112)),
					resources.GetString(StringLookup2.ResourceStrings.Get(32156)),
					resources.GetString(StringLookup2.ResourceStrings.Get(32200)),
					resources.GetString(StringLookup2.ResourceStrings.Get(32244)),
					resources.GetString(StringLookup2.ResourceStrings.Get(32288)),
					resources.GetString(StringLookup2.ResourceStrings.Get(32332)),
					resources.GetString(StringLookup2.ResourceStrings.Get(32376)),
					resources.GetString(StringLookup2.ResourceStrings.Get(32420)),
					resources.GetString(StringLookup2.ResourceStrings.Get(32464)),
					resources.GetString(StringLookup2.ResourceStrings.Get(32508)),
					resources.GetString(StringLookup2.ResourceStrings.Get(32552)),
					resources.GetString(StringLookup2.ResourceStrings.Get(32596)),
					resources.GetString(StringLookup2.ResourceStrings.Get(32640)),
					resources.GetString(StringLookup2.ResourceStrings.Get(32684)),
					resources.GetString(StringLookup2.ResourceStrings.Get(32728)),
					resources.GetString(StringLookup2.ResourceStrings.Get(32772)),
					resources.GetString(StringLookup2.ResourceStrings.Get(32816)),
					resources.GetString(StringLookup2.ResourceStrings.Get(32860)),
					resources.GetString(StringLookup2.ResourceStrings.Get(32904)),
					resources.GetString(StringLookup2.ResourceStrings.Get(32948)),
					resources.GetString(StringLookup2.ResourceStrings.Get(32992)),
					resources.GetString(StringLookup2.ResourceStrings.Get(33036)),
					resources.GetString(StringLookup2.ResourceStrings.Get(33080)),
					resources.GetString(StringLookup2.ResourceStrings.Get(33124)),
					resources.GetString(StringLookup2.ResourceStrings.Get(33168)),
					resources.GetString(StringLookup2.ResourceStrings.Get(33212)),
					resources.GetString(StringLookup2.ResourceStrings.Get(33256)),
					resources.GetString(StringLookup2.ResourceStrings.Get(33300)),
					resources.GetString(StringLookup2.ResourceStrings.Get(33344)),
					resources.GetString(StringLookup2.ResourceStrings.Get(33388)),
					resources.GetString(StringLookup2.ResourceStrings.Get(33432)),
					resources.GetString(StringLookup2.ResourceStrings.Get(33476)),
					resources.GetString(StringLookup2.ResourceStrings.Get(33520)),
					resources.GetString(StringLookup2.ResourceStrings.Get(33564)),
					resources.GetString(StringLookup2.ResourceStrings.Get(33608)),
					resources.GetString(StringLookup2.ResourceStrings.Get(33652)),
					resources.GetString(StringLookup2.ResourceStrings.Get(33696)),
					resources.GetString(StringLookup2.ResourceStrings.Get(33740)),
					resources.GetString(StringLookup2.ResourceStrings.Get(33784)),
					resources.GetString(StringLookup2.ResourceStrings.Get(33828)),
					resources.GetString(StringLookup2.ResourceStrings.Get(33872)),
					resources.GetString(StringLookup2.ResourceStrings.Get(33916)),
					resources.GetString(StringLookup2.ResourceStrings.Get(33960)),
					resources.GetString(StringLookup2.ResourceStrings.Get(34004)),
					resources.GetString(StringLookup2.ResourceStrings.Get(34048)),
					resources.GetString(StringLookup2.ResourceStrings.Get(34092)),
					resources.GetString(StringLookup2.ResourceStrings.Get(34136)),
					resources.GetString(StringLookup2.ResourceStrings.Get(34180)),
					resources.GetString(StringLookup2.ResourceStrings.Get(34224)),
					resources.GetString(StringLookup2.ResourceStrings.Get(34268)),
					resources.GetString(StringLookup2.ResourceStrings.Get(34312)),
					resources.GetString(StringLookup2.ResourceStrings.Get(34356)),
					resources.GetString(StringLookup2.ResourceStrings.Get(34400)),
					resources.GetString(StringLookup2.ResourceStrings.Get(34444)),
					resources.GetString(StringLookup2.ResourceStrings.Get(34488)),
					resources.GetString(StringLookup2.ResourceStrings.Get(34532)),
					resources.GetString(StringLookup2.ResourceStrings.Get(34576)),
					resources.GetString(StringLookup2.ResourceStrings.Get(34620)),
					resources.GetString(StringLookup2.ResourceStrings.Get(34664)),
					resources.GetString(StringLookup2.ResourceStrings.Get(34708)),
					resources.GetString(StringLookup2.ResourceStrings.Get(34752)),
					resources.GetString(StringLookup2.ResourceStrings.Get(34796)),
					resources.GetString(StringLookup2.ResourceStrings.Get(34840)),
					resources.GetString(StringLookup2.ResourceStrings.Get(34884)),
					resources.GetString(StringLookup2.ResourceStrings.Get(34928)),
					resources.GetString(StringLookup2.ResourceStrings.Get(34972)),
					resources.GetString(StringLookup2.ResourceStrings.Get(35016)),
					resources.GetString(StringLookup2.ResourceStrings.Get(35060)),
					resources.GetString(StringLookup2.ResourceStrings.Get(35104)),
					resources.GetString(StringLookup2.ResourceStrings.Get(35148)),
					resources.GetString(StringLookup2.ResourceStrings.Get(35192)),
					resources.GetString(StringLookup2.ResourceStrings.Get(35236)),
					resources.GetString(StringLookup2.ResourceStrings.Get(35280)),
					resources.GetString(StringLookup2.ResourceStrings.Get(35324)),
					resources.GetString(StringLookup2.ResourceStrings.Get(35368)),
					resources.GetString(StringLookup2.ResourceStrings.Get(35412)),
					resources.GetString(StringLookup2.ResourceStrings.Get(35456)),
					resources.GetString(StringLookup2.ResourceStrings.Get(35500)),
					resources.GetString(StringLookup2.ResourceStrings.Get(35544)),
					resources.GetString(StringLookup2.ResourceStrings.Get(35588)),
					resources.GetString(StringLookup2.ResourceStrings.Get(35632)),
					resources.GetString(StringLookup2.ResourceStrings.Get(35676)),
					resources.GetString(StringLookup2.ResourceStrings.Get(35720)),
					resources.GetString(StringLookup2.ResourceStrings.Get(35764)),
					resources.GetString(StringLookup2.ResourceStrings.Get(35808)),
					resources.GetString(StringLookup2.ResourceStrings.Get(35852)),
					resources.GetString(StringLookup2.ResourceStrings.Get(35896)),
					resources.GetString(StringLookup2.ResourceStrings.Get(35940)),
					resources.GetString(StringLookup2.ResourceStrings.Get(35984)),
					resources.GetString(StringLookup2.ResourceStrings.Get(36028)),
					resources.GetString(StringLookup2.ResourceStrings.Get(36072)),
					resources.GetString(StringLookup2.ResourceStrings.Get(36116)),
					resources.GetString(StringLookup2.ResourceStrings.Get(36160)),
					resources.GetString(StringLookup2.ResourceStrings.Get(36204)),
					resources.GetString(StringLookup2.ResourceStrings.Get(36248)),
					resources.GetString(StringLookup2.ResourceStrings.Get(36292)),
					resources.GetString(StringLookup2.ResourceStrings.Get(36336)),
					resources.GetString(StringLookup2.ResourceStrings.Get(36380)),
					resources.GetString(StringLookup2.ResourceStrings.Get(36424)),
					resources.GetString(StringLookup2.ResourceStrings.Get(36468)),
					resources.GetString(StringLookup2.ResourceStrings.Get(36512)),
					resources.GetString(StringLookup2.ResourceStrings.Get(36556)),
					resources.GetString(StringLookup2.ResourceStrings.Get(36600)),
					resources.GetString(StringLookup2.ResourceStrings.Get(36644)),
					resources.GetString(StringLookup2.ResourceStrings.Get(36688)),
					resources.GetString(StringLookup2.ResourceStrings.Get(36732)),
					resources.GetString(StringLookup2.ResourceStrings.Get(36776)),
					resources.GetString(StringLookup2.ResourceStrings.Get(36820)),
					resources.GetString(StringLookup2.ResourceStrings.Get(36864)),
					resources.GetString(StringLookup2.ResourceStrings.Get(36908)),
					resources.GetString(StringLookup2.ResourceStrings.Get(36952)),
					resources.GetString(StringLookup2.ResourceStrings.Get(36996)),
					resources.GetString(StringLookup2.ResourceStrings.Get(37040)),
					resources.GetString(StringLookup2.ResourceStrings.Get(37084)),
					resources.GetString(StringLookup2.ResourceStrings.Get(37128)),
					resources.GetString(StringLookup2.ResourceStrings.Get(37172)),
					resources.GetString(StringLookup2.ResourceStrings.Get(37216)),
					resources.GetString(StringLookup2.ResourceStrings.Get(37260)),
					resources.GetString(StringLookup2.ResourceStrings.Get(37304)),
					resources.GetString(StringLookup2.ResourceStrings.Get(37348)),
					resources.GetString(StringLookup2.ResourceStrings.Get(37392)),
					resources.GetString(StringLookup2.ResourceStrings.Get(37436)),
					resources.GetString(StringLookup2.ResourceStrings.Get(37480)),
					resources.GetString(StringLookup2.ResourceStrings.Get(37524)),
					resources.GetString(StringLookup2.ResourceStrings.Get(37568)),
					resources.GetString(StringLookup2.ResourceStrings.Get(37612)),
					resources.GetString(StringLookup2.ResourceStrings.Get(37656)),
					resources.GetString(StringLookup2.ResourceStrings.Get(37700)),
					resources.GetString(StringLookup2.ResourceStrings.Get(37744)),
					resources.GetString(StringLookup2.ResourceStrings.Get(37788)),
					resources.GetString(StringLookup2.ResourceStrings.Get(37832)),
					resources.GetString(StringLookup2.ResourceStrings.Get(37876)),
					resources.GetString(StringLookup2.ResourceStrings.Get(37920)),
					resources.GetString(StringLookup2.ResourceStrings.Get(37964)),
					resources.GetString(StringLookup2.ResourceStrings.Get(38008)),
					resources.GetString(StringLookup2.ResourceStrings.Get(38052)),
					resources.GetString(StringLookup2.ResourceStrings.Get(38096)),
					resources.GetString(StringLookup2.ResourceStrings.Get(38140)),
					resources.GetString(StringLookup2.ResourceStrings.Get(38184)),
					resources.GetString(StringLookup2.ResourceStrings.Get(38228)),
					resources.GetString(StringLookup2.ResourceStrings.Get(38272)),
					resources.GetString(StringLookup2.ResourceStrings.Get(38316)),
					resources.GetString(StringLookup2.ResourceStrings.Get(38360)),
					resources.GetString(StringLookup2.ResourceStrings.Get(38404)),
					resources.GetString(StringLookup2.ResourceStrings.Get(38448)),
					resources.GetString(StringLookup2.ResourceStrings.Get(38492)),
					resources.GetString(StringLookup2.ResourceStrings.Get(38536)),
					resources.GetString(StringLookup2.ResourceStrings.Get(38580)),
					resources.GetString(StringLookup2.ResourceStrings.Get(38624)),
					resources.GetString(StringLookup2.ResourceStrings.Get(38668)),
					resources.GetString(StringLookup2.ResourceStrings.Get(38712)),
					resources.GetString(StringLookup2.ResourceStrings.Get(38756)),
					resources.GetString(StringLookup2.ResourceStrings.Get(38800)),
					resources.GetString(StringLookup2.ResourceStrings.Get(38844)),
					resources.GetString(StringLookup2.ResourceStrings.Get(38888)),
					resources.GetString(StringLookup2.ResourceStrings.Get(38932)),
					resources.GetString(StringLookup2.ResourceStrings.Get(38976)),
					resources.GetString(StringLookup2.ResourceStrings.Get(39020)),
					resources.GetString(StringLookup2.ResourceStrings.Get(39064)),
					resources.GetString(StringLookup2.ResourceStrings.Get(39108)),
					resources.GetString(StringLookup2.ResourceStrings.Get(39152)),
					resources.GetString(StringLookup2.ResourceStrings.Get(39196)),
					resources.GetString(StringLookup2.ResourceStrings.Get(39240)),
					resources.GetString(StringLookup2.ResourceStrings.Get(39284)),
					resources.GetString(StringLookup2.ResourceStrings.Get(39328)),
					resources.GetString(StringLookup2.ResourceStrings.Get(39372)),
					resources.GetString(StringLookup2.ResourceStrings.Get(39416)),
					resources.GetString(StringLookup2.ResourceStrings.Get(39460)),
					resources.GetString(StringLookup2.ResourceStrings.Get(39504)),
					resources.GetString(StringLookup2.ResourceStrings.Get(39548)),
					resources.GetString(StringLookup2.ResourceStrings.Get(39592)),
					resources.GetString(StringLookup2.ResourceStrings.Get(39636)),
					resources.GetString(StringLookup2.ResourceStrings.Get(39680)),
					resources.GetString(StringLookup2.ResourceStrings.Get(39724)),
					resources.GetString(StringLookup2.ResourceStrings.Get(39768)),
					resources.GetString(StringLookup2.ResourceStrings.Get(39812)),
					resources.GetString(StringLookup2.ResourceStrings.Get(39856)),
					resources.GetString(StringLookup2.ResourceStrings.Get(39900)),
					resources.GetString(StringLookup2.ResourceStrings.Get(39944)),
					resources.GetString(StringLookup2.ResourceStrings.Get(39988)),
					resources.GetString(StringLookup2.ResourceStrings.Get(40032)),
					resources.GetString(StringLookup2.ResourceStrings.Get(40076)),
					resources.GetString(StringLookup2.ResourceStrings.Get(40120)),
					resources.GetString(StringLookup2.ResourceStrings.Get(40164)),
					resources.GetString(StringLookup2.ResourceStrings.Get(40208)),
					resources.GetString(StringLookup2.ResourceStrings.Get(40252)),
					resources.GetString(StringLookup2.ResourceStrings.Get(40296)),
					resources.GetString(StringLookup2.ResourceStrings.Get(40340)),
					resources.GetString(StringLookup2.ResourceStrings.Get(40384)),
					resources.GetString(StringLookup2.ResourceStrings.Get(40428)),
					resources.GetString(StringLookup2.ResourceStrings.Get(40472)),
					resources.GetString(StringLookup2.ResourceStrings.Get(40516)),
					resources.GetString(StringLookup2.ResourceStrings.Get(40560)),
					resources.GetString(StringLookup2.ResourceStrings.Get(40604)),
					resources.GetString(StringLookup2.ResourceStrings.Get(40648)),
					resources.GetString(StringLookup2.ResourceStrings.Get(40692)),
					resources.GetString(StringLookup2.ResourceStrings.Get(40736)),
					resources.GetString(StringLookup2.ResourceStrings.Get(40780)),
					resources.GetString(StringLookup2.ResourceStrings.Get(40824)),
					resources.GetString(StringLookup2.ResourceStrings.Get(40868)),
					resources.GetString(StringLookup2.ResourceStrings.Get(40912)),
					resources.GetString(StringLookup2.ResourceStrings.Get(40956)),
					resources.GetString(StringLookup2.ResourceStrings.Get(41000)),
					resources.GetString(StringLookup2.ResourceStrings.Get(41044)),
					resources.GetString(StringLookup2.ResourceStrings.Get(41088)),
					resources.GetString(StringLookup2.ResourceStrings.Get(41132)),
					resources.GetString(StringLookup2.ResourceStrings.Get(41176)),
					resources.GetString(StringLookup2.ResourceStrings.Get(41220)),
					resources.GetString(StringLookup2.ResourceStrings.Get(41264)),
					resources.GetString(StringLookup2.ResourceStrings.Get(41308)),
					resources.GetString(StringLookup2.ResourceStrings.Get(41352)),
					resources.GetString(StringLookup2.ResourceStrings.Get(41396)),
					resources.GetString(StringLookup2.ResourceStrings.Get(41440)),
					resources.GetString(StringLookup2.ResourceStrings.Get(41484)),
					resources.GetString(StringLookup2.ResourceStrings.Get(41528)),
					resources.GetString(StringLookup2.ResourceStrings.Get(41572)),
					resources.GetString(StringLookup2.ResourceStrings.Get(41616)),
					resources.GetString(StringLookup2.ResourceStrings.Get(41660)),
					resources.GetString(StringLookup2.ResourceStrings.Get(41704)),
					resources.GetString(StringLookup2.ResourceStrings.Get(41748)),
					resources.GetString(StringLookup2.ResourceStrings.Get(41792)),
					resources.GetString(StringLookup2.ResourceStrings.Get(41836)),
					resources.GetString(StringLookup2.ResourceStrings.Get(41880)),
					resources.GetString(StringLookup2.ResourceStrings.Get(41924)),
					resources.GetString(StringLookup2.ResourceStrings.Get(41968)),
					resources.GetString(StringLookup2.ResourceStrings.Get(42012)),
					resources.GetString(StringLookup2.ResourceStrings.Get(42056)),
					resources.GetString(StringLookup2.ResourceStrings.Get(42100)),
					resources.GetString(StringLookup2.ResourceStrings.Get(42144)),
					resources.GetString(StringLookup2.ResourceStrings.Get(42188)),
					resources.GetString(StringLookup2.ResourceStrings.Get(42232)),
					resources.GetString(StringLookup2.ResourceStrings.Get(42276)),
					resources.GetString(StringLookup2.ResourceStrings.Get(42320)),
					resources.GetString(StringLookup2.ResourceStrings.Get(42364)),
					resources.GetString(StringLookup2.ResourceStrings.Get(42408)),
					resources.GetString(StringLookup2.ResourceStrings.Get(42452)),
					resources.GetString(StringLookup2.ResourceStrings.Get(42496)),
					resources.GetString(StringLookup2.ResourceStrings.Get(42540)),
					resources.GetString(StringLookup2.ResourceStrings.Get(42584)),
					resources.GetString(StringLookup2.ResourceStrings.Get(42628)),
					resources.GetString(StringLookup2.ResourceStrings.Get(42672)),
					resources.GetString(StringLookup2.ResourceStrings.Get(42716)),
					resources.GetString(StringLookup2.ResourceStrings.Get(42760)),
					resources.GetString(StringLookup2.ResourceStrings.Get(42804)),
					resources.GetString(StringLookup2.ResourceStrings.Get(42848)),
					resources.GetString(StringLookup2.ResourceStrings.Get(42892)),
					resources.GetString(StringLookup2.ResourceStrings.Get(42936)),
					resources.GetString(StringLookup2.ResourceStrings.Get(42980)),
					resources.GetString(StringLookup2.ResourceStrings.Get(43024)),
					resources.GetString(StringLookup2.ResourceStrings.Get(43068)),
					resources.GetString(StringLookup2.ResourceStrings.Get(43112)),
					resources.GetString(StringLookup2.ResourceStrings.Get(43156)),
					resources.GetString(StringLookup2.ResourceStrings.Get(43200)),
					resources.GetString(StringLookup2.ResourceStrings.Get(43244)),
					resources.GetString(StringLookup2.ResourceStrings.Get(43288)),
					resources.GetString(StringLookup2.ResourceStrings.Get(43332)),
					resources.GetString(StringLookup2.ResourceStrings.Get(43376)),
					resources.GetString(StringLookup2.ResourceStrings.Get(43420)),
					resources.GetString(StringLookup2.ResourceStrings.Get(43464)),
					resources.GetString(StringLookup2.ResourceStrings.Get(43508)),
					resources.GetString(StringLookup2.ResourceStrings.Get(43552)),
					resources.GetString(StringLookup2.ResourceStrings.Get(43596)),
					resources.GetString(StringLookup2.ResourceStrings.Get(43640)),
					resources.GetString(StringLookup2.ResourceStrings.Get(43684)),
					resources.GetString(StringLookup2.ResourceStrings.Get(43728)),
					resources.GetString(StringLookup2.ResourceStrings.Get(43772)),
					resources.GetString(StringLookup2.ResourceStrings.Get(43816)),
					resources.GetString(StringLookup2.ResourceStrings.Get(43860)),
					resources.GetString(StringLookup2.ResourceStrings.Get(43904)),
					resources.GetString(StringLookup2.ResourceStrings.Get(43948)),
					resources.GetString(StringLookup2.ResourceStrings.Get(43992)),
					resources.GetString(StringLookup2.ResourceStrings.Get(44036)),
					resources.GetString(StringLookup2.ResourceStrings.Get(44080)),
					resources.GetString(StringLookup2.ResourceStrings.Get(44124)),
					resources.GetString(StringLookup2.ResourceStrings.Get(44168)),
					resources.GetString(StringLookup2.ResourceStrings.Get(44212)),
					resources.GetString(StringLookup2.ResourceStrings.Get(44256)),
					resources.GetString(StringLookup2.ResourceStrings.Get(44300)),
					resources.GetString(StringLookup2.ResourceStrings.Get(44344)),
					resources.GetString(StringLookup2.ResourceStrings.Get(44388)),
					resources.GetString(StringLookup2.ResourceStrings.Get(44432)),
					resources.GetString(StringLookup2.ResourceStrings.Get(44476)),
					resources.GetString(StringLookup2.ResourceStrings.Get(44520)),
					resources.GetString(StringLookup2.ResourceStrings.Get(44564)),
					resources.GetString(StringLookup2.ResourceStrings.Get(44608)),
					resources.GetString(StringLookup2.ResourceStrings.Get(44652)),
					resources.GetString(StringLookup2.ResourceStrings.Get(44696)),
					resources.GetString(StringLookup2.ResourceStrings.Get(44740)),
					resources.GetString(StringLookup2.ResourceStrings.Get(44784)),
					resources.GetString(StringLookup2.ResourceStrings.Get(44828)),
					resources.GetString(StringLookup2.ResourceStrings.Get(44872)),
					resources.GetString(StringLookup2.ResourceStrings.Get(44916)),
					resources.GetString(StringLookup2.ResourceStrings.Get(44960)),
					resources.GetString(StringLookup2.ResourceStrings.Get(45004)),
					resources.GetString(StringLookup2.ResourceStrings.Get(45048)),
					resources.GetString(StringLookup2.ResourceStrings.Get(45092)),
					resources.GetString(StringLookup2.ResourceStrings.Get(45136)),
					resources.GetString(StringLookup2.ResourceStrings.Get(45180)),
					resources.GetString(StringLookup2.ResourceStrings.Get(45224)),
					resources.GetString(StringLookup2.ResourceStrings.Get(45268)),
					resources.GetString(StringLookup2.ResourceStrings.Get(45312)),
					resources.GetString(StringLookup2.ResourceStrings.Get(45356)),
					resources.GetString(StringLookup2.ResourceStrings.Get(45400)),
					resources.GetString(StringLookup2.ResourceStrings.Get(45444)),
					resources.GetString(StringLookup2.ResourceStrings.Get(45488)),
					resources.GetString(StringLookup2.ResourceStrings.Get(45532)),
					resources.GetString(StringLookup2.ResourceStrings.Get(45576)),
					resources.GetString(StringLookup2.ResourceStrings.Get(45620)),
					resources.GetString(StringLookup2.ResourceStrings.Get(45664)),
					resources.GetString(StringLookup2.ResourceStrings.Get(45708)),
					resources.GetString(StringLookup2.ResourceStrings.Get(45752)),
					resources.GetString(StringLookup2.ResourceStrings.Get(45796)),
					resources.GetString(StringLookup2.ResourceStrings.Get(45840)),
					resources.GetString(StringLookup2.ResourceStrings.Get(45884)),
					resources.GetString(StringLookup2.ResourceStrings.Get(45928)),
					resources.GetString(StringLookup2.ResourceStrings.Get(45972)),
					resources.GetString(StringLookup2.ResourceStrings.Get(46016)),
					resources.GetString(StringLookup2.ResourceStrings.Get(46060)),
					resources.GetString(StringLookup2.ResourceStrings.Get(46104)),
					resources.GetString(StringLookup2.ResourceStrings.Get(46148)),
					resources.GetString(StringLookup2.ResourceStrings.Get(46192)),
					resources.GetString(StringLookup2.ResourceStrings.Get(46236)),
					resources.GetString(StringLookup2.ResourceStrings.Get(46280)),
					resources.GetString(StringLookup2.ResourceStrings.Get(46324)),
					resources.GetString(StringLookup2.ResourceStrings.Get(46368)),
					resources.GetString(StringLookup2.ResourceStrings.Get(46412)),
					resources.GetString(StringLookup2.ResourceStrings.Get(46456)),
					resources.GetString(StringLookup2.ResourceStrings.Get(46500)),
					resources.GetString(StringLookup2.ResourceStrings.Get(46544)),
					resources.GetString(StringLookup2.ResourceStrings.Get(46588)),
					resources.GetString(StringLookup2.ResourceStrings.Get(46632)),
					resources.GetString(StringLookup2.ResourceStrings.Get(46676)),
					resources.GetString(StringLookup2.ResourceStrings.Get(46720)),
					resources.GetString(StringLookup2.ResourceStrings.Get(46764)),
					resources.GetString(StringLookup2.ResourceStrings.Get(46808)),
					resources.GetString(StringLookup2.ResourceStrings.Get(46852)),
					resources.GetString(StringLookup2.ResourceStrings.Get(46896)),
					resources.GetString(StringLookup2.ResourceStrings.Get(46940)),
					resources.GetString(StringLookup2.ResourceStrings.Get(46984)),
					resources.GetString(StringLookup2.ResourceStrings.Get(47028)),
					resources.GetString(StringLookup2.ResourceStrings.Get(47072)),
					resources.GetString(StringLookup2.ResourceStrings.Get(47116)),
					resources.GetString(StringLookup2.ResourceStrings.Get(47160)),
					resources.GetString(StringLookup2.ResourceStrings.Get(47204)),
					resources.GetString(StringLookup2.ResourceStrings.Get(47248)),
					resources.GetString(StringLookup2.ResourceStrings.Get(47292)),
					resources.GetString(StringLookup2.ResourceStrings.Get(47336)),
					resources.GetString(StringLookup2.ResourceStrings.Get(47380)),
					resources.GetString(StringLookup2.ResourceStrings.Get(47424)),
					resources.GetString(StringLookup2.ResourceStrings.Get(47468)),
					resources.GetString(StringLookup2.ResourceStrings.Get(47512)),
					resources.GetString(StringLookup2.ResourceStrings.Get(47556)),
					resources.GetString(StringLookup2.ResourceStrings.Get(47600)),
					resources.GetString(StringLookup2.ResourceStrings.Get(47644)),
					resources.GetString(StringLookup2.ResourceStrings.Get(47688)),
					resources.GetString(StringLookup2.ResourceStrings.Get(47732)),
					resources.GetString(StringLookup2.ResourceStrings.Get(47776)),
					resources.GetString(StringLookup2.ResourceStrings.Get(47820)),
					resources.GetString(StringLookup2.ResourceStrings.Get(47864)),
					resources.GetString(StringLookup2.ResourceStrings.Get(47908)),
					resources.GetString(StringLookup2.ResourceStrings.Get(47952)),
					resources.GetString(StringLookup2.ResourceStrings.Get(47996)),
					resources.GetString(StringLookup2.ResourceStrings.Get(48040)),
					resources.GetString(StringLookup2.ResourceStrings.Get(48084)),
					resources.GetString(StringLookup2.ResourceStrings.Get(48128)),
					resources.GetString(StringLookup2.ResourceStrings.Get(48172)),
					resources.GetString(StringLookup2.ResourceStrings.Get(48216)),
					resources.GetString(StringLookup2.ResourceStrings.Get(48260)),
					resources.GetString(StringLookup2.ResourceStrings.Get(48304)),
					resources.GetString(StringLookup2.ResourceStrings.Get(48348)),
					resources.GetString(StringLookup2.ResourceStrings.Get(48392)),
					resources.GetString(StringLookup2.ResourceStrings.Get(48436)),
					resources.GetString(StringLookup2.ResourceStrings.Get(48480)),
					resources.GetString(StringLookup2.ResourceStrings.Get(48524)),
					resources.GetString(StringLookup2.ResourceStrings.Get(48568)),
					resources.GetString(StringLookup2.ResourceStrings.Get(48612)),
					resources.GetString(StringLookup2.ResourceStrings.Get(48656)),
					resources.GetString(StringLookup2.ResourceStrings.Get(48700)),
					resources.GetString(StringLookup2.ResourceStrings.Get(48744)),
					resources.GetString(StringLookup2.ResourceStrings.Get(48788)),
					resources.GetString(StringLookup2.ResourceStrings.Get(48832)),
					resources.GetString(StringLookup2.ResourceStrings.Get(48876)),
					resources.GetString(StringLookup2.ResourceStrings.Get(48920)),
					resources.GetString(StringLookup2.ResourceStrings.Get(48964)),
					resources.GetString(StringLookup2.ResourceStrings.Get(49008)),
					resources.GetString(StringLookup2.ResourceStrings.Get(49052)),
					resources.GetString(StringLookup2.ResourceStrings.Get(49096)),
					resources.GetString(StringLookup2.ResourceStrings.Get(49140)),
					resources.GetString(StringLookup2.ResourceStrings.Get(49184)),
					resources.GetString(StringLookup2.ResourceStrings.Get(49228)),
					resources.GetString(StringLookup2.ResourceStrings.Get(49272)),
					resources.GetString(StringLookup2.ResourceStrings.Get(49316)),
					resources.GetString(StringLookup2.ResourceStrings.Get(49360)),
					resources.GetString(StringLookup2.ResourceStrings.Get(49404)),
					resources.GetString(StringLookup2.ResourceStrings.Get(49448)),
					resources.GetString(StringLookup2.ResourceStrings.Get(49492)),
					resources.GetString(StringLookup2.ResourceStrings.Get(49536)),
					resources.GetString(StringLookup2.ResourceStrings.Get(49580)),
					resources.GetString(StringLookup2.ResourceStrings.Get(49624)),
					resources.GetString(StringLookup2.ResourceStrings.Get(49668)),
					resources.GetString(StringLookup2.ResourceStrings.Get(49712)),
					resources.GetString(StringLookup2.ResourceStrings.Get(49756)),
					resources.GetString(StringLookup2.ResourceStrings.Get(49800)),
					resources.GetString(StringLookup2.ResourceStrings.Get(49844)),
					resources.GetString(StringLookup2.ResourceStrings.Get(49888)),
					resources.GetString(StringLookup2.ResourceStrings.Get(49932))
				});
			((System.Windows.Forms.Control)this.ageSelector).Name =
				StringLookup2.ResourceStrings.Get(49976);
			this.ageSelector.SelectedAge = (ZenveNo.FittingPrescription.Age)0;
			((System.Windows.Forms.ComboBox)this.ageSelector).SelectionChangeCommitted +=
				new System.EventHandler(this.OnAgeSelectionChanged);
			resources.ApplyResources(
				(object)this.lbiPatientAge,
				(string)StringLookup2.ResourceStrings.Get(50002));
			this.lbiPatientAge.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
			this.lbiPatientAge.BorderWidth = 1f;
			this.lbiPatientAge.ForeColor = System.Drawing.Color.Black;
			((System.Windows.Forms.Control)this.lbiPatientAge).Name =
				StringLookup2.ResourceStrings.Get(50036);
			this.lbiPatientAge.PaintType = (Label.PaintTypes)2;
			this.lbiPatientAge.RequiredIndicatorAlign = System.Drawing.ContentAlignment.MiddleRight;
			resources.ApplyResources(
				(object)this.lbiGender,
				(string)StringLookup2.ResourceStrings.Get(50070));
			this.lbiGender.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
			this.lbiGender.BorderWidth = 1f;
			this.lbiGender.ForeColor = System.Drawing.Color.Black;
			((System.Windows.Forms.Control)this.lbiGender).Name =
				StringLookup2.ResourceStrings.Get(50104);
			this.lbiGender.PaintType = (Label.PaintTypes)2;
			this.lbiGender.RequiredIndicatorAlign = System.Drawing.ContentAlignment.MiddleRight;
			resources.ApplyResources(
				(object)this.clientTypeSelector,
				(string)StringLookup2.ResourceStrings.Get(50138));
			this.clientTypeSelector.BackColor =
				System.Drawing.SystemColors.Control;
			this.clientTypeSelector.DrawMode =
				System.Windows.Forms.DrawMode.OwnerDrawFixed;
			((System.Windows.Forms.ComboBox)this.clientTypeSelector).DropDownWidth = 120;
			((System.Windows.Forms.ListControl)this.clientTypeSelector).FormattingEnabled = true;
			((System.Windows.Forms.ComboBox)this.clientTypeSelector).Items.AddRange(
				new object[2]
				{
					(object)resources.GetString(
						StringLookup2.ResourceStrings.Get(50178)),
					 (object)resources.GetString(
						StringLookup2.ResourceStrings.Get(50230))
				});
			((System.Windows.Forms.Control)this.clientTypeSelector).Name =
				StringLookup2.ResourceStrings.Get(50284);
			((System.Windows.Forms.ComboBox)this.clientTypeSelector).SelectionChangeCommitted +=
				new System.EventHandler(this.OnClientTypeSelectionChanged);
			resources.ApplyResources(
				(object)this.lbiVentSize,
				(string)StringLookup2.ResourceStrings.Get(50324));
			this.lbiVentSize.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
			this.lbiVentSize.BorderWidth = 1f;
			this.lbiVentSize.ForeColor = System.Drawing.Color.Black;
			((System.Windows.Forms.Control)this.lbiVentSize).Name =
				StringLookup2.ResourceStrings.Get(50354);
			this.lbiVentSize.PaintType = (Label.PaintTypes)2;
			this.lbiVentSize.RequiredIndicatorAlign = System.Drawing.ContentAlignment.MiddleRight;
			resources.ApplyResources(
				(object)this.ventSizeSelector,
				(string)StringLookup2.ResourceStrings.Get(50384));
			((ZenveNo.UI.ComboBox)this.ventSizeSelector).BackColor =
				System.Drawing.SystemColors.Control;
			((ZenveNo.UI.ComboBox)this.ventSizeSelector).DrawMode =
				System.Windows.Forms.DrawMode.OwnerDrawFixed;
			((System.Windows.Forms.ComboBox)this.ventSizeSelector).DropDownWidth = 120;
			((System.Windows.Forms.ListControl)this.ventSizeSelector).FormattingEnabled =
				true;
			((System.Windows.Forms.Control)this.ventSizeSelector).Name =
				StringLookup2.ResourceStrings.Get(50422);
			this.ventSizeSelector.SelectedItem = unchecked((ZenveNo.FittingPrescription.VentTypes)(-1));
			((System.Windows.Forms.ComboBox)this.ventSizeSelector).SelectionChangeCommitted +=
				new System.EventHandler(this.OnVentSizeSelectionChanged);
			resources.ApplyResources(
				(object)this.lbiHearingAidType,
				(string)StringLookup2.ResourceStrings.Get(50460));
			this.lbiHearingAidType.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
			this.lbiHearingAidType.BorderWidth = 1f;
			this.lbiHearingAidType.ForeColor = System.Drawing.Color.Black;
			((System.Windows.Forms.Control)this.lbiHearingAidType).Name =
				StringLookup2.ResourceStrings.Get(50494);
			this.lbiHearingAidType.PaintType = (Label.PaintTypes)2;
			this.lbiHearingAidType.RequiredIndicatorAlign = System.Drawing.ContentAlignment.MiddleRight;
			resources.ApplyResources(
				(object)this.hearingAidSelector,
				(string)StringLookup2.ResourceStrings.Get(50528));
			((ZenveNo.UI.ComboBox)this.hearingAidSelector).BackColor =
				System.Drawing.SystemColors.Control;
			((ZenveNo.UI.ComboBox)this.hearingAidSelector).DrawMode =
				System.Windows.Forms.DrawMode.OwnerDrawFixed;
			((System.Windows.Forms.ComboBox)this.hearingAidSelector).DropDownWidth =
				120;
			((System.Windows.Forms.ListControl)this.hearingAidSelector).FormattingEnabled =
				true;
			((System.Windows.Forms.Control)this.hearingAidSelector).Name =
				StringLookup2.ResourceStrings.Get(50568);
			this.hearingAidSelector.SelectedItem =
				unchecked((ZenveNo.FittingPrescription.HearingAidStyle)(-1));
			((System.Windows.Forms.ComboBox)this.hearingAidSelector).SelectionChangeCommitted +=
				new System.EventHandler(this.OnHearingAidSelectionChanged);
			resources.ApplyResources(
				(object)this.lbiMicCalibrationLevel,
				(string)StringLookup2.ResourceStrings.Get(50608));
			this.lbiMicCalibrationLevel.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
			this.lbiMicCalibrationLevel.BorderWidth = 1f;
			this.lbiMicCalibrationLevel.ForeColor = System.Drawing.Color.Black;
			((System.Windows.Forms.Control)this.lbiMicCalibrationLevel).Name =
				StringLookup2.ResourceStrings.Get(50640);
			this.lbiMicCalibrationLevel.PaintType = (Label.PaintTypes)2;
			this.lbiMicCalibrationLevel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.MiddleRight;
			resources.ApplyResources(
				(object)this.genderSelector,
				(string)StringLookup2.ResourceStrings.Get(50672));
			this.genderSelector.BackColor =
				System.Drawing.SystemColors.Control;
			this.genderSelector.DrawMode =
				System.Windows.Forms.DrawMode.OwnerDrawFixed;
			((System.Windows.Forms.ComboBox)this.genderSelector).DropDownWidth =
				120;
			((System.Windows.Forms.ListControl)this.genderSelector).FormattingEnabled =
				true;
			((System.Windows.Forms.ComboBox)this.genderSelector).Items.AddRange(
				new object[3]
				{
					(object)resources.GetString(
						StringLookup2.ResourceStrings.Get(50704)),
					 (object)resources.GetString(
						StringLookup2.ResourceStrings.Get(50748)),
					 (object)resources.GetString(
						StringLookup2.ResourceStrings.Get(50794))
				});
			((System.Windows.Forms.Control)this.genderSelector).Name =
				StringLookup2.ResourceStrings.Get(50840);
			((System.Windows.Forms.ComboBox)this.genderSelector).SelectionChangeCommitted +=
				new System.EventHandler(this.OnGenderSelectionChanged);
			resources.ApplyResources(
				(object)this.hearingAidExperienceSelector,
				(string)StringLookup2.ResourceStrings.Get(50872));
			this.hearingAidExperienceSelector.BackColor =
				System.Drawing.SystemColors.Control;
			this.hearingAidExperienceSelector.DrawMode =
				System.Windows.Forms.DrawMode.OwnerDrawFixed;
			((System.Windows.Forms.ComboBox)this.hearingAidExperienceSelector).DropDownWidth =
				120;
			((System.Windows.Forms.ListControl)this.hearingAidExperienceSelector).FormattingEnabled =
				true;
			((System.Windows.Forms.ComboBox)this.hearingAidExperienceSelector).Items.AddRange(
				new object[2]
				{
					(object)resources.GetString(
						StringLookup2.ResourceStrings.Get(50910)),
					 (object)resources.GetString(
						StringLookup2.ResourceStrings.Get(50960))
				});
			((System.Windows.Forms.Control)this.hearingAidExperienceSelector).Name =
				StringLookup2.ResourceStrings.Get(51012);
			((System.Windows.Forms.ComboBox)this.hearingAidExperienceSelector).SelectionChangeCommitted +=
				new System.EventHandler(this.OnHearingAidExperienceChanged);
			resources.ApplyResources(
				(object)this.lbiFineTune,
				(string)StringLookup2.ResourceStrings.Get(51050));
			this.lbiFineTune.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
			this.lbiFineTune.BorderWidth = 1f;
			this.lbiFineTune.ForeColor = System.Drawing.Color.Black;
			((System.Windows.Forms.Control)this.lbiFineTune).Name =
				StringLookup2.ResourceStrings.Get(51066);
			this.lbiFineTune.PaintType = (Label.PaintTypes)2;
			this.lbiFineTune.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(
				(System.Windows.Forms.Control)this.panel1);
			resources.ApplyResources(
				(object)this,
				(string)StringLookup2.ResourceStrings.Get(51082));
			((System.Windows.Forms.Control)this).Name =
				StringLookup2.ResourceStrings.Get(51096);
			((System.Windows.Forms.Control)this.panel1).ResumeLayout(false);
			((System.Windows.Forms.Control)this.tableLayoutPanel3).ResumeLayout(false);
			((System.Windows.Forms.Control)this.tableLayoutPanel3).PerformLayout();
			((System.Windows.Forms.Control)this.bottomPanel).ResumeLayout(false);
			((System.Windows.Forms.Control)this.bottomPanel).PerformLayout();
			((System.Windows.Forms.Control)this.panel5).ResumeLayout(false);
			((System.Windows.Forms.Control)this.panel5).PerformLayout();
			((System.Windows.Forms.Control)this.panel4).ResumeLayout(false);
			((System.Windows.Forms.Control)this.panel4).PerformLayout();
			((System.Windows.Forms.Control)this.fittingPrescriptionPanel).ResumeLayout(false);
			((System.Windows.Forms.Control)this.fittingPrescriptionPanel).PerformLayout();
			((System.Windows.Forms.Control)this.panel3).ResumeLayout(false);
			((System.Windows.Forms.Control)this.panel3).PerformLayout();
			((System.Windows.Forms.Control)this.tableLayoutPanel5).ResumeLayout(false);
			((System.Windows.Forms.Control)this).ResumeLayout(false);
		}
	}
}
