using System.Collections.Generic;

namespace ZALNERO.HIT.SettingsData
{
    /// <summary>
    /// The frequencies a test averages its reference value over: one frequency, or the three
    /// HFA/SPA frequencies.
    /// </summary>
    public class ReferenceFrequency
    {
        public ReferenceFrequency()
        {
            RefType = ReferenceFrequencyType.HfaSpa;
            Frequency = new List<int>(new int[] { 1000, 1600, 2500 });
        }

        public ReferenceFrequencyType RefType { get; set; }

        public List<int> Frequency { get; set; }
    }
}
