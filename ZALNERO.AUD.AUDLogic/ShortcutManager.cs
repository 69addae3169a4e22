using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml;
using System.Xml.Serialization;
using ZALNERO.AUD.AUDCommon.Enums;
using ZALNERO.AUD.SettingsData;
using ZenveNo.AudiogramSuiteAndModuleInterface;

namespace ZALNERO.AUD.AUDLogic
{
    /// <summary>
    /// The keyboard shortcuts of the AUD commands: a list a test type, where the Manual list
    /// holds the commands of all tests. A key runs one command in a test: it may not be used by
    /// another command of the test or of the Manual list, nor be one the suite keeps for itself.
    /// The chosen keys are saved as a .shct file (XML).
    /// </summary>
    public class ShortcutManager
    {
        private static readonly Keys[] restrictedKeys = { Keys.F1, Keys.Alt | Keys.F4, Keys.Control | Keys.F4, Keys.Escape, Keys.Enter, Keys.Tab };

        private Dictionary<TestType, List<ShortcutKey>> shortcuts;

        public ShortcutManager()
        {
            shortcuts = CreateDefaults();
        }

        /// <summary>
        /// The shortcuts of the test type, in the order they are shown; an empty list for a test
        /// without shortcuts.
        /// </summary>
        public List<ShortcutKey> GetShortcutList(TestType testType)
        {
            List<ShortcutKey> list;
            return shortcuts.TryGetValue(testType, out list) ? list : new List<ShortcutKey>();
        }

        /// <summary>
        /// Takes over the chosen key of the command's shortcut, in every list that holds it.
        /// </summary>
        public void UpdateShortcut(ShortcutKey shortcut)
        {
            foreach (ShortcutKey same in shortcuts.Values.SelectMany(n => n).Where(n => n.Key == shortcut.Key))
                same.CustomValue = shortcut.CustomValue;
        }

        /// <summary>
        /// The commands of the test (and of the Manual list) by the key that runs them.
        /// </summary>
        public Dictionary<Keys, CommandIds> GetShortcutDictionaryIds(TestType testType)
        {
            var ids = new Dictionary<Keys, CommandIds>();
            foreach (ShortcutKey shortcut in GetShortcutList(testType).Concat(testType == TestType.Manual ? new ShortcutKey[0] : GetShortcutList(TestType.Manual)))
            {
                if (shortcut.GetUsedShortcutKey != Keys.None && !ids.ContainsKey(shortcut.GetUsedShortcutKey))
                    ids.Add(shortcut.GetUsedShortcutKey, shortcut.Key);
            }
            return ids;
        }

        /// <summary>
        /// True when a command of the Manual list (all tests) runs on the key.
        /// </summary>
        public bool CheckIfKeyIsUsed(TestType testType, Keys key)
        {
            return GetShortcutList(TestType.Manual).Any(n => n.GetUsedShortcutKey == key);
        }

        public bool CheckIfKeyIsRestricted(Keys key)
        {
            return restrictedKeys.Contains(key);
        }

        /// <summary>
        /// True when the key may be given to a command of the test: not restricted, not used by
        /// the Manual list, and not used by another command of the test.
        /// </summary>
        public bool CheckIfKeyValid(TestType testType, Keys key)
        {
            return key != Keys.None && !CheckIfKeyIsRestricted(key) && !CheckIfKeyIsUsed(testType, key)
                && !GetShortcutDictionaryIds(testType).ContainsKey(key);
        }

        /// <summary>
        /// Every command back on its default key.
        /// </summary>
        public void RestoreToDefaultShortcuts()
        {
            foreach (ShortcutKey shortcut in shortcuts.Values.SelectMany(n => n))
                shortcut.CustomValue = string.Empty;
        }

        /// <summary>
        /// Writes the chosen keys (command, key) to the file.
        /// </summary>
        public void SaveShortcutsToFile(string fileName)
        {
            using (FileStream file = File.Create(fileName))
                new XmlSerializer(typeof(List<ShortcutKey>)).Serialize(file, CustomShortcuts());
        }

        /// <summary>
        /// Takes over the chosen keys of a file written by SaveShortcutsToFile; commands the file
        /// does not name go back to their default key.
        /// </summary>
        public void ImportShortcuts(string fileName)
        {
            List<ShortcutKey> custom;
            using (FileStream file = File.OpenRead(fileName))
            using (XmlReader reader = XmlReader.Create(file, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
                custom = (List<ShortcutKey>)new XmlSerializer(typeof(List<ShortcutKey>)).Deserialize(reader);
            RestoreToDefaultShortcuts();
            foreach (ShortcutKey shortcut in custom)
                UpdateShortcut(shortcut);
        }

        /// <summary>
        /// The shortcuts whose key the user chose, each command once.
        /// </summary>
        public List<ShortcutKey> CustomShortcuts()
        {
            return shortcuts.Values.SelectMany(n => n).Where(n => !string.IsNullOrEmpty(n.CustomValue))
                .GroupBy(n => n.Key).Select(n => new ShortcutKey(n.Key, n.First().GetDefaultShortcut) { CustomValue = n.First().CustomValue }).ToList();
        }

        private static Dictionary<TestType, List<ShortcutKey>> CreateDefaults()
        {
            var manual = new List<ShortcutKey>();
            // The Manual list is shown in three tabs of 14 entries: the session and display
            // commands, the test commands, then the outputs and inputs.
            Add(manual, Keys.Control | Keys.N, CommandIds.NewTest);
            Add(manual, Keys.Control | Keys.P, CommandIds.Print);
            Add(manual, Keys.Control | Keys.R, CommandIds.Report);
            Add(manual, Keys.Control | Keys.T, CommandIds.OpenTemporarySetup);
            Add(manual, Keys.Control | Keys.E, CommandIds.ExportAll);
            Add(manual, Keys.Control | Keys.Q, CommandIds.ExitWithoutSave);
            Add(manual, Keys.Control | Keys.M, CommandIds.MonitorSwitch);
            Add(manual, Keys.Control | Keys.H, CommandIds.HighFrequenceModeSwitch);
            Add(manual, Keys.Control | Keys.X, CommandIds.ExtendedRange);
            Add(manual, Keys.Control | Keys.U, CommandIds.MultiFrequencySwitch);
            Add(manual, Keys.Control | Keys.D, CommandIds.EditMode);
            Add(manual, Keys.Control | Keys.G, CommandIds.GotoResults);
            Add(manual, Keys.Control | Keys.O, CommandIds.Protocol);
            Add(manual, Keys.Control | Keys.L, CommandIds.Calibration);
            Add(manual, Keys.Up, CommandIds.IncreaseIntensityChannel1);
            Add(manual, Keys.Down, CommandIds.DecreaseIntensityChannel1);
            Add(manual, Keys.PageUp, CommandIds.IncreaseIntensityChannel2);
            Add(manual, Keys.PageDown, CommandIds.DecreaseIntensityChannel2);
            Add(manual, Keys.Right, CommandIds.FrequencyUp);
            Add(manual, Keys.Left, CommandIds.FrequencyDown);
            Add(manual, Keys.Space, CommandIds.PresentationStateChannel1);
            Add(manual, Keys.Shift | Keys.Space, CommandIds.PresentationStateChannel2);
            Add(manual, Keys.S, CommandIds.StoreNotHeard);
            Add(manual, Keys.N, CommandIds.DoNotHearNotHeard1);
            Add(manual, Keys.Delete, CommandIds.RemoveThreshold);
            Add(manual, Keys.Shift | Keys.Delete, CommandIds.RemoveCurve);
            Add(manual, Keys.I, CommandIds.IntensityStepSwitch);
            Add(manual, Keys.P, CommandIds.PulsePresentationType);
            Add(manual, Keys.R, CommandIds.OutputRightChanel1);
            Add(manual, Keys.L, CommandIds.OutputLeftChanel1);
            Add(manual, Keys.B, CommandIds.OutputBoneChanel1);
            Add(manual, Keys.Shift | Keys.R, CommandIds.OutputRightChanel2);
            Add(manual, Keys.Shift | Keys.L, CommandIds.OutputLeftChanel2);
            Add(manual, Keys.O, CommandIds.OutputSwitchChanel1);
            Add(manual, Keys.Shift | Keys.O, CommandIds.OutputSwitchChanel2);
            Add(manual, Keys.C, CommandIds.InputChannel1);
            Add(manual, Keys.Shift | Keys.C, CommandIds.InputChannel2);
            var tone = new List<ShortcutKey>();
            Add(tone, Keys.A, CommandIds.CommandToolAuto);
            Add(tone, Keys.F, CommandIds.CommandToolFree);
            Add(tone, Keys.T, CommandIds.CommandToolTone);
            Add(tone, Keys.W, CommandIds.Weber);
            var speech = new List<ShortcutKey>();
            Add(speech, Keys.W, CommandIds.PlayWave);
            Add(speech, Keys.Shift | Keys.W, CommandIds.PlayStopWave);
            Add(speech, Keys.Y, CommandIds.RespondWithYes);
            Add(speech, Keys.X, CommandIds.RespondWithNo);
            return new Dictionary<TestType, List<ShortcutKey>>
            {
                { TestType.Manual, manual },
                { TestType.Tone, tone },
                { TestType.Speech, speech }
            };
        }

        private static void Add(List<ShortcutKey> list, Keys key, CommandIds command)
        {
            list.Add(new ShortcutKey(command, key));
        }
    }
}
