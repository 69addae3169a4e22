using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using ZALNERO.AUD.AUDCommon;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.AUDData;
using ZALNERO.AUD.SettingsData;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.AudiometerCore.Calibration;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.Logic.HitRemCore;

namespace ZALNERO.AUD.AUDLogic.TestLogic
{
    /// <summary>
    /// Pure-tone audiometry: channel 1 plays the test tone to one ear, the operator stores the
    /// threshold found, and channel 2 masks the other ear as the protocol's masking rule asks.
    /// </summary>
    public class ToneLogic : TestLogicBase
    {
        private SubMeasurementTypes subMeasurementType = SubMeasurementTypes.NormalMode;
        private HighFrequencyState highFrequencyState = HighFrequencyState.Normal;
        private bool sycronMode;
        private bool multiFrequency;

        public ToneLogic(MainLogic mainLogic)
            : this(mainLogic, TestType.Tone)
        {
        }

        protected ToneLogic(MainLogic mainLogic, TestType testType)
            : base(mainLogic, testType)
        {
            THCondition = THCondidtion.Unaided;
            HighFrequencyAvailebel = true;
            MultiFrequencyAvailebel = true;
            ToneSetup setup = Setup;
            Frequency = setup.StartFrequency;
            IntensityChannel1 = (int)setup.StartIntensity;
            multiFrequency = mainLogic.ProtocolManager.CurrentProtocol.MultifrequencySettings.SetMultiFrequenciesAsDefaultEnabled;
            mainLogic.ProtocolManager.CurrentProtocolChanged += protocol => MultiFrequency = protocol.MultifrequencySettings.SetMultiFrequenciesAsDefaultEnabled;
        }

        private ToneSetup Setup
        {
            get { return MainLogic.ProtocolManager.CurrentProtocol.ToneSettings; }
        }

        public SubMeasurementTypes SubMeasurementType
        {
            get { return subMeasurementType; }
            set
            {
                if (subMeasurementType == value)
                    return;
                subMeasurementType = value;
                if (SubMeasuermentTypeChanged != null)
                    SubMeasuermentTypeChanged(value);
            }
        }

        public THCondidtion THCondition { get; set; }

        public bool Binaural { get; set; }

        /// <summary>
        /// Both channels' tone switches move together.
        /// </summary>
        public bool SycronMode
        {
            get { return sycronMode; }
            set
            {
                if (sycronMode == value)
                    return;
                sycronMode = value;
                if (SyncronModeChanged != null)
                    SyncronModeChanged(value);
            }
        }

        public HighFrequencyState HighFrequencyState
        {
            get { return highFrequencyState; }
            set
            {
                if (highFrequencyState == value)
                    return;
                highFrequencyState = value;
                if (HighFrequencyStateChanged != null)
                    HighFrequencyStateChanged(value);
            }
        }

        public bool HighFrequencyAvailebel { get; private set; }

        public bool MultiFrequency
        {
            get { return multiFrequency; }
            set
            {
                if (multiFrequency == value)
                    return;
                multiFrequency = value;
                if (MultiFrequencyChanged != null)
                    MultiFrequencyChanged(value);
            }
        }

        public bool MultiFrequencyAvailebel { get; private set; }

        public event Action<SubMeasurementTypes> SubMeasuermentTypeChanged;
        public event Action<bool> SyncronModeChanged;
        public event Action<HighFrequencyState> HighFrequencyStateChanged;
        public event Action<bool> HighFrequencyAvaileblityChanged;
        public event Action<bool> MultiFrequencyChanged;
        public event Action<bool> MulitFrequencyAvailebliityChagned;

        /// <summary>
        /// Channel 2 masks the test ear's other side: it plays its noise to the ear opposite
        /// channel 1's.
        /// </summary>
        public bool Masked
        {
            get
            {
                EarSide testEar = OutputChannel1.GetEarSide();
                EarSide maskedEar = OutputChannel2.GetEarSide();
                return IsSoundChannel2On && (testEar == EarSide.Left && maskedEar == EarSide.Right || testEar == EarSide.Right && maskedEar == EarSide.Left);
            }
        }

        /// <summary>
        /// The masking rule: the test tone, less what the skull attenuates for the transducer,
        /// reaches the other ear at or above that ear's best known threshold (bone, else air).
        /// No known threshold of the other ear asks for no masking.
        /// </summary>
        public bool MaskingNeeded
        {
            get
            {
                EarSide otherEar = Opposite(OutputChannel1.GetEarSide());
                if (otherEar == EarSide.Unknown)
                    return false;
                ToneDataSet data = MainLogic.SessionManager.CurrentSession.TestDataSet.ToneDataSet;
                TonePoint other = data.GetThreshold(otherEar, ConductionTypes.BoneConduction, (int)Frequency)
                    ?? data.GetThreshold(otherEar, ConductionTypes.AirConduction, (int)Frequency);
                if (other == null)
                    return false;
                return IntensityChannel1 - InterauralAttenuation >= other.Intensity;
            }
        }

        private double InterauralAttenuation
        {
            get
            {
                switch (OutputChannel1.GetConductionType())
                {
                    case ConductionTypes.BoneConduction:
                        return Setup.InterauralAttenuationBone;
                    case ConductionTypes.Insert:
                        return Setup.InterauralAttenuationInsert;
                    default:
                        return Setup.InterauralAttenuationAir;
                }
            }
        }

        /// <summary>
        /// Sets channel 2 to narrow-band noise on the other ear's earphone, the protocol's offset
        /// above that ear's air threshold, and switches it on.
        /// </summary>
        public void ApplyMasking()
        {
            EarSide otherEar = Opposite(OutputChannel1.GetEarSide());
            TonePoint otherAir = MainLogic.SessionManager.CurrentSession.TestDataSet.ToneDataSet.GetThreshold(otherEar, ConductionTypes.AirConduction, (int)Frequency);
            InputChannel2 = InputChannel.NarrowBandNoise;
            OutputChannel2 = otherEar == EarSide.Left ? OutputChannel.Left : OutputChannel.Right;
            IntensityChannel2 = (int)((otherAir != null ? otherAir.Intensity : 0) + Setup.MaskingOffset);
            ToneSwitchChannel2 = true;
        }

        /// <summary>
        /// Stores channel 1's level as the threshold heard at the frequency.
        /// </summary>
        public void Store(bool nextFrequency)
        {
            StoreThreshold(ThresholdStatus.Threshold, nextFrequency);
        }

        /// <summary>
        /// Stores channel 1's level as not heard at the frequency.
        /// </summary>
        public void NotHeard(bool nextFrequency)
        {
            StoreThreshold(ThresholdStatus.NoResponse, nextFrequency);
        }

        /// <summary>
        /// The same for channel 2's level on channel 2's ear, unmasked.
        /// </summary>
        public void StoreChannel2(bool nextFrequency)
        {
            StoreChannel2Threshold(ThresholdStatus.Threshold, nextFrequency);
        }

        public void NotHeardChannel2(bool nextFrequency)
        {
            StoreChannel2Threshold(ThresholdStatus.NoResponse, nextFrequency);
        }

        public void NextFrequency()
        {
            int next = FrequencyStepper.Next(SteppedFrequencies(), Frequency);
            if (next > 0)
                Frequency = next;
        }

        public void PreviousFrequency()
        {
            int previous = FrequencyStepper.Previous(SteppedFrequencies(), Frequency);
            if (previous > 0)
                Frequency = previous;
        }

        /// <summary>
        /// Bands an octave of each multi-frequency resolution, in the enum's (the settings list's) order.
        /// </summary>
        private static readonly int[] bandsPerOctave = { 24, 12, 6, 3, 2 };

        /// <summary>
        /// The frequencies the test steps through: the protocol's. With multi-frequency on, the
        /// bands of the 1/24-octave table (OctaveFrequencies) at the protocol's resolution across
        /// the tone standard's frequencies; with high frequency on, on from the standard's highest
        /// frequency to the table's last (20 kHz), at that resolution or else by sixth octaves
        /// (9, 10, 11.2, 12.5, 14, 16, 18, 20 kHz, the extended-high audiogram's frequencies).
        /// </summary>
        private int[] SteppedFrequencies()
        {
            bool high = highFrequencyState != HighFrequencyState.Normal;
            if (!multiFrequency && !high)
                return Setup.Frequencies;
            int[] standard = StandardFrequencies().DefaultIfEmpty((int)Frequency).ToArray();
            int[] table = OctaveFrequencies.Instance.FrequencyArray;
            int top = high ? table[table.Length - 1] : standard.Max();
            if (!multiFrequency)
                return Setup.Frequencies.Concat(Bands(24 / 6, standard.Max(), top)).ToArray();
            int bands = bandsPerOctave[(int)MainLogic.ProtocolManager.CurrentProtocol.MultifrequencySettings.MultiFrequencyResolution];
            return Bands(24 / bands, standard.Min(), top);
        }

        private static int[] Bands(int step, int lowest, int highest)
        {
            int[] table = OctaveFrequencies.Instance.FrequencyArray;
            return Enumerable.Range(0, table.Length).Where(n => n % step == 0).Select(n => table[n])
                .Where(n => n >= lowest && n <= highest).ToArray();
        }

        /// <summary>
        /// The frequencies the chosen tone standard (AudiometerStandard.xml) gives reference levels at.
        /// </summary>
        private IEnumerable<int> StandardFrequencies()
        {
            string name = MainLogic.GetStandard(TestType.Tone);
            foreach (XmlElement standard in AudiometerStandard.LoadAudiometerStandard().SelectNodes("/AudiometerStandards/ToneStandard"))
                if (standard.GetAttribute("Name") == name)
                    foreach (XmlAttribute frequency in standard.SelectNodes("Transducer/Value/@Frequency"))
                        yield return XmlConvert.ToInt32(frequency.Value);
        }

        private void StoreThreshold(ThresholdStatus status, bool nextFrequency)
        {
            bool masked = Masked;
            MainLogic.SessionManager.CurrentSession.TestDataSet.ToneDataSet.StoreThreshold(OutputChannel1.GetEarSide(), OutputChannel1.GetConductionType(),
                THCondition, SubMeasurementType, (int)Frequency, IntensityChannel1, status, masked, masked ? IntensityChannel2 : 0);
            MainLogic.SessionManager.BackUpCurrentSession();
            if (masked && Setup.SwitchOffMaskingAtStore)
                ToneSwitchChannel2 = false;
            else if (!masked && status == ThresholdStatus.Threshold && Setup.AutoMasking && MaskingNeeded)
                ApplyMasking();
            if (nextFrequency && !(Setup.AutoMasking && Masked))
                NextFrequency();
        }

        private void StoreChannel2Threshold(ThresholdStatus status, bool nextFrequency)
        {
            MainLogic.SessionManager.CurrentSession.TestDataSet.ToneDataSet.StoreThreshold(OutputChannel2.GetEarSide(), OutputChannel2.GetConductionType(),
                THCondition, SubMeasurementType, (int)Frequency, IntensityChannel2, status, false, 0);
            MainLogic.SessionManager.BackUpCurrentSession();
            if (nextFrequency)
                NextFrequency();
        }

        private static EarSide Opposite(EarSide earSide)
        {
            switch (earSide)
            {
                case EarSide.Left:
                    return EarSide.Right;
                case EarSide.Right:
                    return EarSide.Left;
                default:
                    return EarSide.Unknown;
            }
        }
    }
}
