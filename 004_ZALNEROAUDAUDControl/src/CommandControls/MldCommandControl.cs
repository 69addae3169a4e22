/*
 * Routes MLD test commands to MLDLogic for storing a threshold, stepping frequency, toggling
 * extended range, and starting or stopping the test. Delete instead removes a stored threshold
 * directly from the current session's MLD data set. Other commands go to BaseCommandControl.
 */
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.AUDLogic;
using ZALNERO.AUD.AUDLogic.TestLogic;

namespace ZALNERO.AUD.AUDControl.CommandControls
{
    public class MldCommandControl : BaseCommandControl
    {
        private readonly MLDLogic mldLogic;
        private readonly MainLogic mainLogic;

        public MldCommandControl(MLDLogic mldLogic, MainLogic mainLogic)
            : base(mldLogic, mainLogic)
        {
            this.mldLogic = mldLogic;
            this.mainLogic = mainLogic;
        }

        public override bool ExecuteCommand(CommandIds commandId)
        {
            switch (commandId)
            {
                case CommandIds.StoreThreshold:
                    mldLogic.StoreThreshold();
                    return true;

                case CommandIds.FrequencyDown:
                    mldLogic.NextFrequency();
                    return true;

                case CommandIds.FrequencyUp:
                    mldLogic.PrevFrequency();
                    return true;

                case CommandIds.ExtendedRange:
                    mldLogic.ExtendedRange = !mldLogic.ExtendedRange;
                    return true;

                // Delete removes the threshold keyed by both the logic's current frequency and its
                // current MLD signal, so only the entry for that frequency and signal pair is
                // affected. It acts on the session data, not on MLDLogic.
                case CommandIds.Delete:
                    mainLogic.SessionManager.CurrentSession.TestDataSet.MLDDataSet.RemoveThreshold(mldLogic.Frequency, mldLogic.MldSignal);
                    return true;

                case CommandIds.MLDStart:
                    mldLogic.Start();
                    return true;

                case CommandIds.MLDStop:
                    mldLogic.Stop();
                    return true;

                // The combined command reads IsRunning to decide what to do: it stops a running
                // test or starts an idle one. The separate MLDStart and MLDStop commands act
                // unconditionally.
                case CommandIds.MLDStartStop:
                    if (mldLogic.IsRunning)
                    {
                        mldLogic.Stop();
                    }
                    else
                    {
                        mldLogic.Start();
                    }
                    return true;

                default:
                    return base.ExecuteCommand(commandId);
            }
        }
    }
}
