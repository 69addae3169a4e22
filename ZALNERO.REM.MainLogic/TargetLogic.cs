using System.Collections.Generic;
using REMCommon;
using ZALNERO.REM.SettingsData;
using ZALNERO.REM.TestData;
using ZenveNo.FittingPrescription;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZALNERO.REM.MainLogic
{
    /// <summary>
    /// Computes the targets of the session: the prescription of the current protocol's target
    /// settings (FittingPrescriptionCreator gives its engine) applied to the client's audiogram of
    /// the ear, for the test's input level.
    /// </summary>
    public class TargetLogic
    {
        private readonly MainLogic mainLogic;

        private readonly Dictionary<EarSide, IList<ThressholdPoint>> acAudiogram = new Dictionary<EarSide, IList<ThressholdPoint>>();

        private readonly Dictionary<EarSide, IList<ThressholdPoint>> bcAudiogram = new Dictionary<EarSide, IList<ThressholdPoint>>();

        public TargetLogic(MainLogic mainLogic)
        {
            this.mainLogic = mainLogic;
        }

        public FittingPrescriptionType FittingPrescriptionType
        {
            get { return CurrentTargetSettings.FittingPrescriptionType; }
        }

        private TargetSettingsCommon CurrentTargetSettings
        {
            get { return mainLogic.ProtocolManager.CurrentProtocol.TemporaryTargetSettings; }
        }

        /// <summary>
        /// The client's audiogram of the ear (air and bone conduction, dB HL per frequency).
        /// </summary>
        public void SetAudiogram(EarSide earSide, IList<ThressholdPoint> airConduction, IList<ThressholdPoint> boneConduction)
        {
            acAudiogram[earSide] = airConduction;
            bcAudiogram[earSide] = boneConduction ?? new List<ThressholdPoint>();
            SessionData session = mainLogic.SessionManager.SelectedSession;
            if (session != null)
            {
                List<XYPoint> threshold = new List<XYPoint>();
                foreach (ThressholdPoint point in airConduction)
                {
                    threshold.Add(new XYPoint(point.Frequency, point.Intensity));
                }
                session.SetAudiogramInSPL(earSide, session.ConvertHLtoSPL(threshold), new List<XYPoint>());
            }
        }

        /// <summary>
        /// The target of the ear for the level and test; null without an audiogram of the ear,
        /// when the prescription gives no target of that kind or none for the audiogram.
        /// </summary>
        public TargetData GetTarget(EarSide earSide, int inputLevel, REMTestType testType)
        {
            IList<ThressholdPoint> audiogram;
            if (!acAudiogram.TryGetValue(earSide, out audiogram))
            {
                return null;
            }
            TargetSettingsCommon settings = CurrentTargetSettings;
            IFittingPrescription prescription = FittingPrescriptionCreator.GetFittingPrescriptionInterface(settings.FittingPrescriptionType, mainLogic.ApplicationPath);
            FittingPrescriptionCommonSettings setting = (FittingPrescriptionCommonSettings)settings.FittingPrescriptionSettings.Clone();
            setting.Age = mainLogic.ClientAge;
            prescription.PrescriptionSetting = setting;
            prescription.ACAudiogram = audiogram;
            prescription.BCAudiogram = bcAudiogram[earSide];
            FittingPrescritionTestType kind = GetPrescriptionTestType(testType);
            if (!prescription.TargetAvailible(kind))
            {
                // The classic formulas give only the pure-tone gain: an insertion-gain target.
                if (kind != FittingPrescritionTestType.REIG || !prescription.TargetAvailible(FittingPrescritionTestType.PureTone))
                {
                    return null;
                }
                kind = FittingPrescritionTestType.PureTone;
            }
            EarSide opposite = earSide == EarSide.Left ? EarSide.Right : EarSide.Left;
            IList<ThressholdPoint> oppositeAudiogram;
            acAudiogram.TryGetValue(opposite, out oppositeAudiogram);
            IList<ThressholdPoint> computed = prescription.GetTargetCurve(kind, inputLevel, oppositeAudiogram);
            if (computed == null)
            {
                // The formula yields no target for this audiogram (e.g. NAL-R without 500 Hz).
                return null;
            }
            List<XYPoint> curve = new List<XYPoint>();
            foreach (ThressholdPoint point in computed)
            {
                curve.Add(new XYPoint(point.Frequency, point.Intensity));
            }
            return new TargetData(earSide, curve, settings, inputLevel, testType);
        }

        /// <summary>
        /// Insertion-gain tests get a gain target, every other test an aided-response target.
        /// </summary>
        private static FittingPrescritionTestType GetPrescriptionTestType(REMTestType testType)
        {
            return testType == REMTestType.REIG ? FittingPrescritionTestType.REIG : FittingPrescritionTestType.REAR;
        }
    }
}
