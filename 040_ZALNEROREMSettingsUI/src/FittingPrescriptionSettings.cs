/*
 * A modal WinForms dialog that edits the target fitting-prescription settings. The constructor
 * takes a TargetSettingsCommon, fills the combo boxes and lays the form out for that prescription;
 * OK builds a fresh settings object from the controls, and callers read it back through Target.
 * The form switches between a small layout (prescription and reserve gain only) and a large one
 * whose settings grid is rebuilt for DSL_mi_o, NAL_NL1 or NAL_NL2, each with a Set method that
 * copies stored values into the controls. Several getters turn a list index into an enum by the
 * position of its name, so list order and enum order must agree. When standalone mode disables
 * Cancel, the FormClosing handler refuses every close that does not carry DialogResult.OK.
 */
#region USING_DIRECTIVES

using System;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using ZenveNo.FittingPrescription;
using ZenveNo.UI;

using ZALNERO.REM.SettingsData;
using FittingPrescription = ZenveNo.FittingPrescription;

using REMCommon;
using REMCommon.Properties;
#endregion

namespace ZALNERO.REM.SettingsUI
{
    using Transducers = ZenveNo.FittingPrescription.Transducers;
    /// <summary>
    /// Dialog whose input and result are both held in _targetSettingsCommon. The constructor loads
    /// it into the controls, and buttonOk_Click replaces it with a newly built object of the type
    /// matching the chosen prescription.
    /// </summary>
    public class FittingPrescriptionSettings : GradientForm
    {
        #region FIELDS

        /// <summary>
        /// Stored from the constructor argument; the code shown here does not read it again.
        /// </summary>
        private readonly bool _temporary;
        /// <summary>
        /// Holds the settings passed in until OK is pressed, then holds the object built from the
        /// controls. The Set methods read it only when its runtime type exactly matches the
        /// prescription's settings class.
        /// </summary>
        private TargetSettingsCommon _targetSettingsCommon;
        /// <summary>
        /// Stored only; standalone behaviour comes from disabling buttonCancel in the constructor,
        /// which FormClosing and buttonCancel_Click then test.
        /// </summary>
        private readonly bool _standaloneParam;

        private DateTime _date;
        /// <summary>
        /// Taken from the incoming settings and copied unchanged into every object built on OK,
        /// since the dialog has no control for it.
        /// </summary>
        private readonly FittingPrescription.ClientType _clientType;
        /// <summary>
        /// Screen point the form is centred on after each prescription change; a value with X or Y
        /// at zero or below means "use the primary screen" instead.
        /// </summary>
        private readonly Point _desktopCenterPosition;
        //set when the user changes the transducer manually
        private bool _transducerManuallyChanged = false;

        #endregion

        #region PROPERTIES

        /// <summary>
        /// Read after the dialog closes. After OK it is a new object, not the one passed to the
        /// constructor; after Cancel it is still the original.
        /// </summary>
        public TargetSettingsCommon Target
        {
            get { return _targetSettingsCommon; }
        }

        /// <summary>
        /// Write-only; the value is kept in _date.
        /// </summary>
        public DateTime Date
        {
            set { _date = value; }
        }

        /// <summary>
        /// Reads the head-orientation radio buttons according to the prescription type held in
        /// _targetSettingsCommon, not the one currently shown in the combo box. Only NAL_NL1,
        /// NAL_NL2 and DSL_mi_o give a real angle; every other type gives Undefined.
        /// </summary>
        public FittingPrescription.AzimuthAngle SelectedHeadOrientation
        {
            get
            {
                // For both NAL types there are only two outcomes, so a checked Reverse button
                // still falls through to WithoutPinna360.
                if (_targetSettingsCommon.FittingPrescriptionType == FittingPrescription.FittingPrescriptionType.NAL_NL1 ||
                    _targetSettingsCommon.FittingPrescriptionType == FittingPrescription.FittingPrescriptionType.NAL_NL2)
                {
                    if (radioButtonWithPinna.Checked)
                    {
                        return FittingPrescription.AzimuthAngle.WithPinna360;
                    }
                    else
                    {
                        return FittingPrescription.AzimuthAngle.WithoutPinna360;
                    }
                }
                else if (_targetSettingsCommon.FittingPrescriptionType == FittingPrescription.FittingPrescriptionType.DSL_mi_o)
                {
                    // DSL_mi_o is the only type with three outcomes; Reverse360With is returned
                    // when neither pinna button is checked.
                    if (radioButtonWithPinna.Checked)
                    {
                        return FittingPrescription.AzimuthAngle.WithPinna360;
                    }
                    else if (radioButtonWithoutPinna.Checked)
                    {
                        return FittingPrescription.AzimuthAngle.WithoutPinna360;
                    }
                    else
                    {
                        return FittingPrescription.AzimuthAngle.Reverse360With;
                    }
                }
                else
                {
                    return FittingPrescription.AzimuthAngle.Undefined;
                }
            }
        }
        #endregion

        #region CONSTRUCTOR

        /// <summary>
        /// Order matters here. InitializeComponent wires the event handlers before
        /// UpdateFittingPrescriptionCombobox sets indexes, so the prescription handler can run
        /// during construction. _targetSettingsCommon must also be assigned before that call,
        /// because every fill method reads it.
        /// </summary>
        public FittingPrescriptionSettings(bool temporary, bool standaloneParam, TargetSettingsCommon targetSettingsCommon, Point centerPosition )
        {
            InitializeComponent();

            // Overwritten a few lines below by the client type of the incoming settings, which is
            // the value that stays.
            this._clientType = FittingPrescription.ClientType.Adult;

            _desktopCenterPosition = centerPosition;
            _targetSettingsCommon = targetSettingsCommon;

            this._temporary = temporary;
            // Fills every list from _targetSettingsCommon, selects the matching prescription and
            // picks the small or large layout.
            UpdateFittingPrescriptionCombobox();
            comboBoxPrescription.Focus();

            this._standaloneParam = standaloneParam;

            this._clientType = _targetSettingsCommon.ClientType;

            // Disabling Cancel is what makes the form standalone: buttonCancel_Click ignores
            // clicks and FormClosing blocks any close that is not OK.
            if (standaloneParam)
            {
                buttonCancel.Enabled = false;
            }

            buttonOk.Focus();
            // The language list is only filled from stored settings for NAL_NL2, so every other
            // type gets the first language. GetLanguageField then never sees -1.
            if (comboBoxLanguage.SelectedIndex < 0)
                comboBoxLanguage.SelectedIndex = 0;
        }  // FittingPrescriptionSettings

        /// <summary>
        /// Returns the m-th member of enum type e in Enum.GetNames order, which is sorted by
        /// underlying value. An index of -1 or past the last name throws IndexOutOfRangeException.
        /// List item i must therefore match the i-th enum value.
        /// </summary>
        private object ParseEnum(Type e, int m)
        {
            return Enum.Parse(e, Enum.GetNames(e)[m]);
        }

        //Update FittingPrescription combobox with available fitting prescriptions
        private void UpdateFittingPrescriptionCombobox()
        {
            // The ten items are added in the same order as the switch in SetupLayout and
            // GetFittingPrescriptionField, so index 3 means NAL_NL1 in all three places. Clearing
            // first also drops the designer's placeholder items.
            comboBoxPrescription.Items.Clear();
            comboBoxPrescription.Items.Add(REMUtility.GetDescriptionFromEnum(FittingPrescription.FittingPrescriptionType.Analogue));
            comboBoxPrescription.Items.Add(REMUtility.GetDescriptionFromEnum(FittingPrescription.FittingPrescriptionType.DSL_mi_o));
            comboBoxPrescription.Items.Add(REMUtility.GetDescriptionFromEnum(FittingPrescription.FittingPrescriptionType.RITI));
            comboBoxPrescription.Items.Add(REMUtility.GetDescriptionFromEnum(FittingPrescription.FittingPrescriptionType.NAL_NL1));       
            comboBoxPrescription.Items.Add(REMUtility.GetDescriptionFromEnum(FittingPrescription.FittingPrescriptionType.NAL_NL2));            
            comboBoxPrescription.Items.Add(REMUtility.GetDescriptionFromEnum(FittingPrescription.FittingPrescriptionType.DSLv5_adult));
            comboBoxPrescription.Items.Add(REMUtility.GetDescriptionFromEnum(FittingPrescription.FittingPrescriptionType.DSLv5_peds));
            comboBoxPrescription.Items.Add(REMCommon.REMUtility.GetDescriptionFromEnum(FittingPrescription.FittingPrescriptionType.DSLv5_peds_childFemale));
            comboBoxPrescription.Items.Add(REMCommon.REMUtility.GetDescriptionFromEnum(FittingPrescription.FittingPrescriptionType.DSLv5_peds_childMale));
            comboBoxPrescription.Items.Add(REMUtility.GetDescriptionFromEnum(FittingPrescription.FittingPrescriptionType.NAL_NL2_Revised));

            // Six entries built as label, gain description and unit. The index is written back
            // from the enum's integer value, so ReserveGain values must run 0 to 5 in list order.
            comboBoxReserveGain.Items.Clear();
            comboBoxReserveGain.Items.Add(Resource.textRG + " " + REMUtility.GetDescriptionFromEnum(ReserveGain.Gain0) + " " + Resource.textDB);
            comboBoxReserveGain.Items.Add(Resource.textRG + " " + REMUtility.GetDescriptionFromEnum(ReserveGain.Gain5) + " " + Resource.textDB);
            comboBoxReserveGain.Items.Add(Resource.textRG + " " + REMUtility.GetDescriptionFromEnum(ReserveGain.Gain10) + " " + Resource.textDB);
            comboBoxReserveGain.Items.Add(Resource.textRG + " " + REMUtility.GetDescriptionFromEnum(ReserveGain.Gain15) + " " + Resource.textDB);
            comboBoxReserveGain.Items.Add(Resource.textRG + " " + REMUtility.GetDescriptionFromEnum(ReserveGain.Gain20) + " " + Resource.textDB);
            comboBoxReserveGain.Items.Add(Resource.textRG + " " + REMUtility.GetDescriptionFromEnum(ReserveGain.Gain25) + " " + Resource.textDB);

            // A stored ReserveGain whose integer value is outside 0 to 5 is not a valid index for
            // this six-item list.
            comboBoxReserveGain.SelectedIndex = (int)_targetSettingsCommon.ReserveGain;

            // Default for every prescription; SetNAL_NL2 overrides it when stored NAL_NL2 settings
            // exist.
            comboBoxCompressionSpeed.SelectedIndex = 1;

            // Pre-fills the three custom lists for the stored prescription. SetupLayout calls the
            // matching Set method, which fills them again, so these calls only matter for the
            // lists' state before that. Other prescription types leave the lists as the designer
            // left them.
            if (_targetSettingsCommon.FittingPrescriptionType == FittingPrescription.FittingPrescriptionType.DSL_mi_o)
            {
                comboBoxTransducer.PopulateList(FittingPrescription.FittingPrescriptionType.DSL_mi_o);
                comboBoxHearingAidStyle.PopulateList(FittingPrescription.FittingPrescriptionType.DSL_mi_o);
                comboBoxVent.PopulateList(FittingPrescription.FittingPrescriptionType.DSL_mi_o);
            }
            else if (_targetSettingsCommon.FittingPrescriptionType == FittingPrescription.FittingPrescriptionType.NAL_NL1 )
            {
                comboBoxTransducer.PopulateList(FittingPrescription.FittingPrescriptionType.NAL_NL1);
                comboBoxHearingAidStyle.PopulateList(FittingPrescription.FittingPrescriptionType.NAL_NL1);
                comboBoxVent.PopulateList(FittingPrescription.FittingPrescriptionType.NAL_NL1);
            }
            else if (_targetSettingsCommon.FittingPrescriptionType == FittingPrescription.FittingPrescriptionType.NAL_NL2)
            {
                comboBoxTransducer.PopulateList(FittingPrescription.FittingPrescriptionType.NAL_NL2);
                comboBoxHearingAidStyle.PopulateList(FittingPrescription.FittingPrescriptionType.NAL_NL2);
                comboBoxVent.PopulateList(FittingPrescription.FittingPrescriptionType.NAL_NL2);
            }

            // Must come after the lists are filled, because it selects the prescription and the
            // Set methods then select items in those lists.
            SetupLayout();

            buttonOk.Select();
        }

        // Sets the layout based on the fitting prescription
        private void SetupLayout()
        {
            // Maps the stored type to its combo index and layout. For example, NAL_NL2 selects
            // index 4, builds the large grid with the language and compression-speed rows, and
            // loads NAL_NL2 values. Any unlisted type leaves the selection and layout untouched.
            var m = _targetSettingsCommon.FittingPrescriptionType;
            switch (m)
            {
                case FittingPrescription.FittingPrescriptionType.Analogue:
                    // Setting SelectedIndex to a new value raises
                    // comboBoxPrescription_SelectedIndexChanged, which also redoes the layout and
                    // positions the form on screen.
                    comboBoxPrescription.SelectedIndex = 0;
                    SetLayoutSmall();
                    break;
                case FittingPrescription.FittingPrescriptionType.DSL_mi_o:
                    comboBoxPrescription.SelectedIndex = 1;
                    SetLayoutLarge(m);
                    SetDLSMiO();
                    break;
                case FittingPrescription.FittingPrescriptionType.RITI:
                    comboBoxPrescription.SelectedIndex = 2;
                    SetLayoutSmall();
                    break;
                case FittingPrescription.FittingPrescriptionType.NAL_NL1:
                    comboBoxPrescription.SelectedIndex = 3;
                    SetLayoutLarge(m);
                    SetNAL_NL1();
                    break;
                case FittingPrescription.FittingPrescriptionType.NAL_NL2:
                    comboBoxPrescription.SelectedIndex = 4;
                    SetLayoutLarge(m);
                    SetNAL_NL2();
                    break;
                case FittingPrescription.FittingPrescriptionType.DSLv5_adult:
                    comboBoxPrescription.SelectedIndex = 5;
                    SetLayoutSmall();
                    break;
                case FittingPrescription.FittingPrescriptionType.DSLv5_peds:
                    comboBoxPrescription.SelectedIndex = 6;
                    SetLayoutSmall();
                    break;
                case FittingPrescription.FittingPrescriptionType.DSLv5_peds_childFemale:
                    comboBoxPrescription.SelectedIndex = 7;
                    SetLayoutSmall();
                    break;
                case FittingPrescription.FittingPrescriptionType.DSLv5_peds_childMale:
                    comboBoxPrescription.SelectedIndex = 8;
                    SetLayoutSmall();
                    break;
                case FittingPrescription.FittingPrescriptionType.NAL_NL2_Revised:
                    comboBoxPrescription.SelectedIndex = 9;
                    SetLayoutSmall();
                    break;
                default:
                    break;
            }
        }

        //Sets small layout
        private void SetLayoutSmall()
        {
            // Puts the button panel under the left panel in column 0 and hides the settings group,
            // leaving only prescription and reserve gain. Layout is suspended so the move and the
            // hide are applied in one pass.
            tableLayoutPanelMain.SuspendLayout();
            tableLayoutPanelMain.Controls.Remove(panelButtons);
            tableLayoutPanelMain.Controls.Add(panelButtons, 0, 1);
            groupBoxPrescriptionSettings.Hide();
            groupBoxReserveGain.Show();
            AutoSize = true;
            tableLayoutPanelMain.ResumeLayout();
        }

        //Sets big layout based on the fitting prescription
        private void SetLayoutLarge(FittingPrescription.FittingPrescriptionType e)
        {
            // Moves the buttons under the settings column and hides reserve gain. Reserve gain is
            // only editable in the small layout, yet OK still reads its current index.
            tableLayoutPanelMain.SuspendLayout();
            tableLayoutPanelMain.Controls.Remove(panelButtons);
            tableLayoutPanelMain.Controls.Add(panelButtons, 1, 1);
            groupBoxReserveGain.Hide();
            AutoSize = true;

            // Every optional group box is removed first so boxes from a previously shown
            // prescription do not stay in the grid. Only those wanted for type e are added back.
            // Adding groupBoxBoneConduction to this panel also takes it out of groupBoxLimit,
            // where the designer placed it.
            tableLayoutPanelSettings.Controls.Remove(groupBoxEnvironment);
            tableLayoutPanelSettings.Controls.Remove(groupBoxTubing);
            tableLayoutPanelSettings.Controls.Remove(groupBoxCompressionThreshold);
            tableLayoutPanelSettings.Controls.Remove(groupBoxLimit);
            tableLayoutPanelSettings.Controls.Remove(groupBoxBoneConduction);
            tableLayoutPanelSettings.Controls.Remove(groupBoxCompressionSpeed);
            tableLayoutPanelSettings.Controls.Remove(groupBoxLanguage);

            // DSL_mi_o gets only the environment box in row 3. Both NAL types get tubing,
            // threshold, limit and bone conduction in rows 3 and 4, and NAL_NL2 alone adds
            // compression speed and language in row 5.
            if (e == FittingPrescription.FittingPrescriptionType.DSL_mi_o)
            {
                tableLayoutPanelSettings.Controls.Add(groupBoxEnvironment, 0, 3);
            }
            else
            {
                tableLayoutPanelSettings.Controls.Add(groupBoxTubing, 0, 3);
                tableLayoutPanelSettings.Controls.Add(groupBoxCompressionThreshold, 1, 3);
                tableLayoutPanelSettings.Controls.Add(groupBoxLimit, 0, 4);
                tableLayoutPanelSettings.Controls.Add(groupBoxBoneConduction, 1, 4);
                if (e == FittingPrescription.FittingPrescriptionType.NAL_NL2)
                {
                    tableLayoutPanelSettings.Controls.Add(groupBoxCompressionSpeed, 0, 5);
                    tableLayoutPanelSettings.Controls.Add(groupBoxLanguage, 1, 5);
                }
            }
            groupBoxPrescriptionSettings.Show();
            tableLayoutPanelMain.ResumeLayout();      // SetLayoutLarge
        }

        //Show DSLmio layout 
        private void SetDLSMiO()
        {
            // Refills the three lists for DSL_mi_o before selecting stored items, because
            // selecting a value that is not in the list would not match.
            comboBoxTransducer.PopulateList(FittingPrescription.FittingPrescriptionType.DSL_mi_o);
            comboBoxHearingAidStyle.PopulateList(FittingPrescription.FittingPrescriptionType.DSL_mi_o);
            comboBoxVent.PopulateList(FittingPrescription.FittingPrescriptionType.DSL_mi_o);

            // Reverse orientation is offered only for DSL_mi_o; the NAL Set methods disable it
            // again.
            radioButtonReverse.Enabled = true;

            // The exact type test means a plain TargetSettingsCommon, or settings of another
            // prescription, leaves the controls at their current or designer defaults rather than
            // failing a cast.
            if (_targetSettingsCommon.GetType() == typeof(TargetSettingsDSLmio))
            {
                TargetSettingsDSLmio dslMIO = (TargetSettingsDSLmio)_targetSettingsCommon;
                // Any orientation other than WithPinna360 or Reverse360With, including Undefined,
                // shows as Without Pinna.
                if (dslMIO.HeadOrientation == FittingPrescription.AzimuthAngle.WithPinna360)
                {
                    radioButtonWithPinna.Checked = true;
                }
                else if (dslMIO.HeadOrientation == FittingPrescription.AzimuthAngle.Reverse360With)
                {
                    radioButtonReverse.Checked = true;
                }
                else
                {
                    radioButtonWithoutPinna.Checked = true;
                }
                comboBoxTransducer.SelectedItem = dslMIO.TransducerType;
                comboBoxHearingAidStyle.SelectedItem = dslMIO.HearingAidType;
                comboBoxVent.SelectedItem = dslMIO.VentSize;

                // Each two-way choice maps one named value to its button and everything else to
                // the other. For example, an environment other than Noise checks Quiet Room.
                if (dslMIO.HearingAidNumber == FittingPrescription.HearingAidNumbers.Monaural)
                {
                    radioButtonOneHearingAid.Checked = true;
                }
                else
                {
                    radioButtonTwoHearingAids.Checked = true;
                }
                if (dslMIO.CircuitType == FittingPrescription.CircuitTypeDSL_mi_o.WDRC)
                {
                    radioButtonCurvilinear.Checked = true;
                }
                else
                {
                    radioButtonLinear.Checked = true;
                }
                if (dslMIO.EnvironmentType == FittingPrescription.EnvironmentTypeDSL_mi_o.Noise)
                {
                    radioButtonRestaurant.Checked = true;
                }
                else
                {
                    radioButtonQuietRoom.Checked = true;
                }
            } // if
        }

        //Show NAL_NL1 layout
        private void SetNAL_NL1()
        {
            // Eight entries in TubingNAL_NL1 order; the stored value is written back as an index
            // and read back through ParseEnum, so the order must match the enum. Index 0 is the
            // default when no NAL_NL1 settings are stored.
            comboBoxTubing.Items.Clear();
            comboBoxTubing.Items.Add(Resource.textTubingLIBBY4);
            comboBoxTubing.Items.Add(Resource.textTubingLIBBY3);
            comboBoxTubing.Items.Add(Resource.textTubingCFA2);
            comboBoxTubing.Items.Add(Resource.textTubingCFA3);
            comboBoxTubing.Items.Add(Resource.textTubingNo13);
            comboBoxTubing.Items.Add(Resource.textTubingSixC5);
            comboBoxTubing.Items.Add(Resource.textTubingSixC10);
            comboBoxTubing.Items.Add(Resource.textTubingNone);
            comboBoxTubing.SelectedIndex = 0;
            comboBoxHearingAidStyle.PopulateList(FittingPrescription.FittingPrescriptionType.NAL_NL1);
            comboBoxTransducer.PopulateList(FittingPrescription.FittingPrescriptionType.NAL_NL1);
            comboBoxVent.PopulateList(FittingPrescription.FittingPrescriptionType.NAL_NL1);

            // Read from the common base so an orientation carries over even when the stored
            // settings belong to another prescription; no Reverse case exists here.
            if (_targetSettingsCommon.HeadOrientation == FittingPrescription.AzimuthAngle.WithPinna360)
            {
                radioButtonWithPinna.Checked = true;
            }
            else
            {
                radioButtonWithoutPinna.Checked = true;
            }
            // Disabling does not uncheck Reverse, which the designer checks by default. The
            // SelectedHeadOrientation property and GetPatientHeadOrientationField treat it as
            // Without Pinna.
            radioButtonReverse.Enabled = false;

            if (_targetSettingsCommon.GetType() == typeof(TargetSettimgsNAL_NL1))
            {
                TargetSettimgsNAL_NL1 nal1 = (TargetSettimgsNAL_NL1)_targetSettingsCommon;

                // Setting the hearing-aid style raises its SelectedIndexChanged handler, which
                // enables tubing only for BTE. The tubing index is set right after, whether or not
                // the box is enabled.
                comboBoxHearingAidStyle.SelectedItem = nal1.HearingAidType;
                comboBoxTubing.SelectedIndex = (int)nal1.Tubing;
                comboBoxVent.SelectedItem = nal1.VentSize;
                comboBoxTransducer.SelectedItem = nal1.TransducerType;
                // Shown with int.ToString; OK parses it back with int.TryParse.
                textBoxCompressionThreshold.Text = nal1.WideBandCompressionThresshold.ToString();
                checkBoxUseBCValues.Checked = nal1.UseBCValues;

                if (nal1.HearingAidNumber == FittingPrescription.HearingAidNumbers.Monaural)
                {
                    radioButtonOneHearingAid.Checked = true;
                }
                else
                {
                    radioButtonTwoHearingAids.Checked = true;
                }
                // Off, or any value other than WideBand and MultiChannel, shows as Unlimited,
                // which GetLimitNAL_NL1Field reads back as Off.
                if (nal1.Limit == FittingPrescription.LimitNAL_NL1.WideBand)
                {
                    radioButtonWideband.Checked = true;
                }
                else if (nal1.Limit == FittingPrescription.LimitNAL_NL1.MultiChannel)
                {
                    radioButtonWidebandLimited.Checked = true;
                }
                else
                {
                    radioButtonUnlimited.Checked = true;
                }
                if (nal1.HeadOrientation == FittingPrescription.AzimuthAngle.WithPinna360)
                {
                    radioButtonWithPinna.Checked = true;
                }
                else
                {
                    radioButtonWithoutPinna.Checked = true;
                }
            }
        }

        //Show NAL_NL2 layout
        private void SetNAL_NL2()
        {
            // Five entries in TubingNAL_NL2 order. NONE is not one of them: it is what
            // GetTubing2Field returns for non-BTE aids.
            comboBoxTubing.Items.Clear();
            comboBoxTubing.Items.Add(Resource.textTubingLIBBY4);
            comboBoxTubing.Items.Add(Resource.textTubingLIBBY3);
            comboBoxTubing.Items.Add(Resource.textTubingNo13);
            comboBoxTubing.Items.Add(Resource.textTubingThinTube);

            comboBoxTubing.Items.Add(Resource.textTubingRITC);

            comboBoxTubing.SelectedIndex = 0;
            comboBoxHearingAidStyle.PopulateList(FittingPrescription.FittingPrescriptionType.NAL_NL2);
            comboBoxTransducer.PopulateList(FittingPrescription.FittingPrescriptionType.NAL_NL2);
            comboBoxVent.PopulateList(FittingPrescription.FittingPrescriptionType.NAL_NL2);

            if (_targetSettingsCommon.HeadOrientation == FittingPrescription.AzimuthAngle.WithPinna360)
            {
                radioButtonWithPinna.Checked = true;
            }
            else
            {
                radioButtonWithoutPinna.Checked = true;
            }
            radioButtonReverse.Enabled = false;

            if (_targetSettingsCommon.GetType() == typeof(TargetSettingsNAL_NL2))
            {
                TargetSettingsNAL_NL2 nal2 = (TargetSettingsNAL_NL2)_targetSettingsCommon;

                comboBoxHearingAidStyle.SelectedItem = nal2.HearingAidType;

                // A stored NONE leaves index 0 selected, because NONE has no list position.
                if (nal2.Tubing != TubingNAL_NL2.NONE)
                    comboBoxTubing.SelectedIndex = (int)nal2.Tubing;

                // The index comes from the enum's integer value, so Language values must follow
                // the list's item order. GetLanguageField maps back through ParseEnum.
                comboBoxLanguage.SelectedIndex = (int)nal2.LanguageType;
                comboBoxVent.SelectedItem = nal2.VentSize;
                comboBoxTransducer.SelectedItem = nal2.TransducerType;

                textBoxCompressionThreshold.Text = nal2.WideBandCompressionThresshold.ToString();
                checkBoxUseBCValues.Checked = nal2.UseBCValues;
                // Cast straight from the enum, matching GetCompressionSpeedField, which casts the
                // index back without ParseEnum.
                comboBoxCompressionSpeed.SelectedIndex = (int)nal2.CompressionSpeed;

                if (nal2.HearingAidNumber == FittingPrescription.HearingAidNumbers.Monaural)
                {
                    radioButtonOneHearingAid.Checked = true;
                }
                else
                {
                    radioButtonTwoHearingAids.Checked = true;
                }
                if (nal2.Limit == FittingPrescription.LimitNAL_NL2.WideBand)
                {
                    radioButtonWideband.Checked = true;
                }
                else if (nal2.Limit == FittingPrescription.LimitNAL_NL2.MultiChannel)
                {
                    radioButtonWidebandLimited.Checked = true;
                }
                else
                {
                    radioButtonUnlimited.Checked = true;
                }
                if (nal2.HeadOrientation == FittingPrescription.AzimuthAngle.WithPinna360)
                {
                    radioButtonWithPinna.Checked = true;
                }
                else
                {
                    radioButtonWithoutPinna.Checked = true;
                }
            }
        }

     
        #region getters reading values from UI

        /// <summary>
        /// An index of -1 from an empty or unselected list throws inside ParseEnum.
        /// </summary>
        private ReserveGain GetReserveGainField()
        {
            return (ReserveGain)ParseEnum(typeof(ReserveGain), comboBoxReserveGain.SelectedIndex);
        }

        /// <summary>
        /// Two-way read: anything but One Hearing Aid counts as Binaural.
        /// </summary>
        private HearingAidNumbers GetHearingAidNumberField()
        {
            if (radioButtonOneHearingAid.Checked == true)
            {
                return FittingPrescription.HearingAidNumbers.Monaural;
            }
            else
            {
                return FittingPrescription.HearingAidNumbers.Binaural;
            }
        }

        /// <summary>
        /// The custom combo box returns a typed HearingAidStyle, so no parsing is needed.
        /// </summary>
        private HearingAidStyle GetHearingAidTypeField()
        {
            return comboBoxHearingAidStyle.SelectedItem;
        }

        /// <summary>
        /// Index i gives the i-th TubingNAL_NL1 name. The list built in SetNAL_NL1 must therefore
        /// follow the enum's value order.
        /// </summary>
        private TubingNAL_NL1 GetTubingField()
        {
           return (TubingNAL_NL1)ParseEnum(typeof(TubingNAL_NL1), comboBoxTubing.SelectedIndex);
        }

        /// <summary>
        /// Tubing is kept only for BTE aids; any other style stores NONE regardless of what the
        /// tubing list shows. The BTE check runs first, so the list index is not parsed for non-BTE
        /// aids.
        /// </summary>
        private TubingNAL_NL2 GetTubing2Field()
        {
           return comboBoxHearingAidStyle.SelectedItem != FittingPrescription.HearingAidStyle.BTE ? TubingNAL_NL2.NONE : (TubingNAL_NL2)ParseEnum(typeof(TubingNAL_NL2), comboBoxTubing.SelectedIndex);
        }

        private Language GetLanguageField()
        {
            return (Language)ParseEnum(typeof(Language), comboBoxLanguage.SelectedIndex);
        }

        private VentTypes GetVentField()
        {
            return comboBoxVent.SelectedItem;
        }

        /// <summary>
        /// Unlimited maps to Off and Wideband Limited to MultiChannel; anything else, including the
        /// Wideband button, maps to WideBand.
        /// </summary>
        private LimitNAL_NL1 GetLimitNAL_NL1Field()
        {
            if (radioButtonUnlimited.Checked)
            {
                return FittingPrescription.LimitNAL_NL1.Off;
            }
            else if (radioButtonWidebandLimited.Checked)
            {
                return FittingPrescription.LimitNAL_NL1.MultiChannel;
            }
            else
            {
                return FittingPrescription.LimitNAL_NL1.WideBand;
            }
        }

        private LimitNAL_NL2 GetLimitNAL_NL2Field()
        {
            if (radioButtonUnlimited.Checked)
            {
                return FittingPrescription.LimitNAL_NL2.Off;
            }
            else if (radioButtonWidebandLimited.Checked)
            {
                return FittingPrescription.LimitNAL_NL2.MultiChannel;
            }
            else
            {
                return FittingPrescription.LimitNAL_NL2.WideBand;
            }
        }

        /// <summary>
        /// Two-way read used for NAL settings: only With Pinna gives WithPinna360, so a checked
        /// Reverse gives WithoutPinna360.
        /// </summary>
        private AzimuthAngle GetPatientHeadOrientationField()
        {
            if (radioButtonWithPinna.Checked)
            {
                return FittingPrescription.AzimuthAngle.WithPinna360;
            }
            else
            {
                return FittingPrescription.AzimuthAngle.WithoutPinna360;
            }
        }

        private Transducers GetTransducerField()
        {
            return comboBoxTransducer.SelectedItem;
        }

        /// <summary>
        /// A plain cast: index 0, 1 or 2 gives the enum member with that value, while -1 gives an
        /// out-of-range value instead of an exception.
        /// </summary>
        private CompressionSpeedNAL_NL2 GetCompressionSpeedField()
        {
            return (CompressionSpeedNAL_NL2)comboBoxCompressionSpeed.SelectedIndex;
        }

        /// <summary>
        /// Explicit cases mirror the order the items were added in
        /// UpdateFittingPrescriptionCombobox. Any other index goes through ParseEnum, so -1 throws
        /// and larger indexes must exist as enum positions.
        /// </summary>
        private FittingPrescription.FittingPrescriptionType GetFittingPrescriptionField()
        {
            switch (comboBoxPrescription.SelectedIndex)
            {
                case 0:
                    return FittingPrescription.FittingPrescriptionType.Analogue;
                case 1:
                    return FittingPrescription.FittingPrescriptionType.DSL_mi_o;
                case 2:
                    return FittingPrescription.FittingPrescriptionType.RITI;
                case 3:
                    return FittingPrescription.FittingPrescriptionType.NAL_NL1;
                case 4:
                    return FittingPrescription.FittingPrescriptionType.NAL_NL2;
                case 5:
                    return FittingPrescription.FittingPrescriptionType.DSLv5_adult;
                case 6:
                    return FittingPrescription.FittingPrescriptionType.DSLv5_peds;
                case 7:
                    return FittingPrescription.FittingPrescriptionType.DSLv5_peds_childFemale;
                case 8:
                    return FittingPrescription.FittingPrescriptionType.DSLv5_peds_childMale;
                case 9:
                    return FittingPrescription.FittingPrescriptionType.NAL_NL2_Revised;
                default:
                    return (FittingPrescription.FittingPrescriptionType)ParseEnum(typeof(FittingPrescription.FittingPrescriptionType), comboBoxPrescription.SelectedIndex);
            }
        }

        private HearingAidStyle GetHearingAidType2Field()
            {
                return comboBoxHearingAidStyle.SelectedItem;
            }

        private Transducers GetTransducer2Field()
            {
                return comboBoxTransducer.SelectedItem;
            }

        private VentTypes GetVent2Field()
            {
                return comboBoxVent.SelectedItem;
            }

        /// <summary>
        /// Three-way read used only for DSL_mi_o: Reverse360With is returned when neither pinna
        /// button is checked.
        /// </summary>
        private FittingPrescription.AzimuthAngle GetPatientHeadOrientation2Field()
            {
                if (radioButtonWithPinna.Checked)
                {
                    return FittingPrescription.AzimuthAngle.WithPinna360;
                }
                else if (radioButtonWithoutPinna.Checked)
                {
                    return FittingPrescription.AzimuthAngle.WithoutPinna360;
                }
                else
                {
                    return FittingPrescription.AzimuthAngle.Reverse360With;
                }
            }

        /// <summary>
        /// Curvilinear means WDRC; anything else is Linear, the designer's default choice.
        /// </summary>
        private CircuitTypeDSL_mi_o GetCircuitTypeField()
            {
                if (radioButtonCurvilinear.Checked)
                {
                    return FittingPrescription.CircuitTypeDSL_mi_o.WDRC;
                }
                else
                {
                    return FittingPrescription.CircuitTypeDSL_mi_o.Linear;
                }
            }

        private HearingAidNumbers GetHearingAidNumberField2()
            {
                if (radioButtonOneHearingAid.Checked)
                {
                    return FittingPrescription.HearingAidNumbers.Monaural;
                }
                else
                {
                    return FittingPrescription.HearingAidNumbers.Binaural;
                }
            }

        /// <summary>
        /// Restaurant means Noise and is checked by default; Quiet Room gives Silent.
        /// </summary>
        private EnvironmentTypeDSL_mi_o GetEnvironmentTypeField()
            {
                if (radioButtonRestaurant.Checked)
                {
                    return FittingPrescription.EnvironmentTypeDSL_mi_o.Noise;
                }
                else
                {
                    return FittingPrescription.EnvironmentTypeDSL_mi_o.Silent;
                }
            }
        #endregion

        #region Change of prescriptions layout
        /// <summary>
        /// Called when target prescription is changed/ combobox selection is changed
        /// </summary>
        private void comboBoxPrescription_SelectedIndexChanged(object e, EventArgs m)
            {
                // The layout is chosen by comparing the displayed text with each prescription's
                // description, so it depends on those descriptions being distinct. Every type
                // other than the three named ones gets the small layout.
                if (comboBoxPrescription.Text == REMUtility.GetDescriptionFromEnum(FittingPrescription.FittingPrescriptionType.DSL_mi_o))
                {
                    SetLayoutLarge(FittingPrescription.FittingPrescriptionType.DSL_mi_o);
                    SetDLSMiO();
                }
                else if (comboBoxPrescription.Text == REMUtility.GetDescriptionFromEnum(FittingPrescription.FittingPrescriptionType.NAL_NL1))
                {
                    SetLayoutLarge(FittingPrescription.FittingPrescriptionType.NAL_NL1);
                    SetNAL_NL1();
                }
                else if (comboBoxPrescription.Text == REMUtility.GetDescriptionFromEnum(FittingPrescription.FittingPrescriptionType.NAL_NL2))
                {
                    SetLayoutLarge(FittingPrescription.FittingPrescriptionType.NAL_NL2);
                    SetNAL_NL2();
                }
                else
                {
                    SetLayoutSmall();
                }

                // Centres the form on the given point after the layout has changed its size. For
                // example, a point of (800, 600) and a form of 400 by 300 give a location of (600,
                // 450).
                int x, y;
                if (_desktopCenterPosition.X > 0 && _desktopCenterPosition.Y > 0)
                {
                    x = _desktopCenterPosition.X - Size.Width / 2;
                    y = _desktopCenterPosition.Y - Size.Height / 2;
                }
                else
                {
                    // Fallback when the centre point is not strictly positive: centre in the
                    // primary screen's working area, offset by its location so a taskbar at the
                    // top or left is allowed for.
                    var RC = Screen.PrimaryScreen.WorkingArea;
                    x = RC.Location.X + (RC.Size.Width / 2) - Size.Width / 2;
                    y = (RC.Location.Y + RC.Size.Height / 2) - Size.Height / 2;
                }

                Location = new Point(x, y);

                Refresh();
            }

        //Updates _targetSettingsCommon with values changed in UI 
        private void buttonOk_Click(object e, EventArgs m)
            {
                // Builds a new settings object of the class matching the displayed prescription
                // instead of editing the existing one. Fields with no control on the form get the
                // new object's defaults. buttonOk carries DialogResult.OK, so the dialog closes
                // after this handler.
                if (comboBoxPrescription.Text == REMUtility.GetDescriptionFromEnum(FittingPrescription.FittingPrescriptionType.DSL_mi_o))
                {
                    TargetSettingsDSLmio targetSettingsDSLmio = new TargetSettingsDSLmio();

                    targetSettingsDSLmio.FittingPrescriptionType = FittingPrescription.FittingPrescriptionType.DSL_mi_o;
                    // Reserve gain is read in every branch even though its box is hidden in the
                    // large layout, so a large-layout prescription keeps whatever index was last
                    // set.
                    targetSettingsDSLmio.ReserveGain = GetReserveGainField();
                    targetSettingsDSLmio.ClientType = _clientType;

                    targetSettingsDSLmio.HearingAidType = GetHearingAidType2Field();
                    targetSettingsDSLmio.TransducerType = GetTransducer2Field();
                    targetSettingsDSLmio.VentSize = GetVent2Field();
                    targetSettingsDSLmio.CircuitType = GetCircuitTypeField();
                    targetSettingsDSLmio.HearingAidNumber = GetHearingAidNumberField2();
                    targetSettingsDSLmio.EnvironmentType = GetEnvironmentTypeField();
                    targetSettingsDSLmio.HeadOrientation = GetPatientHeadOrientation2Field();

                    _targetSettingsCommon = targetSettingsDSLmio;
                }
                else if (comboBoxPrescription.Text == REMUtility.GetDescriptionFromEnum(FittingPrescription.FittingPrescriptionType.NAL_NL1))
                {
                    TargetSettimgsNAL_NL1 targetSettimgsNAL_NL1 = new TargetSettimgsNAL_NL1();

                    targetSettimgsNAL_NL1.FittingPrescriptionType = FittingPrescription.FittingPrescriptionType.NAL_NL1;
                    targetSettimgsNAL_NL1.ReserveGain = GetReserveGainField();

                    targetSettimgsNAL_NL1.HearingAidNumber = GetHearingAidNumberField();
                    // Empty, non-numeric or out-of-range text leaves the threshold at the new
                    // object's default.
                    int threshold;
                    if (int.TryParse(textBoxCompressionThreshold.Text, out threshold))
                        targetSettimgsNAL_NL1.WideBandCompressionThresshold = threshold;
                    targetSettimgsNAL_NL1.HearingAidType = GetHearingAidTypeField();
                    targetSettimgsNAL_NL1.Tubing = GetTubingField();
                    targetSettimgsNAL_NL1.VentSize = GetVentField();
                    targetSettimgsNAL_NL1.Limit = GetLimitNAL_NL1Field();
                    targetSettimgsNAL_NL1.HeadOrientation = GetPatientHeadOrientationField();
                    targetSettimgsNAL_NL1.TransducerType = GetTransducerField();
                    targetSettimgsNAL_NL1.UseBCValues = checkBoxUseBCValues.Checked;
                    targetSettimgsNAL_NL1.ClientType = _clientType;

                    _targetSettingsCommon = targetSettimgsNAL_NL1;
                }
                else if (comboBoxPrescription.Text == REMUtility.GetDescriptionFromEnum(FittingPrescription.FittingPrescriptionType.NAL_NL2))
                {
                    TargetSettingsNAL_NL2 targetSettingsNAL_NL2 = new TargetSettingsNAL_NL2();

                    targetSettingsNAL_NL2.FittingPrescriptionType = FittingPrescription.FittingPrescriptionType.NAL_NL2;
                    targetSettingsNAL_NL2.ReserveGain = GetReserveGainField();
                    targetSettingsNAL_NL2.HearingAidNumber = GetHearingAidNumberField();
                    int threshold;
                    // Same rule as NAL_NL1: text that fails int.TryParse keeps the new object's
                    // default threshold.
                    if (int.TryParse(textBoxCompressionThreshold.Text, out threshold))
                        targetSettingsNAL_NL2.WideBandCompressionThresshold = threshold;
                    targetSettingsNAL_NL2.HearingAidType = GetHearingAidTypeField();
                    // Reads the style list, so a non-BTE aid is saved with NONE tubing.
                    targetSettingsNAL_NL2.Tubing = GetTubing2Field();
                    targetSettingsNAL_NL2.LanguageType = GetLanguageField();
                    targetSettingsNAL_NL2.VentSize = GetVentField();
                    targetSettingsNAL_NL2.Limit = GetLimitNAL_NL2Field();
                    targetSettingsNAL_NL2.HeadOrientation = GetPatientHeadOrientationField();
                    targetSettingsNAL_NL2.TransducerType = GetTransducerField();
                    targetSettingsNAL_NL2.UseBCValues = checkBoxUseBCValues.Checked;
                    targetSettingsNAL_NL2.ClientType = _clientType;
                    targetSettingsNAL_NL2.CompressionSpeed = GetCompressionSpeedField();

                    _targetSettingsCommon = targetSettingsNAL_NL2;
                }
                else
                {
                    // Used for Analogue, RITI, every DSLv5 variant and NAL_NL2_Revised: only
                    // prescription type, reserve gain and client type are kept.
                    TargetSettingsCommon newSetting = new TargetSettingsCommon(GetFittingPrescriptionField());

                    newSetting.FittingPrescriptionType = GetFittingPrescriptionField();
                    newSetting.ReserveGain = GetReserveGainField();
                    newSetting.ClientType = _clientType;

                    _targetSettingsCommon = newSetting;
                }  // if (comboBoxPrescription.Text ==...

                // Applied after the branch because every branch replaces _targetSettingsCommon.
                // The flag is only ever raised, so a transducer change by the user survives later
                // programmatic selections.
                if (_transducerManuallyChanged)
                {
                    _targetSettingsCommon.TransducerManuallyChanged = true;
                }
            }

        #endregion

        /// <summary>
        /// The button's DialogResult is Cancel, and this check repeats the Enabled test before
        /// setting it.
        /// </summary>
        private void buttonCancel_Click(object e, EventArgs m)
            {
                if (buttonCancel.Enabled)
                {
                    DialogResult = DialogResult.Cancel;
                }
            }

        /// <summary>
        /// Escape asks for Cancel and closes the form. In standalone mode FormClosing sees Cancel
        /// with Cancel disabled and stops the close, so Escape does nothing visible.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message m, Keys keyData)
            {
                if (keyData == Keys.Escape)
                {
                    this.DialogResult = DialogResult.Cancel;
                    this.Close();
                }
                return base.ProcessCmdKey(ref m, keyData);
            }

        //tubing can only be selected for a BTE hearing aid with a NAL prescription
        private void comboBoxHearingAidStyle_SelectedIndexChanged(object e, EventArgs m)
            {
                // Tubing is editable only for a BTE aid under NAL_NL1 or NAL_NL2. The rule runs on
                // every style change, including the programmatic ones made by SetNAL_NL1 and
                // SetNAL_NL2.
                if (comboBoxHearingAidStyle.SelectedItem == FittingPrescription.HearingAidStyle.BTE &&
                    (comboBoxPrescription.Text == REMUtility.GetDescriptionFromEnum(FittingPrescription.FittingPrescriptionType.NAL_NL1) ||
                     comboBoxPrescription.Text == REMUtility.GetDescriptionFromEnum(FittingPrescription.FittingPrescriptionType.NAL_NL2)))
                {
                    comboBoxTubing.Enabled = true;
                }
                else
                {
                    comboBoxTubing.Enabled = false;
                }
            }

        /// <summary>
        /// Ignores request to close the form if the cancel button wasn't clicked
        /// </summary>
        private void FittingPrescriptionSettings_FormClosing(object e, FormClosingEventArgs m)
            {
                // Allows closing on OK, or on anything when Cancel is enabled. Example: standalone
                // mode with Escape gives DialogResult Cancel and a disabled button, so m.Cancel
                // becomes true.
                if ((DialogResult != DialogResult.OK) && (!buttonCancel.Enabled))
                {
                    m.Cancel = true;
                }
            }

        //Set this flag if user changes transducer type manually 
        private void comboBoxTransducer_SelectionChangeCommitted(object e, EventArgs m)
            {
                // SelectionChangeCommitted is raised for user choices, not for SelectedItem
                // assignments in code, so loading stored settings never sets this flag.
                _transducerManuallyChanged = true;
            }

        #endregion

        #region Windows Form Designer generated code

        /// <summary>
        /// Container for the designer's non-control components, released in Dispose.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private ZenveNo.UI.GroupBox groupBoxPrescription;
        private ZenveNo.UI.ComboBox comboBoxPrescription;
        private ZenveNo.UI.GroupBox groupBoxReserveGain;
        private ZenveNo.UI.ComboBox comboBoxReserveGain;
        private ZenveNo.UI.TableLayoutPanel tableLayoutPanelMain;
        private ZenveNo.UI.Panel panelLeft;
        private ZenveNo.UI.TextBox textBoxCompressionThreshold;
        private ZenveNo.UI.Button buttonOk;
        private ZenveNo.UI.Button buttonCancel;
        private ZenveNo.UI.Panel panelButtons;
        private ZenveNo.UI.GroupBox groupBoxPrescriptionSettings;
        private ZenveNo.UI.TableLayoutPanel tableLayoutPanelSettings;
        private ZenveNo.UI.GroupBox groupBoxLimit;
        private ZenveNo.UI.RadioButton radioButtonUnlimited;
        private ZenveNo.UI.RadioButton radioButtonWidebandLimited;
        private ZenveNo.UI.RadioButton radioButtonWideband;
        private ZenveNo.UI.GroupBox groupBoxTransducer;
        /// <summary>
        /// Custom list filled per prescription by PopulateList, with a typed SelectedItem of
        /// Transducers. The vent and hearing-aid style lists below work the same way with their own
        /// enums.
        /// </summary>
        private TransducerComboBox comboBoxTransducer;
        private ZenveNo.UI.GroupBox groupBoxCompressionThreshold;
        private ZenveNo.UI.Label labelCompressionThreshold;
        private ZenveNo.UI.GroupBox groupBoxEnvironment;
        private ZenveNo.UI.RadioButton radioButtonQuietRoom;
        private ZenveNo.UI.RadioButton radioButtonRestaurant;
        private ZenveNo.UI.GroupBox groupBoxHearingAidStyle;
        private HearingAidComboBox comboBoxHearingAidStyle;
        private ZenveNo.UI.GroupBox groupBoxHeadOrientation;
        private ZenveNo.UI.RadioButton radioButtonReverse;
        private ZenveNo.UI.RadioButton radioButtonWithoutPinna;
        private ZenveNo.UI.RadioButton radioButtonWithPinna;
        private ZenveNo.UI.GroupBox groupBoxVent;
        private VentSizeComboBox comboBoxVent;
        private ZenveNo.UI.GroupBox groupBoxHearingAidNumber;
        private ZenveNo.UI.RadioButton radioButtonOneHearingAid;
        private ZenveNo.UI.RadioButton radioButtonTwoHearingAids;
        private ZenveNo.UI.GroupBox groupBoxCircuitType;
        private ZenveNo.UI.RadioButton radioButtonCurvilinear;
        private ZenveNo.UI.RadioButton radioButtonLinear;
        private ZenveNo.UI.GroupBox groupBoxBoneConduction;
        private ZenveNo.UI.CheckBox checkBoxUseBCValues;
        private ZenveNo.UI.GroupBox groupBoxTubing;
        /// <summary>
        /// Its items are rebuilt by SetNAL_NL1 or SetNAL_NL2, and its index is mapped to the
        /// matching tubing enum by ParseEnum.
        /// </summary>
        private ZenveNo.UI.ComboBox comboBoxTubing;
        private ZenveNo.UI.GroupBox groupBoxCompressionSpeed;
        private ZenveNo.UI.ComboBox comboBoxCompressionSpeed;
        private ZenveNo.UI.GroupBox groupBoxLanguage;
        /// <summary>
        /// Holds the designer's two items; its index maps to Language through ParseEnum.
        /// </summary>
        private ZenveNo.UI.ComboBox comboBoxLanguage;

        /// <summary>
        /// Disposes the component container only when called from Dispose rather than a finalizer,
        /// then lets the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates and nests the controls, applies localized resources, and wires the prescription,
        /// hearing-aid style, transducer, button and FormClosing handlers. It must run before any
        /// other member touches a control. Its default checks (Reverse, Two Hearing Aids, Linear,
        /// Restaurant, Unlimited) are what a form shows when no matching stored settings exist.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FittingPrescriptionSettings));
            this.groupBoxPrescription = new ZenveNo.UI.GroupBox();
            this.comboBoxPrescription = new ZenveNo.UI.ComboBox();
            this.groupBoxReserveGain = new ZenveNo.UI.GroupBox();
            this.comboBoxReserveGain = new ZenveNo.UI.ComboBox();
            this.tableLayoutPanelMain = new ZenveNo.UI.TableLayoutPanel();
            this.groupBoxPrescriptionSettings = new ZenveNo.UI.GroupBox();
            this.tableLayoutPanelSettings = new ZenveNo.UI.TableLayoutPanel();
            this.groupBoxLanguage = new ZenveNo.UI.GroupBox();
            this.comboBoxLanguage = new ZenveNo.UI.ComboBox();
            this.groupBoxLimit = new ZenveNo.UI.GroupBox();
            this.groupBoxBoneConduction = new ZenveNo.UI.GroupBox();
            this.checkBoxUseBCValues = new ZenveNo.UI.CheckBox();
            this.radioButtonUnlimited = new ZenveNo.UI.RadioButton();
            this.radioButtonWidebandLimited = new ZenveNo.UI.RadioButton();
            this.radioButtonWideband = new ZenveNo.UI.RadioButton();
            this.groupBoxTransducer = new ZenveNo.UI.GroupBox();
            this.comboBoxTransducer = new TransducerComboBox();
            this.groupBoxTubing = new ZenveNo.UI.GroupBox();
            this.comboBoxTubing = new ZenveNo.UI.ComboBox();
            this.groupBoxCompressionThreshold = new ZenveNo.UI.GroupBox();
            this.labelCompressionThreshold = new ZenveNo.UI.Label();
            this.textBoxCompressionThreshold = new ZenveNo.UI.TextBox();
            this.groupBoxEnvironment = new ZenveNo.UI.GroupBox();
            this.radioButtonQuietRoom = new ZenveNo.UI.RadioButton();
            this.radioButtonRestaurant = new ZenveNo.UI.RadioButton();
            this.groupBoxHearingAidStyle = new ZenveNo.UI.GroupBox();
            this.comboBoxHearingAidStyle = new HearingAidComboBox();
            this.groupBoxHeadOrientation = new ZenveNo.UI.GroupBox();
            this.radioButtonReverse = new ZenveNo.UI.RadioButton();
            this.radioButtonWithoutPinna = new ZenveNo.UI.RadioButton();
            this.radioButtonWithPinna = new ZenveNo.UI.RadioButton();
            this.groupBoxVent = new ZenveNo.UI.GroupBox();
            this.comboBoxVent = new VentSizeComboBox();
            this.groupBoxHearingAidNumber = new ZenveNo.UI.GroupBox();
            this.radioButtonOneHearingAid = new ZenveNo.UI.RadioButton();
            this.radioButtonTwoHearingAids = new ZenveNo.UI.RadioButton();
            this.groupBoxCircuitType = new ZenveNo.UI.GroupBox();
            this.radioButtonCurvilinear = new ZenveNo.UI.RadioButton();
            this.radioButtonLinear = new ZenveNo.UI.RadioButton();
            this.groupBoxCompressionSpeed = new ZenveNo.UI.GroupBox();
            this.comboBoxCompressionSpeed = new ZenveNo.UI.ComboBox();
            this.panelLeft = new ZenveNo.UI.Panel();
            this.panelButtons = new ZenveNo.UI.Panel();
            this.buttonOk = new ZenveNo.UI.Button();
            this.buttonCancel = new ZenveNo.UI.Button();
            this.groupBoxPrescription.SuspendLayout();
            this.groupBoxReserveGain.SuspendLayout();
            this.tableLayoutPanelMain.SuspendLayout();
            this.groupBoxPrescriptionSettings.SuspendLayout();
            this.tableLayoutPanelSettings.SuspendLayout();
            this.groupBoxLanguage.SuspendLayout();
            this.groupBoxLimit.SuspendLayout();
            this.groupBoxBoneConduction.SuspendLayout();
            this.groupBoxTransducer.SuspendLayout();
            this.groupBoxTubing.SuspendLayout();
            this.groupBoxCompressionThreshold.SuspendLayout();
            this.groupBoxEnvironment.SuspendLayout();
            this.groupBoxHearingAidStyle.SuspendLayout();
            this.groupBoxHeadOrientation.SuspendLayout();
            this.groupBoxVent.SuspendLayout();
            this.groupBoxHearingAidNumber.SuspendLayout();
            this.groupBoxCircuitType.SuspendLayout();
            this.groupBoxCompressionSpeed.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.panelButtons.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBoxPrescription
            // 
            this.groupBoxPrescription.CaptionFormat = ZenveNo.UI.Wrap.NoWrap;
            this.groupBoxPrescription.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxPrescription.Controls.Add(this.comboBoxPrescription);
            resources.ApplyResources(this.groupBoxPrescription, "groupBoxPrescription");
            this.groupBoxPrescription.MakeRoomForImage = false;
            this.groupBoxPrescription.Name = "groupBoxPrescription";
            this.groupBoxPrescription.TabStop = false;
            // 
            // comboBoxPrescription
            // 
            this.comboBoxPrescription.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxPrescription.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.comboBoxPrescription, "comboBoxPrescription");
            this.comboBoxPrescription.FormattingEnabled = true;
            this.comboBoxPrescription.Items.AddRange(new object[] {
            resources.GetString("comboBoxPrescription.Items"),
            resources.GetString("comboBoxPrescription.Items1")});
            this.comboBoxPrescription.Name = "comboBoxPrescription";
            this.comboBoxPrescription.SelectedIndexChanged += new System.EventHandler(this.comboBoxPrescription_SelectedIndexChanged);
            // 
            // groupBoxReserveGain
            // 
            this.groupBoxReserveGain.CaptionFormat = ZenveNo.UI.Wrap.NoWrap;
            this.groupBoxReserveGain.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxReserveGain.Controls.Add(this.comboBoxReserveGain);
            resources.ApplyResources(this.groupBoxReserveGain, "groupBoxReserveGain");
            this.groupBoxReserveGain.MakeRoomForImage = false;
            this.groupBoxReserveGain.Name = "groupBoxReserveGain";
            this.groupBoxReserveGain.TabStop = false;
            // 
            // comboBoxReserveGain
            // 
            this.comboBoxReserveGain.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxReserveGain.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.comboBoxReserveGain, "comboBoxReserveGain");
            this.comboBoxReserveGain.FormattingEnabled = true;
            this.comboBoxReserveGain.Name = "comboBoxReserveGain";
            // 
            // tableLayoutPanelMain
            // 
            resources.ApplyResources(this.tableLayoutPanelMain, "tableLayoutPanelMain");
            this.tableLayoutPanelMain.Controls.Add(this.groupBoxPrescriptionSettings, 1, 0);
            this.tableLayoutPanelMain.Controls.Add(this.panelLeft, 0, 0);
            this.tableLayoutPanelMain.Controls.Add(this.panelButtons, 1, 1);
            this.tableLayoutPanelMain.Name = "tableLayoutPanelMain";
            // 
            // groupBoxPrescriptionSettings
            // 
            resources.ApplyResources(this.groupBoxPrescriptionSettings, "groupBoxPrescriptionSettings");
            this.groupBoxPrescriptionSettings.CaptionFormat = ZenveNo.UI.Wrap.NoWrap;
            this.groupBoxPrescriptionSettings.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxPrescriptionSettings.Controls.Add(this.tableLayoutPanelSettings);
            this.groupBoxPrescriptionSettings.MakeRoomForImage = false;
            this.groupBoxPrescriptionSettings.Name = "groupBoxPrescriptionSettings";
            this.groupBoxPrescriptionSettings.TabStop = false;
            // 
            // tableLayoutPanelSettings
            // 
            resources.ApplyResources(this.tableLayoutPanelSettings, "tableLayoutPanelSettings");
            this.tableLayoutPanelSettings.Controls.Add(this.groupBoxLanguage, 1, 5);
            this.tableLayoutPanelSettings.Controls.Add(this.groupBoxLimit, 1, 4);
            this.tableLayoutPanelSettings.Controls.Add(this.groupBoxTransducer, 0, 0);
            this.tableLayoutPanelSettings.Controls.Add(this.groupBoxTubing, 1, 3);
            this.tableLayoutPanelSettings.Controls.Add(this.groupBoxCompressionThreshold, 0, 4);
            this.tableLayoutPanelSettings.Controls.Add(this.groupBoxEnvironment, 0, 3);
            this.tableLayoutPanelSettings.Controls.Add(this.groupBoxHearingAidStyle, 0, 1);
            this.tableLayoutPanelSettings.Controls.Add(this.groupBoxHeadOrientation, 1, 0);
            this.tableLayoutPanelSettings.Controls.Add(this.groupBoxVent, 1, 1);
            this.tableLayoutPanelSettings.Controls.Add(this.groupBoxHearingAidNumber, 1, 2);
            this.tableLayoutPanelSettings.Controls.Add(this.groupBoxCircuitType, 0, 2);
            this.tableLayoutPanelSettings.Controls.Add(this.groupBoxCompressionSpeed, 0, 5);
            this.tableLayoutPanelSettings.Name = "tableLayoutPanelSettings";
            // 
            // groupBoxLanguage
            // 
            this.groupBoxLanguage.CaptionFormat = ZenveNo.UI.Wrap.NoWrap;
            this.groupBoxLanguage.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxLanguage.Controls.Add(this.comboBoxLanguage);
            resources.ApplyResources(this.groupBoxLanguage, "groupBoxLanguage");
            this.groupBoxLanguage.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.groupBoxLanguage.MakeRoomForImage = false;
            this.groupBoxLanguage.Name = "groupBoxLanguage";
            this.groupBoxLanguage.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Transparent;
            this.groupBoxLanguage.TabStop = false;
            // 
            // comboBoxLanguage
            // 
            this.comboBoxLanguage.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxLanguage.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.comboBoxLanguage, "comboBoxLanguage");
            this.comboBoxLanguage.FormattingEnabled = true;
            this.comboBoxLanguage.Items.AddRange(new object[] {
            resources.GetString("comboBoxLanguage.Items"),
            resources.GetString("comboBoxLanguage.Items1")});
            this.comboBoxLanguage.Name = "comboBoxLanguage";
            // 
            // groupBoxLimit
            // 
            this.groupBoxLimit.CaptionFormat = ZenveNo.UI.Wrap.NoWrap;
            this.groupBoxLimit.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxLimit.Controls.Add(this.groupBoxBoneConduction);
            this.groupBoxLimit.Controls.Add(this.radioButtonUnlimited);
            this.groupBoxLimit.Controls.Add(this.radioButtonWidebandLimited);
            this.groupBoxLimit.Controls.Add(this.radioButtonWideband);
            resources.ApplyResources(this.groupBoxLimit, "groupBoxLimit");
            this.groupBoxLimit.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.groupBoxLimit.MakeRoomForImage = false;
            this.groupBoxLimit.Name = "groupBoxLimit";
            this.groupBoxLimit.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Transparent;
            this.groupBoxLimit.TabStop = false;
            // 
            // groupBoxBoneConduction
            // 
            this.groupBoxBoneConduction.CaptionFormat = ZenveNo.UI.Wrap.NoWrap;
            this.groupBoxBoneConduction.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxBoneConduction.Controls.Add(this.checkBoxUseBCValues);
            resources.ApplyResources(this.groupBoxBoneConduction, "groupBoxBoneConduction");
            this.groupBoxBoneConduction.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.groupBoxBoneConduction.MakeRoomForImage = false;
            this.groupBoxBoneConduction.Name = "groupBoxBoneConduction";
            this.groupBoxBoneConduction.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Transparent;
            this.groupBoxBoneConduction.TabStop = false;
            // 
            // checkBoxUseBCValues
            // 
            resources.ApplyResources(this.checkBoxUseBCValues, "checkBoxUseBCValues");
            this.checkBoxUseBCValues.ForeColor = System.Drawing.Color.White;
            this.checkBoxUseBCValues.Name = "checkBoxUseBCValues";
            this.checkBoxUseBCValues.UseVisualStyleBackColor = true;
            // 
            // radioButtonUnlimited
            // 
            resources.ApplyResources(this.radioButtonUnlimited, "radioButtonUnlimited");
            this.radioButtonUnlimited.Checked = true;
            this.radioButtonUnlimited.ForeColor = System.Drawing.Color.White;
            this.radioButtonUnlimited.Name = "radioButtonUnlimited";
            this.radioButtonUnlimited.TabStop = true;
            this.radioButtonUnlimited.UseVisualStyleBackColor = true;
            // 
            // radioButtonWidebandLimited
            // 
            resources.ApplyResources(this.radioButtonWidebandLimited, "radioButtonWidebandLimited");
            this.radioButtonWidebandLimited.ForeColor = System.Drawing.Color.White;
            this.radioButtonWidebandLimited.Name = "radioButtonWidebandLimited";
            this.radioButtonWidebandLimited.UseVisualStyleBackColor = true;
            // 
            // radioButtonWideband
            // 
            resources.ApplyResources(this.radioButtonWideband, "radioButtonWideband");
            this.radioButtonWideband.ForeColor = System.Drawing.Color.White;
            this.radioButtonWideband.Name = "radioButtonWideband";
            this.radioButtonWideband.UseVisualStyleBackColor = true;
            // 
            // groupBoxTransducer
            // 
            this.groupBoxTransducer.CaptionFormat = ZenveNo.UI.Wrap.NoWrap;
            this.groupBoxTransducer.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxTransducer.Controls.Add(this.comboBoxTransducer);
            resources.ApplyResources(this.groupBoxTransducer, "groupBoxTransducer");
            this.groupBoxTransducer.MakeRoomForImage = false;
            this.groupBoxTransducer.Name = "groupBoxTransducer";
            this.groupBoxTransducer.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Transparent;
            this.groupBoxTransducer.TabStop = false;
            // 
            // comboBoxTransducer
            // 
            this.comboBoxTransducer.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxTransducer.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.comboBoxTransducer, "comboBoxTransducer");
            this.comboBoxTransducer.FormattingEnabled = true;
            this.comboBoxTransducer.Name = "comboBoxTransducer";
            this.comboBoxTransducer.SelectedItem = ZenveNo.FittingPrescription.Transducers.Undef;
            this.comboBoxTransducer.SelectionChangeCommitted += new System.EventHandler(this.comboBoxTransducer_SelectionChangeCommitted);
            // 
            // groupBoxTubing
            // 
            this.groupBoxTubing.CaptionFormat = ZenveNo.UI.Wrap.NoWrap;
            this.groupBoxTubing.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxTubing.Controls.Add(this.comboBoxTubing);
            resources.ApplyResources(this.groupBoxTubing, "groupBoxTubing");
            this.groupBoxTubing.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.groupBoxTubing.MakeRoomForImage = false;
            this.groupBoxTubing.Name = "groupBoxTubing";
            this.groupBoxTubing.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Transparent;
            this.groupBoxTubing.TabStop = false;
            // 
            // comboBoxTubing
            // 
            this.comboBoxTubing.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxTubing.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.comboBoxTubing, "comboBoxTubing");
            this.comboBoxTubing.FormattingEnabled = true;
            this.comboBoxTubing.Name = "comboBoxTubing";
            // 
            // groupBoxCompressionThreshold
            // 
            this.groupBoxCompressionThreshold.CaptionFormat = ZenveNo.UI.Wrap.NoWrap;
            this.groupBoxCompressionThreshold.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxCompressionThreshold.Controls.Add(this.labelCompressionThreshold);
            this.groupBoxCompressionThreshold.Controls.Add(this.textBoxCompressionThreshold);
            resources.ApplyResources(this.groupBoxCompressionThreshold, "groupBoxCompressionThreshold");
            this.groupBoxCompressionThreshold.ForeColor = System.Drawing.Color.FromArgb(255, 255, 255);
            this.groupBoxCompressionThreshold.MakeRoomForImage = false;
            this.groupBoxCompressionThreshold.Name = "groupBoxCompressionThreshold";
            this.groupBoxCompressionThreshold.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Transparent;
            this.groupBoxCompressionThreshold.TabStop = false;
            // 
            // labelCompressionThreshold
            // 
            resources.ApplyResources(this.labelCompressionThreshold, "labelCompressionThreshold");
            this.labelCompressionThreshold.BorderColor = System.Drawing.Color.FromArgb(60, 0, 0, 0);
            this.labelCompressionThreshold.BorderWidth = 1F;
            this.labelCompressionThreshold.Name = "labelCompressionThreshold";
            this.labelCompressionThreshold.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // textBoxCompressionThreshold
            // 
            this.textBoxCompressionThreshold.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
            this.textBoxCompressionThreshold.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
            resources.ApplyResources(this.textBoxCompressionThreshold, "textBoxCompressionThreshold");
            this.textBoxCompressionThreshold.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.textBoxCompressionThreshold.ForeColor = System.Drawing.SystemColors.WindowText;
            this.textBoxCompressionThreshold.Name = "textBoxCompressionThreshold";
            this.textBoxCompressionThreshold.TextBackColor = System.Drawing.SystemColors.Window;
            // 
            // groupBoxEnvironment
            // 
            this.groupBoxEnvironment.CaptionFormat = ZenveNo.UI.Wrap.NoWrap;
            this.groupBoxEnvironment.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxEnvironment.Controls.Add(this.radioButtonQuietRoom);
            this.groupBoxEnvironment.Controls.Add(this.radioButtonRestaurant);
            resources.ApplyResources(this.groupBoxEnvironment, "groupBoxEnvironment");
            this.groupBoxEnvironment.MakeRoomForImage = false;
            this.groupBoxEnvironment.Name = "groupBoxEnvironment";
            this.groupBoxEnvironment.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Transparent;
            this.groupBoxEnvironment.TabStop = false;
            // 
            // radioButtonQuietRoom
            // 
            resources.ApplyResources(this.radioButtonQuietRoom, "radioButtonQuietRoom");
            this.radioButtonQuietRoom.ForeColor = System.Drawing.Color.White;
            this.radioButtonQuietRoom.Name = "radioButtonQuietRoom";
            this.radioButtonQuietRoom.UseVisualStyleBackColor = true;
            // 
            // radioButtonRestaurant
            // 
            resources.ApplyResources(this.radioButtonRestaurant, "radioButtonRestaurant");
            this.radioButtonRestaurant.Checked = true;
            this.radioButtonRestaurant.ForeColor = System.Drawing.Color.White;
            this.radioButtonRestaurant.Name = "radioButtonRestaurant";
            this.radioButtonRestaurant.TabStop = true;
            this.radioButtonRestaurant.UseVisualStyleBackColor = true;
            // 
            // groupBoxHearingAidStyle
            // 
            this.groupBoxHearingAidStyle.CaptionFormat = ZenveNo.UI.Wrap.NoWrap;
            this.groupBoxHearingAidStyle.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxHearingAidStyle.Controls.Add(this.comboBoxHearingAidStyle);
            resources.ApplyResources(this.groupBoxHearingAidStyle, "groupBoxHearingAidStyle");
            this.groupBoxHearingAidStyle.MakeRoomForImage = false;
            this.groupBoxHearingAidStyle.Name = "groupBoxHearingAidStyle";
            this.groupBoxHearingAidStyle.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Transparent;
            this.groupBoxHearingAidStyle.TabStop = false;
            // 
            // comboBoxHearingAidStyle
            // 
            this.comboBoxHearingAidStyle.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxHearingAidStyle.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.comboBoxHearingAidStyle, "comboBoxHearingAidStyle");
            this.comboBoxHearingAidStyle.FormattingEnabled = true;
            this.comboBoxHearingAidStyle.Name = "comboBoxHearingAidStyle";
            this.comboBoxHearingAidStyle.SelectedItem = ZenveNo.FittingPrescription.HearingAidStyle.Undef;
            this.comboBoxHearingAidStyle.SelectedIndexChanged += new System.EventHandler(this.comboBoxHearingAidStyle_SelectedIndexChanged);
            // 
            // groupBoxHeadOrientation
            // 
            this.groupBoxHeadOrientation.CaptionFormat = ZenveNo.UI.Wrap.NoWrap;
            this.groupBoxHeadOrientation.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxHeadOrientation.Controls.Add(this.radioButtonReverse);
            this.groupBoxHeadOrientation.Controls.Add(this.radioButtonWithoutPinna);
            this.groupBoxHeadOrientation.Controls.Add(this.radioButtonWithPinna);
            resources.ApplyResources(this.groupBoxHeadOrientation, "groupBoxHeadOrientation");
            this.groupBoxHeadOrientation.MakeRoomForImage = false;
            this.groupBoxHeadOrientation.Name = "groupBoxHeadOrientation";
            this.groupBoxHeadOrientation.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Transparent;
            this.groupBoxHeadOrientation.TabStop = false;
            // 
            // radioButtonReverse
            // 
            resources.ApplyResources(this.radioButtonReverse, "radioButtonReverse");
            this.radioButtonReverse.Checked = true;
            this.radioButtonReverse.ForeColor = System.Drawing.Color.White;
            this.radioButtonReverse.Name = "radioButtonReverse";
            this.radioButtonReverse.TabStop = true;
            this.radioButtonReverse.UseVisualStyleBackColor = true;
            // 
            // radioButtonWithoutPinna
            // 
            resources.ApplyResources(this.radioButtonWithoutPinna, "radioButtonWithoutPinna");
            this.radioButtonWithoutPinna.ForeColor = System.Drawing.Color.White;
            this.radioButtonWithoutPinna.Name = "radioButtonWithoutPinna";
            this.radioButtonWithoutPinna.TabStop = true;
            this.radioButtonWithoutPinna.UseVisualStyleBackColor = true;
            // 
            // radioButtonWithPinna
            // 
            resources.ApplyResources(this.radioButtonWithPinna, "radioButtonWithPinna");
            this.radioButtonWithPinna.ForeColor = System.Drawing.Color.White;
            this.radioButtonWithPinna.Name = "radioButtonWithPinna";
            this.radioButtonWithPinna.UseVisualStyleBackColor = true;
            // 
            // groupBoxVent
            // 
            this.groupBoxVent.CaptionFormat = ZenveNo.UI.Wrap.NoWrap;
            this.groupBoxVent.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxVent.Controls.Add(this.comboBoxVent);
            resources.ApplyResources(this.groupBoxVent, "groupBoxVent");
            this.groupBoxVent.MakeRoomForImage = false;
            this.groupBoxVent.Name = "groupBoxVent";
            this.groupBoxVent.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Transparent;
            this.groupBoxVent.TabStop = false;
            // 
            // comboBoxVent
            // 
            this.comboBoxVent.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxVent.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.comboBoxVent, "comboBoxVent");
            this.comboBoxVent.FormattingEnabled = true;
            this.comboBoxVent.Name = "comboBoxVent";
            this.comboBoxVent.SelectedItem = ZenveNo.FittingPrescription.VentTypes.Undef;
            // 
            // groupBoxHearingAidNumber
            // 
            this.groupBoxHearingAidNumber.CaptionFormat = ZenveNo.UI.Wrap.NoWrap;
            this.groupBoxHearingAidNumber.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxHearingAidNumber.Controls.Add(this.radioButtonOneHearingAid);
            this.groupBoxHearingAidNumber.Controls.Add(this.radioButtonTwoHearingAids);
            resources.ApplyResources(this.groupBoxHearingAidNumber, "groupBoxHearingAidNumber");
            this.groupBoxHearingAidNumber.MakeRoomForImage = false;
            this.groupBoxHearingAidNumber.Name = "groupBoxHearingAidNumber";
            this.groupBoxHearingAidNumber.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Transparent;
            this.groupBoxHearingAidNumber.TabStop = false;
            // 
            // radioButtonOneHearingAid
            // 
            resources.ApplyResources(this.radioButtonOneHearingAid, "radioButtonOneHearingAid");
            this.radioButtonOneHearingAid.ForeColor = System.Drawing.Color.White;
            this.radioButtonOneHearingAid.Name = "radioButtonOneHearingAid";
            this.radioButtonOneHearingAid.UseVisualStyleBackColor = true;
            // 
            // radioButtonTwoHearingAids
            // 
            resources.ApplyResources(this.radioButtonTwoHearingAids, "radioButtonTwoHearingAids");
            this.radioButtonTwoHearingAids.Checked = true;
            this.radioButtonTwoHearingAids.ForeColor = System.Drawing.Color.White;
            this.radioButtonTwoHearingAids.Name = "radioButtonTwoHearingAids";
            this.radioButtonTwoHearingAids.TabStop = true;
            this.radioButtonTwoHearingAids.UseVisualStyleBackColor = true;
            // 
            // groupBoxCircuitType
            // 
            this.groupBoxCircuitType.CaptionFormat = ZenveNo.UI.Wrap.NoWrap;
            this.groupBoxCircuitType.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxCircuitType.Controls.Add(this.radioButtonCurvilinear);
            this.groupBoxCircuitType.Controls.Add(this.radioButtonLinear);
            resources.ApplyResources(this.groupBoxCircuitType, "groupBoxCircuitType");
            this.groupBoxCircuitType.MakeRoomForImage = false;
            this.groupBoxCircuitType.Name = "groupBoxCircuitType";
            this.groupBoxCircuitType.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Transparent;
            this.groupBoxCircuitType.TabStop = false;
            // 
            // radioButtonCurvilinear
            // 
            resources.ApplyResources(this.radioButtonCurvilinear, "radioButtonCurvilinear");
            this.radioButtonCurvilinear.ForeColor = System.Drawing.Color.White;
            this.radioButtonCurvilinear.Name = "radioButtonCurvilinear";
            this.radioButtonCurvilinear.UseVisualStyleBackColor = true;
            // 
            // radioButtonLinear
            // 
            resources.ApplyResources(this.radioButtonLinear, "radioButtonLinear");
            this.radioButtonLinear.Checked = true;
            this.radioButtonLinear.ForeColor = System.Drawing.Color.White;
            this.radioButtonLinear.Name = "radioButtonLinear";
            this.radioButtonLinear.TabStop = true;
            this.radioButtonLinear.UseVisualStyleBackColor = true;
            // 
            // groupBoxCompressionSpeed
            // 
            this.groupBoxCompressionSpeed.CaptionFormat = ZenveNo.UI.Wrap.NoWrap;
            this.groupBoxCompressionSpeed.CaptionTextAlign = System.Windows.Forms.HorizontalAlignment.Left;
            this.groupBoxCompressionSpeed.Controls.Add(this.comboBoxCompressionSpeed);
            resources.ApplyResources(this.groupBoxCompressionSpeed, "groupBoxCompressionSpeed");
            this.groupBoxCompressionSpeed.ForeColor = System.Drawing.Color.White;
            this.groupBoxCompressionSpeed.MakeRoomForImage = false;
            this.groupBoxCompressionSpeed.Name = "groupBoxCompressionSpeed";
            this.groupBoxCompressionSpeed.PaintType = ZenveNo.UI.GroupBox.PaintTypes.Transparent;
            this.groupBoxCompressionSpeed.TabStop = false;
            // 
            // comboBoxCompressionSpeed
            // 
            this.comboBoxCompressionSpeed.BackColor = System.Drawing.SystemColors.Control;
            this.comboBoxCompressionSpeed.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            resources.ApplyResources(this.comboBoxCompressionSpeed, "comboBoxCompressionSpeed");
            this.comboBoxCompressionSpeed.FormattingEnabled = true;
            this.comboBoxCompressionSpeed.Items.AddRange(new object[] {
            resources.GetString("comboBoxCompressionSpeed.Items"),
            resources.GetString("comboBoxCompressionSpeed.Items1"),
            resources.GetString("comboBoxCompressionSpeed.Items2")});
            this.comboBoxCompressionSpeed.Name = "comboBoxCompressionSpeed";
            // 
            // panelLeft
            // 
            resources.ApplyResources(this.panelLeft, "panelLeft");
            this.panelLeft.Controls.Add(this.groupBoxReserveGain);
            this.panelLeft.Controls.Add(this.groupBoxPrescription);
            this.panelLeft.Name = "panelLeft";
            // 
            // panelButtons
            // 
            this.panelButtons.Controls.Add(this.buttonOk);
            this.panelButtons.Controls.Add(this.buttonCancel);
            resources.ApplyResources(this.panelButtons, "panelButtons");
            this.panelButtons.Name = "panelButtons";
            // 
            // buttonOk
            // 
            resources.ApplyResources(this.buttonOk, "buttonOk");
            this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.buttonOk.ImageTransparentColor = System.Drawing.Color.Empty;
            this.buttonOk.Name = "buttonOk";
            this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
            // 
            // buttonCancel
            // 
            resources.ApplyResources(this.buttonCancel, "buttonCancel");
            this.buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.buttonCancel.ImageTransparentColor = System.Drawing.Color.Empty;
            this.buttonCancel.Name = "buttonCancel";
            this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
            // 
            // FittingPrescriptionSettings
            // 
            this.AcceptButton = this.buttonOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            resources.ApplyResources(this, "$this");
            this.CancelButton = this.buttonCancel;
            this.ControlBox = false;
            this.Controls.Add(this.tableLayoutPanelMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "FittingPrescriptionSettings";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FittingPrescriptionSettings_FormClosing);
            this.groupBoxPrescription.ResumeLayout(false);
            this.groupBoxReserveGain.ResumeLayout(false);
            this.tableLayoutPanelMain.ResumeLayout(false);
            this.tableLayoutPanelMain.PerformLayout();
            this.groupBoxPrescriptionSettings.ResumeLayout(false);
            this.groupBoxPrescriptionSettings.PerformLayout();
            this.tableLayoutPanelSettings.ResumeLayout(false);
            this.groupBoxLanguage.ResumeLayout(false);
            this.groupBoxLimit.ResumeLayout(false);
            this.groupBoxLimit.PerformLayout();
            this.groupBoxBoneConduction.ResumeLayout(false);
            this.groupBoxBoneConduction.PerformLayout();
            this.groupBoxTransducer.ResumeLayout(false);
            this.groupBoxTubing.ResumeLayout(false);
            this.groupBoxCompressionThreshold.ResumeLayout(false);
            this.groupBoxCompressionThreshold.PerformLayout();
            this.groupBoxEnvironment.ResumeLayout(false);
            this.groupBoxEnvironment.PerformLayout();
            this.groupBoxHearingAidStyle.ResumeLayout(false);
            this.groupBoxHeadOrientation.ResumeLayout(false);
            this.groupBoxHeadOrientation.PerformLayout();
            this.groupBoxVent.ResumeLayout(false);
            this.groupBoxHearingAidNumber.ResumeLayout(false);
            this.groupBoxHearingAidNumber.PerformLayout();
            this.groupBoxCircuitType.ResumeLayout(false);
            this.groupBoxCircuitType.PerformLayout();
            this.groupBoxCompressionSpeed.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            this.panelButtons.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }  // ZALNERO.REM.SettingsUI.FittingPrescriptionSettings
}  // ZALNERO.REM.SettingsUI
