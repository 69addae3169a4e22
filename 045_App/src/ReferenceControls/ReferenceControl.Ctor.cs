namespace ReferenceControls
{
    using HitRemMeasurement;
    using StandardCommunication;

    internal partial class ReferenceControl
    {
        /// <summary>
        /// Points of an output linearization: one per FFT bin.
        /// </summary>
        const int LinearizationPointCount = 512;

        /// <summary>
        /// The reference of one measurement. Until a linearization is assigned, a flat one (0 dB at
        /// every point) is sent.
        /// </summary>
        public ReferenceControl(CommandSender sender, MeasurementBase owner)
            : base(sender)
        {
            measurement = owner;
            defaultLinearization = new double[LinearizationPointCount];
        }
    }
}
