/*
 * Edits a single comment in a dialog. The Comment property reads and writes the text box directly,
 * so a caller can preset the text before showing the form and read it back afterwards. OK and
 * Cancel each set DialogResult and then close. AcceptButton is OK, so Enter confirms, and with
 * ControlBox off the two buttons are the visible ways to close.
 */
using System;
using System.CodeDom.Compiler;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;
using ZALNERO.VO.Common;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace ZALNERO.VO.TestUI
{
	public class CommentDialog : ZenveNo.UI.GradientForm
	{
		private System.ComponentModel.IContainer components;
		private ZenveNo.UI.Button buttonOk;
		private ZenveNo.UI.Label labelComment;
		private ZenveNo.UI.TextBox textBoxComment;
		private ZenveNo.UI.Button buttonCancel;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CommentDialog()
		{
			InitializeComponent();
		}
		public string Comment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.textBoxComment.Text;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.textBoxComment.Text = value;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void buttonOk_Click(object o, EventArgs s)
		{
			// DialogResult is set before Close so that a ShowDialog caller receives OK rather than
			// the default result.
			base.DialogResult = System.Windows.Forms.DialogResult.OK;
			base.Close();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void buttonCancel_Click(object o, EventArgs s)
		{
			base.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			base.Close();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			// The designer container is released only on an explicit Dispose; the finalizer path
			// goes straight to base cleanup.
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(CommentDialog));
			this.buttonOk = new ZenveNo.UI.Button();
			this.labelComment = new ZenveNo.UI.Label();
			this.textBoxComment = new ZenveNo.UI.TextBox();
			this.buttonCancel = new ZenveNo.UI.Button();
			base.SuspendLayout();
			this.buttonOk.ImageTransparentColor = System.Drawing.Color.Empty;
			componentResourceManager.ApplyResources(this.buttonOk, PayloadLoader.NativeLoader.DecryptString(0));
			this.buttonOk.Name = PayloadLoader.NativeLoader.DecryptString(20);
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			componentResourceManager.ApplyResources(this.labelComment, PayloadLoader.NativeLoader.DecryptString(40));
			this.labelComment.Name = PayloadLoader.NativeLoader.DecryptString(56);
			this.labelComment.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			this.textBoxComment.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.None;
			this.textBoxComment.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.None;
			componentResourceManager.ApplyResources(this.textBoxComment, PayloadLoader.NativeLoader.DecryptString(72));
			this.textBoxComment.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
			this.textBoxComment.ForeColor = System.Drawing.SystemColors.WindowText;
			this.textBoxComment.Name = PayloadLoader.NativeLoader.DecryptString(104);
			this.textBoxComment.TextBackColor = System.Drawing.SystemColors.Window;
			this.buttonCancel.ImageTransparentColor = System.Drawing.Color.Empty;
			componentResourceManager.ApplyResources(this.buttonCancel, PayloadLoader.NativeLoader.DecryptString(136));
			this.buttonCancel.Name = PayloadLoader.NativeLoader.DecryptString(164);
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			this.AcceptButton = this.buttonOk;
			componentResourceManager.ApplyResources(this, PayloadLoader.NativeLoader.DecryptString(192));
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ControlBox = false;
			base.Controls.Add(this.textBoxComment);
			base.Controls.Add(this.labelComment);
			base.Controls.Add(this.buttonCancel);
			base.Controls.Add(this.buttonOk);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			base.Name = PayloadLoader.NativeLoader.DecryptString(206);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.TopMost = true;
			base.ResumeLayout(false);
		}
	}
}
