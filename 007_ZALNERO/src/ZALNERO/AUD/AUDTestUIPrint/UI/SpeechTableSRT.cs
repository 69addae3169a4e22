/*
 * Shows a printable table of speech-test results: a title row, a row of column headers and then
 * result rows filled from the string array given to Values. The constructor builds the designer
 * controls, captures the title label's designer text as the base for the header, and assigns an
 * empty five-item array to Values, which moves the headers into their runtime rows. SetMode
 * switches the header captions and column widths between two layouts. HeaderLabel only composes
 * the header text; PTAlabel changes when TitleLabelText is set afterwards.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALNERO.AUD.AUDTestUIPrint.UI
{
    public class SpeechTableSRT : UserControl
    {
        #region ctor, dispose & helpers
        public SpeechTableSRT()
        {
            this.InitializeComponent();
            // Both fields start from the designer text, so TitleLabelText works even if
            // HeaderLabel is never set.
            this.initialText = this.headerLabel = this.PTAlabel.Text;
            // A five-item array of nulls creates one row of five empty cells.
            string[] t = new string[5];
            this.Values = t;
        }

        public enum DisplayMode
        {
            Normal,
            US
        }

        public DisplayMode CurrentDisplayMode { get; set; }

        /// <summary>
        /// Values outside the two named modes fall to the default branch and change nothing,
        /// including CurrentDisplayMode.
        /// </summary>
        public void SetMode(DisplayMode D)
        {
            switch (D)
            {
                case DisplayMode.Normal:
                    {
                        this.tdtLabel.Text = Properties.Resources.textTransducer;
                        this.ttLabel.Text = Properties.Resources.textTestType;
                        this.intensityLabel.Text = Properties.Resources.textIntensity;
                        this.maskingLabel.Text = Properties.Resources.textMasking;
                        this.aidedLabel.Text = Properties.Resources.textAided;
                        this.isFiveAVGLabel.Text = Properties.Resources.textISF440List;

                        //set ratios for columns
                        var cs = this.speechTableLayoutPanel.ColumnStyles;
                        // Every column gets the same share; with six columns that is about 100
                        // percent in total.
                        for (int i = 0; i < cs.Count; i++)
                        {
                            cs[i].SizeType = SizeType.Percent;
                            cs[i].Width = 16.66f;
                        }
                        this.CurrentDisplayMode = DisplayMode.Normal;
                        break;
                    }
                case DisplayMode.US:
                    {
                        this.tdtLabel.Text = "Transdutor";
                        this.ttLabel.Text = "Tipo de Teste";
                        this.intensityLabel.Text = "Intensidade";
                        this.maskingLabel.Text = "Mascaramento";
                        this.aidedLabel.Text = "Com Aparelho?";
                        this.isFiveAVGLabel.Text = "MEDIA ISF440";

                        //set ratios for columns
                        var cs = this.speechTableLayoutPanel.ColumnStyles;
                        // The last column is widened; with six columns, five at 14.6 plus one at
                        // 27 gives exactly 100 percent.
                        for (int i = 0; i < cs.Count; i++)
                        {
                            if (i != cs.Count - 1)
                            {
                                cs[i].SizeType = SizeType.Percent;
                                cs[i].Width = 14.6f;
                            }
                            else
                            {
                                cs[i].SizeType = SizeType.Percent;
                                cs[i].Width = 27f;
                            }
                        }
                        this.CurrentDisplayMode = DisplayMode.US;
                        break;
                    }
                default:
                    break;

            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(SpeechTableSRT));
            this.speechTableLayoutPanel = new ZenveNo.UI.TableLayoutPanel();
            this.tdtLabel = new ZenveNo.UI.Label();
            this.ttLabel = new ZenveNo.UI.Label();
            this.intensityLabel = new ZenveNo.UI.Label();
            this.maskingLabel = new ZenveNo.UI.Label();
            this.aidedLabel = new ZenveNo.UI.Label();
            this.PTAlabel = new ZenveNo.UI.Label();
            this.isFiveAVGLabel = new ZenveNo.UI.Label();
            this.speechTableLayoutPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // speechTableLayoutPanel
            // 
            resources.ApplyResources(this.speechTableLayoutPanel, "speechTableLayoutPanel");
            this.speechTableLayoutPanel.Controls.Add(this.tdtLabel, 0, 2);
            this.speechTableLayoutPanel.Controls.Add(this.ttLabel, 1, 2);
            this.speechTableLayoutPanel.Controls.Add(this.intensityLabel, 2, 2);
            this.speechTableLayoutPanel.Controls.Add(this.maskingLabel, 3, 2);
            this.speechTableLayoutPanel.Controls.Add(this.aidedLabel, 4, 2);
            this.speechTableLayoutPanel.Controls.Add(this.PTAlabel, 0, 0);
            this.speechTableLayoutPanel.Controls.Add(this.isFiveAVGLabel, 5, 2);
            this.speechTableLayoutPanel.Name = "speechTableLayoutPanel";
            // 
            // tdtLabel
            // 
            resources.ApplyResources(this.tdtLabel, "tdtLabel");
            this.tdtLabel.BackColor = Color.LightGray;
            this.tdtLabel.BorderColor = Color.FromArgb(60, 0, 0, 0);
            this.tdtLabel.BorderWidth = 1f;
            this.tdtLabel.ForeColor = Color.Black;
            this.tdtLabel.Name = "tdtLabel";
            this.tdtLabel.PaintType = ZenveNo.UI.Label.PaintTypes.Solid;
            this.tdtLabel.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // ttLabel
            // 
            resources.ApplyResources(this.ttLabel, "ttLabel");
            this.ttLabel.BackColor = Color.LightGray;
            this.ttLabel.BorderColor = Color.FromArgb(60, 0, 0, 0);
            this.ttLabel.BorderWidth = 1f;
            this.ttLabel.ForeColor = Color.Black;
            this.ttLabel.Name = "ttLabel";
            this.ttLabel.PaintType = ZenveNo.UI.Label.PaintTypes.Solid;
            this.ttLabel.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // intensityLabel
            // 
            resources.ApplyResources(this.intensityLabel, "intensityLabel");
            this.intensityLabel.BackColor = Color.LightGray;
            this.intensityLabel.BorderColor = Color.FromArgb(60, 0, 0, 0);
            this.intensityLabel.BorderWidth = 1f;
            this.intensityLabel.ForeColor = Color.Black;
            this.intensityLabel.Name = "intensityLabel";
            this.intensityLabel.PaintType = ZenveNo.UI.Label.PaintTypes.Solid;
            this.intensityLabel.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // maskingLabel
            // 
            resources.ApplyResources(this.maskingLabel, "maskingLabel");
            this.maskingLabel.BackColor = Color.LightGray;
            this.maskingLabel.BorderColor = Color.FromArgb(60, 0, 0, 0);
            this.maskingLabel.BorderWidth = 1f;
            this.maskingLabel.ForeColor = Color.Black;
            this.maskingLabel.Name = "maskingLabel";
            this.maskingLabel.PaintType = ZenveNo.UI.Label.PaintTypes.Solid;
            this.maskingLabel.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // aidedLabel
            // 
            resources.ApplyResources(this.aidedLabel, "aidedLabel");
            this.aidedLabel.BackColor = Color.LightGray;
            this.aidedLabel.BorderColor = Color.FromArgb(60, 0, 0, 0);
            this.aidedLabel.BorderWidth = 1f;
            this.aidedLabel.ForeColor = Color.Black;
            this.aidedLabel.Name = "aidedLabel";
            this.aidedLabel.PaintType = ZenveNo.UI.Label.PaintTypes.Solid;
            this.aidedLabel.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // PTAlabel
            // 
            resources.ApplyResources(this.PTAlabel, "PTAlabel");
            this.PTAlabel.BackColor = Color.LightGray;
            this.PTAlabel.BorderColor = Color.FromArgb(60, 0, 0, 0);
            this.PTAlabel.BorderWidth = 1f;
            this.speechTableLayoutPanel.SetColumnSpan(this.PTAlabel, 14);
            this.PTAlabel.ForeColor = Color.Black;
            this.PTAlabel.Name = "PTAlabel";
            this.PTAlabel.PaintType = ZenveNo.UI.Label.PaintTypes.Solid;
            this.PTAlabel.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // isFiveAVGLabel
            // 
            resources.ApplyResources(this.isFiveAVGLabel, "isFiveAVGLabel");
            this.isFiveAVGLabel.BackColor = Color.LightGray;
            this.isFiveAVGLabel.BorderColor = Color.FromArgb(60, 0, 0, 0);
            this.isFiveAVGLabel.BorderWidth = 1f;
            this.isFiveAVGLabel.ForeColor = Color.Black;
            this.isFiveAVGLabel.Name = "isFiveAVGLabel";
            this.isFiveAVGLabel.PaintType = ZenveNo.UI.Label.PaintTypes.Solid;
            this.isFiveAVGLabel.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // SpeechTableSRT
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.speechTableLayoutPanel);
            this.Name = "SpeechTableSRT";
            resources.ApplyResources(this, "$this");
            this.speechTableLayoutPanel.ResumeLayout(false);
            this.speechTableLayoutPanel.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
        #region Fields
        /// <summary>
        /// Holds the array most recently given to Values, including null.
        /// </summary>
        string[] values;
        /// <summary>
        /// The title label's designer text, kept so that each HeaderLabel value is appended to it
        /// rather than to an earlier suffix.
        /// </summary>
        string initialText;
        private IContainer components;
        private ZenveNo.UI.Label PTAlabel;
        private ZenveNo.UI.TableLayoutPanel speechTableLayoutPanel;
        private ZenveNo.UI.Label tdtLabel;
        private ZenveNo.UI.Label ttLabel;
        private ZenveNo.UI.Label intensityLabel;
        private ZenveNo.UI.Label maskingLabel;
        private ZenveNo.UI.Label aidedLabel;
        private ZenveNo.UI.Label isFiveAVGLabel;
        #endregion
        #region Properties

        [Browsable(true)]
        [Category("Data")]
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string[] Values
        {
            get { return values; }
            set
            {
                // The field is updated before the null check, so null clears Values but leaves the
                // table as it was.
                values = value;

                if (value == null) return;

                speechTableLayoutPanel.SuspendLayout();

                //clear the controls (start from zero)
                speechTableLayoutPanel.Controls.Clear();

                //Set texts
                this.aidedLabel.Text = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.textAided + "/" + ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.Binaural;

                //add the static texts
                speechTableLayoutPanel.Controls.Add(this.PTAlabel, 0, 0);
                // The designer puts these headers in row 2; they move to row 1 here, directly
                // under the title in row 0.
                speechTableLayoutPanel.Controls.Add(this.tdtLabel, 0, 1);
                speechTableLayoutPanel.Controls.Add(this.ttLabel, 1, 1);
                speechTableLayoutPanel.Controls.Add(this.intensityLabel, 2, 1);
                speechTableLayoutPanel.Controls.Add(this.maskingLabel, 3, 1);
                speechTableLayoutPanel.Controls.Add(this.aidedLabel, 4, 1);
                speechTableLayoutPanel.Controls.Add(this.isFiveAVGLabel, 5, 1);

                //add the labels
                int r = 2; //ROW
                int c = 0; //COLUMN
                // Items fill the table row by row, starting at row 2. For example, with six
                // columns, item 6 wraps to column 0 of row 3.
                for (int n = 0; n < value.Length; n++)
                {
                    var l = new ZenveNo.UI.Label()
                    {
                        Anchor = AnchorStyles.None,
                        AutoSize = false,
                        ForeColor = Color.Black,
                        Margin = new Padding(2),
                        Dock = DockStyle.Fill,
                        Name = "rOOlabel" + (n + 1),
                        PaintType = ZenveNo.UI.Label.PaintTypes.Solid,
                        BackColor = Color.White,
                        Height = 25
                    };

                    // Column 4 shows an icon chosen by matching the item against resource strings,
                    // not its text. If nothing matches, the cell stays empty. If several checks
                    // match, the later one wins. Only the speech-in-noise value is shown as text.
                    if (c == 4)
                    {
                        if (value[n] == ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.textAided)
                            l.Image = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.Aided_black_16x16;
                        if (value[n] == ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.Binaural)
                            l.Image = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.Binaural_black_16x16;
                        if (value[n] == ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.Language)
                            l.Image = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.binaural_aided;
                        if(value[n] == ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.textSpeechInNoise)
                            l.Text = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.textSpeechInNoise;
                    }
                    else
                    {
                        l.Text = value[n];
                    }

                    l.TextAlign = ContentAlignment.MiddleCenter;

                    speechTableLayoutPanel.Controls.Add(l, c, r);
                    c = c + 1;
                    // Wrapping uses the panel's ColumnCount, so the number of items per row
                    // follows the designer layout and not the six headers.
                    if (c > speechTableLayoutPanel.ColumnCount - 1)
                    {
                        c = 0;
                        r = r + 1;
                    }
                }

                // Passing true applies the layout that was deferred while all the cells were
                // added.
                speechTableLayoutPanel.ResumeLayout(true);
                
            }
        }

        public string TitleLabelText
        {
            // Uses whatever headerLabel holds at that moment, so HeaderLabel has to be set first
            // to affect the title.
            set { this.PTAlabel.Text = headerLabel + ": " + value; }
        }
        string headerLabel;
        public string HeaderLabel
        {
            set 
            {
                // The check compares value with the composed header and not with the last raw
                // value, so it seldom returns early.
                if(this.headerLabel ==value) return;
                // For example, with "L" the header becomes the initial text followed by " (L)". An
                // empty string brings back the initial text alone.
                this.headerLabel =this.initialText + (value != "" ? " (" + value + ")" : "");
            }
        }
        #endregion
    }
}
