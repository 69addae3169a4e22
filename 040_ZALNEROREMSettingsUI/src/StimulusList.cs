using System.IO;
using REMCommon;
using ZenveNo.Logic.Tools;
using ZALNERO.REM.SettingsData;

namespace ZALNERO.REM.SettingsUI
{
    /// <summary>
    /// Drop-down of the stimuli a REM test can play, followed by the user's sound files (.wav in
    /// the sound folder of the general settings) for the tests that allow them. The stimuli are
    /// EnumWrapper items, the sound files their names without extension, so FindString finds a
    /// stored file name. Initialize must be called before TestType fills the list.
    /// </summary>
    public class StimulusList : ZenveNo.UI.ComboBox
    {
        private REMTestType testType;

        private bool initialized;

        public StimulusList()
        {
            CustomSoundFile = string.Empty;
        }

        public REMTestType TestType
        {
            get { return testType; }
            set
            {
                testType = value;
                if (initialized)
                {
                    PopulateStimulusList();
                }
            }
        }

        /// <summary>
        /// The stimulus selected; a sound file counts as CustomSound (its name is CustomSoundFile).
        /// Setting CustomSound selects the file named by CustomSoundFile.
        /// </summary>
        public StimulusType SelectedStimulus
        {
            get
            {
                EnumWrapper<StimulusType> stimulus = SelectedItem as EnumWrapper<StimulusType>;
                if (stimulus != null)
                {
                    return (StimulusType)stimulus;
                }
                if (SelectedItem != null)
                {
                    CustomSoundFile = SelectedItem.ToString();
                    return StimulusType.CustomSound;
                }
                return StimulusType.None;
            }
            set
            {
                if (value == StimulusType.CustomSound)
                {
                    int index = FindStringExact(CustomSoundFile ?? string.Empty);
                    if (index >= 0)
                    {
                        SelectedIndex = index;
                    }
                    return;
                }
                for (int i = 0; i < Items.Count; i++)
                {
                    EnumWrapper<StimulusType> stimulus = Items[i] as EnumWrapper<StimulusType>;
                    if (stimulus != null && (StimulusType)stimulus == value)
                    {
                        SelectedIndex = i;
                        return;
                    }
                }
            }
        }

        public string CustomSoundFile { get; set; }

        public void Initialize()
        {
            initialized = true;
        }

        /// <summary>
        /// The stimuli of the test type: the visible-speech view starts with "off" (live speech),
        /// the RECD and open-fit tests measure with a sweep, the other tests with speech-weighted
        /// noise, sweeps or the intermodulation signal; every test but the input/output test may
        /// play a sound file.
        /// </summary>
        public void PopulateStimulusList()
        {
            Items.Clear();
            switch (testType)
            {
                case REMTestType.VSP:
                    Add(StimulusType.Off);
                    break;
                case REMTestType.RECD:
                case REMTestType.BC:
                    Add(StimulusType.chirp);
                    Add(StimulusType.ramp);
                    break;
                case REMTestType.AC:
                    Add(StimulusType.None);
                    break;
                default:
                    Add(StimulusType.SpeechWeighted);
                    Add(StimulusType.chirp);
                    Add(StimulusType.ramp);
                    Add(StimulusType.IntermodulationDistortionAudiogram);
                    break;
            }
            if (testType == REMTestType.AC)
            {
                return;
            }
            string folder = SettingsData.GeneralSettings.Instance.SoundFileFolder;
            if (!string.IsNullOrEmpty(folder) && Directory.Exists(folder))
            {
                foreach (string file in Directory.GetFiles(folder, "*.wav"))
                {
                    Items.Add(Path.GetFileNameWithoutExtension(file));
                }
            }
        }

        private void Add(StimulusType stimulus)
        {
            Items.Add(new EnumWrapper<StimulusType>(stimulus));
        }
    }
}
