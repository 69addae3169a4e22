using System;
using System.Collections.Generic;
using System.Windows.Forms;
using REMCommon;
using ZenveNo.FittingPrescription;
using ZALNERO.REM.MainLogic;
using ZALNERO.REM.SettingsData;

namespace ZALNERO.REM.TestUI
{
    /// <summary>
    /// The panel beside a REM chart: the chosen prescription with the client values it takes
    /// (age, client type, gender, experience, hearing aid, vent, transducer, coupler), the shown
    /// test's information, its comment and the curve list. Changes of the prescription values go
    /// into the protocol's temporary target settings and are reported through
    /// FittingPrescriptionChangedEvent; comment edits through CurveCommentChanged.
    /// </summary>
    public partial class TestInformations
    {
        private System.ComponentModel.IContainer components = null;
        private ZenveNo.UI.Panel panel1;
        private ZenveNo.UI.Arc arc5;
        private ZenveNo.UI.TableLayoutPanel tableLayoutPanel3;
        private ZenveNo.UI.Panel bottomPanel;
        private ListCurveInformation lvCurve;
        private ZenveNo.UI.TableLayoutPanel tableLayoutPanel1;
        private ZenveNo.UI.Panel panel5;
        private ZenveNo.UI.Label lbiAdditionalNotes;
        private TextBox tbAdditionalNotes;
        private ZenveNo.UI.Panel panel4;
        private ZenveNo.UI.TableLayoutPanel tableLayoutPanel4;
        private ZenveNo.UI.Panel panel3;
        private ZenveNo.UI.Panel fittingPrescriptionPanel;
        private ZenveNo.UI.TableLayoutPanel tableLayoutPanel5;
        private ZenveNo.UI.Label lbiPreset2;
        private ZenveNo.UI.Label lbiPreset1;
        private ZenveNo.UI.ComboBox couplerTypeSelector;
        private ZenveNo.UI.ComboBox cbPreset1;
        private ZenveNo.UI.Label lbiTestDate;
        private ZenveNo.UI.Label lbiDeviceType;
        private SettingsUI.TransducerComboBox transducerSelector;
        private SettingsUI.AgeComboBox ageSelector;
        private ZenveNo.UI.Label lbiPatientAge;
        private ZenveNo.UI.Label lbiGender;
        private ZenveNo.UI.ComboBox clientTypeSelector;
        private ZenveNo.UI.Label lbiVentSize;
        private SettingsUI.VentSizeComboBox ventSizeSelector;
        private ZenveNo.UI.Label lbiHearingAidType;
        private SettingsUI.HearingAidComboBox hearingAidSelector;
        private ZenveNo.UI.Label lbiMicCalibrationLevel;
        private ZenveNo.UI.ComboBox genderSelector;
        private ZenveNo.UI.ComboBox hearingAidExperienceSelector;
        private ZenveNo.UI.Label lbiFineTune;

        // Rows of the prescription table (tableLayoutPanel5), as the designer places them.
        private const int RowPrescription = 0;
        private const int RowAge = 1;
        private const int RowClientType = 2;
        private const int RowGender = 3;
        private const int RowExperience = 4;
        private const int RowHearingAid = 5;
        private const int RowVent = 6;
        private const int RowTransducer = 7;
        private const int RowCoupler = 8;

        /// <summary>
        /// The prescriptions offered, in the order of cbPreset1's items.
        /// </summary>
        private static readonly FittingPrescriptionType[] prescriptionTypes =
        {
            FittingPrescriptionType.NAL_NL2, FittingPrescriptionType.NAL_NL1, FittingPrescriptionType.DSL_mi_o,
            FittingPrescriptionType.Berger, FittingPrescriptionType.Half_Gain, FittingPrescriptionType.Third_Gain,
            FittingPrescriptionType.NAL_R, FittingPrescriptionType.NAL_RP, FittingPrescriptionType.Pogo1,
            FittingPrescriptionType.Pogo2, FittingPrescriptionType.Custom
        };

        private FittingPrescriptionChangedDelegate prescriptionChangedHandler;
        private bool historicSession;
        private bool measurementUncertaintyHidden;
        private bool settingNotes;

        public TestInformations()
        {
            InitializeComponent();
            InvokeInitialization();
        }

        /// <summary>
        /// The prescription or one of its client values was changed here (always with true).
        /// </summary>
        public event FittingPrescriptionChangedDelegate FittingPrescriptionChangedEvent
        {
            add { prescriptionChangedHandler += value; }
            remove { prescriptionChangedHandler -= value; }
        }

        /// <summary>
        /// The user edited the shown curve's comment.
        /// </summary>
        public event InfoTextHandler CurveCommentChanged;

        public ICurveUpdates CurveUpdatesInterface
        {
            set { lvCurve.CurveUpdateInterface = value; }
        }

        /// <summary>
        /// The shown test belongs to a stored session: its comment and the prescription can't be
        /// changed.
        /// </summary>
        public bool TestInformationForHistoricSession
        {
            set
            {
                historicSession = value;
                tbAdditionalNotes.ReadOnly = value;
                fittingPrescriptionPanel.Enabled = !value;
            }
        }

        public TargetSettingsCommon Target
        {
            set { SetTarget(value); }
        }

        public Age InformationAge
        {
            set { SetClientAge(value); }
        }

        public ClientType InformationClientType
        {
            set { SetClientType(value); }
        }

        /// <summary>
        /// Shows the prescription of the target settings with its client values.
        /// </summary>
        public void SetTarget(TargetSettingsCommon target)
        {
            if (target == null)
            {
                return;
            }
            SelectFittingPrescription(target.FittingPrescriptionType);
            LoadFittingPrescription();
        }

        /// <summary>
        /// Shows the prescription as the chosen one (e.g. Custom once a target was edited by hand).
        /// </summary>
        public void SelectFittingPrescription(FittingPrescriptionType type)
        {
            cbPreset1.SelectedIndex = Array.IndexOf(prescriptionTypes, type);
        }

        /// <summary>
        /// A target was edited by hand: unless the prescription is the kept one, it is shown as Custom.
        /// </summary>
        public void deleteTestInformationsElse(FittingPrescriptionType kept)
        {
            if (CurrentSettings.FittingPrescriptionType != kept)
            {
                SelectFittingPrescription(FittingPrescriptionType.Custom);
            }
        }

        public void SetClientName(string name)
        {
            lbiFineTune.Text = name;
        }

        public void SetClientAge(Age age)
        {
            ageSelector.SelectedAge = age;
            CurrentSettings.Age = age;
        }

        /// <summary>
        /// A child's age makes a paediatric client, any other an adult.
        /// </summary>
        public void UpdateClientTypeFromAge()
        {
            SetClientType(ageSelector.IsPeadiatric() ? ClientType.Pediatric : ClientType.Adult);
        }

        public void SetClientType(ClientType clientType)
        {
            clientTypeSelector.SelectedIndex = (int)clientType;
            CurrentSettings.ClientType = clientType;
        }

        public void SetClientGender(Gender gender)
        {
            genderSelector.SelectedIndex = (int)gender;
            CurrentSettings.Gender = gender;
        }

        public void SetUserLevel(HearingAidExperience hearingAidExperience)
        {
            hearingAidExperienceSelector.SelectedIndex = (int)hearingAidExperience;
            CurrentSettings.HearingAidExperience = hearingAidExperience;
        }

        /// <summary>
        /// Shows the prescription panel again from the settings (reload) and redraws.
        /// </summary>
        public void RefreshView(bool reload)
        {
            if (reload && MainLogic.MainLogic.Instance.SessionManager.SelectedSession != null)
            {
                SelectFittingPrescription(CurrentSettings.FittingPrescriptionType);
                LoadFittingPrescription();
            }
            Invalidate(true);
        }

        /// <summary>
        /// The dual screen hides the measurement uncertainty for stored sessions; no REM test's
        /// information holds an uncertainty row, so only the choice is kept.
        /// </summary>
        public void HideMeasurementUncertainty(bool hide)
        {
            measurementUncertaintyHidden = hide;
        }

        /// <summary>
        /// The calibration screens, which measure no test of the protocol, switch the test's
        /// parameter rows off when they are shown: the rows of the last test are cleared; the
        /// next test's information (AddLabels) fills them again.
        /// </summary>
        public void ToggleShowParameters(bool show)
        {
            if (!show)
            {
                tableLayoutPanel4.Controls.Clear();
            }
        }

        /// <summary>
        /// Shows the test's information (a caption and a value a row) and its comment.
        /// </summary>
        public void AddLabels(List<string> labels, List<string> values, string comment)
        {
            tableLayoutPanel4.SuspendLayout();
            tableLayoutPanel4.Controls.Clear();
            tableLayoutPanel4.ColumnCount = 2;
            tableLayoutPanel4.RowCount = labels.Count;
            for (int i = 0; i < labels.Count; i++)
            {
                tableLayoutPanel4.Controls.Add(new ZenveNo.UI.Label { Text = labels[i], AutoSize = true }, 0, i);
                tableLayoutPanel4.Controls.Add(new ZenveNo.UI.Label { Text = i < values.Count ? values[i] : "", AutoSize = true }, 1, i);
            }
            tableLayoutPanel4.ResumeLayout();

            settingNotes = true;
            tbAdditionalNotes.Text = comment ?? "";
            settingNotes = false;
        }

        /// <summary>
        /// The texts of the panel's own lists: prescriptions, client types and coupler types
        /// (each in its enum's order, as the selectors' indexes are the enum values).
        /// </summary>
        private void InitLabels()
        {
            cbPreset1.Items.Clear();
            foreach (FittingPrescriptionType type in prescriptionTypes)
            {
                cbPreset1.Items.Add(REMUtility.GetDescriptionFromEnum(type));
            }
            clientTypeSelector.Items.Clear();
            clientTypeSelector.Items.AddRange(Enum.GetNames(typeof(ClientType)));
            couplerTypeSelector.Items.Clear();
            couplerTypeSelector.Items.AddRange(Enum.GetNames(typeof(RECDType)));
        }

        private FittingPrescriptionCommonSettings CurrentSettings
        {
            get { return MainLogic.MainLogic.Instance.ProtocolManager.CurrentProtocol.TemporaryTargetSettings.FittingPrescriptionSettings; }
        }

        private void ShowIntegratedPanel()
        {
            ShowRows(FittingPrescriptionType.DSL_mi_o, RowAge, RowClientType, RowHearingAid, RowVent, RowTransducer, RowCoupler);
        }

        private void ShowNalPanel()
        {
            ShowRows(FittingPrescriptionType.NAL_NL1, RowAge, RowHearingAid, RowVent, RowTransducer);
        }

        private void ShowErinszPanel()
        {
            ShowRows(FittingPrescriptionType.NAL_NL2, RowAge, RowGender, RowExperience, RowHearingAid, RowVent, RowTransducer);
        }

        /// <summary>
        /// A prescription without client values: only its name is shown.
        /// </summary>
        private void ShowNonIntegratedPanel(FittingPrescriptionCommonSettings settings)
        {
            ShowRows(settings.FittingPrescriptionType);
        }

        private void ShowRows(FittingPrescriptionType type, params int[] rows)
        {
            hearingAidSelector.PopulateList(type);
            ventSizeSelector.PopulateList(type);
            transducerSelector.PopulateList(type);
            tableLayoutPanel5.SuspendLayout();
            foreach (Control control in tableLayoutPanel5.Controls)
            {
                int row = tableLayoutPanel5.GetRow(control);
                control.Visible = row == RowPrescription || Array.IndexOf(rows, row) >= 0;
            }
            tableLayoutPanel5.ResumeLayout();
        }

        private void ReportPrescriptionChanged()
        {
            if (prescriptionChangedHandler != null)
            {
                prescriptionChangedHandler(true);
            }
        }

        /// <summary>
        /// Another prescription chosen: it becomes the session's (its own settings with the
        /// client values of the current ones) and the targets are computed again.
        /// </summary>
        private void OnPresetSelectionChanged(object sender, EventArgs e)
        {
            if (cbPreset1.SelectedIndex < 0)
            {
                return;
            }
            FittingPrescriptionType type = prescriptionTypes[cbPreset1.SelectedIndex];
            TargetSettingsCommon target;
            switch (type)
            {
                case FittingPrescriptionType.DSL_mi_o:
                    target = new TargetSettingsDSLmio();
                    break;
                case FittingPrescriptionType.NAL_NL1:
                    target = new TargetSettimgsNAL_NL1();
                    break;
                case FittingPrescriptionType.NAL_NL2:
                    target = new TargetSettingsNAL_NL2();
                    break;
                default:
                    target = new TargetSettingsCommon(type);
                    break;
            }
            FittingPrescriptionCommonSettings old = CurrentSettings;
            target.ClientType = old.ClientType;
            target.FittingPrescriptionSettings.Age = old.Age;
            target.FittingPrescriptionSettings.Gender = old.Gender;
            target.FittingPrescriptionSettings.HearingAidExperience = old.HearingAidExperience;
            MainLogic.MainLogic.Instance.ProtocolManager.SetTemporaryTarget(target);
            LoadFittingPrescription();
            ReportPrescriptionChanged();
        }

        private void OnAgeSelectionChanged(object sender, EventArgs e)
        {
            CurrentSettings.Age = ageSelector.SelectedAge;
            MainLogic.MainLogic.Instance.ClientAge = ageSelector.SelectedAge;
            ReportPrescriptionChanged();
        }

        private void OnClientTypeSelectionChanged(object sender, EventArgs e)
        {
            CurrentSettings.ClientType = (ClientType)clientTypeSelector.SelectedIndex;
            ReportPrescriptionChanged();
        }

        private void OnHearingAidSelectionChanged(object sender, EventArgs e)
        {
            CurrentSettings.HearingAidType = hearingAidSelector.SelectedItem;
            ReportPrescriptionChanged();
        }

        private void OnVentSizeSelectionChanged(object sender, EventArgs e)
        {
            CurrentSettings.VentSize = ventSizeSelector.SelectedItem;
            ReportPrescriptionChanged();
        }

        private void OnTransducerSelectionChanged(object sender, EventArgs e)
        {
            CurrentSettings.Transducer = transducerSelector.SelectedItem;
            ReportPrescriptionChanged();
        }

        private void OnCouplerTypeSelectionChanged(object sender, EventArgs e)
        {
            CurrentSettings.CouplerType = (RECDType)couplerTypeSelector.SelectedIndex;
            ReportPrescriptionChanged();
        }

        private void OnAdditionalNotesTextChanged(object sender, EventArgs e)
        {
            InfoTextHandler handler = CurveCommentChanged;
            if (!settingNotes && !historicSession && handler != null)
            {
                handler(tbAdditionalNotes.Text);
            }
        }
    }
}
