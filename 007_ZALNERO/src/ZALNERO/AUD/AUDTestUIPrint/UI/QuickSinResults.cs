/*
 * A WinForms user control that shows a results grid: a header label on the top row, four heading
 * labels on the second row, then one white cell per string in Values. Cells fill left to right and
 * wrap to a new row when the columns run out. Setting Values rebuilds the grid from scratch. The
 * constructor builds the designer layout and then assigns Values once, so the grid shows two blank
 * cells before any data arrives.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Label = ZenveNo.UI.Label;
using TableLayoutPanel = ZenveNo.UI.TableLayoutPanel;

namespace ZALNERO.AUD.AUDTestUIPrint.UI
{
    public class QuickSinResults : UserControl
    {
        private string[] MeasureValues;
        private string AvcText;

        private IContainer components;
        private Label avcValLabel;
        private TableLayoutPanel tableLayoutPanel;
        private Label freqembedValLabel;
        private Label freqembedModeLabel;
        private Label envlNoiseLabel;
        private Label freqembedAvgLabel;

        [Category("Data"), Browsable(true), DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string[] Values
        {
            get { return MeasureValues; }
            set
            {
                // The array is stored before the null check, so assigning null clears the getter
                // but leaves the grid as it was.
                MeasureValues = value;
                if (value == null)
                    return;

                // Fonts are copied at each set, so a change to the control's Font shows only after
                // the next assignment.
                avcValLabel.Font = freqembedAvgLabel.Font = freqembedValLabel.Font = freqembedModeLabel.Font = envlNoiseLabel.Font = Font;

                tableLayoutPanel.SuspendLayout();
                // Clear also removes the fixed labels. Re-adding them places the header at column
                // 0 and the headings on row 1, replacing the designer's positions.
                tableLayoutPanel.Controls.Clear();

                tableLayoutPanel.Controls.Add(avcValLabel, 0, 0);

                tableLayoutPanel.Controls.Add(freqembedAvgLabel, 0, 1);
                tableLayoutPanel.Controls.Add(freqembedValLabel, 1, 1);
                tableLayoutPanel.Controls.Add(freqembedModeLabel, 2, 1);
                tableLayoutPanel.Controls.Add(envlNoiseLabel, 3, 1);

                int rowvar = 2;
                int colvar = 0;

                for (int i = 0; i < value.Length; i++)
                {
                    Label label = new Label();
                    label.Anchor = AnchorStyles.None;
                    label.AutoSize = false;
                    label.ForeColor = Color.Black;
                    label.Margin = new Padding(2);
                    label.Dock = DockStyle.Fill;
                    label.Name = "Label" + ((i + 1));  //use a 1-based index
                    label.PaintType = Label.PaintTypes.BackColor;
                    label.BackColor = Color.White;
                    label.Text = value[i];
                    label.Font = Font;
                    label.TextAlign = ContentAlignment.MiddleCenter;

                    tableLayoutPanel.Controls.Add(label, colvar, rowvar);
                    colvar++;

                    // For example, with four columns, six values fill row 2 at columns 0 to 3,
                    // then row 3 at columns 0 and 1.
                    if (colvar > tableLayoutPanel.ColumnCount - 1)
                    {
                        colvar = 0;
                        rowvar++;

                        //verify that enough row styles exist
                        if (tableLayoutPanel.RowCount <= rowvar)
                        {
                            tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                            tableLayoutPanel.RowCount += 1;
                        }
                    }
                }

                // padding
                tableLayoutPanel.RowStyles.Add(new RowStyle(SizeType.AutoSize));
                tableLayoutPanel.RowCount += 1;

                tableLayoutPanel.ResumeLayout(true);
            }
        }

        public QuickSinResults()
        {
            InitializeComponent();
            AvcText = avcValLabel.Text;
            // Both elements are null, so the two cells are created with null text.
            Values = new string[2];
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(QuickSinResults));
            tableLayoutPanel = new TableLayoutPanel();
            freqembedValLabel = new Label();
            freqembedModeLabel = new Label();
            avcValLabel = new Label();
            freqembedAvgLabel = new Label();
            envlNoiseLabel = new Label();
            tableLayoutPanel.SuspendLayout();
            SuspendLayout();
            // 
            // tableLayoutPanel
            // 
            resources.ApplyResources(tableLayoutPanel, "tableLayoutPanel");
            tableLayoutPanel.Controls.Add(envlNoiseLabel, 3, 2);
            tableLayoutPanel.Controls.Add(freqembedAvgLabel, 0, 2);
            tableLayoutPanel.Controls.Add(freqembedValLabel, 1, 2);
            tableLayoutPanel.Controls.Add(freqembedModeLabel, 2, 2);
            tableLayoutPanel.Controls.Add(avcValLabel, 1, 0);
            tableLayoutPanel.Name = "tableLayoutPanel";
            // 
            // freqembedValLabel
            // 
            freqembedValLabel.BackColor = Color.LightGray;
            resources.ApplyResources(freqembedValLabel, "freqembedValLabel");
            freqembedValLabel.ForeColor = Color.Black;
            freqembedValLabel.Name = "freqembedValLabel";
            freqembedValLabel.PaintType = Label.PaintTypes.BackColor;
            freqembedValLabel.RequiredIndicatorAlign = ContentAlignment.TopRight;
            freqembedValLabel.Trim = false;
            // 
            // freqembedModeLabel
            // 
            freqembedModeLabel.BackColor = Color.LightGray;
            resources.ApplyResources(freqembedModeLabel, "freqembedModeLabel");
            freqembedModeLabel.ForeColor = Color.Black;
            freqembedModeLabel.Name = "freqembedModeLabel";
            freqembedModeLabel.PaintType = Label.PaintTypes.BackColor;
            freqembedModeLabel.RequiredIndicatorAlign = ContentAlignment.TopRight;
            freqembedModeLabel.Trim = false;
            // 
            // avcValLabel
            // 
            avcValLabel.BackColor = Color.LightGray;
            tableLayoutPanel.SetColumnSpan(avcValLabel, 9);
            resources.ApplyResources(avcValLabel, "avcValLabel");
            avcValLabel.ForeColor = Color.Black;
            avcValLabel.Name = "avcValLabel";
            avcValLabel.PaintType = Label.PaintTypes.BackColor;
            avcValLabel.RequiredIndicatorAlign = ContentAlignment.TopRight;
            avcValLabel.Trim = false;
            // 
            // freqembedAvgLabel
            // 
            freqembedAvgLabel.BackColor = Color.LightGray;
            resources.ApplyResources(freqembedAvgLabel, "freqembedAvgLabel");
            freqembedAvgLabel.ForeColor = Color.Black;
            freqembedAvgLabel.Name = "freqembedAvgLabel";
            freqembedAvgLabel.PaintType = Label.PaintTypes.BackColor;
            freqembedAvgLabel.RequiredIndicatorAlign = ContentAlignment.TopRight;
            freqembedAvgLabel.Trim = false;
            // 
            // envlNoiseLabel
            // 
            envlNoiseLabel.BackColor = Color.LightGray;
            resources.ApplyResources(envlNoiseLabel, "envlNoiseLabel");
            envlNoiseLabel.ForeColor = Color.Black;
            envlNoiseLabel.Name = "envlNoiseLabel";
            envlNoiseLabel.PaintType = Label.PaintTypes.BackColor;
            envlNoiseLabel.RequiredIndicatorAlign = ContentAlignment.TopRight;
            envlNoiseLabel.Trim = false;
            // 
            // QuickSinResults
            // 
            resources.ApplyResources(this, "$this");
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(tableLayoutPanel);
            Name = "QuickSinResults";
            tableLayoutPanel.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
