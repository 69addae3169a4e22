using System.Collections.Generic;
using ZALNERO.AUD.AUDCommon.Enums;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralHardware.Auxiliary;

namespace ZALNERO.AUD.AUDLogic.FeatureStrategies
{
    /// <summary>
    /// The features of the unit: its keypad where the unit serves one, the rest as the unit
    /// reports them by name.
    /// </summary>
    public class Availability : IAvailability
    {
        private readonly MainLogic mainLogic;

        public Availability(MainLogic mainLogic)
        {
            this.mainLogic = mainLogic;
        }

        public IEnumerable<TestType> SupportedTests
        {
            get
            {
                return new[] { TestType.Tone, TestType.Speech, TestType.Weber, TestType.SISI, TestType.MLD, TestType.QuickSIN,
                    TestType.HLS, TestType.MHA, TestType.Knaster };
            }
        }

        public IEnumerable<OutputChannel> BaseOutputs(TestType testType, Channel channel)
        {
            return mainLogic.GetTestLogic(testType).AvailebelOutputs(channel == Channel.Right ? Channel.Channel2 : Channel.Channel1);
        }

        public IEnumerable<InputChannel> BaseInputs(TestType testType, Channel channel)
        {
            return mainLogic.GetTestLogic(testType).AvailebelSignals(channel == Channel.Right ? Channel.Channel2 : Channel.Channel1);
        }

        /// <summary>
        /// The suite runs on a PC and reaches the unit over USB.
        /// </summary>
        public HardwareType HardwareType
        {
            get { return HardwareType.AUDFLightUsb; }
        }

        public bool FeatureSupported(FeatureType featureType)
        {
            IGeneralHardware hardware = mainLogic.InternalHardware;
            if (hardware == null)
                return false;
            if (featureType == FeatureType.AudKeyboard)
                return hardware.GetInterface<IAudiometerKeyboard>() != null;
            return hardware.GetFeatureSupported(featureType.ToString());
        }
    }
}
