using System.Collections.Generic;
using System.Xml;
using ZenveNo.XmlTools;
using ZALNERO.Imp.ImpCommon.Enums;

namespace ZALNERO.Imp.ImpSettingsData.Settings
{
    /// <summary>
    /// Base of the reflex tests' settings: the list of stimuli (one SubReflexSettings per output
    /// and stimulus) and the element their own values are stored in.
    /// </summary>
    public abstract class ReflexSettings : TestSettings
    {
        /// <summary>
        /// The stimuli of the test, in the order they are run.
        /// </summary>
        protected readonly List<SubReflexSettings> subReflexSettingsList = new List<SubReflexSettings>();

        /// <summary>
        /// The stimuli of a new test: ipsilateral then contralateral, each at 500, 1000, 2000 and
        /// 4000 Hz.
        /// </summary>
        public void InitDefaultSubReflexSettings()
        {
            subReflexSettingsList.Clear();
            foreach (var output in new[] { Output.Ipsilateral, Output.Contra })
            {
                foreach (var stimulus in new[] { Stimulus._500_Hz, Stimulus._1_kHz, Stimulus._2_kHz, Stimulus._4_kHz })
                {
                    subReflexSettingsList.Add(new SubReflexSettings { Output = output, Stimulus = stimulus });
                }
            }
        }

        /// <summary>
        /// The element SaveToXML writes the test's own values into: Settings/Test/&lt;test type&gt;
        /// under the test's element; null when there is none.
        /// </summary>
        protected XmlElement GetTestTypeElement(XmlElement element)
        {
            return XmlHelper.SelectSingleNode(element, "Settings/Test/" + Testtype);
        }
    }
}
