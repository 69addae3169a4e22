using System.Collections.Generic;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.AUD.SettingsData
{
    /// <summary>
    /// The outline of the speech banana an audiogram can shade: its upper (softer) and lower
    /// (louder) edge as hearing levels at frequencies. Without a protocol's own outline the
    /// default one is used.
    /// </summary>
    public class SpeechBananaSetup
    {
        public List<XYPoint> GetSpeechBananaValuesTop { get; set; }

        public List<XYPoint> GetSpeechBananaValuesBottom { get; set; }

        public static IList<XYPoint> GetSpeechBananaValuesTopDefault()
        {
            return new List<XYPoint>
            {
                new XYPoint(250, 25), new XYPoint(500, 20), new XYPoint(1000, 20), new XYPoint(2000, 20),
                new XYPoint(3000, 25), new XYPoint(4000, 25), new XYPoint(6000, 30)
            };
        }

        public static IList<XYPoint> GetSpeechBananaValuesBottomDefault()
        {
            return new List<XYPoint>
            {
                new XYPoint(250, 45), new XYPoint(500, 50), new XYPoint(1000, 50), new XYPoint(2000, 50),
                new XYPoint(3000, 45), new XYPoint(4000, 40), new XYPoint(6000, 35)
            };
        }
    }
}
