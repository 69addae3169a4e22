using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.AUD.TestUI
{
    /// <summary>
    /// A class that implements IThresholdInfo interface for the MLD test
    /// </summary>
    public class MldThresholdInformation : ZenveNo.GeneralSuiteAndModuleInterface.IThresholdInfo
    {        
        #region IThresholdInfo

        /// <summary>
        /// Gets the type of the test
        /// </summary>
        public ZenveNo.AudiogramSuiteAndModuleInterface.TestType TestType
        {
            // The test type is always MLD, whatever the instance; symbol lookup keys on this fixed
            // description.
            get { return ZenveNo.AudiogramSuiteAndModuleInterface.TestType.MLD; }
        }

        /// <summary>
        /// Gets the ear side
        /// </summary>
        public ZenveNo.GeneralSuiteAndModuleInterface.EarSide EarSide
        {
            // The ear side is fixed to Left whatever the data; every MLD description maps to one
            // symbol.
            get { return ZenveNo.GeneralSuiteAndModuleInterface.EarSide.Left; }
        }

        /// <summary>
        /// Gets the conduction type
        /// </summary>
        public ZenveNo.AudiogramSuiteAndModuleInterface.ConductionTypes Conduction
        {
            // Always reports bone conduction, so the chosen symbol never varies by conduction.
            get { return  ConductionTypes.BoneConduction; }
        }

     
        /// <summary>
        /// Gets the CondidtionType (e.g. Aided, Unaided)
        /// </summary>
        public ZenveNo.AudiogramSuiteAndModuleInterface.THCondidtion IsAided
        {
            get { return ZenveNo.AudiogramSuiteAndModuleInterface.THCondidtion.Unaided; }
        }

        /// <summary>
        ///  Gets the status of whether or not the person heard the minimum response level of the stimulus
        /// (e.g. Threshold, Nr, Not Tested
        /// </summary>
        public ThresholdStatus HeardStatus
        {
            // Always reports a measured threshold, never NR or Not Tested.
            get { return ZenveNo.AudiogramSuiteAndModuleInterface.ThresholdStatus.Threshold; }
        }

        /// <summary>
        ///  Gets whether or not this threshold was masked
        /// </summary>
        public bool IsMasked
        {
            // Always reports masked; together with the BSA flag this fixes the masked variant of
            // the symbol.
            get { return true; }
        }
	
        /// <summary>
        ///  Gets whether or not this threshold was masked
        /// </summary>
        public bool IsBSAMasked
        {
            get { return true; }
        }

        /// <summary>
        /// FOR SUAPEECH TEST ONLY: gets type of the speech measurement
        /// </summary>
        public ZenveNo.AudiogramSuiteAndModuleInterface.SpeechMeasurementTypes SpeechMeasurementType
        {
            // Casts -1 to the enum so the value matches no named speech measurement type, since
            // MLD is not a speech test.
            get { return (ZenveNo.AudiogramSuiteAndModuleInterface.SpeechMeasurementTypes)(-1); }            
        }

        /// <summary>
        /// Gets if this is SDS test, SDS+, or SDS 50%
        /// </summary>
        public ZenveNo.AudiogramSuiteAndModuleInterface.SubMeasurementTypes SubMeasurementType
        {
            // The sub measurement type is MLD, as with the test type.
            get { return SubMeasurementTypes.MLD; }
        }

        #endregion IThresholdInfo

    }
}
