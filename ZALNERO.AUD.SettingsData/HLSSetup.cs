using System.Collections.Generic;
using ZALNERO.AUD.AUDCommon.Enums;
using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.SettingsData
{
    /// <summary>
    /// The setup of the hearing-loss simulation.
    /// </summary>
    public class HLSSetup : TestSetup
    {
        /// <summary>
        /// These defaults remain for elements a loaded file lacks; the wave file location stays
        /// null until set.
        /// </summary>
        public HLSSetup()
            : base(TestType.HLS)
        {
            HlsDefaultHeadset = OutputChannel.HelvarInsert;
            // Starts as an empty list, not null.
            DisplayText = new List<TextElement>();
        }

        public bool RightHLSEnabled { get; set; }

        public bool LeftHLSEnabled { get; set; }

        public OutputChannel HlsDefaultHeadset { get; set; }

        public int WaveFileInputLevel { get; set; }

        public string WaveFileLocation { get; set; }

        public List<TextElement> DisplayText { get; set; }
    }
}
