/*
 * Adapts one Weber test point to the threshold information interface used by audiogram code. The
 * constructor copies the test type from the Weber data and fixes conduction to bone and the
 * sub-measurement to Weber. It derives ear side, aided condition and heard status from the point's
 * status. The properties return these stored values, while speech type and both masking flags are
 * constants.
 */
using ZALNERO.AUD.AUDData;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.AUD.TestUI
{
    public class WeberThresholdInformation : IThresholdInfo
    {
        /// <summary>
        /// Each field starts at its Unknown or Undetermined value, and that is what the properties
        /// report for any point status the switch below does not list.
        /// </summary>
        TestType tt = TestType.Unknown;
        EarSide es = EarSide.Unknown;
        ConductionTypes ct = ConductionTypes.Undetermined;
        SubMeasurementTypes smt = SubMeasurementTypes.Undetermined;
        THCondidtion tc = THCondidtion.Unknown;
        ThresholdStatus ts = ThresholdStatus.Unknown;

        public WeberThresholdInformation(WeberData td, WeberPoint tp)
        {
            tt = td.TestType;
            ct = ConductionTypes.BoneConduction;
            smt = SubMeasurementTypes.Weber;

            switch (tp.Status)
            {
                case ThresholdStatus.LeftDeaf:
                    es = EarSide.Left; tc = THCondidtion.Unaided; ts = ThresholdStatus.LeftDeaf;
                    break;

                case ThresholdStatus.LeftWNL:
                    es = EarSide.Left; tc = THCondidtion.Unaided; ts = ThresholdStatus.LeftWNL;
                    break;

                // A left probe point is reported as aided with a plain Threshold status; the probe
                // status itself is not carried forward.
                case ThresholdStatus.LeftProbe:
                    es = EarSide.Left; tc = THCondidtion.Aided; ts = ThresholdStatus.Threshold;
                    break;

                case ThresholdStatus.RightDeaf:
                    es = EarSide.Right; tc = THCondidtion.Unaided; ts = ThresholdStatus.RightDeaf;
                    break;

                case ThresholdStatus.RightWNL:
                    es = EarSide.Right; tc = THCondidtion.Unaided; ts = ThresholdStatus.RightWNL;
                    break;
            }
        }

        #region IThresholdInfo Members

        public TestType TestType
        {
            get { return tt; }
        }

        public EarSide EarSide
        {
            get { return es; }
        }

        public ConductionTypes Conduction
        {
            get { return ct; }
        }

        /// <summary>
        /// Always Unknown for Weber points, whatever the data holds.
        /// </summary>
        public SpeechMeasurementTypes SpeechMeasurementType
        {
            get { return SpeechMeasurementTypes.Unknown; }
        }

        public SubMeasurementTypes SubMeasurementType
        {
            get { return smt; }
        }

        public THCondidtion IsAided
        {
            get { return tc; }
        }

        public ThresholdStatus HeardStatus
        {
            get { return ts; }
        }

        /// <summary>
        /// Weber points are always reported as unmasked; both masking flags are constant false.
        /// </summary>
        public bool IsMasked
        {
            get { return false; }
        }

        public bool IsBSAMasked
        {
            get { return false; }
        }

        #endregion
    }
}
