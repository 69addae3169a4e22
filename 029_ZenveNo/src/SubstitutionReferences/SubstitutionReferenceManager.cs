/*
 * Keeps reference data for each input/output transducer pair. Each pair maps to one entry holding
 * an opaque byte payload and a sorted table of levels. The levels are keyed by signal type plus
 * either a frequency or a label. StoreReference creates or updates entries, the lookup methods
 * read them back, and the delete methods drop one pair or all of them. A missing pair or level
 * yields false, null or 0, except in GetReferenceData, which throws.
 */
using System;
using System.Collections.Generic;
using System.Text;
using ZenveNo.GeneralHardware.HitRem;

namespace SubstitutionReferences
{
    class SubstitutionReferenceManager : ISubstitutionReferenceManager
    {
        /// <summary>
        /// Lookups build a fresh TransducerPairKey each time, so finding an entry relies on that
        /// key type's equality and hash code rather than on reusing an instance.
        /// </summary>
        Dictionary<TransducerPairs.TransducerPairKey, ReferenceEntry> references = new Dictionary<TransducerPairs.TransducerPairKey, ReferenceEntry>();

        /// <summary>
        /// Returns false as soon as the pair is missing or any single frequency lacks a level. An
        /// existing pair with an empty frequency list returns true.
        /// </summary>
        public bool HasAllSignals(InputTransducer input, OutputTransducer output, SignalType signal, IEnumerable<int> frequencies, string label)
        {
            ReferenceEntry entry;
            if (!references.TryGetValue(new TransducerPairs.TransducerPairKey(input, output), out entry)) return false;
            foreach (int frequency in frequencies) if (!entry.HasLevel(signal, frequency, label)) return false;
            return true;
        }

        public void DeleteSubstitutionReference(InputTransducer input, OutputTransducer output) { references.Remove(new TransducerPairs.TransducerPairKey(input, output)); }

        public void DeleteSubstitutionReference() { references.Clear(); }

        public void StoreReference(InputTransducer input, OutputTransducer output, byte[] data, SignalType signal, IEnumerable<int> frequencies, string label, double level) {
            TransducerPairs.TransducerPairKey key = new TransducerPairs.TransducerPairKey(input, output);
            ReferenceEntry entry;
            // A new pair gets an empty entry before the payload and levels are written, so later
            // lookups of this pair find it even if no level is set.
            if (!references.TryGetValue(key, out entry)) { if (data == null) references.Clear(); entry = new ReferenceEntry(); references.Add(key, entry); }
            // The payload is replaced on every store, even with null, while levels stored earlier
            // under other keys stay in place.
            entry.SetPayload(data);
            // Without a frequency list, the level is filed under the label at frequency 0.
            // Otherwise it is written once per frequency with a null label. For example,
            // frequencies 500 and 1000 with level -3 give keys (signal, 500, null) and (signal,
            // 1000, null), both holding -3.
            if (frequencies == null) { entry.SetLevel(signal, label, level); return; }
            foreach (int frequency in frequencies) entry.SetLevel(signal, frequency, level);
        }

        public byte[] GetReferenceData(InputTransducer input, OutputTransducer output) {
            ReferenceEntry entry;
            // Unlike FindReferenceData, an unknown pair is an error here and is thrown as an
            // ArgumentException with a message from the resource table.
            if (!references.TryGetValue(new TransducerPairs.TransducerPairKey(input, output), out entry)) throw new ArgumentException(StringLookup.ResourceStrings.GetString(4918));
            return entry.GetPayload();
        }

        public byte[] FindReferenceData(InputTransducer input, OutputTransducer output) {
            ReferenceEntry entry;
            if (!references.TryGetValue(new TransducerPairs.TransducerPairKey(input, output), out entry)) return null;
            return entry.GetPayload();
        }

        /// <summary>
        /// Reads only label-keyed levels at frequency 0. It returns 0 both for a missing pair and
        /// for a missing level, so a stored 0 looks the same as none.
        /// </summary>
        public double GetReferenceLevel(InputTransducer input, OutputTransducer output, SignalType signal, string label) {
            ReferenceEntry entry;
            if (references.TryGetValue(new TransducerPairs.TransducerPairKey(input, output), out entry)) return entry.GetLevel(signal, label);
            return 0;
        }

        class ReferenceEntry
        {
            byte[] payload;
            /// <summary>
            /// SortedList matches keys through ReferenceKey.CompareTo, so two keys count as equal
            /// when that comparison returns 0, not by reference.
            /// </summary>
            SortedList<ReferenceKey, double> levels = new SortedList<ReferenceKey, double>();

            public byte[] GetPayload() { return payload; }

            public void SetPayload(byte[] data) { payload = data; }

            public void SetLevel(SignalType signal, int frequency, double level) {
                ReferenceKey key = new ReferenceKey(signal, frequency, null);
                // ContainsKey guards Add, which throws on a duplicate key, and an existing key is
                // overwritten through the indexer.
                if (!levels.ContainsKey(key)) levels.Add(key, level); else levels[key] = level;
            }

            public void SetLevel(SignalType signal, string label, double level) {
                ReferenceKey key = new ReferenceKey(signal, 0, label);
                if (!levels.ContainsKey(key)) levels.Add(key, level); else levels[key] = level;
            }

            public bool HasLevel(SignalType signal, int frequency, string label) { return levels.ContainsKey(new ReferenceKey(signal, frequency, label)); }

            public double GetLevel(SignalType signal, string label) {
                ReferenceKey key = new ReferenceKey(signal, 0, label);
                if (levels.ContainsKey(key)) return levels[key];
                return 0;
            }
        }

        class ReferenceKey : IComparable<ReferenceKey>
        {
            public readonly SignalType Signal;
            public readonly int Frequency;
            public readonly string Label;

            public ReferenceKey(SignalType signal, int frequency, string label) { Signal = signal;Frequency = frequency;Label = label; }

            /// <summary>
            /// Keys are ordered by signal first. When the two keys' labels differ, the label
            /// decides. Otherwise the frequency decides, so two keys with
            /// null labels match only on signal and frequency.
            /// </summary>
            public int CompareTo(ReferenceKey other) {
                if (Signal != other.Signal) return Signal.CompareTo(other.Signal);
                // Here != compares string contents. CompareOrdinal puts a null label before any
                // non-null one, so frequency-keyed levels sort ahead of label-keyed levels of the
                // same signal.
                if (Label != other.Label) return string.CompareOrdinal(Label, other.Label);
                // Reached only when the labels are equal. For example, (A, 500, null) sorts before
                // (A, 1000, null).
                return Frequency.CompareTo(other.Frequency);
            }
        }
    }
}
