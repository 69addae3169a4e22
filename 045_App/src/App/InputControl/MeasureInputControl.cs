/*
 * Binds a measurement input control to one microphone input channel and sends that channel's
 * calibration curve and maximum level limits to the device, using the channel's mask to address
 * it.
 */
using ZenveNo.GeneralHardware.HitRem;
using ZenveNo.HardwareControl.Hardware;
using ZenveNo.HardwareControl.HitRem;
using ZenveNo.StandardCommunication;
using System.IO;

using Communication;
using Inputs;
using StandardCommunication;

namespace App.InputControl
{
    using CommandCode;

    class MeasureInputControl : HardwareConnection, IMeasureInputControl
    {
        protected MicrophoneInputChannel hardwareInput;

        public MeasureInputControl(CommandSender sender) : base(sender) { }
        
        public IInput Input
        {
            get { return hardwareInput; }
            // The cast throws InvalidCastException for an input of another non-null type.
            set { hardwareInput = (MicrophoneInputChannel)value; }
        }

        public void SendCalibration(CorrectionCurve curve)
        {
            Parameters parameters = new Parameters();
            parameters.WriteInt16Values(hardwareInput.GetChannelMask());
            Stream stream = curve.WriteRawStream();
            // Command 0x8200 carries the channel mask as a parameter and the curve's raw stream as
            // data of the stream's full length.
            connection.GetCommunication().SendCommand(0x8200, ref parameters, stream, (int)stream.Length);
        }

        public void SetMaxLevel(MaxLevels maxLevels)
        {
            Parameters parameters = new Parameters();
            parameters.Write<short>(hardwareInput.GetChannelMask());
            // Each limit is scaled by 100, so 90 is sent as 9000; broadband comes first, then the
            // bands from 125 Hz up to 8000 Hz, in this fixed order.
            parameters.Write<short>(maxLevels.MaxBroadBand * 100);
            parameters.Write<short>(maxLevels.Max125Hz * 100);
            parameters.Write<short>(maxLevels.Max250Hz * 100);
            parameters.Write<short>(maxLevels.Max500Hz * 100);
            parameters.Write<short>(maxLevels.Max750Hz * 100);
            parameters.Write<short>(maxLevels.Max1000Hz * 100);
            parameters.Write<short>(maxLevels.Max1500Hz * 100);
            parameters.Write<short>(maxLevels.Max2000Hz * 100);
            parameters.Write<short>(maxLevels.Max3000Hz * 100);
            parameters.Write<short>(maxLevels.Max4000Hz * 100);
            parameters.Write<short>(maxLevels.Max6000Hz * 100);
            parameters.Write<short>(maxLevels.Max8000Hz * 100);
            connection.SendParameters((CommandCode)1572, ref parameters);
        }
        
        /// <summary>
        /// No device setup is needed here; commands are sent only by SendCalibration and
        /// SetMaxLevel.
        /// </summary>
        public override void Connect()
        {
        }
    }
}
