namespace ZALNERO.AUD.AUDTestUIPrint.UI
{
    partial class SymbolTable
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SymbolTable));
            this.rowLabel1 = new ZenveNo.UI.Label();
            this.rowLabel2 = new ZenveNo.UI.Label();
            this.groupLabel1 = new ZenveNo.UI.Label();
            this.columnLabel7 = new ZenveNo.UI.Label();
            this.pictureBox = new System.Windows.Forms.PictureBox();
            this.rowLabel3 = new ZenveNo.UI.Label();
            this.columnLabel2 = new ZenveNo.UI.Label();
            this.groupLabel2 = new ZenveNo.UI.Label();
            this.columnLabel1 = new ZenveNo.UI.Label();
            this.columnLabel4 = new ZenveNo.UI.Label();
            this.groupLabel3 = new ZenveNo.UI.Label();
            this.columnLabel3 = new ZenveNo.UI.Label();
            this.columnLabel6 = new ZenveNo.UI.Label();
            this.groupLabel4 = new ZenveNo.UI.Label();
            this.columnLabel5 = new ZenveNo.UI.Label();
            this.columnLabel8 = new ZenveNo.UI.Label();
            this.columnLabel9 = new ZenveNo.UI.Label();
            this.groupLabel5 = new ZenveNo.UI.Label();
            this.columnLabel10 = new ZenveNo.UI.Label();
            this.columnLabel11 = new ZenveNo.UI.Label();
            this.groupLabel6 = new ZenveNo.UI.Label();
            this.columnLabel12 = new ZenveNo.UI.Label();
            this.panel = new ZenveNo.UI.Panel();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // rowLabel1
            // 
            resources.ApplyResources(this.rowLabel1, ResourceRoot.StringLookup.GetString(15736));
            this.rowLabel1.ForeColor = System.Drawing.Color.Black;
            this.rowLabel1.MinimumSize = new System.Drawing.Size(0, 20);
            this.rowLabel1.Name = ResourceRoot.StringLookup.GetString(15752);
            this.rowLabel1.PaintType = ZenveNo.UI.Label.PaintTypes.Ellipse;
            this.rowLabel1.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // rowLabel2
            // 
            resources.ApplyResources(this.rowLabel2, ResourceRoot.StringLookup.GetString(15768));
            this.rowLabel2.ForeColor = System.Drawing.Color.Black;
            this.rowLabel2.MinimumSize = new System.Drawing.Size(0, 20);
            this.rowLabel2.Name = ResourceRoot.StringLookup.GetString(15784);
            this.rowLabel2.PaintType = ZenveNo.UI.Label.PaintTypes.Ellipse;
            this.rowLabel2.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupLabel1
            // 
            resources.ApplyResources(this.groupLabel1, ResourceRoot.StringLookup.GetString(15800));
            this.groupLabel1.ForeColor = System.Drawing.Color.Black;
            this.groupLabel1.Name = ResourceRoot.StringLookup.GetString(15816);
            this.groupLabel1.PaintType = ZenveNo.UI.Label.PaintTypes.Ellipse;
            this.groupLabel1.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // columnLabel7
            // 
            resources.ApplyResources(this.columnLabel7, ResourceRoot.StringLookup.GetString(15832));
            this.columnLabel7.ForeColor = System.Drawing.Color.Black;
            this.columnLabel7.MinimumSize = new System.Drawing.Size(20, 0);
            this.columnLabel7.Name = ResourceRoot.StringLookup.GetString(15850);
            this.columnLabel7.PaintType = ZenveNo.UI.Label.PaintTypes.Ellipse;
            this.columnLabel7.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // pictureBox
            // 
            this.pictureBox.BackColor = System.Drawing.Color.Gray;
            resources.ApplyResources(this.pictureBox, ResourceRoot.StringLookup.GetString(15868));
            this.pictureBox.Name = ResourceRoot.StringLookup.GetString(15906);
            this.pictureBox.TabStop = false;
            // 
            // rowLabel3
            // 
            resources.ApplyResources(this.rowLabel3, ResourceRoot.StringLookup.GetString(15944));
            this.rowLabel3.ForeColor = System.Drawing.Color.Black;
            this.rowLabel3.MinimumSize = new System.Drawing.Size(0, 20);
            this.rowLabel3.Name = ResourceRoot.StringLookup.GetString(15962);
            this.rowLabel3.PaintType = ZenveNo.UI.Label.PaintTypes.Ellipse;
            this.rowLabel3.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // columnLabel2
            // 
            resources.ApplyResources(this.columnLabel2, ResourceRoot.StringLookup.GetString(15980));
            this.columnLabel2.ForeColor = System.Drawing.Color.Black;
            this.columnLabel2.MinimumSize = new System.Drawing.Size(20, 0);
            this.columnLabel2.Name = ResourceRoot.StringLookup.GetString(15996);
            this.columnLabel2.PaintType = ZenveNo.UI.Label.PaintTypes.Ellipse;
            this.columnLabel2.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupLabel2
            // 
            resources.ApplyResources(this.groupLabel2, ResourceRoot.StringLookup.GetString(16012));
            this.groupLabel2.ForeColor = System.Drawing.Color.Black;
            this.groupLabel2.Name = ResourceRoot.StringLookup.GetString(16028);
            this.groupLabel2.PaintType = ZenveNo.UI.Label.PaintTypes.Ellipse;
            this.groupLabel2.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // columnLabel1
            // 
            resources.ApplyResources(this.columnLabel1, ResourceRoot.StringLookup.GetString(16044));
            this.columnLabel1.ForeColor = System.Drawing.Color.Black;
            this.columnLabel1.MinimumSize = new System.Drawing.Size(20, 0);
            this.columnLabel1.Name = ResourceRoot.StringLookup.GetString(16062);
            this.columnLabel1.PaintType = ZenveNo.UI.Label.PaintTypes.Ellipse;
            this.columnLabel1.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // columnLabel4
            // 
            resources.ApplyResources(this.columnLabel4, ResourceRoot.StringLookup.GetString(16080));
            this.columnLabel4.ForeColor = System.Drawing.Color.Black;
            this.columnLabel4.MinimumSize = new System.Drawing.Size(20, 0);
            this.columnLabel4.Name = ResourceRoot.StringLookup.GetString(16098);
            this.columnLabel4.PaintType = ZenveNo.UI.Label.PaintTypes.Ellipse;
            this.columnLabel4.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupLabel3
            // 
            resources.ApplyResources(this.groupLabel3, ResourceRoot.StringLookup.GetString(16116));
            this.groupLabel3.ForeColor = System.Drawing.Color.Black;
            this.groupLabel3.Name = ResourceRoot.StringLookup.GetString(16132);
            this.groupLabel3.PaintType = ZenveNo.UI.Label.PaintTypes.Ellipse;
            this.groupLabel3.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // columnLabel3
            // 
            resources.ApplyResources(this.columnLabel3, ResourceRoot.StringLookup.GetString(16148));
            this.columnLabel3.ForeColor = System.Drawing.Color.Black;
            this.columnLabel3.MinimumSize = new System.Drawing.Size(20, 0);
            this.columnLabel3.Name = ResourceRoot.StringLookup.GetString(16166);
            this.columnLabel3.PaintType = ZenveNo.UI.Label.PaintTypes.Ellipse;
            this.columnLabel3.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // columnLabel6
            // 
            resources.ApplyResources(this.columnLabel6, ResourceRoot.StringLookup.GetString(16184));
            this.columnLabel6.ForeColor = System.Drawing.Color.Black;
            this.columnLabel6.MinimumSize = new System.Drawing.Size(20, 0);
            this.columnLabel6.Name = ResourceRoot.StringLookup.GetString(16202);
            this.columnLabel6.PaintType = ZenveNo.UI.Label.PaintTypes.Ellipse;
            this.columnLabel6.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupLabel4
            // 
            resources.ApplyResources(this.groupLabel4, ResourceRoot.StringLookup.GetString(16220));
            this.groupLabel4.ForeColor = System.Drawing.Color.Black;
            this.groupLabel4.Name = ResourceRoot.StringLookup.GetString(16236);
            this.groupLabel4.PaintType = ZenveNo.UI.Label.PaintTypes.Ellipse;
            this.groupLabel4.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // columnLabel5
            // 
            resources.ApplyResources(this.columnLabel5, ResourceRoot.StringLookup.GetString(16252));
            this.columnLabel5.ForeColor = System.Drawing.Color.Black;
            this.columnLabel5.MinimumSize = new System.Drawing.Size(20, 0);
            this.columnLabel5.Name = ResourceRoot.StringLookup.GetString(16270);
            this.columnLabel5.PaintType = ZenveNo.UI.Label.PaintTypes.Ellipse;
            this.columnLabel5.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // columnLabel8
            // 
            resources.ApplyResources(this.columnLabel8, ResourceRoot.StringLookup.GetString(16288));
            this.columnLabel8.ForeColor = System.Drawing.Color.Black;
            this.columnLabel8.MinimumSize = new System.Drawing.Size(20, 0);
            this.columnLabel8.Name = ResourceRoot.StringLookup.GetString(16306);
            this.columnLabel8.PaintType = ZenveNo.UI.Label.PaintTypes.Ellipse;
            this.columnLabel8.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // columnLabel9
            // 
            resources.ApplyResources(this.columnLabel9, ResourceRoot.StringLookup.GetString(16324));
            this.columnLabel9.ForeColor = System.Drawing.Color.Black;
            this.columnLabel9.MinimumSize = new System.Drawing.Size(20, 0);
            this.columnLabel9.Name = ResourceRoot.StringLookup.GetString(16342);
            this.columnLabel9.PaintType = ZenveNo.UI.Label.PaintTypes.Ellipse;
            this.columnLabel9.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupLabel5
            // 
            resources.ApplyResources(this.groupLabel5, ResourceRoot.StringLookup.GetString(16360));
            this.groupLabel5.ForeColor = System.Drawing.Color.Black;
            this.groupLabel5.Name = ResourceRoot.StringLookup.GetString(16376);
            this.groupLabel5.PaintType = ZenveNo.UI.Label.PaintTypes.Ellipse;
            this.groupLabel5.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // columnLabel10
            // 
            resources.ApplyResources(this.columnLabel10, ResourceRoot.StringLookup.GetString(16392));
            this.columnLabel10.ForeColor = System.Drawing.Color.Black;
            this.columnLabel10.MinimumSize = new System.Drawing.Size(20, 0);
            this.columnLabel10.Name = ResourceRoot.StringLookup.GetString(16410);
            this.columnLabel10.PaintType = ZenveNo.UI.Label.PaintTypes.Ellipse;
            this.columnLabel10.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // columnLabel11
            // 
            resources.ApplyResources(this.columnLabel11, ResourceRoot.StringLookup.GetString(16428));
            this.columnLabel11.ForeColor = System.Drawing.Color.Black;
            this.columnLabel11.MinimumSize = new System.Drawing.Size(20, 0);
            this.columnLabel11.Name = ResourceRoot.StringLookup.GetString(16446);
            this.columnLabel11.PaintType = ZenveNo.UI.Label.PaintTypes.Ellipse;
            this.columnLabel11.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // groupLabel6
            // 
            resources.ApplyResources(this.groupLabel6, ResourceRoot.StringLookup.GetString(16464));
            this.groupLabel6.ForeColor = System.Drawing.Color.Black;
            this.groupLabel6.Name = ResourceRoot.StringLookup.GetString(16480);
            this.groupLabel6.PaintType = ZenveNo.UI.Label.PaintTypes.Ellipse;
            this.groupLabel6.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // columnLabel12
            // 
            resources.ApplyResources(this.columnLabel12, ResourceRoot.StringLookup.GetString(16496));
            this.columnLabel12.ForeColor = System.Drawing.Color.Black;
            this.columnLabel12.MinimumSize = new System.Drawing.Size(20, 0);
            this.columnLabel12.Name = ResourceRoot.StringLookup.GetString(16514);
            this.columnLabel12.PaintType = ZenveNo.UI.Label.PaintTypes.Ellipse;
            this.columnLabel12.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // panel
            // 
            this.panel.Controls.Add(this.rowLabel1);
            this.panel.Controls.Add(this.rowLabel2);
            this.panel.Controls.Add(this.groupLabel1);
            this.panel.Controls.Add(this.columnLabel7);
            this.panel.Controls.Add(this.columnLabel2);
            this.panel.Controls.Add(this.columnLabel1);
            this.panel.Controls.Add(this.columnLabel4);
            this.panel.Controls.Add(this.columnLabel3);
            this.panel.Controls.Add(this.columnLabel6);
            this.panel.Controls.Add(this.columnLabel5);
            this.panel.Controls.Add(this.groupLabel2);
            this.panel.Controls.Add(this.groupLabel3);
            this.panel.Controls.Add(this.groupLabel4);
            this.panel.Controls.Add(this.groupLabel5);
            this.panel.Controls.Add(this.groupLabel6);
            this.panel.Controls.Add(this.columnLabel8);
            this.panel.Controls.Add(this.columnLabel9);
            this.panel.Controls.Add(this.columnLabel10);
            this.panel.Controls.Add(this.columnLabel11);
            this.panel.Controls.Add(this.columnLabel12);
            this.panel.Controls.Add(this.pictureBox);
            this.panel.Controls.Add(this.rowLabel3);
            resources.ApplyResources(this.panel, ResourceRoot.StringLookup.GetString(16532));
            this.panel.Name = ResourceRoot.StringLookup.GetString(16554);
            // 
            // SymbolTable
            // 
            resources.ApplyResources(this, ResourceRoot.StringLookup.GetString(16576));
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.panel);
            this.Name = ResourceRoot.StringLookup.GetString(16590);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
            this.panel.ResumeLayout(false);
            this.panel.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private ZenveNo.UI.Label rowLabel1;
        private ZenveNo.UI.Label rowLabel2;
        private ZenveNo.UI.Label groupLabel1;
        private ZenveNo.UI.Label columnLabel7;
        private System.Windows.Forms.PictureBox pictureBox;
        private ZenveNo.UI.Label rowLabel3;
        private ZenveNo.UI.Label columnLabel2;
        private ZenveNo.UI.Label columnLabel1;
        private ZenveNo.UI.Label columnLabel4;
        private ZenveNo.UI.Label columnLabel3;
        private ZenveNo.UI.Label columnLabel6;
        private ZenveNo.UI.Label columnLabel5;
        private ZenveNo.UI.Label groupLabel2;
        private ZenveNo.UI.Label groupLabel3;
        private ZenveNo.UI.Label groupLabel4;
        private ZenveNo.UI.Label groupLabel5;
        private ZenveNo.UI.Label groupLabel6;
        private ZenveNo.UI.Label columnLabel8;
        private ZenveNo.UI.Label columnLabel9;
        private ZenveNo.UI.Label columnLabel10;
        private ZenveNo.UI.Label columnLabel11;
        private ZenveNo.UI.Label columnLabel12;
        private ZenveNo.UI.Panel panel;

    }
}
