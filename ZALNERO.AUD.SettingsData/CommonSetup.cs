using ZALNERO.AUD.AUDCommon.Enums;

namespace ZALNERO.AUD.SettingsData
{
    /// <summary>
    /// Settings common to every test of a protocol.
    /// </summary>
    public class CommonSetup
    {
        public CommonSetup()
        {
            IntensityStep = IntensitySteps.RegularStep;
        }

        public IntensitySteps IntensityStep { get; set; }

        public bool UseBSASymbols { get; set; }
    }
}
