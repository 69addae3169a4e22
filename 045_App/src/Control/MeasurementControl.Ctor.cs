using CalrodorHardwareControl;

namespace MeasurementControls
{
        internal partial class MeasurementControl
        {
            /// <summary>
            /// The base class gets the creator's connection, and the creator itself is kept as
            /// well.
            /// </summary>
            public MeasurementControl(CalrodorDevice creator)
                : base(creator.connection)
            {
                m_creator = creator;
            }
        }
}
