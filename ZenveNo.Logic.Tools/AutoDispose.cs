using System;
using System.Collections.Generic;

namespace ZenveNo.Logic.Tools
{
    /// <summary>
    /// Process-wide list of objects still to be disposed: an object registers itself with Add and
    /// unregisters with Remove when it is disposed; Cleanup, called as a program ends, disposes
    /// whatever is still registered, the most recently added first.
    /// </summary>
    public static class AutoDispose
    {
        private static readonly object SyncRoot = new object();
        private static readonly Dictionary<int, IDisposable> Items = new Dictionary<int, IDisposable>();
        private static int nextId;

        /// <summary> Registers the object and returns the id to pass to Remove. </summary>
        public static int Add(IDisposable item)
        {
            lock (SyncRoot)
            {
                int id = ++nextId;
                Items.Add(id, item);
                return id;
            }
        }

        /// <summary> Unregisters the object with this id; an unknown id is ignored. </summary>
        public static void Remove(int id)
        {
            lock (SyncRoot)
            {
                Items.Remove(id);
            }
        }

        public static void Cleanup()
        {
            List<int> ids;
            lock (SyncRoot)
            {
                ids = new List<int>(Items.Keys);
            }
            ids.Sort();
            ids.Reverse();
            foreach (int id in ids)
            {
                IDisposable item;
                lock (SyncRoot)
                {
                    if (!Items.TryGetValue(id, out item))
                    {
                        continue;
                    }
                    Items.Remove(id);
                }
                item.Dispose();
            }
        }
    }
}
