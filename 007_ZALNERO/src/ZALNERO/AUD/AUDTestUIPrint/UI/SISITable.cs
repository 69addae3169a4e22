/*
 * A user control that lays out a grid of bordered text cells in a table layout panel. Fixed grey
 * header labels sit in column 0 and row 1. The strings assigned to Values fill white cells in
 * columns 1 to 11, starting at row 2. Setting Values rebuilds the panel's contents, and each
 * resize resets the column widths.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALNERO.AUD.AUDTestUIPrint.UI {
	public class SISITable : System.Windows.Forms.UserControl {
		/// <summary>
		/// Holds the last array assigned to Values. When that array is null it is still stored
		/// here, but the grid is left as it was.
		/// </summary>
		private string[] m_Values;
		private System.ComponentModel.IContainer components;
		private ZenveNo.UI.TableLayoutPanel tableLayoutPanel1;
		private ZenveNo.UI.Label speechStimuliLabel;
		private ZenveNo.UI.Label label1;
		private ZenveNo.UI.Label label2;
		private ZenveNo.UI.Label label3;
		private ZenveNo.UI.Label label11;
		private ZenveNo.UI.Label label10;
		private ZenveNo.UI.Label label9;
		private ZenveNo.UI.Label label8;
		private ZenveNo.UI.Label label7;
		private ZenveNo.UI.Label label6;
		private ZenveNo.UI.Label label5;
		private ZenveNo.UI.Label label4;
		private ZenveNo.UI.Label label13;
		private ZenveNo.UI.Label additionalNotesLabel;
		private ZenveNo.UI.Label noiseStimuliReproductionMethodLabel;

		[Browsable(true)]
		[DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
		[System.ComponentModel.Category("Data")]
		public string[] Values {
			get { return this.m_Values; }
			set {
				this.m_Values = value;
				if (value != null) {
					// Clearing drops the previous value cells and the header labels alike, so the
					// headers are re-added at the same cells InitializeComponent gives them.
					this.tableLayoutPanel1.Controls.Clear();
					this.tableLayoutPanel1.Controls.Add(this.speechStimuliLabel, 0, 3);
					this.tableLayoutPanel1.Controls.Add(this.additionalNotesLabel, 0, 0);
					this.tableLayoutPanel1.Controls.Add(this.noiseStimuliReproductionMethodLabel, 0, 1);
					this.tableLayoutPanel1.Controls.Add(this.label1, 1, 1);
					this.tableLayoutPanel1.Controls.Add(this.label2, 2, 1);
					this.tableLayoutPanel1.Controls.Add(this.label3, 3, 1);
					this.tableLayoutPanel1.Controls.Add(this.label4, 4, 1);
					this.tableLayoutPanel1.Controls.Add(this.label5, 5, 1);
					this.tableLayoutPanel1.Controls.Add(this.label6, 6, 1);
					this.tableLayoutPanel1.Controls.Add(this.label7, 7, 1);
					this.tableLayoutPanel1.Controls.Add(this.label8, 8, 1);
					this.tableLayoutPanel1.Controls.Add(this.label9, 9, 1);
					this.tableLayoutPanel1.Controls.Add(this.label10, 10, 1);
					this.tableLayoutPanel1.Controls.Add(this.label11, 11, 1);
					this.tableLayoutPanel1.Controls.Add(this.label13, 0, 2);
					// Value cells fill row by row, eleven per row. Index 0 lands at (column 1, row
					// 2), index 10 at (11, 2), and index 11 wraps to (1, 3).
					int row = 2;
					int column = 1;
					for (int i = 0; i < value.Length; i++) {
						ZenveNo.UI.Label l = new ZenveNo.UI.Label();
						l.Anchor = System.Windows.Forms.AnchorStyles.None;
						l.AutoSize = false;
						l.ForeColor = System.Drawing.Color.Black;
						l.Margin = new System.Windows.Forms.Padding(2);
						l.Dock = System.Windows.Forms.DockStyle.Fill;
						l.Name = "label" + (i + 1);
						l.PaintType = ZenveNo.UI.Label.PaintTypes.BorderOnly;
						l.BackColor = System.Drawing.Color.White;
						l.Text = value[i];
						l.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
						tableLayoutPanel1.Controls.Add(l, column, row);
						column++;
						if (column > 11) {
							column = 1;
							row++;
						}
					}
				}
			}
		}
		public SISITable() {
			this.InitializeComponent();
			// InitializeComponent must run first because the Values setter uses the panel and
			// header labels. The 22 null strings give two rows of empty cells.
			this.Values = new string[22];
		}

		/// <summary>
		/// Column 0 gets a fixed 80 pixels and every other column gets 8 percent of the remaining
		/// width. Layout is suspended so the panel recomputes only once.
		/// </summary>
		protected override void OnResize(EventArgs e) {
			this.tableLayoutPanel1.SuspendLayout();
			this.tableLayoutPanel1.ColumnStyles.Clear();
			System.Windows.Forms.ColumnStyle cs = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 80);
			this.tableLayoutPanel1.ColumnStyles.Add(cs);
			for (int i = 1; i < this.tableLayoutPanel1.ColumnCount; i++) {
				cs = new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 8);
				this.tableLayoutPanel1.ColumnStyles.Add(cs);
			}
			this.tableLayoutPanel1.ResumeLayout();
			base.OnResize(e);
		}

		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Header labels take their text, size and position from the control's resources, and
		/// additionalNotesLabel spans 12 columns across row 0.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SISITable));
			this.label11 = new ZenveNo.UI.Label();
			this.label10 = new ZenveNo.UI.Label();
			this.label9 = new ZenveNo.UI.Label();
			this.label8 = new ZenveNo.UI.Label();
			this.label7 = new ZenveNo.UI.Label();
			this.label6 = new ZenveNo.UI.Label();
			this.label5 = new ZenveNo.UI.Label();
			this.label4 = new ZenveNo.UI.Label();
			this.tableLayoutPanel1 = new ZenveNo.UI.TableLayoutPanel();
			this.speechStimuliLabel = new ZenveNo.UI.Label();
			this.additionalNotesLabel = new ZenveNo.UI.Label();
			this.noiseStimuliReproductionMethodLabel = new ZenveNo.UI.Label();
			this.label1 = new ZenveNo.UI.Label();
			this.label2 = new ZenveNo.UI.Label();
			this.label3 = new ZenveNo.UI.Label();
			this.label13 = new ZenveNo.UI.Label();
			this.tableLayoutPanel1.SuspendLayout();
			this.SuspendLayout();
			resources.ApplyResources(this.label11, "label11");
			this.label11.BackColor = System.Drawing.Color.LightGray;
			this.label11.ForeColor = System.Drawing.Color.Black;
			this.label11.Name = "label11";
			this.label11.PaintType = ZenveNo.UI.Label.PaintTypes.BorderOnly;
			this.label11.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			resources.ApplyResources(this.label10, "label10");
			this.label10.BackColor = System.Drawing.Color.LightGray;
			this.label10.ForeColor = System.Drawing.Color.Black;
			this.label10.Name = "label10";
			this.label10.PaintType = ZenveNo.UI.Label.PaintTypes.BorderOnly;
			this.label10.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			resources.ApplyResources(this.label9, "label9");
			this.label9.BackColor = System.Drawing.Color.LightGray;
			this.label9.ForeColor = System.Drawing.Color.Black;
			this.label9.Name = "label9";
			this.label9.PaintType = ZenveNo.UI.Label.PaintTypes.BorderOnly;
			this.label9.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			resources.ApplyResources(this.label8, "label8");
			this.label8.BackColor = System.Drawing.Color.LightGray;
			this.label8.ForeColor = System.Drawing.Color.Black;
			this.label8.Name = "label8";
			this.label8.PaintType = ZenveNo.UI.Label.PaintTypes.BorderOnly;
			this.label8.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			resources.ApplyResources(this.label7, "label7");
			this.label7.BackColor = System.Drawing.Color.LightGray;
			this.label7.ForeColor = System.Drawing.Color.Black;
			this.label7.Name = "label7";
			this.label7.PaintType = ZenveNo.UI.Label.PaintTypes.BorderOnly;
			this.label7.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			resources.ApplyResources(this.label6, "label6");
			this.label6.BackColor = System.Drawing.Color.LightGray;
			this.label6.ForeColor = System.Drawing.Color.Black;
			this.label6.Name = "label6";
			this.label6.PaintType = ZenveNo.UI.Label.PaintTypes.BorderOnly;
			this.label6.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			resources.ApplyResources(this.label5, "label5");
			this.label5.BackColor = System.Drawing.Color.LightGray;
			this.label5.ForeColor = System.Drawing.Color.Black;
			this.label5.Name = "label5";
			this.label5.PaintType = ZenveNo.UI.Label.PaintTypes.BorderOnly;
			this.label5.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			resources.ApplyResources(this.label4, "label4");
			this.label4.BackColor = System.Drawing.Color.LightGray;
			this.label4.ForeColor = System.Drawing.Color.Black;
			this.label4.Name = "label4";
			this.label4.PaintType = ZenveNo.UI.Label.PaintTypes.BorderOnly;
			this.label4.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
			this.tableLayoutPanel1.Controls.Add(this.speechStimuliLabel, 0, 3);
			this.tableLayoutPanel1.Controls.Add(this.additionalNotesLabel, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.noiseStimuliReproductionMethodLabel, 0, 1);
			this.tableLayoutPanel1.Controls.Add(this.label1, 1, 1);
			this.tableLayoutPanel1.Controls.Add(this.label2, 2, 1);
			this.tableLayoutPanel1.Controls.Add(this.label3, 3, 1);
			this.tableLayoutPanel1.Controls.Add(this.label4, 4, 1);
			this.tableLayoutPanel1.Controls.Add(this.label5, 5, 1);
			this.tableLayoutPanel1.Controls.Add(this.label6, 6, 1);
			this.tableLayoutPanel1.Controls.Add(this.label7, 7, 1);
			this.tableLayoutPanel1.Controls.Add(this.label8, 8, 1);
			this.tableLayoutPanel1.Controls.Add(this.label9, 9, 1);
			this.tableLayoutPanel1.Controls.Add(this.label10, 10, 1);
			this.tableLayoutPanel1.Controls.Add(this.label11, 11, 1);
			this.tableLayoutPanel1.Controls.Add(this.label13, 0, 2);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			resources.ApplyResources(this.speechStimuliLabel, "speechStimuliLabel");
			this.speechStimuliLabel.BackColor = System.Drawing.Color.LightGray;
			this.speechStimuliLabel.ForeColor = System.Drawing.Color.Black;
			this.speechStimuliLabel.Name = "speechStimuliLabel";
			this.speechStimuliLabel.PaintType = ZenveNo.UI.Label.PaintTypes.BorderOnly;
			this.speechStimuliLabel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			resources.ApplyResources(this.additionalNotesLabel, "additionalNotesLabel");
			this.additionalNotesLabel.BackColor = System.Drawing.Color.LightGray;
			this.tableLayoutPanel1.SetColumnSpan(this.additionalNotesLabel, 12);
			this.additionalNotesLabel.ForeColor = System.Drawing.Color.Black;
			this.additionalNotesLabel.Name = "additionalNotesLabel";
			this.additionalNotesLabel.PaintType = ZenveNo.UI.Label.PaintTypes.BorderOnly;
			this.additionalNotesLabel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			resources.ApplyResources(this.noiseStimuliReproductionMethodLabel, "noiseStimuliReproductionMethodLabel");
			this.noiseStimuliReproductionMethodLabel.BackColor = System.Drawing.Color.LightGray;
			this.noiseStimuliReproductionMethodLabel.ForeColor = System.Drawing.Color.Black;
			this.noiseStimuliReproductionMethodLabel.Name = "noiseStimuliReproductionMethodLabel";
			this.noiseStimuliReproductionMethodLabel.PaintType = ZenveNo.UI.Label.PaintTypes.BorderOnly;
			this.noiseStimuliReproductionMethodLabel.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			resources.ApplyResources(this.label1, "label1");
			this.label1.BackColor = System.Drawing.Color.LightGray;
			this.label1.ForeColor = System.Drawing.Color.Black;
			this.label1.Name = "label1";
			this.label1.PaintType = ZenveNo.UI.Label.PaintTypes.BorderOnly;
			this.label1.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			resources.ApplyResources(this.label2, "label2");
			this.label2.BackColor = System.Drawing.Color.LightGray;
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.Name = "label2";
			this.label2.PaintType = ZenveNo.UI.Label.PaintTypes.BorderOnly;
			this.label2.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			resources.ApplyResources(this.label3, "label3");
			this.label3.BackColor = System.Drawing.Color.LightGray;
			this.label3.ForeColor = System.Drawing.Color.Black;
			this.label3.Name = "label3";
			this.label3.PaintType = ZenveNo.UI.Label.PaintTypes.BorderOnly;
			this.label3.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			resources.ApplyResources(this.label13, "label13");
			this.label13.BackColor = System.Drawing.Color.LightGray;
			this.label13.ForeColor = System.Drawing.Color.Black;
			this.label13.Name = "label13";
			this.label13.PaintType = ZenveNo.UI.Label.PaintTypes.BorderOnly;
			this.label13.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.tableLayoutPanel1);
			this.Name = "SISITable";
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.ResumeLayout(false);
		}
	}
}
