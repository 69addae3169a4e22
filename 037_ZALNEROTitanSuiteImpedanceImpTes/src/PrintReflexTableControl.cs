using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Text;
using System.Linq;
using System.Windows.Forms;
using ZenveNo.GeneralSuiteAndModuleInterface;
using ZenveNo.UI;
using ZALNERO.Imp.ImpCommon;
using ZALNERO.Imp.ImpCommon.Enums;
using ZALNERO.Imp.ImpSettingsData.Settings.Dictionaries;
using ZALNERO.Imp.ImpTestData;
using ZALNERO.Titan.Suite.Impedance.ImpTestUIPrint.Properties;

namespace ZALNERO.Titan.Suite.Impedance.ImpTestUIPrint.ReflexTable
{
    /// <summary>
    /// Printable table of acoustic reflex results: a title line, a header row, then one row per
    /// stimulus/output row of the reflex matrix for each ear in EarSide. Call SetTableData before
    /// DrawTable, since DrawTable enumerates TableRowData without a null check.
    /// </summary>
    public class PrintReflexTableControl : PrintReflexControl
    {
        #region Private data members
        /// <summary>
        /// Subheaders index for Ipsilateral.
        /// </summary>
        private const int IpsilateralSubheaderIndex = 3;

        /// <summary>
        /// Subheaders index for Contralateral.
        /// </summary>
        private const int ContralateralSubheaderIndex = 4;

        /// <summary>
        /// Subheaders index for Special.
        /// </summary>
        private const int SpecialSubheaderIndex = 1;
        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// the collection of rows in the table.
        /// </summary>
        private List<ReflexTableRow> reflexTableRows;

        /// <summary>
        /// the row data. this is the data that contains the data. constant for each row.
        /// </summary>
        private List<List<string>> tableRowData;

        /// <summary>
        /// The output of the row.
        /// </summary>
        private List<Output> rowOutputTypes;

        /// <summary>
        /// The stimulus level of the row.
        /// </summary>
        private List<Stimulus> rowStimulusLevels;

        /// <summary>
        /// the reflex test result row.
        /// </summary>
        private List<ReflexLabalMode> rowThresholdResults;

        /// <summary>
        /// the reflex table helper. this helper performs the required jobs for the reflex table.
        /// </summary>
        private ReflexTableHelper reflexTableHelper;

        /// <summary>
        /// The row factory.
        /// </summary>
        private ReflexTableElementFactory reflexTableElementFactory;

        #region Properties
        /// <summary>
        /// gets the collection of reflex rows.
        /// </summary>
        public List<ReflexTableRow> ReflexTableRows
        {
            get { return this.reflexTableRows; }

            set { this.reflexTableRows = value; }
        }

        /// <summary>
        /// gets the table row data.
        /// </summary>
        public List<List<string>> TableRowData
        {
            get { return this.tableRowData; }

            set { this.tableRowData = value; }
        }

        /// <summary>
        /// Holds the output type of each row.
        /// </summary>
        public List<Output> RowOutputTypes
        {
            get { return this.rowOutputTypes; }

            set { this.rowOutputTypes = value; }
        }

        /// <summary>
        /// Rows Stimulus list.
        /// </summary>
        public List<Stimulus> RowStimulusLevels
        {
            get { return this.rowStimulusLevels; }

            set { this.rowStimulusLevels = value; }
        }

        /// <summary>
        /// flat array keeping the information about which one of tests has results.
        /// </summary>
        public List<ReflexLabalMode> RowThresholdResults
        {
            get { return this.rowThresholdResults; }

            set { this.rowThresholdResults = value; }
        }

        /// <summary>
        /// gets the reflex table helper.
        /// </summary>
        public ReflexTableHelper ReflexTableHelper
        {
            get { return this.reflexTableHelper; }
            private set { this.reflexTableHelper = value; }
        }

        /// <summary>
        /// Gets the row factory.
        /// </summary>
        public ReflexTableElementFactory ReflexTableElementFactory
        {
            get { return this.reflexTableElementFactory; }
            private set { this.reflexTableElementFactory = value; }
        }

        /// <summary>
        /// Gets the header texts.
        /// </summary>
        public List<string> HeaderTexts { get; set; }

        /// <summary>
        /// Gets the header font.
        /// </summary>
        public Font HeaderFont { get; private set; }

        /// <summary>
        /// Gets the cell font.
        /// </summary>
        public Font CellFont { get; private set; }
        #endregion
        #region Constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="PrintReflexTableControl"/> class.
        /// </summary>
        public PrintReflexTableControl()
        {
            this.InitializeComponent();

            // User-painted, double-buffered and transparent so the table can be drawn onto a print
            // surface without a background fill or flicker.
            this.SetStyle(ControlStyles.OptimizedDoubleBuffer, true);
            this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
            this.SetStyle(ControlStyles.UserPaint, true);
            this.SetStyle(ControlStyles.SupportsTransparentBackColor, true);

            this.ReflexTableRows = new List<ReflexTableRow>();
            
            this.HeaderTexts = new List<string>
            {
                Resources.ReflexTableHeader1,
                Resources.ReflexTableHeader2,
                Resources.ReflexTableHeader3,
                Resources.ReflexTableHeader4
            };

            // Headers get the same one-space padding as the body cells in DrawTable, so header and
            // cell text line up in each column.
            this.HeaderTexts = this.HeaderTexts.PadWithSpaces(1).ToList();

            this.HeaderFont = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Bold);
            this.CellFont = new Font(FontFamily.GenericSansSerif, 10, FontStyle.Regular);

            // ColumnCount must match the four header texts and the four values built per row in
            // SetTableData (ear, stimulated side, type, level).
            this.ReflexTableElementFactory = new ReflexTableElementFactory
            {
                CellFont = this.CellFont,
                HeaderFont = this.HeaderFont,
                ColumnCount = 4
            };
        }
        #endregion
        #region Public methods
        /// <summary>
        /// Draws the table.
        /// </summary>
        /// <param name="graphics">The graphics.</param>
        /// <param name="position">The position.</param>
        public void DrawTable(Graphics graphics, Point position)
        {
            // Rows are rebuilt on every draw; without clearing, repeated draws would stack old
            // rows below the new ones.
            this.ReflexTableRows.Clear();

            // calculating the title bounds.
            Point processingPos = new Point(position.X + 1, position.Y);

            // One pixel is taken off the width because drawing starts one pixel right of position,
            // which keeps the right border inside the control.
            var size = new Size(Size.Width - 1, Size.Height);


            // The title gets a 6 px padding height; the returned value is the measured text height
            // plus that padding, and the next element starts below it.
            int titleHeight = this.DrawReflexControlTitle(graphics, processingPos, new Size(size.Width, 6));
            processingPos = new Point(processingPos.X, processingPos.Y + titleHeight);

            // The title height is reused as the table size height passed to the helper; only the
            // widths from CalculateCellSizes are relied on, since row heights are set from
            // measured text below.
            var headerHeight = titleHeight;
            var tableSize = new Size(size.Width, headerHeight);
                
            // initialize the helper.
            this.ReflexTableHelper = new ReflexTableHelper(graphics, 4, this.HeaderTexts, this.HeaderFont);
            var cellSizes = this.ReflexTableHelper.CalculateCellSizes(tableSize);

            // create the header row.
            var headerRow = this.ReflexTableElementFactory.CreateReflexTableHeaderRow(processingPos, cellSizes);
            {
                headerRow.RowData = this.HeaderTexts;
                // The header height follows its tallest wrapped text plus 6 px padding, so long
                // localized headers do not clip.
                headerRow.Size = new Size(headerRow.Size.Width, headerRow.MeasureElementHeight(graphics) + 6);
                headerRow.DrawElement(graphics);
                processingPos = new Point(processingPos.X, processingPos.Y + headerRow.Size.Height);
            }
                
            // The first pass only measures: every row is created and measured so all rows can
            // share the height of the tallest one.
            var totalHeight = 0;
            // add the rows from the matrix now.
            foreach (var testData in this.TableRowData)
            {
                var tableRow = this.ReflexTableElementFactory.CreateReflexTableRow(processingPos, cellSizes);
                tableRow.RowData = testData.PadWithSpaces(1).ToList();
                totalHeight = Math.Max(totalHeight, tableRow.MeasureElementHeight(graphics) + 6);

                this.ReflexTableRows.Add(tableRow);
            }

            // position and draw the rows with the max height.
            foreach (var reflexTableRow in this.ReflexTableRows)
            {
                // The second pass sets the final positions. Every row is created at the same
                // starting point, so a row's measured height cannot move the rows below it until
                // this loop runs.
                reflexTableRow.Position = processingPos;
                reflexTableRow.Size = new Size(reflexTableRow.Size.Width, totalHeight);
                reflexTableRow.DrawElement(graphics);
                processingPos = new Point(processingPos.X, processingPos.Y + totalHeight);
            }
        }

        /// <summary>
        /// Sets the test data.
        /// </summary>
        /// <param name="testData">The test data.</param>
        public void SetTableData(ReflexTestData testData)
        {
            // The pressure level is set before the rows are built so the title, drawn later from
            // GetPressureLevel, matches this data.
            this.SetPressureLevel(testData);
            // The row list is reset on every call. With EarSide.Both, left rows come first and
            // right rows are appended after them. Any other EarSide value leaves the table empty.
            this.TableRowData = new List<List<string>>();

            switch (this.EarSide)
            {
                case EarSide.Left:
                case EarSide.Right:
                    this.SetTableData(testData, this.EarSide);
                    break;
                case EarSide.Both:
                    // for the left side.
                    this.SetTableData(testData, EarSide.Left);

                    // for the right side.
                    this.SetTableData(testData, EarSide.Right);

                    break;

            }
        }

        /// <summary>
        /// sets the table data.
        /// </summary>
        /// <param name="reflexMatrix">the reflex test data</param>
        /// <param name="earside">the earside</param>
        private void SetTableData(ReflexTestData reflexMatrix, EarSide earside)
        {
            ReflexMatrixData matrixData = reflexMatrix.GetReflexMatrixData(earside);
            // These lists are replaced on each ear pass, so after a Both call they hold only the
            // right ear's values.
            this.RowOutputTypes = matrixData.GetRowsOutputList();
            this.RowStimulusLevels = matrixData.GetRowsStimulusList();

            List<int> levels = matrixData.GetColumnsLevelList();

            // gets the B-ER detected matrix.
            var uiReflex = matrixData.GetReflexDetectedMatrix(earside);

            // Entries in uiReflex are overwritten with Ok or Problem as each cell is inspected, so
            // the detected matrix is mutated in place.
            for (int testRowIndex = 0; testRowIndex < uiReflex.Count; testRowIndex++)
            {
                var row = uiReflex[testRowIndex];
                var cellValues = new List<string>();
                bool addValuesAnyway = false;

                // determining the side.
                cellValues.Add(earside.ToString());

                // determining the sound heading.
                cellValues.Add(this.RowOutputTypes[testRowIndex] == Output.Ipsilateral
                    ? earside.ToString()
                    : earside == EarSide.Right ? EarSide.Left.ToString() : EarSide.Right.ToString()); 

                // determining the type heading.
                cellValues.Add(string.Format("{0} {1}", 
                    StimulusDictionary.GetStimulusText(this.RowStimulusLevels[testRowIndex]).Trim(), 
                    this.RowOutputTypes[testRowIndex] == Output.Ipsilateral
                        ? Resources.Ipsi
                        : Resources.Contra));

                // now set the row data.
                for (int data = 0; data < row.Count; data++)
                {
                    // A NotFound cell ends the scan: the level column shows that cell's level and
                    // the remaining cells are not examined. Example: NotFound at index 2 with
                    // levels {80, 90, 100} gives "100 dB HL" only if index 2 maps to 100, i.e.
                    // levels[data] picks the level of that column.
                    if (row[data] == ReflexLabalMode.NotFound)
                    {
                        // set values for the headings and unwind the loop. this row cannot have results.
                        cellValues.Add(string.Format("{0} {1}", levels[data], Resources.DbHL));
                        addValuesAnyway = true;
                        break;
                    }

                    var testData = matrixData.GetTestData(testRowIndex, data);

                    // there is an item in that cell. we should be able to detect a value.
                    if (testData != null)
                    {
                        // if the testdata has data for this ear, set the appropriate data in it.
                        row[data] = testData.HasData(earside) ? ReflexLabalMode.Ok : ReflexLabalMode.Problem;
                    }
                    else
                    {
                        // cell doesn't exist in matrix, so it did not test in this level.
                        row[data] = ReflexLabalMode.Problem;
                    }
                }

                // Without a NotFound cell, the level column shows "did not test" when every cell
                // is Problem, and otherwise always the last column level. An empty row also counts
                // as all Problem. levels.Last() throws if the level list is empty.
                if (!addValuesAnyway)
                {
                    // all of the items are at problem. means that there is no results.
                    cellValues.Add(row.All(m => m == ReflexLabalMode.Problem)
                        ? Resources.DidNotTest
                        : string.Format("{0} {1}", levels.Last(), Resources.DbHL));
                }

                this.TableRowData.Add(cellValues);
            }
        }

        /// <summary>
        /// gets the reflex control title.
        /// </summary>
        /// <returns>the reflex title.</returns>
        protected override string GetReflexControlTitle()
        {
            return string.Format(
                "{0} ({1}: {2} {3}, {4}: {5} {6})",
               Resources.Reflex,
               Resources.StringProbeToneFreqSmall,
               this.GetFreqProbeToneFrequency(),
               Resources.Hz,
               Resources.PressureTextShort,
               this.GetPressureLevel(),
               Resources.DaPa);
        }

        /// <summary>
        /// Draws the reflex control title.
        /// </summary>
        /// <param name="g">The graphics.</param>
        /// <param name="o">The position</param>
        /// <param name="s">The size.</param>
        /// <returns>the height of the title</returns>
        private int DrawReflexControlTitle(Graphics g, Point o, Size s)
        {
            // The title font is created on each draw and is not disposed here.
            var titleFont = new Font(FontFamily.GenericSansSerif, 14, FontStyle.Regular);
            string reflexTitle = this.GetReflexControlTitle();

            // The title height is the measured text height plus the extra height in s.Height, e.g.
            // 22 px of text + 6 = 28 returned.
            var  titleHeight = Convert.ToInt32(g.MeasureString(reflexTitle, titleFont).Height) + s.Height;

            // The draw rectangle is taller than the returned height by s.Height (here 6 + 28 =
            // 34), so the centered text sits a little lower than the middle of the reserved band.
            Shapes.DrawText(
                g,
                new Rectangle(o, new Size(s.Width, s.Height + titleHeight)),
                reflexTitle,
                titleFont,
                ContentAlignment.MiddleCenter,
                Color.Black,
                HotkeyPrefix.None);

            return titleHeight;
        }
        #endregion
        #region Dispose
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion
        #region Design
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PrintReflexTableControl));
            this.SuspendLayout();
            // 
            // PrintReflexTableControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.Transparent;
            this.Name = "PrintReflexTableControl";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
