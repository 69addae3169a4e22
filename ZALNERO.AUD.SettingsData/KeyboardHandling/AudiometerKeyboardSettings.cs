using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using ZenveNo.AudiogramSuiteAndModuleInterface;
using ZenveNo.GeneralHardware.Auxiliary;

namespace ZALNERO.AUD.SettingsData.KeyboardHandling
{
    /// <summary>
    /// The protocol's assignment of commands to the keys of the unit's keypad, for one test.
    /// </summary>
    public class AudiometerKeyboardSettings
    {
        /// <summary>
        /// A private field is not serialized, so a loaded or cloned instance starts with no
        /// observers.
        /// </summary>
        private readonly Dictionary<Key, List<Action>> observers = new Dictionary<Key, List<Action>>();

        public AudiometerKeyboardSettings()
        {
            Keys = new List<KeyAssignment>();
        }

        public AudiometerKeyboardSettings(TestType testType)
            : this()
        {
            TestType = testType;
        }

        [XmlAttribute]
        public TestType TestType { get; set; }

        public List<KeyAssignment> Keys { get; set; }

        /// <summary>
        /// The key the settings screen adds commands to.
        /// </summary>
        [XmlIgnore]
        public Key SelectedKey { get; set; }

        public IEnumerable<Command> GetCommands(Key key)
        {
            KeyAssignment assignment = Keys.FirstOrDefault(n => n.Key == key);
            // A copy is returned, so callers can go on iterating while commands are added or
            // removed. A key without an assignment gives an empty sequence.
            return assignment == null ? Enumerable.Empty<Command>() : assignment.Commands.ToList();
        }

        public void AddCommand(Key key, Command command)
        {
            // An assignment is created on first use. It stays in Keys after its last command is
            // removed.
            KeyAssignment assignment = Keys.FirstOrDefault(n => n.Key == key);
            if (assignment == null)
            {
                assignment = new KeyAssignment { Key = key };
                Keys.Add(assignment);
            }
            // Duplicates are allowed. RemoveCommand takes out only the first match.
            assignment.Commands.Add(command);
            Notify(key);
        }

        public void AddCommandToSelectedKey(Command command)
        {
            // Before SelectedKey is set, commands go to the Key enum's default value.
            AddCommand(SelectedKey, command);
        }

        public void RemoveCommand(Key key, Command command)
        {
            KeyAssignment assignment = Keys.FirstOrDefault(n => n.Key == key);
            // Nothing is notified when the key or command is not found.
            if (assignment == null || !assignment.Commands.Remove(command))
                return;
            Notify(key);
        }

        /// <summary>
        /// Calls the observer whenever the commands of the key change.
        /// </summary>
        public void AddObserver(Key key, Action observer)
        {
            if (!observers.ContainsKey(key))
                observers.Add(key, new List<Action>());
            // An observer added twice is called twice. Observers cannot be removed.
            observers[key].Add(observer);
        }

        private void Notify(Key key)
        {
            List<Action> list;
            // The list is iterated directly, so adding an observer for the same key from inside a
            // callback throws.
            if (observers.TryGetValue(key, out list))
                foreach (Action observer in list)
                    observer();
        }
    }
}
