/*
 * Listens for RMS meter events from the device and hands four decoded levels to a caller delegate.
 * Connect registers the handler and zeroes the stored levels, and Disconnect unregisters it.
 */
namespace RmsMeterControls
{
    using CommandCode;

    using System;
    using System.IO;

    using ZenveNo.GeneralHardware.HitRem;
    using ZenveNo.HardwareControl.HitRem;
    using ZenveNo.StandardCommunication;
    using App.InputControl;
    using CommandCode;
    using Communication;
    using StandardCommunication;

    class RmsMeterControl : HardwareConnection, IRmsMeterControl
    {
        readonly double[] measurements = new double[4];
        RmsMeterMeasurementDelegate rmsMeterMeasurement;
        readonly MeasureInputControl meas;

        public RmsMeterControl(CommandSender r)
            : base(r)
        {
            meas = new MeasureInputControl(r);
        }
        public override void Connect()
        {
            connection.RegisterEventReceiver(CommandCode.RmsMeterMeasurement, RmsMeterMeasureHandler);
            for (int i = 0; i < 4; i++)
            {
                measurements[i] = 0;
            }
        }
        public override void Disconnect(bool poffKeepConnected)
        {
            connection.UnregisterEventReceiver(CommandCode.RmsMeterMeasurement);
        }

        public IMeasureInputControl MeasureInputControl { get { return meas; } }
        public RmsMeterMeasurementDelegate RmsMeterMeasurement { get { return rmsMeterMeasurement; } set { rmsMeterMeasurement = value; } }

        void RmsMeterMeasureHandler(ushort command, Parameters par, Stream data, int datalen)
        {
            // The leading 16-bit value is read and discarded; the four floats are read only when a
            // delegate is set.
            par.ReadInt16();
            if (rmsMeterMeasurement != null)
            {
                for (int i = 0; i < 4; i++)
                {
                    // Each amplitude becomes 20 * log10(x) + 124, so 1.0 gives 124 and 0.1 gives
                    // 104; a zero reading yields negative infinity.
                    measurements[i] = (20 * Math.Log10(par.Read<float>())) + 124;
                }
                // The delegate receives the shared array itself, which the next event overwrites.
                rmsMeterMeasurement(measurements);


            }
        }
    }
}
