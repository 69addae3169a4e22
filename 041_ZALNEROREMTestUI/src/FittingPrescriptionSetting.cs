/*
 * A Windows Forms user control that shows and edits the fitting prescription settings of the
 * current protocol's temporary target settings, which are read from the MainLogic singleton each
 * time they are needed. Initialize first builds the item lists for the stored prescription type
 * (DSL_mi_o, NAL_NL1, or any other type shown read-only) and then selects the items that match the
 * stored transducer and hearing-aid style. The lists must be filled before an index can be
 * selected. Committed sensor and style choices are written back into the settings object by list
 * position, and sensor, style and vent choices all raise FittingPrescriptionChangedEvent with
 * true.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZenveNo.FittingPrescription;
using ZenveNo.UI;
using ZALNERO.REM.MainLogic;
using ZALNERO.REM.SettingsData;
using REMCommon;
using REMCommon.Properties;

namespace ZALNERO.REM.TestUI
{
	using Transducers = ZenveNo.FittingPrescription.Transducers;
	public class FittingPrescriptionSetting : UserControl
	{
		/// <summary>
		/// FillTargetTypes adds this many items, one for each FittingPrescriptionType value from 0
		/// to 8. ShowFixedPrescription also uses it as the upper bound of a valid index.
		/// </summary>
		private const int PrescriptionTypeCount = 9;

		/// <summary>
		/// The style behind each NAL_NL1 style item, in item order. Unlike the DSL_MIO list, that
		/// list does not follow the HearingAidStyle order.
		/// </summary>
		private static readonly HearingAidStyle[] NalNl1Styles = { HearingAidStyle.CIC, HearingAidStyle.InTheCanal, HearingAidStyle.InTheEar, HearingAidStyle.BTE };

		/// <summary>
		/// Raised with true after a committed sensor, style or vent selection. It is null-checked
		/// before each call, so having no subscriber is allowed.
		/// </summary>
		public event FittingPrescriptionChangedDelegate FittingPrescriptionChangedEvent;

		private IContainer components;

		public FittingPrescriptionSetting()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The constructor only creates the controls, so this must be called before the lists have
		/// any items. For types other than DSL_mi_o and NAL_NL1, only the read-only setup runs.
		/// </summary>
		public void Initialize()
		{
			SetupPrescriptionControls();
			TargetSettingsCommon targetSettings = MainLogic.MainLogic.Instance.ProtocolManager.CurrentProtocol.TemporaryTargetSettings;
			if (targetSettings.FittingPrescriptionType == FittingPrescriptionType.DSL_mi_o)
			{
				Settings_DSL_MIO dslSettings = (Settings_DSL_MIO)targetSettings.FittingPrescriptionSettings;
				this.comboBoxTargetType.SelectedIndex = 1;
				// The Transducers value is cast directly to a list position, so the sensor list
				// built in SetupDslMioControls must keep that enum's order.
				this.comboBoxSensor.SelectedIndex = (int)dslSettings.Transducer;
				this.comboBoxHA_Style.SelectedIndex = (int)dslSettings.HearingAidType;
			}
			else if (targetSettings.FittingPrescriptionType == FittingPrescriptionType.NAL_NL1)
			{
				Settings_NAL_NL1 nalSettings = (Settings_NAL_NL1)targetSettings.FittingPrescriptionSettings;
				// This replaces the index 1 that SetupNalNl1Controls chose for the type list.
				this.comboBoxTargetType.SelectedIndex = 3;
				// The NAL_NL1 item lists differ from the DSL_MIO ones, so the same enum value can
				// select a different text here. The style is looked up in NalNl1Styles instead.
				this.comboBoxSensor.SelectedIndex = (int)nalSettings.Transducer;
				// For example, InTheEar is at position 2 in NalNl1Styles, so the ITE item is
				// selected. A style that is not in the array gives -1.
				this.comboBoxHA_Style.SelectedIndex = Array.IndexOf(NalNl1Styles, nalSettings.HearingAidType);
			}
		}

		private void SetupPrescriptionControls()
		{
			TargetSettingsCommon targetSettings = MainLogic.MainLogic.Instance.ProtocolManager.CurrentProtocol.TemporaryTargetSettings;
			if (targetSettings.FittingPrescriptionType == FittingPrescriptionType.DSL_mi_o)
			{
				SetupDslMioControls();
			}
			else if (targetSettings.FittingPrescriptionType == FittingPrescriptionType.NAL_NL1)
			{
				SetupNalNl1Controls();
			}
			else
			{
				// Every type other than DSL_mi_o and NAL_NL1 ends up here and gets no editable
				// details.
				ShowFixedPrescription(targetSettings.FittingPrescriptionSettings);
			}
		}

		/// <summary>
		/// The label and combo box of each of the three detail pairs are shown or hidden together.
		/// </summary>
		private void SetDetailControlsVisible(bool visible)
		{
			this.labelSensor.Visible = visible;
			this.comboBoxSensor.Visible = visible;
			this.labelHA.Visible = visible;
			this.comboBoxHA_Style.Visible = visible;
			this.labelVent.Visible = visible;
			this.comboBoxVentOut.Visible = visible;
		}

		/// <summary>
		/// Items are cleared first, so repeated setup does not add duplicates. Item i holds the
		/// description of the enum value i.
		/// </summary>
		private void FillTargetTypes()
		{
			this.comboBoxTargetType.Items.Clear();
			for (int i = 0; i < PrescriptionTypeCount; i++)
			{
				this.comboBoxTargetType.Items.Add(REMUtility.GetDescriptionFromEnum((FittingPrescriptionType)i));
			}
		}

		/// <summary>
		/// For example, a type with the value 4 selects item 4. DSL_mi_o, NAL_NL1 or an
		/// out-of-range value leaves the index unset. In every case the type list is disabled.
		/// </summary>
		private void ShowFixedPrescription(FittingPrescriptionCommonSettings settings)
		{
			SetDetailControlsVisible(false);
			FillTargetTypes();
			FittingPrescriptionType type = settings.FittingPrescriptionType;
			int index = (int)type;
			if (type != FittingPrescriptionType.DSL_mi_o && type != FittingPrescriptionType.NAL_NL1 && index >= 0 && index < PrescriptionTypeCount)
			{
				this.comboBoxTargetType.SelectedIndex = index;
			}
			this.comboBoxTargetType.Enabled = false;
		}

		/// <summary>
		/// Every list is cleared, refilled and reset to item 0. The style items follow the
		/// HearingAidStyle order, which lets the handlers cast an index straight back to that enum.
		/// </summary>
		private void SetupDslMioControls()
		{
			SetDetailControlsVisible(true);
			FillTargetTypes();
			this.comboBoxTargetType.SelectedIndex = 1;
			this.comboBoxTargetType.Enabled = false;

			this.comboBoxSensor.Items.Clear();
			this.comboBoxSensor.Items.Add(Resource.textTransducerType_INSERT_TIP);
			this.comboBoxSensor.Items.Add(Resource.textTransducerType_INSERT_EARMOLD);
			this.comboBoxSensor.Items.Add(Resource.textTransducerType_ABR_TIP);
			this.comboBoxSensor.Items.Add(Resource.textTransducerType_ABR_EARMOLD);
			this.comboBoxSensor.Items.Add(Resource.textTransducerType_TDH);
			// These three free-field entries share one format string and differ only in the
			// looked-up argument.
			this.comboBoxSensor.Items.Add(string.Format(Resource.textTransducerType_FreeField, StringLookup2.ResourceStrings.I8ugfGSjRn(51412)));
			this.comboBoxSensor.Items.Add(string.Format(Resource.textTransducerType_FreeField, StringLookup2.ResourceStrings.I8ugfGSjRn(51418)));
			this.comboBoxSensor.Items.Add(string.Format(Resource.textTransducerType_FreeField, StringLookup2.ResourceStrings.I8ugfGSjRn(51426)));
			this.comboBoxSensor.Items.Add(Resource.textTransducerType_RE_SPL);
			this.comboBoxSensor.SelectedIndex = 0;

			this.comboBoxHA_Style.Items.Clear();
			this.comboBoxHA_Style.Items.Add(Resource.textBTE);
			this.comboBoxHA_Style.Items.Add(Resource.textITC);
			this.comboBoxHA_Style.Items.Add(Resource.textITE);
			this.comboBoxHA_Style.Items.Add(Resource.textBody);
			this.comboBoxHA_Style.Items.Add(Resource.textCIC_DEEP);
			this.comboBoxHA_Style.Items.Add(Resource.textCIC_SHALLOW);
			this.comboBoxHA_Style.SelectedIndex = 0;

			this.comboBoxVentOut.Items.Clear();
			this.comboBoxVentOut.Items.Add(Resource.textVentout_None);
			this.comboBoxVentOut.Items.Add(StringLookup2.ResourceStrings.I8ugfGSjRn(51434) + Resource.textMillimeter);
			this.comboBoxVentOut.Items.Add(StringLookup2.ResourceStrings.I8ugfGSjRn(51442) + Resource.textMillimeter);
			this.comboBoxVentOut.Items.Add(StringLookup2.ResourceStrings.I8ugfGSjRn(51450) + Resource.textMillimeter);
			this.comboBoxVentOut.SelectedIndex = 0;
		}

		/// <summary>
		/// The style items are in the order CIC, ITC, ITE, BTE, which must match NalNl1Styles
		/// because the style handler indexes that array by the selected position.
		/// </summary>
		private void SetupNalNl1Controls()
		{
			SetDetailControlsVisible(true);
			FillTargetTypes();
			this.comboBoxTargetType.SelectedIndex = 1;
			this.comboBoxTargetType.Enabled = false;

			this.comboBoxSensor.Items.Clear();
			this.comboBoxSensor.Items.Add(Resource.textSupraAuralHeadphone);
			this.comboBoxSensor.Items.Add(Resource.textInsertEarPhone);
			this.comboBoxSensor.Items.Add(Resource.textInsertEarPhonePlusOwnMold);
			this.comboBoxSensor.Items.Add(Resource.textLoudspeaker);
			this.comboBoxSensor.SelectedIndex = 0;

			this.comboBoxHA_Style.Items.Clear();
			this.comboBoxHA_Style.Items.Add(Resource.textCIC);
			this.comboBoxHA_Style.Items.Add(Resource.textITC);
			this.comboBoxHA_Style.Items.Add(Resource.textITE);
			this.comboBoxHA_Style.Items.Add(Resource.textBTE);
			this.comboBoxHA_Style.SelectedIndex = 0;

			this.comboBoxVentOut.Items.Clear();
			// The NAL_NL1 vent list has six items, compared with four for DSL_mi_o.
			this.comboBoxVentOut.Items.Add(Resource.textVentout_TIGHT);
			this.comboBoxVentOut.Items.Add(Resource.textVentout_OCCLUDED);
			this.comboBoxVentOut.Items.Add(StringLookup2.ResourceStrings.I8ugfGSjRn(51462) + Resource.textMillimeter);
			this.comboBoxVentOut.Items.Add(StringLookup2.ResourceStrings.I8ugfGSjRn(51470) + Resource.textMillimeter);
			this.comboBoxVentOut.Items.Add(StringLookup2.ResourceStrings.I8ugfGSjRn(51478) + Resource.textMillimeter);
			this.comboBoxVentOut.Items.Add(Resource.textVentout_OPEN);
			this.comboBoxVentOut.SelectedIndex = 0;
		}

		private void comboBoxTargetType_SelectionChangeCommitted(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// For example, with NAL_NL1, index 0 stores NalNl1Styles[0], which is CIC. With any other
		/// type, index 0 is cast to (HearingAidStyle)0 and the settings are treated as
		/// Settings_DSL_MIO. The style variable is used only in that second branch.
		/// </summary>
		private void comboBoxHA_Style_SelectionChangeCommitted(object sender, EventArgs e)
		{
			FittingPrescriptionCommonSettings settings = MainLogic.MainLogic.Instance.ProtocolManager.CurrentProtocol.TemporaryTargetSettings.FittingPrescriptionSettings;
			// The index is cast back to the enum by position, so it depends on the same item-order
			// rule used in Initialize. NAL_NL1 maps the index through NalNl1Styles.
			HearingAidStyle style = (HearingAidStyle)this.comboBoxHA_Style.SelectedIndex;
			if (settings.FittingPrescriptionType == FittingPrescriptionType.NAL_NL1)
			{
				((Settings_NAL_NL1)settings).HearingAidType = NalNl1Styles[this.comboBoxHA_Style.SelectedIndex];
			}
			else
			{
				((Settings_DSL_MIO)settings).HearingAidType = style;
			}
			if (FittingPrescriptionChangedEvent != null)
			{
				FittingPrescriptionChangedEvent(true);
			}
		}

		/// <summary>
		/// The vent choice is not stored in the settings here; the handler only notifies listeners.
		/// </summary>
		private void comboBoxVentOut_SelectionChangeCommitted(object sender, EventArgs e)
		{
			if (FittingPrescriptionChangedEvent != null)
			{
				FittingPrescriptionChangedEvent(true);
			}
		}

		/// <summary>
		/// Both prescription types cast the selected position straight to Transducers, so the order
		/// of each type's sensor list decides which transducer is stored.
		/// </summary>
		private void comboBoxSensor_SelectionChangeCommitted(object sender, EventArgs e)
		{
			FittingPrescriptionCommonSettings settings = MainLogic.MainLogic.Instance.ProtocolManager.CurrentProtocol.TemporaryTargetSettings.FittingPrescriptionSettings;
			Transducers transducer = (Transducers)this.comboBoxSensor.SelectedIndex;
			if (settings.FittingPrescriptionType == FittingPrescriptionType.NAL_NL1)
			{
				((Settings_NAL_NL1)settings).Transducer = transducer;
			}
			else
			{
				((Settings_DSL_MIO)settings).Transducer = transducer;
			}
			if (FittingPrescriptionChangedEvent != null)
			{
				FittingPrescriptionChangedEvent(true);
			}
		}

		/// <summary>
		/// The components container is disposed only on an explicit dispose. The base call disposes
		/// the child controls.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Creates the labels and combo boxes, applies their localized layout from the resources
		/// under the looked-up keys, and wires the SelectionChangeCommitted handlers. SuspendLayout
		/// and ResumeLayout wrap the setup so that layout runs once at the end.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FittingPrescriptionSetting));
			this.label1 = new ZenveNo.UI.Label();
			this.comboBoxHA_Style = new ZenveNo.UI.ComboBox();
			this.labelHA = new ZenveNo.UI.Label();
			this.comboBoxVentOut = new ZenveNo.UI.ComboBox();
			this.labelVent = new ZenveNo.UI.Label();
			this.comboBoxSensor = new ZenveNo.UI.ComboBox();
			this.labelSensor = new ZenveNo.UI.Label();
			this.label2 = new ZenveNo.UI.Label();
			this.comboBoxTargetType = new ZenveNo.UI.ComboBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, StringLookup2.ResourceStrings.I8ugfGSjRn(51486));
			this.label1.ForeColor = Color.FromArgb(64, 0, 0);
			this.label1.Name = StringLookup2.ResourceStrings.I8ugfGSjRn(51508);
			this.label1.PaintType = ZenveNo.UI.Label.PaintTypes.DrawString;
			this.label1.RequiredIndicatorAlign = ContentAlignment.TopRight;
			// 
			// comboBoxHA_Style
			// 
			this.comboBoxHA_Style.DrawMode = DrawMode.OwnerDrawVariable;
			resources.ApplyResources(this.comboBoxHA_Style, StringLookup2.ResourceStrings.I8ugfGSjRn(51530));
			this.comboBoxHA_Style.FormattingEnabled = true;
			this.comboBoxHA_Style.Name = StringLookup2.ResourceStrings.I8ugfGSjRn(51582);
			this.comboBoxHA_Style.SelectionChangeCommitted += new EventHandler(this.comboBoxHA_Style_SelectionChangeCommitted);
			// 
			// labelHA
			// 
			resources.ApplyResources(this.labelHA, StringLookup2.ResourceStrings.I8ugfGSjRn(51634));
			this.labelHA.ForeColor = Color.FromArgb(64, 0, 0);
			this.labelHA.Name = StringLookup2.ResourceStrings.I8ugfGSjRn(51668);
			this.labelHA.PaintType = ZenveNo.UI.Label.PaintTypes.DrawString;
			this.labelHA.RequiredIndicatorAlign = ContentAlignment.TopRight;
			// 
			// comboBoxVentOut
			// 
			this.comboBoxVentOut.DrawMode = DrawMode.OwnerDrawVariable;
			resources.ApplyResources(this.comboBoxVentOut, StringLookup2.ResourceStrings.I8ugfGSjRn(51702));
			this.comboBoxVentOut.FormattingEnabled = true;
			this.comboBoxVentOut.Name = StringLookup2.ResourceStrings.I8ugfGSjRn(51738);
			this.comboBoxVentOut.SelectionChangeCommitted += new EventHandler(this.comboBoxVentOut_SelectionChangeCommitted);
			// 
			// labelVent
			// 
			resources.ApplyResources(this.labelVent, StringLookup2.ResourceStrings.I8ugfGSjRn(51774));
			this.labelVent.ForeColor = Color.FromArgb(64, 0, 0);
			this.labelVent.Name = StringLookup2.ResourceStrings.I8ugfGSjRn(51804);
			this.labelVent.PaintType = ZenveNo.UI.Label.PaintTypes.DrawString;
			this.labelVent.RequiredIndicatorAlign = ContentAlignment.TopRight;
			// 
			// comboBoxSensor
			// 
			this.comboBoxSensor.DrawMode = DrawMode.OwnerDrawVariable;
			resources.ApplyResources(this.comboBoxSensor, StringLookup2.ResourceStrings.I8ugfGSjRn(51834));
			this.comboBoxSensor.FormattingEnabled = true;
			this.comboBoxSensor.Name = StringLookup2.ResourceStrings.I8ugfGSjRn(51874);
			this.comboBoxSensor.SelectionChangeCommitted += new EventHandler(this.comboBoxSensor_SelectionChangeCommitted);
			// 
			// labelSensor
			// 
			resources.ApplyResources(this.labelSensor, StringLookup2.ResourceStrings.I8ugfGSjRn(51914));
			this.labelSensor.ForeColor = Color.FromArgb(64, 0, 0);
			this.labelSensor.Name = StringLookup2.ResourceStrings.I8ugfGSjRn(51948);
			this.labelSensor.PaintType = ZenveNo.UI.Label.PaintTypes.DrawString;
			this.labelSensor.RequiredIndicatorAlign = ContentAlignment.TopRight;
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, StringLookup2.ResourceStrings.I8ugfGSjRn(51982));
			this.label2.ForeColor = Color.FromArgb(64, 0, 0);
			this.label2.Name = StringLookup2.ResourceStrings.I8ugfGSjRn(51998);
			this.label2.PaintType = ZenveNo.UI.Label.PaintTypes.DrawString;
			this.label2.RequiredIndicatorAlign = ContentAlignment.TopRight;
			// 
			// comboBoxTargetType
			// 
			this.comboBoxTargetType.DrawMode = DrawMode.OwnerDrawVariable;
			resources.ApplyResources(this.comboBoxTargetType, StringLookup2.ResourceStrings.I8ugfGSjRn(52014));
			this.comboBoxTargetType.FormattingEnabled = true;
			this.comboBoxTargetType.Name = StringLookup2.ResourceStrings.I8ugfGSjRn(52058);
			this.comboBoxTargetType.SelectionChangeCommitted += new EventHandler(this.comboBoxTargetType_SelectionChangeCommitted);
			// 
			// FittingPrescriptionSetting
			// 
			resources.ApplyResources(this, StringLookup2.ResourceStrings.I8ugfGSjRn(52102));
			base.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.Transparent;
			base.Controls.Add(this.label2);
			base.Controls.Add(this.comboBoxSensor);
			base.Controls.Add(this.labelSensor);
			base.Controls.Add(this.comboBoxVentOut);
			base.Controls.Add(this.labelVent);
			base.Controls.Add(this.comboBoxHA_Style);
			base.Controls.Add(this.labelHA);
			base.Controls.Add(this.comboBoxTargetType);
			base.Controls.Add(this.label1);
			base.Name = StringLookup2.ResourceStrings.I8ugfGSjRn(52116);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		private ZenveNo.UI.Label label1;

		/// <summary>
		/// What each position means depends on the prescription type, because it is read back
		/// through either the HearingAidStyle order or NalNl1Styles.
		/// </summary>
		private ZenveNo.UI.ComboBox comboBoxHA_Style;

		private ZenveNo.UI.Label labelHA;

		private ZenveNo.UI.ComboBox comboBoxVentOut;

		private ZenveNo.UI.Label labelVent;

		/// <summary>
		/// Each position is read back as a Transducers value for both prescription types.
		/// </summary>
		private ZenveNo.UI.ComboBox comboBoxSensor;

		private ZenveNo.UI.Label labelSensor;

		private ZenveNo.UI.Label label2;

		private ZenveNo.UI.ComboBox comboBoxTargetType;
	}
}
