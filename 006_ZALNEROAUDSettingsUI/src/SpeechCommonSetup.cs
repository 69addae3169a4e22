/*
 * Shows the static members of the SpeechCommonSetup panel. A static constructor sets
 * cachedSetupFlag to null. A helper checks whether a wrapped input channel is stereo.
 */
using ZALNERO.AUD.ExternalHW;
using ZALNERO.AUD.HearingDiagnosis;
using ZALNERO.AUD.StaticData;
using ZALNERO.AUD.SettingsData;
using ZALNERO.AUD.AUDCommon;
using ZALNERO.AUD.AUDLogic;
using ZALNERO.AUD.AUDUIControls;
using ZenveNo.CommonTools;
using ZenveNo.CommonTools.Controls;
using System.Windows.Forms;
using ZenveNo.Logic;
using ZALNERO.AUD.AUDCommon.Enums;

namespace ZALNERO.AUD.SettingsUI
{
    public partial class SpeechCommonSetup : ParentControl
    {
        /// <summary>
        /// Runs once, before the type is first used, and leaves cachedSetupFlag null until other
        /// code assigns it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static SpeechCommonSetup()
        {
            cachedSetupFlag = null;
        }

        /// <summary>
        /// Depends on the explicit conversion from EnumWrapper to InputChannel; any other channel
        /// value gives false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool IsStereoSelected(ZenveNo.Logic.Tools.EnumWrapper<ZALNERO.AUD.AUDCommon.Enums.InputChannel> i)
        {
            // Converts the wrapped value to InputChannel and returns true only when it is Stereo.
            return (InputChannel)i == InputChannel.Stereo;
        }
    }
}
