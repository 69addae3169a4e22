/*
 * Builds a print table of speech-test results: a header caption in row 0, eight fixed caption
 * labels from the designer in rows 0 and 1, and one new cell per value string starting at row 2.
 * Setting Values clears the table, re-adds the fixed labels at their fixed cells, then lays the
 * strings out left to right, wrapping to a new row at the table's column count. SetMode rewrites
 * the captions and column widths for one of two layouts and records the choice in
 * CurrentDisplayMode. CaptionSuffix rebuilds the header caption from the text captured in the
 * constructor.
 */
using System.ComponentModel;
using System.Windows.Forms;

namespace ZALNERO.AUD.AUDTestUIPrint.UI
{
	public partial class SpeechTableWR : System.Windows.Forms.UserControl
	{
		public enum DisplayMode
		{
			Normal,
			US
		}

		public DisplayMode CurrentDisplayMode
		{
			set;
			get;
		}
		string[] vals = null;
		[Category("Data"),
		BrowsableAttribute(true),
		DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		public string[] Values
		{
			get
			{
				return vals;
			}
			set
			{
				vals = value;

				// A null array is stored, but the table keeps whatever cells it already had.
				if (value == null)
					return;

				xTableSpeech.SuspendLayout();
				// Clearing removes cells made by earlier sets; the fixed labels are removed too,
				// so they must be re-added below or the captions vanish.
				xTableSpeech.Controls.Clear();

				#region Changes for Binaural + Ipsi
				// This runs on every set, so it replaces the mode caption that SetMode wrote.
				lblModeValue.Text = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.textAided + " / " + ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.Binaural;
				// Adds labels to first row
				xTableSpeech.Controls.Add(lblPTAValue, 0, 0);
				// Adds labels to second row
				xTableSpeech.Controls.Add(lblTransducerValue, 0, 1);
				xTableSpeech.Controls.Add(lblThresholdValue, 1, 1);
				xTableSpeech.Controls.Add(lblScorePresentedValue, 2, 1);
				xTableSpeech.Controls.Add(lblMaskingValue, 3, 1);
				xTableSpeech.Controls.Add(lblScoreValue, 4, 1);
				xTableSpeech.Controls.Add(lblModeValue, 5, 1);
				xTableSpeech.Controls.Add(listBoxISFValue, 6, 1);
				#endregion

				// Despite the trailing comments, c is the row passed to Controls.Add and r is the
				// column; row 2 is the first row below the fixed labels.
				int c = 2; //rows
				int r = 0; //cols

				for (int i = 0; i < value.Length; i++)
				{
					ZenveNo.UI.Label label = new ZenveNo.UI.Label();
					label.Anchor = AnchorStyles.None;
					label.AutoSize = false;
					label.ForeColor = System.Drawing.Color.Black;
					label.Margin = new Padding(2);
					label.Dock = DockStyle.Fill;
					label.Name = "label" + (i + 1);
					label.PaintType = ZenveNo.UI.Label.PaintTypes.Faces;
					label.BackColor = System.Drawing.Color.White;
					label.Height = 25;

                    // Column 5 shows an icon, or translated text for "SpeechInNoise"; any other
                    // string in that column leaves the cell blank.
                    if (r != 5)
                    {
                        label.Text = value[i];
                    }
                    else
                    {
                        if(value[i] == "Aided")
                        {
                            label.Image = global::ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.Aided_black_16x16;
                        }
                        if (value[i] == "Binaural")
                        {
                            label.Image = global::ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.Binaural_black_16x16;
                        }
                        if (value[i] == "Binaural/Aided")
                        {
                            label.Image = global::ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.binaural_aided;
                        }
                        if (value[i] == "SpeechInNoise")
                        {
                            label.Text = ZALNERO.AUD.AUDTestUIPrint.Properties.Resources.textSpeechInNoise;
                        }
                    }

					label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;

					xTableSpeech.Controls.Add(label, r, c);

					r++;

					// With seven columns, values 0 to 6 fill row 2; after value 6, r becomes 7, so
					// value 7 goes to column 0 of row 3.
					if (r > xTableSpeech.ColumnCount - 1)
					{
						r = 0;
						c++;
					}
				}
				xTableSpeech.ResumeLayout(true);
			}
		}

		/// <summary>
		/// Keeping the designer text means each CaptionSuffix set replaces the earlier suffix
		/// instead of stacking onto it.
		/// </summary>
		string keepForInitNavran = null;
		public string CaptionSuffix
		{
			set
			{
				lblPTAValue.Text = keepForInitNavran + " " + value;
			}
		}

		public SpeechTableWR()
		{
            InitializeComponent();
			#region Changes for Binaural + Ipsi
			// Read after InitializeComponent, so it holds the resource-applied header text.
			keepForInitNavran = lblPTAValue.Text;

			// Six null strings give row 2 six empty cells.
			vals = new string[6];
			this.Values = vals;
			#endregion
		}

        public void SetMode(DisplayMode D)
        {

            switch (D)
            {
                case DisplayMode.Normal://Normal
                    lblTransducerValue.Text=Properties.Resources.textTransducer;
                    lblThresholdValue.Text=Properties.Resources.textWR;
                    lblScorePresentedValue.Text=Properties.Resources.textIntensity;
                    lblMaskingValue.Text=Properties.Resources.textMasking;
                    lblScoreValue.Text=Properties.Resources.textScore;
                    lblModeValue.Text=Properties.Resources.textAided;
                    listBoxISFValue.Text=Properties.Resources.textISF440List;
					// 14.29 is one seventh of 100, giving equal columns when there are seven.
					var s1 = xTableSpeech.ColumnStyles;
					for (int i = 0; i < s1.Count; i++)
					{
						s1[i].SizeType = SizeType.Percent;
						s1[i].Width = 14.29f;
					}
                    this.CurrentDisplayMode = DisplayMode.Normal;
                    break;
                case DisplayMode.US: //US
                    lblTransducerValue.Text="Transducer level";
                    lblThresholdValue.Text="Threshold";
                    lblScorePresentedValue.Text="Intensity";
                    lblMaskingValue.Text="Masking";
                    lblScoreValue.Text="SRT";
                    lblModeValue.Text="Aided";
                    listBoxISFValue.Text="SpeechInNoise";
					var s2 = xTableSpeech.ColumnStyles;
					for (int i = 0; i < s2.Count; i++)
					{
						// Every column but the last gets 12 percent and the last gets 28; with
						// seven columns that totals 100.
						if (i != (s2.Count -1))
						{
							s2[i].SizeType = SizeType.Percent;
							s2[i].Width = 12f;
						}
						else
						{
							s2[i].SizeType = SizeType.Percent;
							s2[i].Width = 28f;
						}
					}
                    this.CurrentDisplayMode = DisplayMode.US;
                    break;
                // Other values change nothing, including CurrentDisplayMode.
                default:
                    break;
            }

        }
	}
}
