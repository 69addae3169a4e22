using REMCommon;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.License;

namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// The checks the general settings run on the unit: a test tone through a loudspeaker to the
    /// ear's side. Without a unit (or when the unit refuses) the tone ends at once.
    /// </summary>
    public class DiagnosisLogic
    {
        private readonly MainLogic mainLogic;

        private IMeasurement measurement;

        public DiagnosisLogic(MainLogic mainLogic)
        {
            this.mainLogic = mainLogic;
        }

        public event MeasurementEndedDelagate MesurementEndedEvent;

        public EarSide EarSide { get; private set; }

        public Loudspeaker Loudspeaker { get; private set; }

        public bool Running
        {
            get { return measurement != null && measurement.Running; }
        }

        public void PlayTestTone(EarSide earSide, Loudspeaker loudspeaker)
        {
            EarSide = earSide;
            Loudspeaker = loudspeaker;
            IGeneralHardware hardware = mainLogic.Hardware;
            // The measurement is null when there is no hardware, when the unit is not connected,
            // or when it offers no IMeasurement. In each case the tone ends at once.
            measurement = hardware != null && hardware.Connected ? hardware.GetInterface<IMeasurement>() : null;
            if (measurement == null)
            {
                OnEnded(-1);
                return;
            }
            // The end handler is attached before Start, so an end reported while Start is running
            // still reaches OnEnded.
            measurement.EndMeasurement = OnEnded;
            try
            {
                measurement.Start();
            }
            catch (NotLicensedException ex)
            {
                mainLogic.ShowWarning(ex.Message);
                OnEnded(-1);
            }
        }

        public void StopTestTone()
        {
            // Running is false while no measurement exists, so Stop is only sent to one that is
            // running.
            if (Running)
            {
                measurement.Stop();
            }
        }

        private void OnEnded(int result)
        {
            // Copying the handler to a local means an unsubscribe between the check and the call
            // cannot leave a null to invoke.
            MeasurementEndedDelagate handler = MesurementEndedEvent;
            if (handler != null)
            {
                handler();
            }
        }
    }
}
