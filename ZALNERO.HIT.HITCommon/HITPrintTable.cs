using System;

namespace ZALNERO.HIT.HITCommon
{
    /// <summary>
    /// Which tables of a test are printed.
    /// </summary>
    public enum HITPrintTable
    {
        All,
        NotSet,
        ALL
    }
}
