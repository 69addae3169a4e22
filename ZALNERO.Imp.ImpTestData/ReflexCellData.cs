namespace ZALNERO.Imp.ImpTestData
{
    using System.Collections.Generic;
    using ZenveNo.GeneralSuiteAndModuleInterface;

    /// <summary>
    /// The measurement of one reflex matrix cell: the ears a result was recorded for.
    /// </summary>
    public class ReflexCellData
    {
        private readonly HashSet<EarSide> earsWithData;

        public ReflexCellData(params EarSide[] earsWithData)
        {
            this.earsWithData = new HashSet<EarSide>(earsWithData);
        }

        /// <summary>
        /// True when a result was recorded for that ear (Both only when recorded as Both).
        /// </summary>
        public bool HasData(EarSide earSide)
        {
            return this.earsWithData.Contains(earSide);
        }
    }
}
