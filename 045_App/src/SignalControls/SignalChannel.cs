/*
 * Drives one signal channel of an output bank, sending each setting change to the device as it
 * happens. Setting SignalType sends a stereo flag and a channel code. FindMaster then groups this
 * channel with other banks of the shared OutputControl that carry the same flank type and
 * frequency, and the master value goes out together with the frequency. Frequency changes resend
 * that master value, and ApplyWarble sends the stored warble settings.
 */
namespace SignalControls
{
    using System;

    using ZenveNo.HardwareControl.Hardware;
    using ZenveNo.StandardCommunication;
    using App.Hardware.Outputs;
    using CommandCode;
    using Communication;
    using Inputs;
    using MonitorSettings;
    using StandardCommunication;


    internal partial class SignalChannel : HardwareConnection, ISignalControl
    {
        SignalType signalType;
        MicrophoneInputChannel channel;
        int frequency;
        double wFrequency;
        double wIntensity;
        int masterChannel;
        int index;

        readonly OutputControl inputSignalControls;

        public SignalChannel(CommandSender hr, OutputControl i, int s)
            : base(hr)
        {
            index = s;
            inputSignalControls = i;
        }
        public SignalType SignalType
        {
            get { return signalType; }
            set
            {
                // Taken before the field changes, because FindMaster reads signalType and would
                // otherwise see only the new type.
                int oldMaster = FindMaster();
                signalType = value;
                // Off and Mono clear the stereo flag and Stereo sets it; any other type sends no
                // stereo command.
                switch (signalType)
                {
                    case SignalType.Off:
                    case SignalType.Mono:
                        connection.SendValues(CommandCode.UserInputStereo, index, MonitorEnable.Disabled);
                        break;
                    case SignalType.Stereo:
                        connection.SendValues(CommandCode.UserInputStereo, index, MonitorEnable.Enabled);
                        break;
                }
                // The field is already updated here. A type with no case in TranslateSignalType
                // throws NotSupportedException after the stereo command has gone out, and
                // signalType keeps the new value.
                connection.SendValues(CommandCode.UserInputChannel, index, TranslateSignalType(signalType));

                int newMaster = FindMaster();
                // The master is sent when this channel is grouped with others, or was grouped
                // before this change, so that leaving a group is also sent.
                if (newMaster != index || oldMaster != index)
                {
                    SetMasterChannel(newMaster);
                }
            }
        }

        public IInput InputChannel { get { return channel; } set { channel = (MicrophoneInputChannel)value; } }
        public int MasterChannel { get { return masterChannel; } set { masterChannel = value; } }
        public int Frequency
        {
            get
            {
                return frequency;
            }
            set
            {
                frequency = value;
                // Every frequency change resends the master, since SetMasterChannel carries the
                // frequency; for a flank type the grouping itself can also change, because
                // FindMaster compares frequencies.
                SetMasterChannel(FindMaster());
            }
        }
        public double WarbleFrequency { get { return wFrequency; } set { wFrequency = value; } }
        public double WarbleIntensity { get { return wIntensity; } set { wIntensity = value; } }
        public void ApplyWarble()
        {
            Parameters pars = new Parameters();
            pars.Write<short>(index);
            pars.Write<float>(wFrequency);
            // Intensity is scaled by 100 with 0.5 added before the short conversion, so 0.25 goes
            // in as 25.5.
            pars.Write<short>(wIntensity * 100 + 0.5);
            pars.Write<short>(0);
            connection.SendParameters(CommandCode.WarbleControl, ref pars);
        }
        ChannelCode TranslateSignalType(SignalType type)
        {
            switch (type)
            {
                case SignalType.Off:
                    return ChannelCode.Off;
                case SignalType.Flank25:
                    return ChannelCode.Flank25;
                case SignalType.Flank12_5:
                    return ChannelCode.Flank12_5;
                case SignalType.Speech:
                    return ChannelCode.Speech;
                case SignalType.NarrowBand:
                    return ChannelCode.NarrowBand;
                case SignalType.Polarity:
                    return ChannelCode.Polarity;
                case SignalType.Mono2:
                    // Depends on the assigned input channel, which must be set before this case is
                    // reached; an input index of 2 gives code 13.
                    return (ChannelCode)(11 + channel.Index);
                case SignalType.FreeFieldCalibration:
                    return ChannelCode.MonoCalibrated;
                case SignalType.MicCalibration:
                    return ChannelCode.MonoMicCalibrated;
                case SignalType.Mono:
                    // Mono and Stereo both map to 17 plus the master channel, so masterChannel 2
                    // gives code 19; the value comes from the MasterChannel property, not from
                    // FindMaster.
                    return (ChannelCode)(17 + masterChannel);
                case SignalType.Stereo:
                    return (ChannelCode)(17 + masterChannel);
                case SignalType.AutoOptimization:
                    return ChannelCode.AutoOptimization;
                case SignalType.AudiometerCalibration:
                    return ChannelCode.AudiometerCalibration;
                case SignalType.ABRXC_StimulusCalibration:
                    return ChannelCode.ABRXC_Stimulus;
                case SignalType.Flank12_5Tone25:
                    return ChannelCode.Flank12_5Tone25;
                default:
                    throw new NotSupportedException();
            }
        }

        public override void Connect()
        {
            // Only the local field is reset; nothing is sent to the device here.
            signalType = SignalType.Off;
        }

        public static void ResetRouting(CommandSender sender)
        {
            // Static so routing can be cleared without a channel instance; it sends the same two
            // commands as the SignalType setter, but with the fixed value 31 in place of a channel
            // index.
            sender.SendValues(CommandCode.UserInputChannel, (short)31, ChannelCode.Off);
            sender.SendValues(CommandCode.UserInputStereo, (short)31, MonitorEnable.Disabled);
        }

        void SetMasterChannel(int value)
        {
            Parameters pars = new Parameters();
            pars.Write<short>(value);
            pars.Write<float>(frequency);
            connection.SendParameters(CommandCode.MasterChannel, ref pars);
        }

        int FindMaster()
        {
            switch (signalType)
            {
                default:
                    return index;
                case SignalType.Flank25:
                case SignalType.Flank12_5:
                    {
                        // Indexes are OR-ed together. With this index 2 and another bank at 4
                        // using the same flank type and frequency, the result is 6, while a lone
                        // flank channel returns its own index.
                        int mask = index;
                        foreach (SignalChannel c in inputSignalControls.GetOutputBanks())
                        {
                            if ((this != c) && (signalType == c.SignalType) && (frequency == c.Frequency))
                            {
                                mask |= c.index;
                            }
                        }
                        return mask;
                    }
            }
        }
    }
}
