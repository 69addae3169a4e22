namespace ZALNERO.Imp.ImpTestData
{
    using System.Collections.Generic;
    using ZenveNo.GeneralSuiteAndModuleInterface;

    /// <summary>
    /// Results of a reflex test: the probe tone and the pressure it ran at, and a result matrix
    /// per ear.
    /// </summary>
    public class ReflexTestData
    {
        private readonly Dictionary<EarSide, ReflexMatrixData> matrices = new Dictionary<EarSide, ReflexMatrixData>();

        /// <summary>
        /// Probe tone frequency in Hz.
        /// </summary>
        public int ProbeToneFrequency { get; set; }

        /// <summary>
        /// Pressure the reflexes were measured at, in daPa.
        /// </summary>
        public int Pressure { get; set; }

        public void SetReflexMatrixData(EarSide earSide, ReflexMatrixData matrixData)
        {
            this.matrices[earSide] = matrixData;
        }

        /// <summary>
        /// The ear's result matrix; an ear without one gives an empty matrix.
        /// </summary>
        public ReflexMatrixData GetReflexMatrixData(EarSide earSide)
        {
            ReflexMatrixData matrixData;
            return this.matrices.TryGetValue(earSide, out matrixData) ? matrixData : new ReflexMatrixData();
        }
    }
}
