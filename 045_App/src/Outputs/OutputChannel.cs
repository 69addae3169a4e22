/*
 * Controls one output channel on the device through commands tagged with the channel's bit mask.
 * Connect resets the transducer type and cached output, connects the channel's SignalChannel,
 * sends a starting calibration level and turns the transducer off. After that, both the Output
 * property and SetTransducerType send a transducer command that combines the output resolved
 * through the shared TransducerController with the current transducer type. AttenuatorLevel and
 * ExtentedRange instead rebuild the whole output-level table and send it through Refresh. The
 * optional mute switch set by SetMuteControl only decides whether Refresh pauses after a level
 * increase.
 */
using System;
using System.Text;
using System.Threading;
using App.Hardware.Outputs;
using AudiometerControl;
using Communication;
using ZenveNo.HardwareControl.Hardware;
using ZenveNo.StandardCommunication;
using ZALNERO.Landetor.Common.HardwareControl.Audiometer;
using SignalControls;
using StandardCommunication;
using Transducers;

namespace Outputs
{
    using CommandCode;

    class OutputChannel : HardwareConnection, IOutput
    {
        /// <summary>
        /// Starting attenuator level; it reaches the device only when Refresh first runs, and is
        /// then sent multiplied by 100.
        /// </summary>
        private const double InitialAttenuatorLevel = 120;
        /// <summary>
        /// Level written into every slot of the output-level table except this channel's own.
        /// </summary>
        private const short DefaultChannelLevel = 12000;

        private readonly int index;
        private readonly int channelMask;
        private OutputTransducer output;
        private SignalChannel signal;
        private double attenuatorLevel;
        private double calibrationLevel;
        private bool extendedRange;
        private readonly TransducerController transducers;
        /// <summary>
        /// Transducer type sent with every SetOutputTransducer command from this class; Connect
        /// resets it to Unspecified.
        /// </summary>
        private HwTransducerType transducerType;
        /// <summary>
        /// Optional; while it is null, Refresh never waits after a level change.
        /// </summary>
        private AudiometerToneSwitch muteControl;

        //-----------------------------------------------------------------------------------------
        public OutputChannel(
            CommandSender sender, 
            OutputControl outputControl, 
            int channelIndex, 
            TransducerController transducerController)
            : base(sender)
        {
            attenuatorLevel = InitialAttenuatorLevel;
            index = channelIndex;
            channelMask = 1 << channelIndex;
            transducers = transducerController;
            // The signal control shares the sender and this channel's mask, and is not connected
            // until Connect runs.
            signal = new SignalChannel(sender, outputControl, channelMask);
        }

        //-----------------------------------------------------------------------------------------
        public AudiometerToneSwitch GetMuteControl()
        {
            return muteControl;
        }

        //-----------------------------------------------------------------------------------------
        public void SetMuteControl(AudiometerToneSwitch toneSwitch)
        {
            muteControl = toneSwitch;
        }

        //-----------------------------------------------------------------------------------------
        #region IOutput Members

        //-----------------------------------------------------------------------------------------
        public int Index
        {
            get 
            {
                return index;
            }
        }

        //-----------------------------------------------------------------------------------------
        public int GetChannelMask()
        {
            return channelMask;
        }

        //-----------------------------------------------------------------------------------------
        public OutputTransducer Output
        {
            get
            {
                return output;
            }
            set
            {
                // The change is detected before the field is overwritten, so setting the same
                // transducer again sends nothing, although the value is still resolved through the
                // controller either way.
                bool hasChanged = (output != value);
                output = value;
            
                OutputLevel hw = transducers.ResolveOutput(value);

                if (hasChanged)
                {
                    // Pairs the resolved hardware level with the transducer type last set by
                    // SetTransducerType or Connect.
                    this.connection.SendValues(
                        CommandCode.SetOutputTransducer,
                        new object[] { channelMask, hw, transducerType });
                }
            }
        }

        //-----------------------------------------------------------------------------------------
        public ISignalControl Signal
        {
            get
            {
                return signal;
            }
        }

        //-----------------------------------------------------------------------------------------
        public double AttenuatorLevel
        {
            get
            {
                return attenuatorLevel;
            }
            set
            {
                int delay = 0;
                            
                if (value > attenuatorLevel)
                {
                    // The delay is the rise in level truncated to whole milliseconds for
                    // Thread.Sleep, so going from 40.5 to 60 gives (int)19.5 = 19 ms; lowering the
                    // level gives no delay.
                    delay = (int)(value - attenuatorLevel);
                }

                // Stored before Refresh runs, because Refresh reads the field to build the table.
                attenuatorLevel = value;
                Refresh(delay);
            }
        }

        //-----------------------------------------------------------------------------------------
        public double CalibrationLevel
        {
            get
            {
                return calibrationLevel;
            }
            set
            {
                // A negative value is rejected before anything is sent, so both the device and the
                // cached value stay unchanged.
                if (value < 0)
                {
                    throw new ArgumentException(ErrorMessages.GetString(854));
                }

                // Sent scaled by 100, so 35.5 goes out as 3550.
                this.connection.SendValues(
                    CommandCode.SetCalibrationLevel, new object[] { channelMask, value * 100D });
                calibrationLevel = value;
            }
        }

        //-----------------------------------------------------------------------------------------
        public bool ExtentedRange
        {
            get
            {
                return extendedRange;
            }
            set
            {
                extendedRange = value;
                // The range flag is carried in the second word of the level table, so the whole
                // table is resent, without any settling delay.
                Refresh(0);
            }
        }

        //-----------------------------------------------------------------------------------------
        public void SetHardwareCalibration(short point, double gain, short offset)
        {
            Parameters p = new Parameters();
            p.Write<short>(channelMask);
            p.Write<short>(point);
            p.Write<float>(gain);
            p.Write<short>(offset);
            this.connection.SendParameters(CommandCode.SetOutputHardwareCalibration, ref p);
        }

        #endregion

        //-----------------------------------------------------------------------------------------
        public override void Connect()
        {
            // Connect also sends a raw calibration of 3500, which matches CalibrationLevel 35 on
            // the setter's scale, without touching the cached calibrationLevel; later Output and
            // SetTransducerType calls start from the Unspecified type set here.
            transducerType = HwTransducerType.Unspecified;

            // Reset
            output = OutputTransducer.Off;

            // Connect output signal control...
            signal.Connect();
            
            // Initialize the calibration level...
            this.connection.SendValues(
                CommandCode.SetCalibrationLevel,
                new object[] { channelMask, 3500 });

            // Turn off the transducer...
            this.connection.SendValues(
                CommandCode.SetOutputTransducer,
                new object[] { channelMask, OutputLevel.None, HwTransducerType.Unspecified });
        }

        //-----------------------------------------------------------------------------------------
        public void SetTransducerType(HwTransducerType type)
        {
            // A command is sent only on a real change, and the current output is resolved again so
            // the device keeps the same transducer under the new type.
            if (transducerType != type)
            {
                transducerType = type;

                OutputLevel state = transducers.ResolveOutput(output);

                this.connection.SendValues(
                    CommandCode.SetOutputTransducer,
                    new object[] { channelMask, state, type });
            }
        }

        //-----------------------------------------------------------------------------------------
        private void Refresh(int delay)
        {
            // Builds the SetOutputLevels payload in this order: the channel mask, then the range
            // mask (this channel's bit when extended, otherwise 0), then one level word per
            // channel slot in bit order; this channel's slot carries the attenuator level and
            // every other slot carries DefaultChannelLevel.
            Parameters p = new Parameters();

            // Set new output levels with the new range...
            int mask = channelMask;
            p.Write<short>(channelMask);
            if (extendedRange)
            {
                p.Write<short>(channelMask);
            }
            else
            {
                p.Write<short>(0);
            }

            // Writes one default word for each lower bit; channel index 2 gives mask 4, which
            // shifts to 2 and then 1, adding two words for channels 0 and 1.
            while (mask != 1)
            {
                p.Write<short>(DefaultChannelLevel);
                mask >>= 1;
            }

            // Checked before anything is sent, so a negative level aborts without issuing a
            // command.
            if (attenuatorLevel < 0)
            {
                throw new ArgumentException(ErrorMessages.GetString(920));
            }

            // Sent in hundredths, so a level of 60 becomes 6000.
            p.Write<short>(attenuatorLevel * 100);
            mask = channelMask << 1;
            // Fills the slots above this channel up to bit 16, giving five level words in all; for
            // mask 4 this adds the slots for 8 and 16.
            for (; mask != 32; mask <<= 1)
            {
                p.Write<short>(DefaultChannelLevel);
            }

            this.connection.SendParameters(CommandCode.SetOutputLevels, ref p);

            // If the value increased while muted, wait for the level to settle...
            if (delay > 0 && muteControl != null && muteControl.Mute)
            {
                // Pauses only when the level rose and the mute switch reports muted; the sleep
                // blocks the calling thread for the computed number of milliseconds.
                Thread.Sleep(delay);
            }
        }
    }
}
