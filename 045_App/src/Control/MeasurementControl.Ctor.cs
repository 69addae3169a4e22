using CalrodorHardwareControl;

namespace Control
{
        internal partial class MeasurementControl
        {
            public MeasurementControl(CalrodorDevice creator)
                : base(creator.connection)
            {
                m_creator = creator;
            }
        }
}
