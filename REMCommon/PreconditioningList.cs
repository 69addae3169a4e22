using System;

namespace REMCommon
{
    /// <summary>
    /// The preconditioning times the settings' scroll bar offers: 0 to 12 seconds in steps of
    /// 100 ms (the value is kept in milliseconds).
    /// </summary>
    public class PreconditioningList
    {
        private const int Step = 100;

        private const int LastIndex = 120;

        public int GetPreconditioning(int index)
        {
            return Math.Max(0, Math.Min(LastIndex, index)) * Step;
        }

        public int GetIndexForPreconditioning(int preconditioning)
        {
            return Math.Max(0, Math.Min(LastIndex, (int)Math.Round((double)preconditioning / Step)));
        }
    }
}
