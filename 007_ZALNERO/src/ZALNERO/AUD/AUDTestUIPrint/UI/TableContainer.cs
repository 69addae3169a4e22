/*
 * Builds a grid of borderless white labels from a jagged string array and provides helpers to
 * restyle them afterwards. Assigning Data clears the inner table panel and calls generateTheStuff.
 * That method adds one auto-sized style per row and per column and fills the labels array in step
 * with the panel. The font, width and alignment helpers all index into the labels array, so they
 * can only be used once Data holds a non-null array.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;
using System.ComponentModel;

using ZenveNo.UI;
using Label = System.Windows.Forms.Label;

namespace ZALNERO.AUD.AUDTestUIPrint.UI
{
    public class TableContainer : UserControl
    {
        /// <summary>
        /// Setting this rebuilds the whole table and discards every earlier label, so any bold,
        /// width or alignment changes must be applied again afterwards.
        /// </summary>
        [Category("Data")]
        [Browsable(true)]
        public string[][] Data
        {
            get
            {
                return data;
            }
            set
            {
                data = value;

                labels = null;
                tableLayoutPanel1.Controls.Clear();

                tableLayoutPanel1.RowStyles.Clear();
                tableLayoutPanel1.ColumnStyles.Clear();
                generateTheStuff();
            }
        }


        string[][] data;
        /// <summary>
        /// Runs parallel to data and is indexed [row][col]; it stays null while Data is null.
        /// </summary>
        Label[][] labels;

        private System.ComponentModel.IContainer components = null;
        private ZenveNo.UI.TableLayoutPanel tableLayoutPanel1;

        /// <summary>
        /// Replaces the font of each label in the row with a bold copy of its current font, keeping
        /// its family and size.
        /// </summary>
        public void SetRowBold(int row)
        {
            foreach (Label l in labels[row])
            {
                Font ft = new Font(l.Font, FontStyle.Bold);
                l.Font = ft;
            }
        }

        /// <summary>
        /// Gives every column the same fixed pixel width, replacing whatever style each column had
        /// before.
        /// </summary>
        public void SetColumnWidthAll(int width)
        {
            for (int i = 0; i < tableLayoutPanel1.ColumnStyles.Count; i++)
            {
                SetColumnWidth(i, width);
            }
        }

        public void SetColumnWidth(int column, int width)
        {
            tableLayoutPanel1.ColumnStyles[column] =
                new ColumnStyle(SizeType.Absolute, width);
        }

        /// <summary>
        /// Switches all columns to auto-size, then reads the current widths of the first row's
        /// labels. Column 0 keeps its own width, and every other column gets the widest width found
        /// in columns 1 onwards. For first-row widths 120, 40 and 65, the columns end up 120, 65
        /// and 65.
        /// </summary>
        public void SetColumnWidthAllAutoFirstOneLarger()
        {
            int i;

            for (i = 0;
                i < tableLayoutPanel1.ColumnStyles.Count;
                i++)
            {
                tableLayoutPanel1.ColumnStyles[i] =
                    new ColumnStyle(SizeType.AutoSize);
            }

            // With no columns there are no labels to measure, so this returns before labels[0] is
            // indexed.
            if (tableLayoutPanel1.ColumnStyles.Count == 0)
            {
                return;
            }

            int buff = labels[0][0].Width;

            int max = 0;

            for (i = 1;
                i < labels[0].Length;
                i++)
            {
                if (max < labels[0][i].Width)
                {
                    max = labels[0][i].Width;
                }
            }

            SetColumnWidthAll(max);
            SetColumnWidth(0, buff);

        }

        public void SetTextAlignAll(ContentAlignment contentAlignment)
        {
            for (int i = 0; i < labels[0].Length; i++)
            {
                SetTextAlignColumn(i, contentAlignment);
            }
        }

        public void SetTextAlignColumn(int column, ContentAlignment contentAlignment)
        {
            for (int i = 0; i < labels.Length; i++)
            {
                labels[i][column].TextAlign = contentAlignment;
            }
        }

        public TableContainer()
        {
            InitializeComponent();
        }

        private void generateTheStuff()
        {
            tableLayoutPanel1.Controls.Clear();
            tableLayoutPanel1.RowStyles.Clear();
            tableLayoutPanel1.ColumnStyles.Clear();
            if (data == null)
            {
                return;
            }
            // The column count comes from the first row; a missing or null first row gives zero
            // columns.
            int cols = (data.Length > 0 && data[0] != null) ? data[0].Length : 0;
            int rows = data.Length;

            labels = new Label[rows][];

            for (int r = 0; r < labels.Length; r++)
            {
                labels[r] = new Label[cols];
            }


            tableLayoutPanel1.ColumnCount = cols;
            tableLayoutPanel1.RowCount = rows;
            tableLayoutPanel1.AutoSize = true;

            for (int i = 0; i < tableLayoutPanel1.ColumnCount; i++)
            {
                tableLayoutPanel1.ColumnStyles.Add(
                    new ColumnStyle(SizeType.AutoSize));
            }

            for (int i = 0; i < tableLayoutPanel1.RowCount; i++)
            {
                tableLayoutPanel1.RowStyles.Add(
                    new RowStyle(SizeType.AutoSize));
            }


            // Layout is held off while the labels are added, so the panel arranges them once at
            // the end instead of after every Add.
            tableLayoutPanel1.SuspendLayout();

            for (int row = 0; row < data.Length; row++)
            {
                for (int col = 0; col < cols; col++)
                {
                    // A null row or a null cell becomes an empty label, so the grid keeps its
                    // shape.
                    string v = "";
                    if (data[row] != null && data[row][col] != null)
                    {
                        v = data[row][col];
                    }

                    Label newLabel = new Label();
                    newLabel.AutoSize = true;
                    newLabel.BackColor = Color.White;
                    newLabel.BorderStyle = BorderStyle.None;
                    newLabel.Dock = DockStyle.Fill;
                    newLabel.ForeColor = Color.Black;
                    // Each label starts from the control's own font in regular style; SetRowBold
                    // later replaces this font.
                    newLabel.Font = new Font(this.Font, FontStyle.Regular);
                    newLabel.Margin = new Padding(0);

                    newLabel.Text = v;

                    labels[row][col] = newLabel;
                    tableLayoutPanel1.Controls.Add(newLabel, col, row);
                }
            }

            tableLayoutPanel1.ResumeLayout();
            tableLayoutPanel1.PerformLayout();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(TableContainer));
            this.tableLayoutPanel1 = new ZenveNo.UI.TableLayoutPanel();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.BackColor = Color.White;
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // TableContainer
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "TableContainer";
            this.ResumeLayout(false);
        }
    }
}
