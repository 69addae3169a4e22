/*
 * Shows instructions with a "don't show again" check box, whose choice is kept as the existence of
 * a file under PathSingleton.Instance.Path. The static bHide caches that check for every instance:
 * it is null until the first constructor loads it, and true or false afterwards. Callers read
 * ShowIt to decide whether to display the dialog. Pressing OK with the box ticked creates a file
 * and reloads the cached state.
 */
using System;
using System.CodeDom.Compiler;
using System.Drawing;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Security.Permissions;
using ZALNERO.VO.Common;
using System.IO;
using System.ComponentModel;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
namespace ZALNERO.VO.TestUI
{
	public class HeatInstructionDialog : ZenveNo.UI.GradientForm
	{
		/// <summary>
		/// Null means not yet checked. ShowIt reads .Value, so it depends on a constructor having
		/// run EnsureHideStateLoaded first.
		/// </summary>
		protected static bool? bHide;
		private System.ComponentModel.IContainer components;
		private ZenveNo.UI.CheckBox checkBoxDontShowAgain;
		private ZenveNo.UI.Button buttonOk;
		private ZenveNo.UI.Label labelInstruction1;
		private ZenveNo.UI.Label labelInstruction2;
		[MethodImpl(MethodImplOptions.NoInlining)]
		public HeatInstructionDialog()
		{
			this.EnsureHideStateLoaded();
			this.InitializeComponent();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void EnsureHideStateLoaded()
		{
			if (!HeatInstructionDialog.bHide.HasValue)
			{
				HeatInstructionDialog.LoadHideState();
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void LoadHideState()
		{
			bool? hide;
			try
			{
				hide = new bool?(File.Exists(PathSingleton.Instance.Path + PayloadLoader.NativeLoader.DecryptString(236)));
			}
			catch
			{
				// Any failure, in the path lookup or the file check, counts as not hidden, so the
				// dialog still shows.
				hide = new bool?(false);
			}
			HeatInstructionDialog.bHide = hide;
		}
		public bool ShowIt
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return !HeatInstructionDialog.bHide.Value;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void buttonOk_Click(object o, EventArgs s)
		{
			if (this.checkBoxDontShowAgain.Checked)
			{
				try
				{
					// Dispose closes the new stream at once, leaving an empty file whose presence
					// is what matters. Errors are swallowed so that OK always closes the dialog.
					File.Create(PathSingleton.Instance.Path + PayloadLoader.NativeLoader.DecryptString(296)).Dispose();
					HeatInstructionDialog.LoadHideState();
				}
				catch (Exception)
				{
				}
			}
			base.Close();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager componentResourceManager = new System.ComponentModel.ComponentResourceManager(typeof(HeatInstructionDialog));
			this.checkBoxDontShowAgain = new ZenveNo.UI.CheckBox();
			this.buttonOk = new ZenveNo.UI.Button();
			this.labelInstruction1 = new ZenveNo.UI.Label();
			this.labelInstruction2 = new ZenveNo.UI.Label();
			base.SuspendLayout();
			componentResourceManager.ApplyResources(this.checkBoxDontShowAgain, PayloadLoader.NativeLoader.DecryptString(356));
			this.checkBoxDontShowAgain.ForeColor = System.Drawing.Color.White;
			this.checkBoxDontShowAgain.Image = null;
			this.checkBoxDontShowAgain.MinimumSize = new System.Drawing.Size(0, 0);
			this.checkBoxDontShowAgain.Name = PayloadLoader.NativeLoader.DecryptString(378);
			this.checkBoxDontShowAgain.UseVisualStyleBackColor = true;
			this.buttonOk.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.buttonOk.ImageTransparentColor = System.Drawing.Color.Empty;
			componentResourceManager.ApplyResources(this.buttonOk, PayloadLoader.NativeLoader.DecryptString(400));
			this.buttonOk.Name = PayloadLoader.NativeLoader.DecryptString(418);
			this.buttonOk.Click += new System.EventHandler(this.buttonOk_Click);
			componentResourceManager.ApplyResources(this.labelInstruction1, PayloadLoader.NativeLoader.DecryptString(436));
			this.labelInstruction1.Name = PayloadLoader.NativeLoader.DecryptString(452);
			this.labelInstruction1.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			componentResourceManager.ApplyResources(this.labelInstruction2, PayloadLoader.NativeLoader.DecryptString(468));
			this.labelInstruction2.Name = PayloadLoader.NativeLoader.DecryptString(484);
			this.labelInstruction2.RequiredIndicatorAlign = System.Drawing.ContentAlignment.TopRight;
			this.AcceptButton = this.buttonOk;
			componentResourceManager.ApplyResources(this, PayloadLoader.NativeLoader.DecryptString(500));
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.CancelButton = this.buttonOk;
			this.ControlBox = false;
			base.Controls.Add(this.labelInstruction2);
			base.Controls.Add(this.labelInstruction1);
			base.Controls.Add(this.buttonOk);
			base.Controls.Add(this.checkBoxDontShowAgain);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.Name = PayloadLoader.NativeLoader.DecryptString(514);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.TopMost = true;
			base.ResumeLayout(false);
			base.PerformLayout();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static HeatInstructionDialog()
		{
			HeatInstructionDialog.bHide = null;
		}
	}
}
