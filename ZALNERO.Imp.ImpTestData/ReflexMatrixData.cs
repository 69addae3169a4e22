namespace ZALNERO.Imp.ImpTestData
{
    using System.Collections.Generic;
    using System.Linq;
    using ZenveNo.GeneralSuiteAndModuleInterface;
    using ZALNERO.Imp.ImpCommon.Enums;

    /// <summary>
    /// The reflex result matrix: a row per stimulus (with its output side), a column per level.
    /// A cell holds the measurement made there (or none), and each ear has its own detection
    /// state per cell.
    /// </summary>
    public class ReflexMatrixData
    {
        private readonly List<Output> rowOutputs = new List<Output>();
        private readonly List<Stimulus> rowStimuli = new List<Stimulus>();
        private readonly List<int> columnLevels = new List<int>();
        private readonly Dictionary<int, ReflexCellData> cells = new Dictionary<int, ReflexCellData>();
        private readonly Dictionary<EarSide, List<List<ReflexLabalMode>>> detected = new Dictionary<EarSide, List<List<ReflexLabalMode>>>();

        public ReflexMatrixData()
        {
        }

        public ReflexMatrixData(IEnumerable<Output> rowOutputs, IEnumerable<Stimulus> rowStimuli, IEnumerable<int> columnLevels)
        {
            this.rowOutputs.AddRange(rowOutputs);
            this.rowStimuli.AddRange(rowStimuli);
            this.columnLevels.AddRange(columnLevels);
        }

        public List<Output> GetRowsOutputList()
        {
            return this.rowOutputs.ToList();
        }

        public List<Stimulus> GetRowsStimulusList()
        {
            return this.rowStimuli.ToList();
        }

        public List<int> GetColumnsLevelList()
        {
            return this.columnLevels.ToList();
        }

        /// <summary>
        /// The ear's detection state of every cell, by row then column. Cells never marked are Ok.
        /// The lists returned are the matrix's own, so changes to them stay.
        /// </summary>
        public List<List<ReflexLabalMode>> GetReflexDetectedMatrix(EarSide earSide)
        {
            List<List<ReflexLabalMode>> matrix;
            if (!this.detected.TryGetValue(earSide, out matrix))
            {
                matrix = this.rowOutputs.Select(row => this.columnLevels.Select(level => ReflexLabalMode.Ok).ToList()).ToList();
                this.detected[earSide] = matrix;
            }
            return matrix;
        }

        /// <summary>
        /// Marks a cell for the ear (e.g. NotFound at the level the reflex threshold was found).
        /// </summary>
        public void SetReflexDetected(EarSide earSide, int row, int column, ReflexLabalMode mode)
        {
            this.GetReflexDetectedMatrix(earSide)[row][column] = mode;
        }

        /// <summary>
        /// The measurement of a cell, or null when none was made there.
        /// </summary>
        public ReflexCellData GetTestData(int row, int column)
        {
            ReflexCellData cell;
            return this.cells.TryGetValue(this.CellKey(row, column), out cell) ? cell : null;
        }

        public void SetTestData(int row, int column, ReflexCellData cell)
        {
            this.cells[this.CellKey(row, column)] = cell;
        }

        private int CellKey(int row, int column)
        {
            return row * this.columnLevels.Count + column;
        }
    }
}
