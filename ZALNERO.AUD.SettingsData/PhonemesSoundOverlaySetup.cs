using System.Collections.Generic;

namespace ZALNERO.AUD.SettingsData
{
    /// <summary>
    /// The phonemes and sounds an audiogram can show over its grid, and which of the two kinds
    /// are shown.
    /// </summary>
    public class PhonemesSoundOverlaySetup
    {
        public PhonemesSoundOverlaySetup()
        {
            Items = new List<PhonemeSound>();
        }

        public bool ShowPhonemesData { get; set; }

        public bool ShowSoundData { get; set; }

        public List<PhonemeSound> Items { get; set; }
    }
}
