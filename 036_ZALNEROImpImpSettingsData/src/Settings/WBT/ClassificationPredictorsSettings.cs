/*
 * Holds the WBT classification predictor options as plain auto-properties with constructor
 * defaults. The three Use flags start false, and the three article-name properties start as fixed
 * strings. All three XML overrides have empty bodies, so none of these properties is read or
 * written by them. The LoadFromXML override also skips the base-class load.
 */
using ZALNERO.Imp.ImpCommon.Enums;
using System.Xml;

namespace ZALNERO.Imp.ImpSettingsData.Settings.WBT
{
    public class ClassificationPredictorsSettings : TestSettings
    {
        public ClassificationPredictorsSettings()
        {
            Testtype = TestType.WBTClassificationPredictors;

            UseConductiveHearingLoss = false;
            UseMiddleEarWithEffusion = false;
            UseOscicularDysfunction = false;

            FirstArticleName = "Д-р Е. Иванов";
            SecondArticleName = "Д-р К. Стоянова";
            ThirdArticleName = "Д-р Т. Георгиев";
        }

        public override void LoadFromXML(XmlElement rootElement)
        {

        }

        public override void LoadSettingsFromXML(XmlElement testTypeElement)
        {

        }

        public override void SaveSettingsToXML(XmlElement parent)
        {

        }

        public string FirstArticleName { get; set; }

        public string SecondArticleName { get; set; }

        public string ThirdArticleName { get; set; }

        public bool UseConductiveHearingLoss { get; set; }

        public bool UseMiddleEarWithEffusion { get; set; }

        public bool UseOscicularDysfunction { get; set; }
    }
}
