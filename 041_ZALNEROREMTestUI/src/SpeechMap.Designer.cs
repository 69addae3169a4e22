using System;
using System.Drawing;
using System.Windows.Forms;

using ZALNERO.REM.Settings.Data;
using ZALNERO.REM.Main.Logic;
using ZenveNo.UI;

namespace ZALNERO.REM.TestUI
{
	public partial class SpeechMap : UserControl, IContentClient, ICurveUpdates
	{
		#region Designer

		/// <summary>
		/// Field names do not match the resource keys: leftChart loads "chartRightCurve" and is
		/// titled "Right", rightChart the reverse. Resource keys must stay as written.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SpeechMap));
			this.layoutPanel = new ZenveNo.UI.TableLayoutPanel();
			this.chartPanel = new ZenveNo.UI.Panel();
			this.bottomPanel = new ZenveNo.UI.Panel();
			this.controlPanel = new ZenveNo.UI.Panel();
			this.gainRadioButton = new ZenveNo.UI.RadioButton();
			this.firstTypeRadioButton = new ZenveNo.UI.RadioButton();
			this.checkBoxCurveFour = new ZenveNo.UI.CheckBox();
			this.showPhonemesCheckBox = new ZenveNo.UI.CheckBox();
			this.checkBoxCurveTwo = new ZenveNo.UI.CheckBox();
			this.showExamplesCheckBox = new ZenveNo.UI.CheckBox();
			this.volumeIndicator = new ZenveNo.UI.VolumeIndicator();
			this.leftChart = new ZALNERO.REM.TestUI.REMChart();
			this.rightChart = new ZALNERO.REM.TestUI.REMChart();
			this.layoutPanel.SuspendLayout();
			this.chartPanel.SuspendLayout();
			this.bottomPanel.SuspendLayout();
			this.controlPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// layoutPanel
			// 
			resources.ApplyResources(this.layoutPanel, "tableLayoutPanel");
			this.layoutPanel.Controls.Add(this.chartPanel, 2, 1);
			this.layoutPanel.Controls.Add(this.bottomPanel, 0, 1);
			this.layoutPanel.Controls.Add(this.controlPanel, 0, 2);
			this.layoutPanel.Controls.Add(this.volumeIndicator, 0, 0);
			this.layoutPanel.Name = "tableLayoutPanel";
			// 
			// chartPanel
			// 
			this.chartPanel.BackColor = System.Drawing.Color.White;
			this.chartPanel.Controls.Add(this.leftChart);
			resources.ApplyResources(this.chartPanel, "panelCurveRight");
			this.chartPanel.DropShadow = true;
			this.chartPanel.Name = "panelCurveRight";
			this.chartPanel.RoundCorners = ZenveNo.UI.Corners.All;
			// 
			// bottomPanel
			// 
			this.bottomPanel.BackColor = System.Drawing.Color.White;
			this.bottomPanel.Controls.Add(this.rightChart);
			resources.ApplyResources(this.bottomPanel, "panelCurveLeft");
			this.bottomPanel.DropShadow = true;
			this.bottomPanel.Name = "panelCurveLeft";
			this.bottomPanel.RoundCorners = ZenveNo.UI.Corners.All;
			// 
			// controlPanel
			// 
			resources.ApplyResources(this.controlPanel, "panelCurrentCurve");
			this.controlPanel.BackColor = System.Drawing.Color.White;
			this.layoutPanel.SetColumnSpan(this.controlPanel, 3);
			this.controlPanel.Controls.Add(this.gainRadioButton);
			this.controlPanel.Controls.Add(this.firstTypeRadioButton);
			this.controlPanel.Controls.Add(this.checkBoxCurveFour);
			this.controlPanel.Controls.Add(this.showPhonemesCheckBox);
			this.controlPanel.Controls.Add(this.checkBoxCurveTwo);
			this.controlPanel.Controls.Add(this.showExamplesCheckBox);
			this.controlPanel.DropShadow = true;
			this.controlPanel.Name = "panelCurrentCurve";
			this.controlPanel.RoundCorners = ZenveNo.UI.Corners.All;
			// 
			// gainRadioButton
			// 
			resources.ApplyResources(this.gainRadioButton, "radioButtonContralateralCurve");
			this.gainRadioButton.ForeColor = System.Drawing.Color.Black;
			this.gainRadioButton.Name = "radioButtonContralateralCurve";
			this.gainRadioButton.PaintType = ZenveNo.UI.RadioButton.PaintTypes.Flat;
			this.gainRadioButton.UseVisualStyleBackColor = true;
			this.gainRadioButton.CheckedChanged += new System.EventHandler(this.GainRadioChecked);
			// 
			// firstTypeRadioButton
			// 
			resources.ApplyResources(this.firstTypeRadioButton, "radioButtonIpsilateralCurve");
			this.firstTypeRadioButton.Checked = true;
			this.firstTypeRadioButton.ForeColor = System.Drawing.Color.Black;
			this.firstTypeRadioButton.Name = "radioButtonIpsilateralCurve";
			this.firstTypeRadioButton.PaintType = ZenveNo.UI.RadioButton.PaintTypes.Flat;
			this.firstTypeRadioButton.TabStop = true;
			this.firstTypeRadioButton.UseVisualStyleBackColor = true;
			this.firstTypeRadioButton.CheckedChanged += new System.EventHandler(this.ResponseRadioChecked);
			// 
			// checkBoxCurveFour
			// 
			resources.ApplyResources(this.checkBoxCurveFour, "checkBoxNoiseCurves");
			this.checkBoxCurveFour.ForeColor = System.Drawing.Color.Black;
			this.checkBoxCurveFour.Name = "checkBoxNoiseCurves";
			this.checkBoxCurveFour.PaintType = ZenveNo.UI.CheckBox.PaintTypes.Flat;
			this.checkBoxCurveFour.UseVisualStyleBackColor = true;
			this.checkBoxCurveFour.CheckedChanged += new System.EventHandler(this.OnShowSpeechBananaChanged);
			// 
			// showPhonemesCheckBox
			// 
			resources.ApplyResources(this.showPhonemesCheckBox, "checkBoxContralateralCurve");
			this.showPhonemesCheckBox.ForeColor = System.Drawing.Color.Black;
			this.showPhonemesCheckBox.Name = "checkBoxContralateralCurve";
			this.showPhonemesCheckBox.PaintType = ZenveNo.UI.CheckBox.PaintTypes.Flat;
			this.showPhonemesCheckBox.UseVisualStyleBackColor = true;
			this.showPhonemesCheckBox.CheckedChanged += new System.EventHandler(this.OnShowPhonemesChanged);
			// 
			// checkBoxCurveTwo
			// 
			resources.ApplyResources(this.checkBoxCurveTwo, "checkBoxAidedCurves");
			this.checkBoxCurveTwo.ForeColor = System.Drawing.Color.Black;
			this.checkBoxCurveTwo.Name = "checkBoxAidedCurves";
			this.checkBoxCurveTwo.PaintType = ZenveNo.UI.CheckBox.PaintTypes.Flat;
			this.checkBoxCurveTwo.UseVisualStyleBackColor = true;
			// 
			// showExamplesCheckBox
			// 
			resources.ApplyResources(this.showExamplesCheckBox, "checkBoxUnaidedCurves");
			this.showExamplesCheckBox.ForeColor = System.Drawing.Color.Black;
			this.showExamplesCheckBox.Name = "checkBoxUnaidedCurves";
			this.showExamplesCheckBox.PaintType = ZenveNo.UI.CheckBox.PaintTypes.Flat;
			this.showExamplesCheckBox.UseVisualStyleBackColor = true;
			this.showExamplesCheckBox.CheckedChanged += new System.EventHandler(this.OnShowExamplesChanged);
			// 
			// volumeIndicator
			// 
			resources.ApplyResources(this.volumeIndicator, "volumeIndicator");
			this.layoutPanel.SetColumnSpan(this.volumeIndicator, 3);
			this.volumeIndicator.Max = 100D;
			this.volumeIndicator.Min = 40D;
			this.volumeIndicator.Name = "volumeIndicator";
			this.volumeIndicator.ReferenceValue = 65D;
			this.volumeIndicator.ShowChannels = ZenveNo.UI.VolumeIndicator.Channels.Both;
			this.volumeIndicator.Value = 40D;
			this.volumeIndicator.ValueLeft = 40D;
			this.volumeIndicator.ValueRight = 40D;
			// 
			// leftChart
			// 
			this.leftChart.BackColor = System.Drawing.Color.White;
			this.leftChart.CurvesInFront = false;
			this.leftChart.CustomMargin = new Padding(-1);
			resources.ApplyResources(this.leftChart, "chartRightCurve");
			this.leftChart.Earside = ZenveNo.GeneralSuiteAndModuleInterface.EarSide.Right;
			this.leftChart.FMMode = REMCommon.FMMode.Off;
			this.leftChart.FMModeEnabled = false;
			this.leftChart.ForceGdiDrawing = false;
			this.leftChart.InputlevelValue = 70;
			this.leftChart.LockMarkerToMouse = null;
			this.leftChart.Name = "chartRightCurve";
			this.leftChart.ScrollBarInputLevelEnabled = true;
			this.leftChart.ScrollBarInputLevelVisible = true;
			this.leftChart.ShowCoordinateSystems = true;
			this.leftChart.ShowGridLines = true;
			this.leftChart.ShowZeroDbLine = false;
			this.leftChart.TitleText = "Right";
			this.leftChart.TitleTextColor = System.Drawing.Color.Black;
			this.leftChart.TitleTextFont = new System.Drawing.Font("Arial", 14F);
			this.leftChart.UpDownButtonVisible = true;
			// 
			// rightChart
			// 
			this.rightChart.BackColor = System.Drawing.Color.White;
			this.rightChart.CurvesInFront = false;
			this.rightChart.CustomMargin = new Padding(-1);
			resources.ApplyResources(this.rightChart, "chartLeftCurve");
			this.rightChart.Earside = ZenveNo.GeneralSuiteAndModuleInterface.EarSide.Left;
			this.rightChart.FMMode = REMCommon.FMMode.Off;
			this.rightChart.FMModeEnabled = false;
			this.rightChart.ForceGdiDrawing = false;
			this.rightChart.InputlevelValue = 70;
			this.rightChart.LockMarkerToMouse = null;
			this.rightChart.Name = "chartLeftCurve";
			this.rightChart.ScrollBarInputLevelEnabled = true;
			this.rightChart.ScrollBarInputLevelVisible = true;
			this.rightChart.ShowCoordinateSystems = true;
			this.rightChart.ShowGridLines = true;
			this.rightChart.ShowZeroDbLine = false;
			this.rightChart.TitleText = "Left";
			this.rightChart.TitleTextColor = System.Drawing.Color.Black;
			this.rightChart.TitleTextFont = new System.Drawing.Font("Arial", 14F);
			this.rightChart.UpDownButtonVisible = true;
			// 
			// SpeechMap
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.layoutPanel);
			this.DoubleBuffered = true;
			this.Name = "SpeechMap";
			resources.ApplyResources(this, "$this");
			this.layoutPanel.ResumeLayout(false);
			this.chartPanel.ResumeLayout(false);
			this.bottomPanel.ResumeLayout(false);
			this.controlPanel.ResumeLayout(false);
			this.controlPanel.PerformLayout();
			this.ResumeLayout(false);
		}

		#endregion

		#region Wiring - IContentClient
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IContentClient.Hide()
		{
			// Calls the inherited Control method, not this interface member, so it does not
			// recurse.
			this.Hide();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void IContentClient.Show()
		{
			this.Show();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		bool IContentClient.Focus()
		{
			return this.Focus();
		}
		#endregion
	}
}
