/*
 * Stores an on/off flag and a level for IMonitor. Both are plain values with no checks or events,
 * and callers set and read them directly in any order.
 */
using System.Security.Cryptography;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralHardware.HitRem;


namespace HitRemMonitoring
{
    internal class LevelMonitor : IMonitor
    {
        #region Реализация IMonitor
        private bool active;
        private double level;
        /// <summary>
        /// NoInlining keeps each accessor a real call that the JIT does not fold into its caller,
        /// and values pass straight through unchecked.
        /// </summary>
        public bool Active {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return active; }[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set { active = value; } }
        public double Level {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get { return level; }[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]set { level = value; } }
        #endregion
    }
}
