/*
 * Translates IaXml1 enumeration values into the audiogram and general module enumerations. Every
 * method is a static switch with no shared state, so callers may use them in any order. Unknown
 * input is handled in two ways: the side, condition, conduction, measurement-type and speech
 * mappings throw an Exception that names the value, while the signal, point-status, Weber-side and
 * transducer mappings fall back to a default. Some results depend on two inputs, and one input can
 * override the other.
 */
using System;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.Data.DataConverter.IaXml1;

namespace IaXml1Mapping
{
    internal class EnumMapper
    {
        /// <summary>
        /// Binaural free field yields Both whatever the side is. Otherwise only Right and Left are
        /// accepted: a side of Both with any other conduction throws, whereas GetEarSide accepts
        /// Both.
        /// </summary>
        internal static EarSide GetEarSideForConduction(IaXml1SideEnum side, IaXml1ConductionEnum conduction)
        {
            if (conduction == IaXml1ConductionEnum.FF_BINARUAL)
            {
                return EarSide.Both;
            }
            switch (side)
            {
                case IaXml1SideEnum.Right:
                    return EarSide.Right;
                case IaXml1SideEnum.Left:
                    return EarSide.Left;
                default:
                    throw new Exception("Unsupported side " + side.ToString() + " for conduction " + conduction.ToString() + ".");
            }
        }

        internal static THCondidtion GetCondition(IaXml1ConditionEnum condition)
        {
            // Only the aided and unaided values map; any other condition throws.
            switch (condition)
            {
                case IaXml1ConditionEnum.IaAided:
                    return THCondidtion.Aided;
                case IaXml1ConditionEnum.IaUnAided:
                    return THCondidtion.Unaided;
                default:
                    throw new Exception("Unsupported condition " + condition.ToString() + ".");
            }
        }

        internal static ConductionTypes GetConductionType(IaXml1ConductionEnum conduction, TransTypeEnum transducer)
        {
            // The transducer is checked before the conduction. For example, EARTONE3A with BC
            // returns Insert, and an unsupported conduction never reaches the throw while that
            // transducer is given.
            if (transducer == TransTypeEnum.tt_EARTONE3A)
            {
                return ConductionTypes.Insert;
            }
            switch (conduction)
            {
                case IaXml1ConductionEnum.AC:
                    return ConductionTypes.AirConduction;
                case IaXml1ConductionEnum.BC:
                    return ConductionTypes.BoneConduction;
                case IaXml1ConductionEnum.FF:
                // Both free-field variants give FreeField; the binaural difference survives only
                // through GetEarSideForConduction.
                case IaXml1ConductionEnum.FF_BINARUAL:
                    return ConductionTypes.FreeField;
                default:
                    throw new Exception("Unsupported conduction " + conduction.ToString() + " for transducer " + transducer.ToString() + ".");
            }
        }

        internal static SubMeasurementTypes GetMeasurementSubType(IaXml1TypeEnum type)
        {
            // Masked and unmasked variants collapse to the same subtype, so masking is not carried
            // in the result. Speech types such as SRT or SDS throw here;
            // GetSpeechSubMeasurementType covers those.
            switch (type)
            {
                case IaXml1TypeEnum.HL:
                case IaXml1TypeEnum.HLmasked:
                    return SubMeasurementTypes.HL;
                case IaXml1TypeEnum.MCL:
                case IaXml1TypeEnum.MCLmasked:
                    return SubMeasurementTypes.MCL;
                case IaXml1TypeEnum.UCL:
                case IaXml1TypeEnum.UCLmasked:
                    return SubMeasurementTypes.UCL;
                default:
                    throw new Exception("Unsupported measurement type " + type.ToString() + ".");
            }
        }

        internal static InputTypes GetInputType(SignalTypeEnum signal)
        {
            switch (signal)
            {
                case SignalTypeEnum.st_Tone:
                    return InputTypes.Tone;
                case SignalTypeEnum.st_Warble:
                    return InputTypes.Warble;
                case SignalTypeEnum.st_NBN:
                    return InputTypes.NBN;
                case SignalTypeEnum.st_SN:
                    return InputTypes.SN;
                case SignalTypeEnum.st_WN:
                    return InputTypes.WN;
                // Signals not listed return None instead of throwing.
                default:
                    return InputTypes.None;
            }
        }

        /// <summary>
        /// Both not-measurable and no-response become NoResponse; every other status counts as
        /// Threshold.
        /// </summary>
        internal static ThresholdStatus GetThresholdStatus(PointStatusEnum status)
        {
            switch (status)
            {
                case PointStatusEnum.ps_NotMeasureable:
                case PointStatusEnum.ps_NoResponse:
                    return ThresholdStatus.NoResponse;
                default:
                    return ThresholdStatus.Threshold;
            }
        }

        internal static ThresholdStatus GetWeberThresholdStatus(IaXml1WeberSideEnum side)
        {
            switch (side)
            {
                case IaXml1WeberSideEnum.HeardLeft:
                    return ThresholdStatus.WeberLeft;
                case IaXml1WeberSideEnum.HeardRight:
                    return ThresholdStatus.WeberRight;
                // Any value other than HeardLeft or HeardRight, including unexpected ones, is
                // reported as WeberCenter.
                default:
                    return ThresholdStatus.WeberCenter;
            }
        }

        internal static EarSide GetEarSide(IaXml1SideEnum side)
        {
            // Unlike GetEarSideForConduction, this accepts Both directly and does not look at
            // conduction.
            switch (side)
            {
                case IaXml1SideEnum.Right:
                    return EarSide.Right;
                case IaXml1SideEnum.Left:
                    return EarSide.Left;
                case IaXml1SideEnum.Both:
                    return EarSide.Both;
                default:
                    throw new Exception("Unsupported side " + side.ToString() + ".");
            }
        }

        internal static SpeechMeasurementTypes GetSpeechMeasurementType(IaXml1TypeEnum type, IaXml1HistoryEnum history)
        {
            // MCL and UCL give SDS1 and SRT gives SpeechRecognitionThreshold, whatever the
            // history. Only SDS uses the set number: IaSet1, for example, returns SDS2.
            switch (type)
            {
                case IaXml1TypeEnum.MCL:
                case IaXml1TypeEnum.UCL:
                    return SpeechMeasurementTypes.SDS1;
                case IaXml1TypeEnum.SRT:
                    return SpeechMeasurementTypes.SpeechRecognitionThreshold;
                case IaXml1TypeEnum.SDS:
                    switch (history)
                    {
                        case IaXml1HistoryEnum.IaSet0:
                            return SpeechMeasurementTypes.SDS1;
                        case IaXml1HistoryEnum.IaSet1:
                            return SpeechMeasurementTypes.SDS2;
                        case IaXml1HistoryEnum.IaSet2:
                            return SpeechMeasurementTypes.SDS3;
                    }
                    // The break lets an SDS with a set other than IaSet0–IaSet2 fall through to
                    // the throw below, which every other unmatched type also reaches.
                    break;
            }
            throw new Exception("Unsupported speech type " + type.ToString() + " with set " + history.ToString() + ".");
        }

        internal static TransducerTypes GetTransducerType(TransTypeEnum transducer)
        {
            switch (transducer)
            {
                case TransTypeEnum.tt_TDH39:
                    return TransducerTypes.TDH39;
                case TransTypeEnum.tt_HDA200:
                    return TransducerTypes.HDA200;
                case TransTypeEnum.tt_EARTONE3A:
                    return TransducerTypes.EarTone3A;
                case TransTypeEnum.tt_B71:
                    return TransducerTypes.B71;
                default:
                    // An unlisted transducer becomes Unknown and does not throw, so
                    // GetConductionType's Insert override applies only to EARTONE3A.
                    return TransducerTypes.Unknown;
            }
        }

        internal static SubMeasurementTypes GetSpeechSubMeasurementType(IaXml1TypeEnum type)
        {
            // Companion to GetSpeechMeasurementType. MCL and UCL keep their own subtype, and SRT
            // and SDS are both reported as HL. Masked variants throw here, unlike in
            // GetMeasurementSubType.
            switch (type)
            {
                case IaXml1TypeEnum.MCL:
                    return SubMeasurementTypes.MCL;
                case IaXml1TypeEnum.UCL:
                    return SubMeasurementTypes.UCL;
                case IaXml1TypeEnum.SRT:
                case IaXml1TypeEnum.SDS:
                    return SubMeasurementTypes.HL;
                default:
                    throw new Exception("Unsupported speech measurement type " + type.ToString() + ".");
            }
        }
    }
}
