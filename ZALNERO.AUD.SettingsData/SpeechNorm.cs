using System.Collections.Generic;
using System.Xml.Serialization;
using ZALNERO.AUD.AUDCommon.Enums;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.AUD.SettingsData
{
    /// <summary>
    /// A speech norm curve set by the user: scores in percent over the level in dB.
    /// </summary>
    public class SpeechNorm
    {
        [XmlAttribute]
        public NormType NormType { get; set; }

        [XmlAttribute]
        public WaveSpeechSyllabicTypes SyllabicType { get; set; }

        public List<XYPoint> Points { get; set; }
    }
}
