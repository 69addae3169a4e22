/*
 * Drives a monitor path that routes one measurement input to one output at a chosen level. Setting
 * InputIndex, Active or Level reapplies the whole state through UpdateMonitor. MonitorInputIndex
 * and MonitorOutputIndex only store values and take effect on the next of those setters. Connect,
 * Disconnect with reset and the inactive path send the same pair of commands, 1552 with 12000 and
 * 1551 with 0.
 */
using ZenveNo.HardwareControl.Hardware;
using ZenveNo.StandardCommunication;
using ZenveNo.HardwareControl.HitRem;
using ZenveNo.HardwareControl.Audiometer;

using App.Hardware.Inputs;
using App.Hardware.Outputs;
using App.InputControl;
using AudiometerDriver;
using Communication;
using StandardCommunication;

namespace App.MonitorControl
{
    using CommandCode;

    class HitRemMonitor : HardwareConnection, IHitRemMonitor
    {
        private bool active;
        private double level;
        private int inputIndex;

        private readonly InputControl2 inputControl;
        private readonly OutputControl outputControl;
        private MeasureInputControl measureInputControl;

        private int monitorOutputIndex;
        private int monitorOutputMask;
        private int monitorInputIndex;
        private ISignalControl monitorSignal;

        public HitRemMonitor(CommandSender sender, InputControl2 inputs, OutputControl outputs)
            : base(sender)
        {
            // -1 marks an index as unset; UpdateMonitor does nothing until the input, monitor
            // input and monitor output are all set.
            inputIndex = -1;
            monitorOutputIndex = -1;
            monitorInputIndex = -1;
            level = 0;
            active = false;

            inputControl = inputs;
            outputControl = outputs;
            measureInputControl = new MeasureInputControl(sender);
        }

        public int InputIndex
        {
            get { return inputIndex; }
            set { inputIndex = value; UpdateMonitor(); }
        }

        public int MonitorInputIndex
        {
            get { return monitorInputIndex; }
            set { monitorInputIndex = value; }
        }

        /// <summary>
        /// Setting an output also derives its bit mask and signal. Example: index 2 gives mask 4.
        /// -1 clears both.
        /// </summary>
        public int MonitorOutputIndex
        {
            get { return monitorOutputIndex; }
            set
            {
                monitorOutputIndex = value;
                if (value == -1)
                {
                    monitorOutputMask = 0;
                    monitorSignal = null;
                }
                else
                {
                    monitorOutputMask = 1 << monitorOutputIndex;
                    // Throws if the index is outside the output channel list.
                    monitorSignal = outputControl.GetOutputChannels()[monitorOutputIndex].Signal;
                }
            }
        }

        public bool Active
        {
            get { return active; }
            set { active = value; UpdateMonitor(); }
        }

        public double Level
        {
            get { return level; }
            set { level = value; UpdateMonitor(); }
        }

        public override void Connect()
        {
            connection.SendValues((CommandCode)1552, 12000 );
            connection.SendValues((CommandCode)1551, 0);
        }

        public override void Disconnect(bool resetOutputs)
        {
            if (resetOutputs)
            {
                connection.SendValues((CommandCode)1552, 12000);
                connection.SendValues((CommandCode)1551, 0);
            }
        }

        /// <summary>
        /// Sends the complete monitor configuration for the current state rather than just the
        /// changed value, so repeated calls give the same device state.
        /// </summary>
        private void UpdateMonitor()
        {
            if (inputIndex == -1 || monitorInputIndex == -1 || monitorSignal == null)
                return;
            if (active)
            {
                // Switch state 1 is sent before 3; the inactive branch uses 0 then 2 in the same
                // order.
                connection.SendValues((CommandCode)1558, monitorOutputMask, (AudiometerDevice.PulseEnable)0, PulseMode.Continuous);
                connection.SendValues((CommandCode)1557, monitorOutputMask, (AudiometerDevice.SwitchState)1);
                connection.SendValues((CommandCode)1557, monitorOutputMask, (AudiometerDevice.SwitchState)3);
                // The level becomes (120 - level) × 100. Example: level 60 sends 6000; level 0
                // sends 12000, the same value the off path uses.
                connection.SendValues((CommandCode)1552, (120.0 - level) * 100);
                connection.SendValues((CommandCode)1551, monitorOutputMask);
                measureInputControl.Input = inputControl[monitorInputIndex];
                MicrophoneInput selectedInput = inputControl[inputIndex].Input;
                // The measuring channel takes the input type selected on inputIndex, written only
                // when it differs.
                if (selectedInput != measureInputControl.Input.Input)
                    measureInputControl.Input.Input = selectedInput;
                monitorSignal.InputChannel = inputControl[monitorInputIndex];
                monitorSignal.SignalType = SignalType.Tone;
                connection.SendValues((CommandCode)1549, 1 << monitorInputIndex, 0);
            }
            else
            {
                // Waits 20 ms before switching the path off.
                System.Threading.Thread.Sleep(20);
                connection.SendValues((CommandCode)1558, monitorOutputMask, (AudiometerDevice.PulseEnable)0, PulseMode.Continuous);
                connection.SendValues((CommandCode)1557, monitorOutputMask, (AudiometerDevice.SwitchState)0);
                connection.SendValues((CommandCode)1557, monitorOutputMask, (AudiometerDevice.SwitchState)2);
                connection.SendValues((CommandCode)1552, 12000);
                connection.SendValues((CommandCode)1551, 0);
                monitorSignal.SignalType = SignalType.Off;
                // The monitor input is sent 12000 here, where the active branch sends 0.
                connection.SendValues((CommandCode)1549, 1 << monitorInputIndex, 12000);
            }
        }
    }
}
