namespace ZenveNo.PrintWizard.GeneralPrintElements.UI
{
	public partial class Format
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private global::System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(Format));
			this.m_tlpMain = new ZenveNo.UI.TableLayoutPanel();
			this.m_fontEditor = new ZenveNo.PrintWizard.GeneralPrintElements.UI.FontEditor();
			this.m_btnOk = new ZenveNo.UI.Button();
			this.m_btnCancel = new ZenveNo.UI.Button();
			this.m_pnlButtons = new ZenveNo.UI.Panel();
			this.m_tlpButtons = new ZenveNo.UI.TableLayoutPanel();
			this.m_chkCaption = new ZenveNo.UI.CheckBox();
			this.m_chkBorder = new ZenveNo.UI.CheckBox();
			this.m_tlpMain.SuspendLayout();
			this.m_pnlButtons.SuspendLayout();
			this.m_tlpButtons.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_tlpMain
			// 
			resources.ApplyResources(this.m_tlpMain, "m_tlpMain");
			this.m_tlpMain.Controls.Add(this.m_fontEditor, 0, 0);
			this.m_tlpMain.Controls.Add(this.m_btnOk, 0, 2);
			this.m_tlpMain.Controls.Add(this.m_btnCancel, 1, 2);
			this.m_tlpMain.Controls.Add(this.m_pnlButtons, 0, 1);
			this.m_tlpMain.Name = "m_tlpMain";
			// 
			// m_fontEditor
			// 
			resources.ApplyResources(this.m_fontEditor, "m_fontEditor");
			this.m_tlpMain.SetColumnSpan(this.m_fontEditor, 2);
			this.m_fontEditor.EnableFitToSize = true;
			this.m_fontEditor.EnableWrap = true;
			this.m_fontEditor.FitToSize = false;
			this.m_fontEditor.MinimumSize = new global::System.Drawing.Size(270, 76);
			this.m_fontEditor.Name = "m_fontEditor";
			this.m_fontEditor.Wrap = false;
			// 
			// m_btnOk
			// 
			resources.ApplyResources(this.m_btnOk, "m_btnOk");
			this.m_btnOk.DialogResult = global::System.Windows.Forms.DialogResult.OK;
			this.m_btnOk.ImageTransparentColor = global::System.Drawing.Color.Empty;
			this.m_btnOk.Name = "m_btnOk";
			// 
			// m_btnCancel
			// 
			resources.ApplyResources(this.m_btnCancel, "m_btnCancel");
			this.m_btnCancel.DialogResult = global::System.Windows.Forms.DialogResult.Cancel;
			this.m_btnCancel.ImageTransparentColor = global::System.Drawing.Color.Empty;
			this.m_btnCancel.Name = "m_btnCancel";
			// 
			// m_pnlButtons
			// 
			resources.ApplyResources(this.m_pnlButtons, "m_pnlButtons");
			this.m_pnlButtons.BackColor = global::System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.m_tlpMain.SetColumnSpan(this.m_pnlButtons, 2);
			this.m_pnlButtons.Controls.Add(this.m_tlpButtons);
			this.m_pnlButtons.MinimumSize = new global::System.Drawing.Size(250, 32);
			this.m_pnlButtons.Name = "m_pnlButtons";
			this.m_pnlButtons.RoundCorners = ((ZenveNo.UI.Corners)((((ZenveNo.UI.Corners.UpperLeft | ZenveNo.UI.Corners.UpperRight) 
            | ZenveNo.UI.Corners.LowerLeft) 
            | ZenveNo.UI.Corners.LowerRight)));
			// 
			// m_tlpButtons
			// 
			resources.ApplyResources(this.m_tlpButtons, "m_tlpButtons");
			this.m_tlpButtons.Controls.Add(this.m_chkCaption, 0, 0);
			this.m_tlpButtons.Controls.Add(this.m_chkBorder, 1, 0);
			this.m_tlpButtons.Name = "m_tlpButtons";
			// 
			// m_chkCaption
			// 
			resources.ApplyResources(this.m_chkCaption, "m_chkCaption");
			this.m_chkCaption.ForeColor = global::System.Drawing.Color.White;
			this.m_chkCaption.Image = null;
			this.m_chkCaption.MinimumSize = new global::System.Drawing.Size(0, 0);
			this.m_chkCaption.Name = "m_chkCaption";
			this.m_chkCaption.UseVisualStyleBackColor = true;
			this.m_chkCaption.CheckStateChanged += new global::System.EventHandler(this.FormatControlCaption_CheckedChanged);
			// 
			// m_chkBorder
			// 
			resources.ApplyResources(this.m_chkBorder, "m_chkBorder");
			this.m_tlpButtons.SetColumnSpan(this.m_chkBorder, 2);
			this.m_chkBorder.ForeColor = global::System.Drawing.Color.White;
			this.m_chkBorder.Image = null;
			this.m_chkBorder.MinimumSize = new global::System.Drawing.Size(0, 0);
			this.m_chkBorder.Name = "m_chkBorder";
			this.m_chkBorder.UseVisualStyleBackColor = true;
			// 
			// Format
			// 
			this.AcceptButton = this.m_btnOk;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = global::System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.m_btnCancel;
			this.ControlBox = false;
			this.Controls.Add(this.m_tlpMain);
			this.Name = "Format";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.m_tlpMain.ResumeLayout(false);
			this.m_tlpMain.PerformLayout();
			this.m_pnlButtons.ResumeLayout(false);
			this.m_pnlButtons.PerformLayout();
			this.m_tlpButtons.ResumeLayout(false);
			this.m_tlpButtons.PerformLayout();
			this.ResumeLayout(false);

		}

		#endregion

		private global::ZenveNo.PrintWizard.GeneralPrintElements.UI.FontEditor m_fontEditor;
		private global::ZenveNo.UI.TableLayoutPanel m_tlpMain;
		private global::ZenveNo.UI.Button m_btnOk;
		private global::ZenveNo.UI.Button m_btnCancel;
		private global::ZenveNo.UI.Panel m_pnlButtons;
		private global::ZenveNo.UI.TableLayoutPanel m_tlpButtons;
		private global::ZenveNo.UI.CheckBox m_chkCaption;
		private global::ZenveNo.UI.CheckBox m_chkBorder;
	}
}
