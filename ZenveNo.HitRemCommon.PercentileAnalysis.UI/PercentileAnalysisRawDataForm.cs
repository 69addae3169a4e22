using System.Collections.Generic;
using System.Globalization;
using System.Windows.Forms;
using ZenveNo.GeneralSuiteAndModuleInterface;

namespace ZenveNo.HitRemCommon.PercentileAnalysis.UI
{
    /// <summary>
    /// Shows the spectra a percentile analysis was made of: a row a frequency, a column a time
    /// window (the REM curve list's percentile details).
    /// </summary>
    public class PercentileAnalysisRawDataForm : Form
    {
        public PercentileAnalysisRawDataForm(PercentileAnalysisData data)
        {
            StartPosition = FormStartPosition.CenterScreen;
            DataGridView grid = new DataGridView { Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, RowHeadersVisible = false };
            List<List<XYPoint>> spectra = data.DataMeasurement.RawData;
            grid.Columns.Add("f", "Hz");
            for (int i = 0; i < spectra.Count; i++)
            {
                // Column headers count windows from 1, so window 0 is headed "1".
                grid.Columns.Add("w" + i, (i + 1).ToString(CultureInfo.CurrentCulture));
            }
            // The row count follows the first spectrum. With no spectra the grid keeps only the Hz
            // column and has no rows.
            int rows = spectra.Count > 0 ? spectra[0].Count : 0;
            for (int r = 0; r < rows; r++)
            {
                object[] cells = new object[spectra.Count + 1];
                // Every row takes its frequency from the first spectrum, whichever column the
                // values come from.
                cells[0] = spectra[0][r].X;
                for (int i = 0; i < spectra.Count; i++)
                {
                    // A shorter spectrum leaves its cells empty instead of throwing. Points beyond
                    // the first spectrum's length are never shown.
                    cells[i + 1] = r < spectra[i].Count ? (object)spectra[i][r].Y : null;
                }
                grid.Rows.Add(cells);
            }
            Controls.Add(grid);
        }
    }
}
