/*
 * Exposes the tone-test setup controls of this partial class as typed values for the rest of the
 * program. Most properties pass straight through to a checkbox, radio button, numeric box,
 * attenuation selector or attenuation container. Others turn the checked radio button or the
 * selected combo-box index into an enum. GetSpeechBananTop and GetSpeechBananBottom build point
 * lists from pairs of text boxes. HasAidedOutputChannel is the shared test behind Aided and
 * Binaural. None of the members here change any field.
 */
namespace ZALNERO.AUD.SettingsUI
{
    using ZALNERO.AUD.AUDCommon;
    using ZenveNo.AudiogramSuiteAndModuleInterface;
    using ZenveNo.GeneralSuiteAndModuleInterface;
    using ZenveNo.Logic.Tools;
    using System;
    using System.Collections.Generic;
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Forms;
    using System.Windows.Forms.Integration;
    using ZALNERO.AUD.AUDCommon.Enums;
    using Enums = ZALNERO.AUD.AUDCommon.Enums;

    public partial class ToneCommonSetup : ParentControl
    {
        /// <summary>
        /// Returns true when either output channel is BoneReceiver, Insert1 or Insert2, by OR-ing
        /// six equality checks. For example, outputChannel1 = Insert2 alone makes the result true,
        /// whatever outputChannel2 holds. The non-short-circuit | evaluates every comparison, which
        /// costs nothing because each is a plain field comparison.
        /// </summary>
        private bool HasAidedOutputChannel()
        {
            bool hasAidedOutput = this.outputChannel1 == Enums.OutputChannel.BoneReceiver;
            hasAidedOutput |= this.outputChannel1 == Enums.OutputChannel.Insert1;
            hasAidedOutput |= this.outputChannel1 == Enums.OutputChannel.Insert2;
            hasAidedOutput |= this.outputChannel2 == Enums.OutputChannel.BoneReceiver;
            hasAidedOutput |= this.outputChannel2 == Enums.OutputChannel.Insert1;
            return (hasAidedOutput | (this.outputChannel2 == Enums.OutputChannel.Insert2));
        }

        /// <summary>
        /// Reads and writes radioAttenB directly, so the getter reports the current control state
        /// and nothing is cached here.
        /// </summary>
        public bool AutoMaskingOn
        {
            get
            {
                return this.radioAttenB.Checked;
            }
            set
            {
                this.radioAttenB.Checked = value;
            }
        }

        public bool MaskingHelpOn
        {
            get
            {
                return this.radioAttenA.Checked;
            }
            set
            {
                this.radioAttenA.Checked = value;
            }
        }

        public bool ShowIndicateSugestedMaskingLevel
        {
            get
            {
                return this.checkBoxAttenuation.Checked;
            }
            set
            {
                this.checkBoxAttenuation.Checked = value;
            }
        }

        /// <summary>
        /// Passes the integer straight to and from numericAttenuation.Value. Any range limits are
        /// those of that control, because this property adds no check.
        /// </summary>
        public int IndicateSugestedMaskingLevel
        {
            get
            {
                return this.numericAttenuation.Value;
            }
            set
            {
                this.numericAttenuation.Value = value;
            }
        }

        /// <summary>
        /// Hands out and replaces the attenuationSelector.Data dictionary as a whole. The keys and
        /// values pass through here unchanged.
        /// </summary>
        public Dictionary<int, int> MaskingLevelProtectionLevel
        {
            get
            {
                return this.attenuationSelector.Data;
            }
            set
            {
                this.attenuationSelector.Data = value;
            }
        }

        public bool MaskingLevelProtection
        {
            get
            {
                return this.checkBoxAttenEnable.Checked;
            }
            set
            {
                this.checkBoxAttenEnable.Checked = value;
            }
        }

        /// <summary>
        /// Properties without the Back suffix read and write attenuationContainerA. The Back
        /// properties (FreeFieldValueBack, InsertMaskingValueBack, HeadPhonesValueBack,
        /// InsertPhonesValueBack) use attenuationContainerB. Keep that pairing when adding a new
        /// value.
        /// </summary>
        public Dictionary<int, int> BoneValue
        {
            get
            {
                return this.attenuationContainerA.BoneValue;
            }
            set
            {
                this.attenuationContainerA.BoneValue = value;
            }
        }

        public Dictionary<int, int> FreeFieldValue
        {
            get
            {
                return this.attenuationContainerA.FreeField;
            }
            set
            {
                this.attenuationContainerA.FreeField = value;
            }
        }

        public Dictionary<int, int> FreeFieldValueBack
        {
            get
            {
                return this.attenuationContainerB.FreeField;
            }
            set
            {
                this.attenuationContainerB.FreeField = value;
            }
        }

        public Dictionary<int, int> InsertMaskingValueBack
        {
            get
            {
                return this.attenuationContainerB.InsertMasking;
            }
            set
            {
                this.attenuationContainerB.InsertMasking = value;
            }
        }

        public Dictionary<int, int> HeadPhonesValue
        {
            get
            {
                return this.attenuationContainerA.HeadPhonesValue;
            }
            set
            {
                this.attenuationContainerA.HeadPhonesValue = value;
            }
        }

        public Dictionary<int, int> HeadPhonesValueBack
        {
            get
            {
                return this.attenuationContainerB.HeadPhonesValue;
            }
            set
            {
                this.attenuationContainerB.HeadPhonesValue = value;
            }
        }

        public Dictionary<int, int> InsertPhonesValue
        {
            get
            {
                return this.attenuationContainerA.InsertPhonesValue;
            }
            set
            {
                this.attenuationContainerA.InsertPhonesValue = value;
            }
        }

        public Dictionary<int, int> InsertPhonesValueBack
        {
            get
            {
                return this.attenuationContainerB.InsertPhonesValue;
            }
            set
            {
                this.attenuationContainerB.InsertPhonesValue = value;
            }
        }

        public XYPoint[] GetSpeechBananTop()
        {
            List<XYPoint> points = new List<XYPoint>();
            try
            {
                if ((this.textBoxRow42.Text != "") && (this.textBoxRow41.Text != ""))
                {
                    points.Add(new XYPoint(Convert.ToDouble(this.textBoxRow42.Text), Convert.ToDouble(this.textBoxRow41.Text)));
                }
                if ((this.textBoxRow40.Text != "") && (this.textBoxRow39.Text != ""))
                {
                    points.Add(new XYPoint(Convert.ToDouble(this.textBoxRow40.Text), Convert.ToDouble(this.textBoxRow39.Text)));
                }
                if ((this.textBoxRow38.Text != "") && (this.textBoxRow37.Text != ""))
                {
                    points.Add(new XYPoint(Convert.ToDouble(this.textBoxRow38.Text), Convert.ToDouble(this.textBoxRow37.Text)));
                }
                if ((this.textBoxRow36.Text != "") && (this.textBoxRow35.Text != ""))
                {
                    points.Add(new XYPoint(Convert.ToDouble(this.textBoxRow36.Text), Convert.ToDouble(this.textBoxRow35.Text)));
                }
                if ((this.textBoxRow34.Text != "") && (this.textBoxRow33.Text != ""))
                {
                    points.Add(new XYPoint(Convert.ToDouble(this.textBoxRow34.Text), Convert.ToDouble(this.textBoxRow33.Text)));
                }
                if ((this.textBoxRow32.Text != "") && (this.textBoxRow31.Text != ""))
                {
                    points.Add(new XYPoint(Convert.ToDouble(this.textBoxRow32.Text), Convert.ToDouble(this.textBoxRow31.Text)));
                }
                if ((this.textBoxRow30.Text != "") && (this.textBoxRow29.Text != ""))
                {
                    points.Add(new XYPoint(Convert.ToDouble(this.textBoxRow30.Text), Convert.ToDouble(this.textBoxRow29.Text)));
                }
                if ((this.textBoxRow28.Text != "") && (this.textBoxRow27.Text != ""))
                {
                    points.Add(new XYPoint(Convert.ToDouble(this.textBoxRow28.Text), Convert.ToDouble(this.textBoxRow27.Text)));
                }
                if ((this.textBoxRow26.Text != "") && (this.textBoxRow25.Text != ""))
                {
                    points.Add(new XYPoint(Convert.ToDouble(this.textBoxRow26.Text), Convert.ToDouble(this.textBoxRow25.Text)));
                }
                if ((this.textBoxRow24.Text != "") && (this.textBoxRow23.Text != ""))
                {
                    points.Add(new XYPoint(Convert.ToDouble(this.textBoxRow24.Text), Convert.ToDouble(this.textBoxRow23.Text)));
                }
                if ((this.textBoxRow22.Text != "") && (this.textBoxRow21.Text != ""))
                {
                    points.Add(new XYPoint(Convert.ToDouble(this.textBoxRow22.Text), Convert.ToDouble(this.textBoxRow21.Text)));
                }
                if ((this.textBoxRow20.Text != "") && (this.textBoxRow19.Text != ""))
                {
                    points.Add(new XYPoint(Convert.ToDouble(this.textBoxRow20.Text), Convert.ToDouble(this.textBoxRow19.Text)));
                }
                if ((this.textBoxRow18.Text != "") && (this.textBoxRow17.Text != ""))
                {
                    points.Add(new XYPoint(Convert.ToDouble(this.textBoxRow18.Text), Convert.ToDouble(this.textBoxRow17.Text)));
                }
                if ((this.textBoxRow16.Text != "") && (this.textBoxRow15.Text != ""))
                {
                    points.Add(new XYPoint(Convert.ToDouble(this.textBoxRow16.Text), Convert.ToDouble(this.textBoxRow15.Text)));
                }
            }
            catch (FormatException)
            {
                // One unparsable box discards the whole curve, not just that pair. Callers must
                // treat null (bad input) differently from an empty array (no complete pair).
                return null;
            }
            // Points are added in text-box order, not by value, so they are sorted with
            // CompareXYPoints before being returned. The resulting order is the one that comparer
            // defines.
            points.Sort(new CompareXYPoints());
            return points.ToArray();
        }

        /// <summary>
        /// Uses the same X boxes as GetSpeechBananTop (42 down to 16). Y comes from textBoxRow14
        /// down to textBoxRow01. For example, Row40 "500" with Row13 "45" gives (500, 45). An empty
        /// or bad X box therefore drops or nulls the matching point in both curves.
        /// </summary>
        public XYPoint[] GetSpeechBananBottom()
        {
            List<XYPoint> points = new List<XYPoint>();
            try
            {
                if ((this.textBoxRow42.Text != "") && (this.textBoxRow14.Text != ""))
                {
                    points.Add(new XYPoint(Convert.ToDouble(this.textBoxRow42.Text), Convert.ToDouble(this.textBoxRow14.Text)));
                }
                if ((this.textBoxRow40.Text != "") && (this.textBoxRow13.Text != ""))
                {
                    points.Add(new XYPoint(Convert.ToDouble(this.textBoxRow40.Text), Convert.ToDouble(this.textBoxRow13.Text)));
                }
                if ((this.textBoxRow38.Text != "") && (this.textBoxRow12.Text != ""))
                {
                    points.Add(new XYPoint(Convert.ToDouble(this.textBoxRow38.Text), Convert.ToDouble(this.textBoxRow12.Text)));
                }
                if ((this.textBoxRow36.Text != "") && (this.textBoxRow11.Text != ""))
                {
                    points.Add(new XYPoint(Convert.ToDouble(this.textBoxRow36.Text), Convert.ToDouble(this.textBoxRow11.Text)));
                }
                if ((this.textBoxRow34.Text != "") && (this.textBoxRow10.Text != ""))
                {
                    points.Add(new XYPoint(Convert.ToDouble(this.textBoxRow34.Text), Convert.ToDouble(this.textBoxRow10.Text)));
                }
                if ((this.textBoxRow32.Text != "") && (this.textBoxRow09.Text != ""))
                {
                    points.Add(new XYPoint(Convert.ToDouble(this.textBoxRow32.Text), Convert.ToDouble(this.textBoxRow09.Text)));
                }
                if ((this.textBoxRow30.Text != "") && (this.textBoxRow08.Text != ""))
                {
                    points.Add(new XYPoint(Convert.ToDouble(this.textBoxRow30.Text), Convert.ToDouble(this.textBoxRow08.Text)));
                }
                if ((this.textBoxRow28.Text != "") && (this.textBoxRow07.Text != ""))
                {
                    points.Add(new XYPoint(Convert.ToDouble(this.textBoxRow28.Text), Convert.ToDouble(this.textBoxRow07.Text)));
                }
                if ((this.textBoxRow26.Text != "") && (this.textBoxRow06.Text != ""))
                {
                    points.Add(new XYPoint(Convert.ToDouble(this.textBoxRow26.Text), Convert.ToDouble(this.textBoxRow06.Text)));
                }
                if ((this.textBoxRow24.Text != "") && (this.textBoxRow05.Text != ""))
                {
                    points.Add(new XYPoint(Convert.ToDouble(this.textBoxRow24.Text), Convert.ToDouble(this.textBoxRow05.Text)));
                }
                if ((this.textBoxRow22.Text != "") && (this.textBoxRow04.Text != ""))
                {
                    points.Add(new XYPoint(Convert.ToDouble(this.textBoxRow22.Text), Convert.ToDouble(this.textBoxRow04.Text)));
                }
                if ((this.textBoxRow20.Text != "") && (this.textBoxRow03.Text != ""))
                {
                    points.Add(new XYPoint(Convert.ToDouble(this.textBoxRow20.Text), Convert.ToDouble(this.textBoxRow03.Text)));
                }
                if ((this.textBoxRow18.Text != "") && (this.textBoxRow02.Text != ""))
                {
                    points.Add(new XYPoint(Convert.ToDouble(this.textBoxRow18.Text), Convert.ToDouble(this.textBoxRow02.Text)));
                }
                if ((this.textBoxRow16.Text != "") && (this.textBoxRow01.Text != ""))
                {
                    points.Add(new XYPoint(Convert.ToDouble(this.textBoxRow16.Text), Convert.ToDouble(this.textBoxRow01.Text)));
                }
            }
            catch (FormatException)
            {
                return null;
            }
            points.Sort(new CompareXYPoints());
            return points.ToArray();
        }

        /// <summary>
        /// Read-only view of hasChanges. Reading it does not reset the flag.
        /// </summary>
        public bool DataChanged
        {
            get
            {
                return this.hasChanges;
            }
        }

        /// <summary>
        /// Returns Undefined when comboBoxPhaseMode has no selection (index -1). Otherwise the
        /// selected item must be an EnumWrapper&lt;Enums.InputChannel&gt;, or the cast throws
        /// InvalidCastException. The enum value is then taken through the wrapper's conversion
        /// operator.
        /// </summary>
        public Enums.InputChannel InputChannel1
        {
            get
            {
                Enums.InputChannel inputChannel1 = Enums.InputChannel.Undefined;
                if (this.comboBoxPhaseMode.SelectedIndex != -1)
                {
                    inputChannel1 = (Enums.InputChannel)((EnumWrapper<Enums.InputChannel>)this.comboBoxPhaseMode.SelectedItem);
                }
                return inputChannel1;
            }
        }

        /// <summary>
        /// Same pattern as InputChannel1, but it reads comboBoxInputChannel2.
        /// </summary>
        public Enums.InputChannel InputChannel2
        {
            get
            {
                Enums.InputChannel inputChannel2 = Enums.InputChannel.Undefined;
                if (this.comboBoxInputChannel2.SelectedIndex != -1)
                {
                    inputChannel2 = (Enums.InputChannel)((EnumWrapper<Enums.InputChannel>)this.comboBoxInputChannel2.SelectedItem);
                }
                return inputChannel2;
            }
        }

        /// <summary>
        /// Only two results are possible: MaskingHearOnly when radioOutputMono is checked,
        /// otherwise ToneMaskingHear1Mask2No.
        /// </summary>
        public Enums.PresentationState PresentationStateChannel1
        {
            get
            {
                if (this.radioOutputMono.Checked)
                {
                    return Enums.PresentationState.MaskingHearOnly;
                }
                return Enums.PresentationState.ToneMaskingHear1Mask2No;
            }
        }

        /// <summary>
        /// Checks run in a fixed order, so if several of these buttons were checked the first match
        /// wins: radioModeA, then radioFilterOff, then radioFilterHigh. ToneHearOnly is returned
        /// only when none of the three is checked. radioModeA is read here as well as nowhere else
        /// in this class.
        /// </summary>
        public Enums.PresentationState PresentationStateChannel2
        {
            get
            {
                if (this.radioModeA.Checked)
                {
                    return Enums.PresentationState.MaskingHearOnly;
                }
                if (this.radioFilterOff.Checked)
                {
                    return Enums.PresentationState.ToneMaskingHear1Mask2No;
                }
                if (this.radioFilterHigh.Checked)
                {
                    return Enums.PresentationState.ToneMaskingHear2Mask1No;
                }
                return Enums.PresentationState.ToneHearOnly;
            }
        }

        /// <summary>
        /// radioAuto takes precedence over radioOutputSurround. Continuous is the fallback when
        /// neither is checked.
        /// </summary>
        public PulseType PulseTypeChannel1
        {
            get
            {
                if (this.radioAuto.Checked)
                {
                    return PulseType.Pulsed;
                }
                if (this.radioOutputSurround.Checked)
                {
                    return PulseType.Pulsating;
                }
                return PulseType.Continuous;
            }
        }

        /// <summary>
        /// Monitor values are read-only pass-throughs to the monitorChannel control. No setter
        /// exists here, so they can be changed only on that control.
        /// </summary>
        public bool MonitorChannel1
        {
            get
            {
                return this.monitorChannel.Channel1Selected;
            }
        }

        public bool MonitorChannel2
        {
            get
            {
                return this.monitorChannel.Channel2Selected;
            }
        }

        public int MonitorIndexLevel
        {
            get
            {
                return this.monitorChannel.MonitorLevel;
            }
        }

        public bool Synchrone
        {
            get
            {
                return this.checkBoxGainEnable.Checked;
            }
        }

        /// <summary>
        /// Needs both an output channel that passes HasAidedOutputChannel and a checked
        /// checkBoxEnableNoise. For example, with neither output set to BoneReceiver, Insert1 or
        /// Insert2, the result is false even when the box is checked.
        /// </summary>
        public bool Aided
        {
            get
            {
                return ((this.HasAidedOutputChannel() && this.checkBoxEnableNoise.Checked));
            }
        }

        /// <summary>
        /// Same gating as Aided, but the checkbox is checkBoxEnableTone. Aided and Binaural can
        /// therefore both be true at once.
        /// </summary>
        public bool Binaural
        {
            get
            {
                return ((this.HasAidedOutputChannel() && this.checkBoxEnableTone.Checked));
            }
        }

        /// <summary>
        /// radioModeC (Manual) is tested before radioModeB (SemiAutomatic). Undetermined is
        /// returned when neither is checked, which includes the case where radioModeA is the one
        /// checked.
        /// </summary>
        public SubMeasurementTypes MeasurementType
        {
            get
            {
                if (this.radioModeC.Checked)
                {
                    return SubMeasurementTypes.Manual;
                }
                if (this.radioModeB.Checked)
                {
                    return SubMeasurementTypes.SemiAutomatic;
                }
                return SubMeasurementTypes.Undetermined;
            }
        }

        public bool IgnoreMouseOverTouchSwitch
        {
            get
            {
                return this.checkBoxAutoGain.Checked;
            }
        }

        public bool JumpToOneKHzByOutputChange
        {
            get
            {
                return this.checkBoxInvert.Checked;
            }
        }

        public bool ShowSpeechBanana
        {
            get
            {
                return this.checkBoxTextEnable.Checked;
            }
        }

        /// <summary>
        /// radioSideCenter is tested before radioSideRight. Off is returned when neither is
        /// checked.
        /// </summary>
        public Enums.JumpStrategy JumpStrategy
        {
            get
            {
                if (this.radioSideCenter.Checked)
                {
                    return Enums.JumpStrategy.JumpPlus5dBOncePerKHz;
                }
                if (this.radioSideRight.Checked)
                {
                    return Enums.JumpStrategy.JumpMinus5dBPerKHz;
                }
                return Enums.JumpStrategy.Off;
            }
        }

        /// <summary>
        /// Maps the combo-box index 0 to 8 onto the nine enum members in order. An index of -1 (no
        /// selection), or any index above 8, falls through to _3_54Hz, so it is indistinguishable
        /// from index 0. Reordering or inserting combo items changes the result without any error.
        /// </summary>
        public Enums.IntensityDecreseFrequencySteps IntensityDecreseFrequencySteps
        {
            get
            {
                switch (this.comboBoxPreset.SelectedIndex)
                {
                    case 0:
                        return Enums.IntensityDecreseFrequencySteps._3_54Hz;

                    case 1:
                        return Enums.IntensityDecreseFrequencySteps._5_45Hz;

                    case 2:
                        return Enums.IntensityDecreseFrequencySteps._10_93Hz;

                    case 3:
                        return Enums.IntensityDecreseFrequencySteps._15_72Hz;

                    case 4:
                        return Enums.IntensityDecreseFrequencySteps._20_83Hz;

                    case 5:
                        return Enums.IntensityDecreseFrequencySteps._25_98Hz;

                    case 6:
                        return Enums.IntensityDecreseFrequencySteps._31_17Hz;

                    case 7:
                        return Enums.IntensityDecreseFrequencySteps._36_50Hz;

                    case 8:
                        return Enums.IntensityDecreseFrequencySteps._42_01Hz;
                }
                // Fallback for every index outside 0 to 8.
                return Enums.IntensityDecreseFrequencySteps._3_54Hz;
            }
        }

        /// <summary>
        /// Returns 0 when nothing is selected. Otherwise the selected item's ToString text is
        /// parsed as an integer, so an item "5" yields 5. Unlike the speech-banana methods, a
        /// non-integer item text throws FormatException out of the getter here, because nothing
        /// catches it.
        /// </summary>
        public int PTAAddition
        {
            get
            {
                int addition = 0;
                if (this.comboBoxMonitorSource.SelectedIndex != -1)
                {
                    addition = Convert.ToInt32(this.comboBoxMonitorSource.SelectedItem.ToString());
                }
                return addition;
            }
        }

        /// <summary>
        /// No control backs this value. It is always false, whatever the UI shows.
        /// </summary>
        public bool StoreMaskedThresholdsInSeperateCurve
        {
            get
            {
                return false;
            }
        }
    }
}
