using System.Globalization;

namespace REMCommon
{
    /// <summary>
    /// The levels and the label an FM mode gives a test: speech reaches the FM microphone at
    /// 80 dB SPL (it is worn close to the talker's mouth), the hearing aid's own microphone at
    /// 65 dB SPL; the target stays the one for speech at 65 dB SPL.
    /// </summary>
    public static class FMModeExtensions
    {
        private const int NormalSpeechLevel = 65;

        private const int FMMicrophoneLevel = 80;

        public static bool Enabled(this FMMode mode)
        {
            return mode != FMMode.Off && mode != FMMode.Normal;
        }

        public static int InputLevel(this FMMode mode)
        {
            return mode.Enabled() ? FMMicrophoneLevel : NormalSpeechLevel;
        }

        public static int TargetLevel(this FMMode mode)
        {
            return NormalSpeechLevel;
        }

        public static string AsText(this FMMode mode)
        {
            return string.Format(CultureInfo.CurrentCulture, "{0} {1} dB", Properties.Resource.textFM, mode.InputLevel());
        }
    }
}
