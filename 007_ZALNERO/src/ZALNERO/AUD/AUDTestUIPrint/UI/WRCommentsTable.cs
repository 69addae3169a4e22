/*
 * Shows a fixed comments table with a grey header across both columns, three grey captions down
 * the left and three white value cells beside them; the caption text comes from resources.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Printing;

using ZenveNo.UI;
using System.ComponentModel;

namespace ZALNERO.AUD.AUDTestUIPrint.UI
{
    public class WRCommentsTable : UserControl
    {
        [Browsable(true),
        Category("Data"),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        public string[] Values
        {
            get
            {
                return values;
            }
            // The array is always stored, but the labels change only when it has exactly three
            // entries, which go to l22, l10 and lComments in that order; any other length leaves
            // the old text.
            set
            {
                values = value;

                if (value != null && values.Length == 3)
                {
                    l22.Text = value[0];
                    l10.Text = value[1];
                    lComments.Text = value[2];
                }
            }
        }
        string[] values;

        private System.ComponentModel.IContainer components = null;
        private ZenveNo.UI.TableLayoutPanel tableLayoutPanel1;
        private ZenveNo.UI.Label lHeader;
        private ZenveNo.UI.Label lCaption1;
        private ZenveNo.UI.Label lCaption2;
        private ZenveNo.UI.Label lCaption3;
        private ZenveNo.UI.Label l22;
        private ZenveNo.UI.Label l10;
        private ZenveNo.UI.Label lComments;


        public WRCommentsTable()
        {
            InitializeComponent();

            // Starts Values as a three-entry array of nulls, so the getter returns an array before
            // any caller assigns one.
            Values = new string[3];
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
            ComponentResourceManager resources = new ComponentResourceManager(typeof(WRCommentsTable));
            this.tableLayoutPanel1 = new ZenveNo.UI.TableLayoutPanel();
            this.lHeader = new ZenveNo.UI.Label();
            this.lCaption1 = new ZenveNo.UI.Label();
            this.lCaption2 = new ZenveNo.UI.Label();
            this.lCaption3 = new ZenveNo.UI.Label();
            this.l22 = new ZenveNo.UI.Label();
            this.l10 = new ZenveNo.UI.Label();
            this.lComments = new ZenveNo.UI.Label();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            resources.ApplyResources(this.tableLayoutPanel1, "tableLayoutPanel1");
            this.tableLayoutPanel1.Controls.Add(this.lHeader, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.lCaption1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.lCaption2, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.lCaption3, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.l22, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.l10, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lComments, 1, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // lHeader
            // 
            resources.ApplyResources(this.lHeader, "lHeader");
            this.lHeader.BackColor = Color.LightGray;
            this.tableLayoutPanel1.SetColumnSpan(this.lHeader, 2);
            this.lHeader.ForeColor = Color.Black;
            this.lHeader.Name = "lHeader";
            this.lHeader.PaintType = ZenveNo.UI.Label.PaintTypes.Normal;
            this.lHeader.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // lCaption1
            // 
            resources.ApplyResources(this.lCaption1, "lCaption1");
            this.lCaption1.BackColor = Color.LightGray;
            this.lCaption1.ForeColor = Color.Black;
            this.lCaption1.Name = "lCaption1";
            this.lCaption1.PaintType = ZenveNo.UI.Label.PaintTypes.Normal;
            this.lCaption1.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // lCaption2
            // 
            resources.ApplyResources(this.lCaption2, "lCaption2");
            this.lCaption2.BackColor = Color.LightGray;
            this.lCaption2.ForeColor = Color.Black;
            this.lCaption2.Name = "lCaption2";
            this.lCaption2.PaintType = ZenveNo.UI.Label.PaintTypes.Normal;
            this.lCaption2.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // lCaption3
            // 
            resources.ApplyResources(this.lCaption3, "lCaption3");
            this.lCaption3.BackColor = Color.LightGray;
            this.lCaption3.ForeColor = Color.Black;
            this.lCaption3.Name = "lCaption3";
            this.lCaption3.PaintType = ZenveNo.UI.Label.PaintTypes.Normal;
            this.lCaption3.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // l22
            // 
            resources.ApplyResources(this.l22, "l22");
            this.l22.BackColor = Color.White;
            this.l22.ForeColor = Color.Black;
            this.l22.Name = "l22";
            this.l22.PaintType = ZenveNo.UI.Label.PaintTypes.Normal;
            this.l22.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // l10
            // 
            resources.ApplyResources(this.l10, "l10");
            this.l10.BackColor = Color.White;
            this.l10.ForeColor = Color.Black;
            this.l10.Name = "l10";
            this.l10.PaintType = ZenveNo.UI.Label.PaintTypes.Normal;
            this.l10.RequiredIndicatorAlign = ContentAlignment.TopRight;
            // 
            // lComments
            // 
            resources.ApplyResources(this.lComments, "lComments");
            this.lComments.BackColor = Color.White;
            this.lComments.ForeColor = Color.Black;
            this.lComments.Name = "lComments";
            this.lComments.PaintType = ZenveNo.UI.Label.PaintTypes.Normal;
            this.lComments.RequiredIndicatorAlign = ContentAlignment.TopLeft;
            // 
            // WRCommentsTable
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = AutoScaleMode.None;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "WRCommentsTable";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
        }
    }
}
