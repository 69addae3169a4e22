/*
 * Fills a user control with fitting-prescription choices and writes some of them back.
 * LoadFittingPrescription reads the selected session's temporary target settings, shows the panel
 * that matches the prescription type, and copies the stored values into the selectors. The gender
 * and experience handlers instead read and write the current protocol's settings, and only act
 * when that protocol uses NAL_NL2. After writing, they call prescriptionChangedHandler, if one is
 * set. The bottom panel's height is kept within 0 to 150.
 */
using System;
using System.Windows.Forms;
using ZenveNo.FittingPrescription;
using ZALNERO.REM.MainLogic;
using ZALNERO.REM.SettingsUI;
using AgeComboBox = ZALNERO.REM.SettingsUI.AgeComboBox;
using ComboBox = ZenveNo.UI.ComboBox;
using Panel = ZenveNo.UI.Panel;

namespace ZALNERO.REM.TestUI
{
	public partial class TestInformations : UserControl
	{
		/// <summary>
		/// Setting true hides the panel. Because the getter reads Visible, it also reports true
		/// whenever an ancestor control is hidden.
		/// </summary>
		public bool DisableFittingPrescriptions
		{
			set { this.fittingPrescriptionPanel.Visible = !value; }
			get { return !this.fittingPrescriptionPanel.Visible; }
		}

		private void LoadFittingPrescription()
		{
			FittingPrescriptionCommonSettings s = MainLogic.MainLogic.Instance.SessionManager
				.SelectedSession.Settings.TemporaryTargetSettings.FittingPrescriptionSettings;

			// The type drives two switches: the first always picks a panel, and the second stops
			// early for any type other than DSL_mi_o, NAL_NL1 or NAL_NL2.
			FittingPrescriptionType t = s.FittingPrescriptionType;

			//show p.p panels
			switch (t)
			{
				case FittingPrescriptionType.DSL_mi_o:
					ShowIntegratedPanel();
					break;
				case FittingPrescriptionType.NAL_NL1:
					ShowNalPanel();
					break;
				case FittingPrescriptionType.NAL_NL2:
                    ShowErinszPanel();
					break;
				default:
					ShowNonIntegratedPanel(MainLogic.MainLogic.Instance.SessionManager
                        .SelectedSession.Settings.TemporaryTargetSettings.FittingPrescriptionSettings);
					break;
			}

			//set integrated & NAL & Erinsz p.p panel values
			switch (t)
			{
				case FittingPrescriptionType.DSL_mi_o:
					break;
				case FittingPrescriptionType.NAL_NL1:
					break;
				case FittingPrescriptionType.NAL_NL2:
					break;
				default:
					// For other types, the selectors below keep whatever values they already had.
					return;
			}

            // Gender, experience, client type and coupler type are set by index, so their list
            // items must be in the same order as the enum values.
            this.ageSelector.SelectedAge = s.Age;
			this.genderSelector.SelectedIndex = (int) s.Gender;
			this.hearingAidExperienceSelector.SelectedIndex = (int) s.HearingAidExperience;
			this.hearingAidSelector.SelectedItem = s.HearingAidType;
			this.ventSizeSelector.SelectedItem = s.VentSize;
			this.transducerSelector.SelectedItem = s.Transducer;
            
			// Client and coupler selectors are filled only for DSL_mi_o.
			if (t == FittingPrescriptionType.DSL_mi_o)
			{
				this.clientTypeSelector.SelectedIndex = (int)s.ClientType;
				this.couplerTypeSelector.SelectedIndex = (int)s.CouplerType;
			}
			if(t == FittingPrescriptionType.NAL_NL2)
			{
				this.genderSelector.SelectedIndex = (int)s.Gender;
				this.hearingAidExperienceSelector.SelectedIndex = (int)s.HearingAidExperience;
			}
		}

        private void OnGenderSelectionChanged(object _, EventArgs e)
		{
			// The type is checked on the current protocol, not on the session that
			// LoadFittingPrescription reads.
			if (MainLogic.MainLogic.Instance.ProtocolManager.CurrentProtocol.TemporaryTargetSettings
                .FittingPrescriptionSettings.FittingPrescriptionType ==
                FittingPrescriptionType.NAL_NL2)
			{
				MainLogic.MainLogic.Instance.ProtocolManager.CurrentProtocol.TemporaryTargetSettings.FittingPrescriptionSettings
                    .Gender = (Gender)(this.genderSelector.SelectedIndex);

				// Passing true tells the listener that the prescription changed.
				if (this.prescriptionChangedHandler != null)
				{
					prescriptionChangedHandler(true);
				}
			}
		}

		private void OnHearingAidExperienceChanged(object _, EventArgs e)
		{
			if (MainLogic.MainLogic.Instance.ProtocolManager.CurrentProtocol.TemporaryTargetSettings
			.FittingPrescriptionSettings.FittingPrescriptionType ==
			FittingPrescriptionType.NAL_NL2)
			{
				MainLogic.MainLogic.Instance.ProtocolManager.CurrentProtocol.TemporaryTargetSettings.FittingPrescriptionSettings
					.HearingAidExperience = (HearingAidExperience)(this.hearingAidExperienceSelector.SelectedIndex);

				if (this.prescriptionChangedHandler != null)
				{
					prescriptionChangedHandler(true);
				}
			}
		}

		private void OnBottomPanelInvalidated(object sender, InvalidateEventArgs e)
		{
			// The panel fills the space below its top edge, capped at 150. For a height of 400: Y
			// 300 gives 100, Y 200 gives 200 and becomes 150, and Y 450 gives -50 and becomes 0.
			int h = this.Height - this.bottomPanel.Location.Y;
			if (h > 150) h = 150;
			if (h < 0) h = 0;
			this.bottomPanel.Height = h;
		}

		protected override void Dispose(bool disposing)
		{
			// Designer components are disposed only on an explicit Dispose, not during
			// finalization.
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
