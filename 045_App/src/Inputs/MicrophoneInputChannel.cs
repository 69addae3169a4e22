/*
 * Drives one microphone input channel on the device, tagging every command with the channel's
 * single-bit mask so the device knows which channel it applies to. Connect switches the channel's
 * input off and then sets its range. The Input setter translates the application's MicrophoneInput
 * value into a HardwareInput and sends it. SetHardwareCalibration sends one packed calibration
 * point. IsSupportedInput lets callers check a value before assigning it, since the values it
 * rejects are exactly those that make the translation throw.
 */
using System;
using Communication;
using ZenveNo.HardwareControl.Hardware;
using ZenveNo.StandardCommunication;
using ZALNERO.Landetor.Common.HardwareControl.Audiometer;
using StandardCommunication;

namespace Inputs
{
    using CommandCode;

    partial class MicrophoneInputChannel : HardwareConnection, IInput
    {
        private readonly int index;
        /// <summary>
        /// Single-bit channel selector sent with every command; channel index 3 gives 1 &lt;&lt; 3
        /// = 8.
        /// </summary>
        private readonly int channelMask;
        /// <summary>
        /// Last input that was sent successfully; Connect does not update it, so it keeps its
        /// default until the Input setter first succeeds.
        /// </summary>
        private MicrophoneInput input;

        //-----------------------------------------------------------------------------------------
        public int GetChannelMask()
        {
            return channelMask;
        }

        //-----------------------------------------------------------------------------------------
        public MicrophoneInputChannel(CommandSender sender, int channelIndex)
            : base(sender)
        {
            index = channelIndex;
            channelMask = 1 << channelIndex;
        }

        //-----------------------------------------------------------------------------------------
        #region IInput Members

        //-----------------------------------------------------------------------------------------
        public int Index 
        {
            get 
            {
                return index;
            }
        }

        //-----------------------------------------------------------------------------------------
        public MicrophoneInput Input
        {
            get
            {
                return input;
            }
            // The cached value is updated after sending, so it stays as it was if the mapping
            // below throws for an unsupported input.
            set
            {
                // The value is mapped before the command is built, so BoneConductor or any
                // unlisted value throws NotSupportedException here and nothing is sent.
                this.connection.SendValues(
                    CommandCode.SetMicrophoneInput,
                    new object[] { channelMask, ToHardwareInput(value) });
                input = value;
            }
        }

        //-----------------------------------------------------------------------------------------
        public void SetHardwareCalibration(short point, double gain, short offset)
        {
            // Fields are written in a fixed order and width: mask and point as shorts, then gain
            // narrowed from double to float, then offset as a short.
            Parameters p = new Parameters();
            p.Write<short>(channelMask);
            p.Write<short>(point);
            p.Write<float>(gain);
            p.Write<short>(offset);
            this.connection.SendParameters(CommandCode.SetMicrophoneHardwareCalibration, ref p);
        }

        //-----------------------------------------------------------------------------------------
        #endregion

        //-----------------------------------------------------------------------------------------
        public bool IsSupportedInput(MicrophoneInput microphoneInput)
        {
            // Accepts the same set of values that ToHardwareInput maps, so a true result means the
            // Input setter will not throw NotSupportedException for that value; both switches must
            // be kept in step when a value is added.
            switch (microphoneInput)
            {
                case MicrophoneInput.None:
                case MicrophoneInput.CircumAural:
                case MicrophoneInput.FreeField:
                case MicrophoneInput.FreeFieldAdult:
                case MicrophoneInput.CircumAuralAdult:
                case MicrophoneInput.CircumAural49DB:
                case MicrophoneInput.CircumAuralExtended:
                case MicrophoneInput.InsertSPLNoseEDCondenser:
                case MicrophoneInput.InsertSPLDeepCanal:
                case MicrophoneInput.InsertSPLPressureCanal:
                case MicrophoneInput.InsertSPLNoseCapillary:
                case MicrophoneInput.InsertSPLNoseCondenser:
                case MicrophoneInput.InsertSLMDeepCanal:
                case MicrophoneInput.InsertSLMPressureCanal:
                case MicrophoneInput.InsertHLDeepCanal:
                case MicrophoneInput.InsertHLPressureCanal:
                    return true;
                // BoneConductor is listed explicitly but gets the same answer as any unknown
                // value.
                case MicrophoneInput.BoneConductor:
                default:
                    return false;
            }
        }

        //-----------------------------------------------------------------------------------------
        private HardwareInput ToHardwareInput(MicrophoneInput microphoneInput)
        {
            // Most values map one-to-one by name, but CircumAural49DB shares
            // HardwareInput.CircumAural, so the device receives the same selection for both.
            switch (microphoneInput)
            {
                case MicrophoneInput.None:
                    return HardwareInput.None;
                case MicrophoneInput.CircumAural:
                case MicrophoneInput.CircumAural49DB:
                    return HardwareInput.CircumAural;
                case MicrophoneInput.FreeField:
                    return HardwareInput.FreeField;
                case MicrophoneInput.FreeFieldAdult:
                    return HardwareInput.FreeFieldAdult;
                case MicrophoneInput.CircumAuralAdult:
                    return HardwareInput.CircumAuralAdult;
                case MicrophoneInput.CircumAuralExtended:
                    return HardwareInput.CircumAuralExtended;
                case MicrophoneInput.InsertSPLNoseEDCondenser:
                    return HardwareInput.InsertSPLNoseEDCondenser;
                case MicrophoneInput.InsertSPLDeepCanal:
                    return HardwareInput.InsertSPLDeepCanal;
                case MicrophoneInput.InsertSPLPressureCanal:
                    return HardwareInput.InsertSPLPressureCanal;
                case MicrophoneInput.InsertSPLNoseCapillary:
                    return HardwareInput.InsertSPLNoseCapillary;
                case MicrophoneInput.InsertSPLNoseCondenser:
                    return HardwareInput.InsertSPLNoseCondenser;
                case MicrophoneInput.InsertSLMDeepCanal:
                    return HardwareInput.InsertSLMDeepCanal;
                case MicrophoneInput.InsertSLMPressureCanal:
                    return HardwareInput.InsertSLMPressureCanal;
                case MicrophoneInput.InsertHLDeepCanal:
                    return HardwareInput.InsertHLDeepCanal;
                case MicrophoneInput.InsertHLPressureCanal:
                    return HardwareInput.InsertHLPressureCanal;
                // Throwing instead of falling back is what lets the Input setter leave its cached
                // value unchanged for unsupported inputs.
                case MicrophoneInput.BoneConductor:
                default:
                    throw new NotSupportedException();
            }
        }

        //-----------------------------------------------------------------------------------------
        public override void Connect()
        {
            // Turn off the microphone and set the range early (not to be dependant on previous instances)...
            this.connection.SendValues(CommandCode.SetMicrophoneInput, new object[] { channelMask, HardwareInput.None });
            // The range of 12000 is sent as a raw value after the input has been switched to None,
            // so it is applied while no microphone is selected.
            this.connection.SendValues(CommandCode.SetMicrophoneRange, new object[] { channelMask, 12000 });
        }
    }
}
