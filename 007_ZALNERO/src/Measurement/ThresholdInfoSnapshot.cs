using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace Measurement
{
    /// <summary>
    /// A class that implements IThresholdInfo interface holding the threshold description passed in
    /// </summary>
    internal class ThresholdInfoSnapshot : ZenveNo.GeneralSuiteAndModuleInterface.IThresholdInfo
    {
        #region Fields

        private TestType _testType;
        private ZenveNo.GeneralSuiteAndModuleInterface.EarSide _earSide;
        private ConductionTypes _conduction;
        private SubMeasurementTypes _subMeasurementType;
        private SpeechMeasurementTypes _speechMeasurementType;
        private THCondidtion _condition;
        private ThresholdStatus _heardStatus;
        private bool _isMasked;
        private bool _isBSAMasked;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Copies every field of a threshold description, so one instance can stand for any
        /// combination where a fixed class cannot.
        /// </summary>
        public ThresholdInfoSnapshot(TestType testType, ZenveNo.GeneralSuiteAndModuleInterface.EarSide earSide, ConductionTypes conduction,
                                     SubMeasurementTypes subMeasurementType, SpeechMeasurementTypes speechMeasurementType,
                                     THCondidtion condition, ThresholdStatus heardStatus, bool isMasked, bool isBSAMasked)
        {
            _testType = testType;
            _earSide = earSide;
            _conduction = conduction;
            // Assignment order has no effect; each field is set once and all are independent.
            _condition = condition;
            _heardStatus = heardStatus;
            _isMasked = isMasked;
            _isBSAMasked = isBSAMasked;
            _subMeasurementType = subMeasurementType;
            _speechMeasurementType = speechMeasurementType;
        }

        #endregion Constructors

        #region IThresholdInfo

        /// <summary>
        /// Gets or sets the type of the test
        /// </summary>
        public TestType TestType
        {
            // Every property is read-write, so a caller can change one field of the description
            // after construction without building a new instance.
            get { return _testType; }
            set { _testType = value; }
        }

        /// <summary>
        /// Gets or sets the ear side
        /// </summary>
        public ZenveNo.GeneralSuiteAndModuleInterface.EarSide EarSide
        {
            get { return _earSide; }
            set { _earSide = value; }
        }

        /// <summary>
        /// Gets or sets the conduction type
        /// </summary>
        public ConductionTypes Conduction
        {
            get { return _conduction; }
            set { _conduction = value; }
        }

        /// <summary>
        /// Gets or sets the sub measurement type
        /// </summary>
        public SubMeasurementTypes SubMeasurementType
        {
            get { return _subMeasurementType; }
            set { _subMeasurementType = value; }
        }

        /// <summary>
        /// Gets or sets the type of the speech measurement
        /// </summary>
        public SpeechMeasurementTypes SpeechMeasurementType
        {
            get { return _speechMeasurementType; }
            set { _speechMeasurementType = value; }
        }

        /// <summary>
        /// Gets or sets the CondidtionType (e.g. Aided, Unaided)
        /// </summary>
        public THCondidtion IsAided
        {
            // Despite the name, this holds an aided or unaided condition, not a bool.
            get { return _condition; }
            set { _condition = value; }
        }

        /// <summary>
        /// Gets or sets the status of whether or not the person heard the stimulus
        /// </summary>
        public ThresholdStatus HeardStatus
        {
            get { return _heardStatus; }
            set { _heardStatus = value; }
        }

        /// <summary>
        /// Gets or sets whether or not this threshold was masked
        /// </summary>
        public bool IsMasked
        {
            get { return _isMasked; }
            set { _isMasked = value; }
        }

        /// <summary>
        /// Gets or sets whether or not this threshold was BSA masked
        /// </summary>
        public bool IsBSAMasked
        {
            get { return _isBSAMasked; }
            set { _isBSAMasked = value; }
        }

        #endregion IThresholdInfo
    }
}
