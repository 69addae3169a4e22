/*
 * Keeps the reference settings for a measurement input and pushes them to the device. Apply
 * uploads the output linearization as single-precision floats, then any substitution bytes, both
 * through the same raw command. It then sends the reference method with the input and output
 * channel masks, and finally the scaled level and tolerance. Connect sends a fixed starting level
 * command after the base connect. Changing ReferenceLevel resends the level at once only while the
 * measurement reports that it is measuring internally.
 */
namespace ReferenceControls
{
    using System.IO;

    using ZenveNo.GeneralHardware.HitRem;
    using ZenveNo.HardwareControl.HitRem;
    using ZenveNo.HardwareControl.Hardware;
    using ZenveNo.StandardCommunication;
    using App.InputControl;
    using CommandCode;
    using HitRemMeasurement;
    using Outputs;
    using ParameterTypes;

    internal partial class ReferenceControl : MeasureInputControl, IReferenceControl, IMeasureInputControl
    {
        /// <summary>
        /// Command number shared by both raw uploads in Apply; the two uploads differ only in the
        /// ParameterType written into the parameters ahead of the stream.
        /// </summary>
        const ushort SubstitutionParametersQuery = 33280;

        double referenceLevel;
        double referenceTolerance;
        ReferenceMethod referenceMethod;
        int manualReferenceValue;
        OutputChannel output;
        OutputChannel secondaryOutput;
        double[] linearization;
        double[] defaultLinearization;
        byte[] subsData;
        MeasurementBase measurement;

        public double ReferenceLevel
        {
            get
            {
                return referenceLevel;
            }
            set
            {
                referenceLevel = value;
                // Outside internal measuring only the field changes, and the new value reaches the
                // device on the next Apply. Levels and tolerances go out multiplied by 100, so 0.5
                // is sent as 50.
                if (measurement.IsMeasuringInternal())
                {
                    connection.SendValues(CommandCode.ReferenceLevelControl, (referenceLevel * 100.0), (referenceTolerance * 100), 0, manualReferenceValue);
                }
            }
        }
        public double ReferenceTolerance { get { return referenceTolerance; } set { referenceTolerance = value; } }
        public ReferenceMethod ReferenceMethod { get { return referenceMethod; } set { referenceMethod = value; } }
        public int ManualReferenceValue { get { return manualReferenceValue; } set { manualReferenceValue = value; } }
        /// <summary>
        /// The setter casts, so assigning an IOutput that is not an OutputChannel throws
        /// InvalidCastException.
        /// </summary>
        public IOutput Output { get { return output; } set { output = (OutputChannel)value; } }
        public IOutput SecondaryOutput { get { return secondaryOutput; } set { secondaryOutput = (OutputChannel)value; } }
        public double[] OutputLinearization
        {
            get { return linearization; }
            set { linearization = value; }
        }
        public byte[] SubstitutionData
        {
            get { return subsData; }
            set { subsData = value; }
        }

        public void Apply()
        {
            Parameters pars = new Parameters();
            // Load linearization
            pars.WriteInt16Values(ParameterType.OutputLinearization);
            Stream stream;
            // A caller-supplied table takes precedence; otherwise defaultLinearization is sent in
            // its place.
            if (linearization != null)
            {
                stream = ToFloatStream(linearization);
            }
            else
            {
                stream = ToFloatStream(defaultLinearization);
            }
            connection.GetCommunication().SendCommand(SubstitutionParametersQuery,
                ref pars, stream, (int)stream.Length);

            // Load substitution data
            if (subsData != null)
            {
                // The same Parameters object is reused, so it is cleared first to drop the
                // OutputLinearization type written for the previous upload.
                pars.Clear();
                pars.WriteInt16Values(ParameterType.SubstitutionData);
                stream = new MemoryStream(subsData);
                connection.GetCommunication().SendCommand(SubstitutionParametersQuery,
                    ref pars, stream, (int)stream.Length);
            }

            // Load reference source
            if (secondaryOutput == null)
            {
                // Without a secondary output the last value is 0; otherwise it is that output's
                // channel mask.
                connection.SendValues(CommandCode.ReferenceMethodControl, hardwareInput.GetChannelMask(),
                    output.GetChannelMask(), referenceMethod, 0);
            }
            else
            {
                connection.SendValues(CommandCode.ReferenceMethodControl, hardwareInput.GetChannelMask(),
                    output.GetChannelMask(), referenceMethod, secondaryOutput.GetChannelMask());
            }

            // Load reference data and allow control of reference
            connection.SendValues(CommandCode.ReferenceLevelControl,
                (referenceLevel * 100.0), (referenceTolerance * 100), 0, manualReferenceValue);
        }
        public double ExtraLevel
        {
            get { return 0.0; }
        }
        public override void Connect()
        {
            base.Connect ();

            connection.SendValues(CommandCode.ReferenceLevelControl,
                0, 100, 0, 16000);

        }
        internal Stream ToFloatStream(double [] values)
        {
            // The linearisation is sent to the device as single precision floats.
            Stream stream = new MemoryStream(4 * values.Length);
            // Each double is narrowed to a 4-byte float, so three values give a 12-byte stream;
            // the position is rewound so the sender reads from the first byte.
            BinaryWriter writer = new BinaryWriter(stream);
            foreach (double d in values)
            {
                float f = (float)d;
                writer.Write(f);
            }
            stream.Position = 0;
            return stream;
        }
    }
}
