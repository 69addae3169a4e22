/*
 * A WinForms user control that edits a ToneSetup settings object and reports edits through
 * SettingsChangedEvent. Construction runs in two stages: the private constructor creates eight
 * empty integer maps, builds the designer controls and hooks VisibleChanged; the public
 * constructor then stores the data and availability, calls LoadSettings, subscribes
 * RaiseSettingsChanged to static notifications of the classification and phoneme overlay controls,
 * and wires change and validation handlers on the child controls. It then adjusts visibility and
 * pairing, copies both output channels from the data, and applies visibility state once.
 * SettingsChangedEvent keeps its handler list with a lock-free compare-and-swap loop.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using ZALNERO.AUD.AUDCommon;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.AUDLogic;
using ZALNERO.AUD.AUDLogic.FeatureStrategies;
using ZALNERO.AUD.SettingsUI.Als;
using ZALNERO.AUD.SettingsUI.Common;
using ZenveNo.UI;
using iULFirmware.Audio.EchoAndVoicePrompt;
using Enums = ZALNERO.AUD.AUDCommon.Enums;
using uT = ZALNERO.AUD.SettingsUI.Properties.Settings;
using AudUIControls = ZALNERO.AUD.AUDUIControls.Controls;

namespace ZALNERO.AUD.SettingsUI
{
    public partial class ToneCommonSetup : ParentControl
    {
        /// <summary>
        /// Backing field for SettingsChangedEvent; holds the combined multicast delegate and is
        /// null while nobody is subscribed.
        /// </summary>
        private TestSettingsChangedDelegate settingsChangedHandler;
        /// <summary>
        /// Custom accessors replace the field-like event so that subscribing and unsubscribing at
        /// the same time from different threads cannot lose a handler; both use a read, build,
        /// compare-and-swap, retry loop.
        /// </summary>
        public event TestSettingsChangedDelegate SettingsChangedEvent
        {
            // Example of a retry: this thread reads X, another thread stores X+h2, and then
            // CompareExchange here finds X+h2, which is not X, so nothing is written and the loop
            // combines onto X+h2 instead.
            add
            {
                // Snapshot of the current list; it is refreshed with whatever CompareExchange
                // finds whenever a swap attempt fails.
                TestSettingsChangedDelegate settingsChangedEvent = settingsChangedHandler;

                TestSettingsChangedDelegate testSettingsChangedDelegate;
                do
                {
                    // The value this attempt expects to still be in the field; the swap succeeds
                    // only if the field is still this exact reference.
                    testSettingsChangedDelegate = settingsChangedEvent;
                    // Delegate.Combine returns a new delegate and leaves the snapshot unchanged;
                    // combining onto a null list yields just the new handler.
                    TestSettingsChangedDelegate value2 = (TestSettingsChangedDelegate)System.Delegate.Combine(testSettingsChangedDelegate, value);
                    // Writes value2 only if the field still equals the snapshot, and always
                    // returns the value found there, which lets the loop condition detect a
                    // concurrent change.
                    settingsChangedEvent = System.Threading.Interlocked.CompareExchange(ref settingsChangedHandler, value2,
                        testSettingsChangedDelegate);
                } while (settingsChangedEvent != testSettingsChangedDelegate);
            }
            // Mirror of add, using Delegate.Remove inside the same compare-and-swap retry loop.
            remove
            {
                TestSettingsChangedDelegate settingsChangedEvent = settingsChangedHandler;

                TestSettingsChangedDelegate testSettingsChangedDelegate;

                do
                {
                    testSettingsChangedDelegate = settingsChangedEvent;
                    // Delegate.Remove takes out the last occurrence of the handler; if the handler
                    // is absent the list comes back unchanged, and removing the only handler
                    // yields null.
                    TestSettingsChangedDelegate value2 =
                        (TestSettingsChangedDelegate)System.Delegate.Remove(testSettingsChangedDelegate, value);
                    // As in add, the field is replaced only when no other thread changed it since
                    // the snapshot; otherwise the loop retries on the newer list.
                    settingsChangedEvent = (System.Threading.Interlocked.CompareExchange(ref settingsChangedHandler, value2,
                        testSettingsChangedDelegate));
                } while (settingsChangedEvent != testSettingsChangedDelegate);
            }
        }

        #region Fields

        #region DataStructures

        /// <summary>
        /// The settings object handed to the public constructor; it is assigned before LoadSettings
        /// runs, and both output channels are read from it near the end of that constructor.
        /// </summary>
        private ZALNERO.AUD.SettingsData.ToneSetup toneSetup;
        #endregion

        /// <summary>
        /// Assigned only by the public constructor and used there to decide whether the attenuation
        /// panel is enabled.
        /// </summary>
        private readonly ZALNERO.AUD.AUDLogic.FeatureStrategies.IAvailability availability;

        /// <summary>
        /// This and the seven maps below are created empty in the private constructor before
        /// InitializeComponent, so they are non-null for any later method of the instance.
        /// </summary>
        Dictionary<Int32, Int32> channelGainMap;

        Dictionary<Int32, Int32> r_toneDurationIndexMapping;

        Dictionary<Int32, Int32> channelLevelMap;

        Dictionary<Int32, Int32> channelMuteMap;

        Dictionary<Int32, Int32> channelFilterMap;

        Dictionary<Int32, Int32> channelPanMap;

        Dictionary<Int32, Int32> channelOffsetMap;

        Dictionary<Int32, Int32> channelTrimMap;

        int defaultLevel = 20;

        bool isSyncing = false, isDirty = false;
        /// <summary>
        /// Starts false and is reset to false again at the end of the private constructor, after
        /// InitializeComponent and the VisibleChanged hook.
        /// </summary>
        bool hasChanges = false;

        private ZenveNo.UI.TextBox[][][] textBoxGrid;

        private bool m_bEnableBroadBandNoiseRelatedControls = true;
        /// <summary>
        /// Null until the public constructor copies it from the setup data; code run earlier in
        /// that constructor, including UpdateGuiPairIfCentreAndRear, still sees null here.
        /// </summary>
        private OutputChannel outputChannel1;
        /// <summary>
        /// Copied from the setup data right after outputChannel1; the same timing applies.
        /// </summary>
        private OutputChannel outputChannel2;

        /// <summary>
        /// Both constructors leave this false.
        /// </summary>
        private bool isInitialized = false;
        #endregion
        #region ControlDefinition
        private System.ComponentModel.IContainer components;
        private ZenveNo.UI.GroupBox groupBoxOutput;
        private ZenveNo.UI.GroupBox groupBoxMonitor;
        private ZenveNo.UI.GroupBox groupBoxChannelA;
        private ZenveNo.UI.GroupBox groupBoxChannelB;
        private ZenveNo.UI.RadioButton radioOutputStereo;
        private ZenveNo.UI.RadioButton radioOutputMono;
        private ZenveNo.UI.RadioButton radioOutputSurround;
        private ZenveNo.UI.RadioButton radioFilterLow;
        private ZenveNo.UI.RadioButton radioFilterHigh;
        private ZenveNo.UI.RadioButton radioFilterOff;
        private ZenveNo.UI.RadioButton radioModeA;
        private ZenveNo.UI.RadioButton radioModeB;
        private ZenveNo.UI.RadioButton radioModeC;
        private ZenveNo.UI.RadioButton radioModeD;
        private ZenveNo.UI.CheckBox checkBoxEnableTone;
        private ZenveNo.UI.CheckBox checkBoxEnableNoise;
        private ZenveNo.UI.Label labelTitle;
        private ZenveNo.UI.CheckBox checkBoxAutoGain;
        private ZenveNo.UI.RadioButton radioSideLeft;
        private ZenveNo.UI.RadioButton radioSideRight;
        private ZenveNo.UI.RadioButton radioSideCenter;
        private ZenveNo.UI.CheckBox checkBoxInvert;
        private ZenveNo.UI.ComboBox comboBoxPreset;
        private ZenveNo.UI.Label labelPreset;
        private ZenveNo.UI.GroupBox groupBoxFilter;
        private ZenveNo.UI.GroupBox groupBoxGain;
        private ZenveNo.UI.CheckBox checkBoxHighPass;
        private ZenveNo.UI.CheckBox checkBoxLowPass;
        private ZenveNo.UI.CheckBox checkBoxNotch;
        private ZenveNo.UI.CheckBox checkBoxBypass;
        private ZenveNo.UI.RadioButton radioAuto;
        private ZenveNo.UI.Panel panelLeft;
        private ZenveNo.UI.Panel panelRight;
        private ZenveNo.UI.CheckBox checkBoxSoftClip;
        private ZenveNo.UI.GroupBox groupBoxTone;
        private ZenveNo.UI.Button buttonReset;
        private ZenveNo.UI.Button buttonApply;
        private ZenveNo.UI.CheckBox checkBoxNoiseGate;
        private ZenveNo.UI.CheckBox checkBoxAdvancedA;
        private ZenveNo.UI.CheckBox checkBoxAdvancedB;
        private ZenveNo.UI.CheckBox checkBoxBandA;
        private ZenveNo.UI.CheckBox checkBoxBandB;
        private ZenveNo.UI.CheckBox checkBoxBandC;
        private ZenveNo.UI.CheckBox checkBoxBandD;
        private ZenveNo.UI.CheckBox checkBoxBandE;
        private ZenveNo.UI.CheckBox checkBoxBandF;
        private ZenveNo.UI.CheckBox checkBoxBandG;
        private ZenveNo.UI.CheckBox checkBoxBandH;
        private ZenveNo.UI.CheckBox checkBoxBandI;
        private ZenveNo.UI.CheckBox checkBoxBandJ;
        private ZenveNo.UI.CheckBox checkBoxBandK;
        private ZenveNo.UI.CheckBox checkBoxBandL;
        private ZenveNo.UI.CheckBox checkBoxBandM;
        private ZenveNo.UI.CheckBox checkBoxBandN;
        private ZenveNo.UI.GroupBox groupBoxLimiter;
        private ZenveNo.UI.Button buttonLimiterOk;
        private ZenveNo.UI.Button buttonLimiterCancel;
        private ZenveNo.UI.CheckBox checkBoxLimitA;
        private ZenveNo.UI.CheckBox checkBoxAdvancedC;
        private ZenveNo.UI.CheckBox checkBoxAdvancedD;
        private ZenveNo.UI.CheckBox checkBoxLimitB;
        private ZenveNo.UI.CheckBox checkBoxLimitC;
        private ZenveNo.UI.CheckBox checkBoxLimitD;
        private ZenveNo.UI.CheckBox checkBoxLimitE;
        private ZenveNo.UI.CheckBox checkBoxLimitF;
        private ZenveNo.UI.CheckBox checkBoxLimitG;
        private ZenveNo.UI.CheckBox checkBoxLimitH;
        private ZenveNo.UI.CheckBox checkBoxLimitI;
        private ZenveNo.UI.CheckBox checkBoxLimitJ;
        private ZenveNo.UI.CheckBox checkBoxLimitK;
        private ZenveNo.UI.CheckBox checkBoxLimitL;
        private ZenveNo.UI.CheckBox checkBoxLimitM;
        private ZenveNo.UI.CheckBox checkBoxLimitN;
        private ZenveNo.UI.CheckBox checkBoxLimitO;
        private ZenveNo.UI.TabControl tabControlMain;
        private ZenveNo.UI.CheckBox checkBoxTabEnable;
        private ZenveNo.UI.Label labelTabTitle;
        private ZenveNo.UI.Panel panelTabBody;
        private ZenveNo.UI.RadioButton radioTabA;
        private ZenveNo.UI.RadioButton radioTabB;
        private ZenveNo.UI.Panel panelTabSecond;
        private ZenveNo.UI.Label labelLevel;
        private ZenveNo.UI.Label labelLevelValue;
        private ZenveNo.UI.Slider sliderLevel;
        private ZenveNo.UI.CheckBox checkBoxLevelA;
        private ZenveNo.UI.CheckBox checkBoxLevelB;
        private ZenveNo.UI.GroupBox groupBoxLevel;
        private ZenveNo.UI.CheckBox checkBoxDelayA;
        private ZenveNo.UI.CheckBox checkBoxDelayB;
        private ZenveNo.UI.CheckBox checkBoxDelayC;
        private ZenveNo.UI.CheckBox checkBoxDelayD;
        private ZenveNo.UI.CheckBox checkBoxDelayE;
        private ZenveNo.UI.CheckBox checkBoxDelayF;
        private ZenveNo.UI.CheckBox checkBoxDelayG;
        private ZenveNo.UI.CheckBox checkBoxDelayH;
        private ZenveNo.UI.CheckBox checkBoxDelayI;
        private ZenveNo.UI.CheckBox checkBoxDelayJ;
        private ZenveNo.UI.CheckBox checkBoxDelayK;
        private ZenveNo.UI.GroupBox groupBoxDelay;
        private ZenveNo.UI.GroupBox groupBoxPhase;
        private ZenveNo.UI.Label labelPhase;
        private ZenveNo.UI.ComboBox comboBoxPhaseMode;
        private ZenveNo.UI.Label labelPhaseMode;
        private ZenveNo.UI.ComboBox comboBoxPhaseType;
        private ZenveNo.UI.Label labelPhaseType;
        private ZenveNo.UI.Label labelPhaseValue;
        private ZenveNo.UI.GroupBox groupBoxMonitorChannel;
        /// <summary>
        /// Its child controls get change handlers in the public constructor, along with the other
        /// containers.
        /// </summary>
        private ZALNERO.AUD.SettingsUI.Common.MonitorChannelUserControl monitorChannel;
        private ZenveNo.UI.ComboBox comboBoxMonitorSource;
        private ZenveNo.UI.Label labelMonitorSource;
        private ZenveNo.UI.Label labelMonitorLevel;
        private ZenveNo.UI.CheckBox checkBoxMonitorA;
        private ZenveNo.UI.CheckBox checkBoxMonitorB;
        private ZenveNo.UI.CheckBox checkBoxMonitorC;
        private ZenveNo.UI.CheckBox checkBoxMonitorD;
        private ZenveNo.UI.TabPage tabPageMain;
        /// <summary>
        /// Internal, so other types in the same assembly can reach this panel directly.
        /// </summary>
        internal ZenveNo.UI.Panel panelInternalA;
        internal ZenveNo.UI.Panel panelInternalB;
        private ZenveNo.UI.TabPage tabPageGain;
        private ZenveNo.UI.CheckBox checkBoxGainEnable;
        private ZenveNo.UI.TabPage tabPageSecond;
        private ZenveNo.UI.TabControl tabControlSub;
        private ZenveNo.UI.TabPage tabPageText;
        private ZenveNo.UI.TextBox textBoxRow01;
        private ZenveNo.UI.TextBox textBoxRow02;
        private ZenveNo.UI.TextBox textBoxRow03;
        private ZenveNo.UI.TextBox textBoxRow04;
        private ZenveNo.UI.TextBox textBoxRow05;
        private ZenveNo.UI.TextBox textBoxRow06;
        private ZenveNo.UI.TextBox textBoxRow07;
        private ZenveNo.UI.TextBox textBoxRow08;
        private ZenveNo.UI.TextBox textBoxRow09;
        private ZenveNo.UI.TextBox textBoxRow10;
        private ZenveNo.UI.TextBox textBoxRow11;
        private ZenveNo.UI.TextBox textBoxRow12;
        private ZenveNo.UI.TextBox textBoxRow13;
        private ZenveNo.UI.TextBox textBoxRow14;
        private ZenveNo.UI.Button buttonTextReset;
        private ZenveNo.UI.TextBox textBoxRow15;
        private ZenveNo.UI.TextBox textBoxRow16;
        private ZenveNo.UI.TextBox textBoxRow17;
        private ZenveNo.UI.TextBox textBoxRow18;
        private ZenveNo.UI.TextBox textBoxRow19;
        private ZenveNo.UI.TextBox textBoxRow20;
        private ZenveNo.UI.TextBox textBoxRow21;
        private ZenveNo.UI.TextBox textBoxRow22;
        private ZenveNo.UI.TextBox textBoxRow23;
        private ZenveNo.UI.TextBox textBoxRow24;
        private ZenveNo.UI.TextBox textBoxRow25;
        private ZenveNo.UI.TextBox textBoxRow26;
        private ZenveNo.UI.TextBox textBoxRow27;
        private ZenveNo.UI.TextBox textBoxRow28;
        private ZenveNo.UI.TextBox textBoxRow29;
        private ZenveNo.UI.TextBox textBoxRow30;
        private ZenveNo.UI.TextBox textBoxRow31;
        private ZenveNo.UI.TextBox textBoxRow32;
        private ZenveNo.UI.TextBox textBoxRow33;
        private ZenveNo.UI.TextBox textBoxRow34;
        private ZenveNo.UI.TextBox textBoxRow35;
        private ZenveNo.UI.TextBox textBoxRow36;
        private ZenveNo.UI.TextBox textBoxRow37;
        private ZenveNo.UI.TextBox textBoxRow38;
        private ZenveNo.UI.TextBox textBoxRow39;
        private ZenveNo.UI.TextBox textBoxRow40;
        private ZenveNo.UI.TextBox textBoxRow41;
        private ZenveNo.UI.TextBox textBoxRow42;
        private ZenveNo.UI.CheckBox checkBoxTextEnable;
        private ZenveNo.UI.Panel panelSocket;
        private ZenveNo.UI.TabPage tabPageSocket;
        private ZenveNo.UI.Panel panelSocketB;
        private ZenveNo.UI.TabPage tabPageThird;
        private ZenveNo.UI.Panel panelThird;
        private ZenveNo.UI.TabPage tabPageFourth;
        private ZenveNo.UI.Panel panelFourth;
        private AudUIControls.ClassificationContainer classificationContainer;
        private AudUIControls.PhonemesSoundOverlay phonemesOverlay;
        private AudUIControls.PhonemesSoundOverlay phonemesOverlayB;
        private ZenveNo.UI.CheckBox checkBoxPhonemeA;
        private ZenveNo.UI.CheckBox checkBoxPhonemeB;
        private ZenveNo.UI.CheckBox checkBoxPhonemeC;
        private ZenveNo.UI.CheckBox checkBoxPhonemeD;
        private ZenveNo.UI.TabPage tabPageFifth;
        private ZenveNo.UI.GroupBox groupBoxAttenuation;
        private ZenveNo.UI.Label labelAttenuation;
        private ZenveNo.UI.CheckBox checkBoxAttenuation;
        private ZenveNo.UI.RadioButton radioAttenA;
        private ZenveNo.UI.RadioButton radioAttenB;
        private ZenveNo.UI.RadioButton radioAttenC;
        private ZenveNo.UI.Label labelAttenValue;
        private ZenveNo.UI.NumericUpDown numericAttenuation;
        private ZenveNo.UI.Label labelAttenUnit;
        private InteraualAttenuationContainer attenuationContainerA;
        private InteraualAttenuationContainer attenuationContainerB;
        private ZenveNo.UI.Panel panelAttenuation;
        private ZenveNo.UI.Button buttonAttenuation;
        private ZenveNo.UI.CheckBox checkBoxAttenEnable;
        /// <summary>
        /// Its Name is set from a resource string after LoadSettings has run.
        /// </summary>
        private InterauralAttenuationSelector attenuationSelector;
        private ZenveNo.UI.Label labelAttenSelector;
        private ZenveNo.UI.CheckBox checkBoxAttenA;
        private ZenveNo.UI.CheckBox checkBoxAttenB;
        private ZenveNo.UI.GroupBox groupBoxAttenDetails;
        private ZenveNo.UI.Label labelAttenA;
        private ZenveNo.UI.Label labelAttenB;
        private ZenveNo.UI.Label labelAttenC;
        #endregion
        #region Methods

        /// <summary>
        /// Reachable only through the public constructor's this() chain. The order is maps first,
        /// then controls, then the visibility hook, so every later step of the public constructor
        /// finds non-null maps and controls.
        /// </summary>
        private ToneCommonSetup()
        {
            channelGainMap = new Dictionary<Int32, Int32>();
            r_toneDurationIndexMapping = new Dictionary<int, int>();
            channelLevelMap = new Dictionary<int, int>();
            channelMuteMap = new Dictionary<int, int>();
            channelFilterMap = new Dictionary<int, int>();
            channelPanMap = new Dictionary<int, int>();
            channelOffsetMap = new Dictionary<int, int>();
            channelTrimMap = new Dictionary<int, int>();

            // Creates every control field declared above; any use of a control before this call
            // would dereference null.
            InitializeComponent();
            // The public constructor also calls this handler directly with null sender and args,
            // so the handler runs both from the event and from that direct call.
            this.VisibleChanged += OnVisibleChanged;
            hasChanges = false;
        }
        /// <summary>
        /// Stores the data and availability, loads settings, hooks change notifications, adjusts
        /// visibility, copies the output channels and gates the attenuation panel. The later steps
        /// rely on LoadSettings having already run.
        /// </summary>
        public ToneCommonSetup(ZALNERO.AUD.SettingsData.ToneSetup tonesetupdata, IAvailability availability) : this()
        {
            toneSetup = tonesetupdata;
            this.availability = availability;
            // Runs after both fields are set and before any change handlers are wired in this
            // constructor.
            LoadSettings();
            attenuationSelector.Name = Properties.Resources.textMaskingLevelProtection;

            // These four events are static, so every constructed instance adds its own handler and
            // receives notifications raised by any such item, not only its own. The handlers stay
            // attached to those classes for as long as they remain subscribed.
            AudUIControls.ClassificationItem.NotifyDataChanged += RaiseSettingsChanged;
            AudUIControls.ClassificationContainer.Notify += RaiseSettingsChanged;
            AudUIControls.PhonemesSoundOverlayItem.DataHasChanged += RaiseSettingsChanged;
            AudUIControls.PhonemesSoundOverlay.DataHasChanged += RaiseSettingsChanged;

            // The top-level Controls collection is registered first; each nested container's
            // Controls collection is then passed separately in the calls below.
            RegisterControlEvents(this.Controls);

            RegisterControlEvents(this.groupBoxChannelB.Controls);
            RegisterControlEvents(this.groupBoxLimiter.Controls);
            RegisterControlEvents(this.groupBoxTone.Controls);
            RegisterControlEvents(this.groupBoxGain.Controls);

            RegisterControlEvents(monitorChannel.Controls);
            RegisterControlEvents(groupBoxChannelA.Controls);
            RegisterControlEvents(groupBoxLevel.Controls);
            RegisterControlEvents(panelLeft.Controls);
            RegisterControlEvents(panelRight.Controls);
            RegisterControlEvents(panelTabSecond.Controls);
            RegisterControlEvents(panelTabBody.Controls);
            RegisterControlEvents(groupBoxFilter.Controls);
            RegisterControlEvents(tabPageGain.Controls);
            RegisterControlEvents(tabPageMain.Controls);
            RegisterControlEvents(groupBoxMonitor.Controls);
            RegisterControlEvents(panelSocket.Controls);
            // Wires the 42 text rows and two phoneme check boxes; it is called once here, and each
            // further call would add every handler again.
            SubscribeTextBoxEvents();
            // Runs after event registration; it can only hide the four advanced check boxes, never
            // show them.
            UpdateAdvancedVisibility();
            // Called directly with null sender and args, before outputChannel1 and outputChannel2
            // are assigned.
            UpdateGuiPairIfCentreAndRear(null, null);
            // Both channels are taken from the constructor argument rather than from the toneSetup
            // field; the two refer to the same object here.
            outputChannel1 = tonesetupdata.OutputChannel1;
            outputChannel2 = tonesetupdata.OutputChannel2;

            // Invoked once directly with null arguments, in addition to the VisibleChanged
            // subscription made in the private constructor.
            OnVisibleChanged(null, null);

            // Uses the availability instance passed to this constructor, not the static
            // ParentControl.AvailabilityInfo used by UpdateAdvancedVisibility; a null argument
            // here throws NullReferenceException.
            panelAttenuation.Enabled =
                availability.FeatureSupported(FeatureType.EnableDiffInterauralAttOfImpEarAndMainEar);
        }

        /// <summary>
        /// Leaves the four advanced check boxes as they are when the shared availability info
        /// exists and reports PinnaTestToneFeature. Otherwise, including when that info is null, it
        /// hides all four.
        /// </summary>
        private void UpdateAdvancedVisibility()
        {
            // Short-circuit evaluation checks for null first, so FeatureSupported is never called
            // on a null reference.
            if (
                ParentControl.AvailabilityInfo != null &&
                (ParentControl.AvailabilityInfo.FeatureSupported(FeatureType.PinnaTestToneFeature))
               )
                return;
            checkBoxAdvancedA.Visible = false;
            checkBoxAdvancedB.Visible = false;
            checkBoxAdvancedC.Visible = false;
            checkBoxAdvancedD.Visible = false;
        }

        /// <summary>
        /// Splits the 42 text rows by validation handler: rows 1 to 15 and the odd rows 17 to 41
        /// (28 boxes) use OnBlnValueValidate, and the even rows 16 to 42 (14 boxes) use
        /// ValidateFrequencyText. All 42 also report text changes.
        /// </summary>
        private void SubscribeTextBoxEvents()
        {

            // Validated fires after focus leaves the box and its Validating step was not
            // cancelled, so these handlers see only text that passed validation.
            textBoxRow41.Validated += OnBlnValueValidate;
            textBoxRow39.Validated += OnBlnValueValidate;
            textBoxRow37.Validated += OnBlnValueValidate;
            textBoxRow35.Validated += OnBlnValueValidate;
            textBoxRow33.Validated += OnBlnValueValidate;
            textBoxRow31.Validated += OnBlnValueValidate;
            textBoxRow29.Validated += OnBlnValueValidate;

            textBoxRow27.Validated += OnBlnValueValidate;
            textBoxRow25.Validated += OnBlnValueValidate;
            textBoxRow23.Validated += OnBlnValueValidate;
            textBoxRow21.Validated += OnBlnValueValidate;
            textBoxRow19.Validated += OnBlnValueValidate;
            textBoxRow17.Validated += OnBlnValueValidate;
            textBoxRow15.Validated += OnBlnValueValidate;

            textBoxRow14.Validated += OnBlnValueValidate;
            textBoxRow13.Validated += OnBlnValueValidate;
            textBoxRow12.Validated += OnBlnValueValidate;
            textBoxRow11.Validated += OnBlnValueValidate;
            textBoxRow10.Validated += OnBlnValueValidate;
            textBoxRow09.Validated += OnBlnValueValidate;

            textBoxRow08.Validated += OnBlnValueValidate;
            textBoxRow07.Validated += OnBlnValueValidate;
            textBoxRow06.Validated += OnBlnValueValidate;

            textBoxRow05.Validated += OnBlnValueValidate;

            textBoxRow04.Validated += OnBlnValueValidate;
            textBoxRow03.Validated += OnBlnValueValidate;
            textBoxRow02.Validated += OnBlnValueValidate;
            textBoxRow01.Validated += OnBlnValueValidate;

            // The even-numbered rows from 16 upward go to the frequency validator instead of
            // OnBlnValueValidate.
            textBoxRow42.Validated += ValidateFrequencyText;
            textBoxRow40.Validated += ValidateFrequencyText;
            textBoxRow38.Validated += ValidateFrequencyText;
            textBoxRow36.Validated += ValidateFrequencyText;
            textBoxRow34.Validated += ValidateFrequencyText;
            textBoxRow32.Validated += ValidateFrequencyText;
            textBoxRow30.Validated += ValidateFrequencyText;

            textBoxRow28.Validated += ValidateFrequencyText;
            textBoxRow26.Validated += ValidateFrequencyText;
            textBoxRow24.Validated += ValidateFrequencyText;
            textBoxRow22.Validated += ValidateFrequencyText;
            textBoxRow20.Validated += ValidateFrequencyText;
            textBoxRow18.Validated += ValidateFrequencyText;
            textBoxRow16.Validated += ValidateFrequencyText;

            // TextChanged fires on every edit, including programmatic Text assignments, unlike
            // Validated, which waits for focus to leave.
            textBoxRow41.TextChanged += OnControlValueChanged;
            textBoxRow39.TextChanged += OnControlValueChanged;
            textBoxRow37.TextChanged += OnControlValueChanged;
            textBoxRow35.TextChanged += OnControlValueChanged;
            textBoxRow33.TextChanged += OnControlValueChanged;
            textBoxRow31.TextChanged += OnControlValueChanged;
            textBoxRow29.TextChanged += OnControlValueChanged;
            textBoxRow27.TextChanged += OnControlValueChanged;
            textBoxRow25.TextChanged += OnControlValueChanged;
            textBoxRow23.TextChanged += OnControlValueChanged;
            textBoxRow21.TextChanged += OnControlValueChanged;
            textBoxRow19.TextChanged += OnControlValueChanged;
            textBoxRow17.TextChanged += OnControlValueChanged;
            textBoxRow15.TextChanged += OnControlValueChanged;
            textBoxRow14.TextChanged += OnControlValueChanged;
            textBoxRow13.TextChanged += OnControlValueChanged;
            textBoxRow12.TextChanged += OnControlValueChanged;
            textBoxRow11.TextChanged += OnControlValueChanged;
            textBoxRow10.TextChanged += OnControlValueChanged;
            textBoxRow09.TextChanged += OnControlValueChanged;
            textBoxRow08.TextChanged += OnControlValueChanged;
            textBoxRow07.TextChanged += OnControlValueChanged;
            textBoxRow06.TextChanged += OnControlValueChanged;
            textBoxRow05.TextChanged += OnControlValueChanged;
            textBoxRow04.TextChanged += OnControlValueChanged;
            textBoxRow03.TextChanged += OnControlValueChanged;
            textBoxRow02.TextChanged += OnControlValueChanged;
            textBoxRow01.TextChanged += OnControlValueChanged;
            textBoxRow42.TextChanged += OnControlValueChanged;
            textBoxRow40.TextChanged += OnControlValueChanged;
            textBoxRow38.TextChanged += OnControlValueChanged;
            textBoxRow36.TextChanged += OnControlValueChanged;
            textBoxRow34.TextChanged += OnControlValueChanged;
            textBoxRow32.TextChanged += OnControlValueChanged;
            textBoxRow30.TextChanged += OnControlValueChanged;
            textBoxRow28.TextChanged += OnControlValueChanged;
            textBoxRow26.TextChanged += OnControlValueChanged;
            textBoxRow24.TextChanged += OnControlValueChanged;
            textBoxRow22.TextChanged += OnControlValueChanged;
            textBoxRow20.TextChanged += OnControlValueChanged;
            textBoxRow18.TextChanged += OnControlValueChanged;
            textBoxRow16.TextChanged += OnControlValueChanged;
            // Only phoneme check boxes A and B are wired to OnControlValueChanged here.
            checkBoxPhonemeA.CheckedChanged += OnControlValueChanged;
            checkBoxPhonemeB.CheckedChanged += OnControlValueChanged;
        }
        #endregion

    } // End of ToneCommonSetup UserControl class
}  // End of namespace
