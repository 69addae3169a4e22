using System;

namespace REMCommon
{
    /// <summary>
    /// The pauses between the sweeps of a continuous measurement the settings' scroll bar offers:
    /// 0 to 10.8 seconds in steps of 100 ms (the value is kept in milliseconds).
    /// </summary>
    public class SweepDelayList
    {
        private const int Step = 100;

        private const int LastIndex = 108;

        public int GetSweepDelay(int index)
        {
            return Math.Max(0, Math.Min(LastIndex, index)) * Step;
        }

        public int GetIndexForSweepDelay(int sweepDelay)
        {
            return Math.Max(0, Math.Min(LastIndex, (int)Math.Round((double)sweepDelay / Step)));
        }
    }
}
