using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using ZALNERO.AUD.AUDCommon.Enums;

namespace ZALNERO.AUD.SettingsData.KeyboardHandling
{
    /// <summary>
    /// A command a key gives: its id and, for a cycling command, the ids it steps through.
    /// </summary>
    public class Command
    {
        private readonly List<CommandIds> iterators = new List<CommandIds>();

        public Command()
        {
        }

        public Command(CommandIds id)
        {
            Id = id;
        }

        public Command(CommandIds id, IEnumerable<CommandIds> iterators)
        {
            Id = id;
            this.iterators.AddRange(iterators);
        }

        [XmlAttribute]
        public CommandIds Id { get; set; }

        [XmlArrayItem("Iterator")]
        public List<CommandIds> Iterators
        {
            get { return iterators; }
        }

        public event Action<CommandIds> IteratorAdded;

        public event Action<CommandIds> IteratorRemoved;

        public void AddIterator(CommandIds commandId)
        {
            if (iterators.Contains(commandId))
                return;
            iterators.Add(commandId);
            if (IteratorAdded != null)
                IteratorAdded(commandId);
        }

        public void RemoveIterator(CommandIds commandId)
        {
            if (!iterators.Remove(commandId))
                return;
            if (IteratorRemoved != null)
                IteratorRemoved(commandId);
        }

        /// <summary>
        /// The iterator after the current one, the first after the last; the first when the
        /// current one is not among them; the command's own id when it has none.
        /// </summary>
        public CommandIds GetNextIterator(CommandIds current)
        {
            return GetNextIterator(current, iterators);
        }

        /// <summary>
        /// As above, stepping only through the iterators that are also available.
        /// </summary>
        public CommandIds GetNextIterator(CommandIds current, IEnumerable<CommandIds> available)
        {
            List<CommandIds> cycle = iterators.Where(available.Contains).ToList();
            if (cycle.Count == 0)
                return Id;
            int index = cycle.IndexOf(current);
            return cycle[(index + 1) % cycle.Count];
        }
    }
}
