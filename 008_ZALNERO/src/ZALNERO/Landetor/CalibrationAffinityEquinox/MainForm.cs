using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ZenveNo.Hardware.Properties;
using ZenveNo.License;
using ZenveNo.UI;
using ZenveNo.UI.CalibrationUi;
using ZenveNo.UI.CalibrationUi.Audiometer;
using ZenveNo.UI.CalibrationUi.Hardware;
using ZenveNo.UI.CalibrationUi.HitRem;
using ZenveNo.UI.CalibrationUi.Test;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralHardware.Audiometer;
using ZenveNo.StandardCommunication.Tools;
using ZALNERO.Landetor.Common.Hardware;
using Button = ZenveNo.UI.Button;
using MessageBox = ZenveNo.UI.MessageBox;
using Panel = ZenveNo.UI.Panel;
using RadioButton = ZenveNo.UI.RadioButton;

namespace ZALNERO.Landetor.CalibrationAffinityEquinox
{
	public sealed partial class MainForm : GradientForm
	{
		const bool IsSimulatedHardware = false;

		// Interface to currently displayed calibration.
		ICalibrationControl cc;

		// Radio button corresponding to the currently displayed calibration.
		RadioButton rb;

		readonly IGeneralHardware lh;
		readonly IGeneralHardware simulatedHardwareLocal;
		readonly IGeneralHardware affinityEquinoxHardwareLocal;

		/// <summary>
		/// Currently connected hardware.
		/// </summary>
		IGeneralHardware currentHardware;

		/// <summary>
		/// Title without indication of dirtiness.
		/// </summary>
		readonly string title;

		/// <summary>
		/// True after any calibration reports a change and false once saved or discarded. It drives
		/// the " *" in the title and the save prompt on closing.
		/// </summary>
		bool isDirty;

		/// <summary>
		/// For each calibration, its corresponding radio button.
		/// </summary>
		readonly Dictionary<ICalibrationControl, RadioButton> button =
			new Dictionary<ICalibrationControl, RadioButton>();

		// This will capture logging information
		private readonly TraceLogger traceLogger;

		// Loggin interface for the hardware
		private ILoggerManager logger;

		public MainForm()
		{
			// Capture the following events
			this.traceLogger = new TraceLogger(new ushort[] { 4608, 4610, 37376 });
			HardwareNames.OutputMps = new String[] { "MP1", "Mp1 Emulation", "MP2", "Mp2 Emulation", "MP2R" };
			HardwareNames.OutputVoltage = "Vout";
			HardwareNames.MonitorMp = "MPM";
			HardwareNames.TalkBackMp = "Talk back";

			InitializeComponent();

			SetStyle(ControlStyles.SupportsTransparentBackColor, true);

			DoubleBuffered = true;

			// Store the title.
			title = Text;

			// The settings path is joined to the folder by plain concatenation, so the configured
			// subdirectory must begin with a path separator.
			LandetorHardwareCreator.LocalSettingsDirectory =
				Environment.GetFolderPath(
					Environment.SpecialFolder.CommonApplicationData) +
				Settings.Default.LocalSettingsUserDirectory;

			// Create the three hardware interfaces.
			lh = LandetorHardwareCreator.CreateHardware();
			simulatedHardwareLocal = LandetorHardwareCreator.CreateSimulatedHardware();
			affinityEquinoxHardwareLocal = LandetorHardwareCreator.CreateHardware(ZALNERO.Landetor.Common.Hardware.DeviceId.AffinityLocal);

			// Use the same event handler for all connection lost events.
			lh.ConnectionLost += Lh_ConnectionLost;
			simulatedHardwareLocal.ConnectionLost += Lh_ConnectionLost;
			affinityEquinoxHardwareLocal.ConnectionLost += Lh_ConnectionLost;

			// The device used at start-up until the user switches sources.
			currentHardware = lh;

			// Register the logger
			InitializeLogging();

			controls.SuspendLayout();

			// The first category should be hardware.
			controls.Controls.Remove(selectionControl);
			AddCategory(new HardwareCalibration());

			// Add the categories
			AddCategory(
				new AudiometerCalibration(
					new OutputTransducer[] {
						OutputTransducer.Hphone,
						OutputTransducer.Extph
					})
				);
			AddCategory(new RemCalibration());
			AddCategory(new HitCalibration(true, true));
			AddCategory(new HardwareTest());

			controls.ResumeLayout();

			// So MainControl knows about all the other calibrations.
			mainControl.MainForm = this;

			// The main radio button shows the main control.
			lxrba.Tag = mainControl;
		}

		/// <summary>
		/// Switches the calibrations to the given hardware.
		/// </summary>
		internal void SwitchHardware(CalibrationModes.HardwareSource source)
		{
			// The page shown while the device changes is stopped and restarted on the new one, so
			// it never keeps talking to a disconnected device. This needs a page to have been
			// selected first, since cc is still null before that.
			cc.Deactivate();

			currentHardware.Disconnect();

			switch (source)
			{
				case CalibrationModes.HardwareSource.LocalSimulated:
					currentHardware = simulatedHardwareLocal;
					break;

				case CalibrationModes.HardwareSource.MedicalInterface:
					currentHardware = lh;
					break;

				case CalibrationModes.HardwareSource.AffinityLocal:
					currentHardware = affinityEquinoxHardwareLocal;
					break;

				default:
					// An unlisted source throws after the old device is already disconnected and
					// the page stopped, leaving nothing active.
					throw new System.ArgumentException();
			}
			// The trace logger is detached from the old device and attached to the new one.
			// Leaving this out would keep logs coming from the device that was switched away from.
			InitializeLogging();

			cc.Activate(currentHardware);
		}

		/// <summary>
		/// Marks the settings as saved.
		/// </summary>
		internal void MarkSaved()
		{
			isDirty = false;
			SetTitle();
		}

		void Lh_ConnectionLost()
		{
			if (InvokeRequired)
			{
				// The event may come from a device thread. It is re-posted to the UI thread
				// without blocking, so the device thread cannot stall waiting for the form.
				BeginInvoke(new ConnectionLostDelegate(Lh_ConnectionLost));
			}
			else
			{
				// Going back to the main page makes RbCheckedChanged stop the current calibration.
				lxrba.Checked = true;
			}
		}

		void AddCategory(ICalibrationGroup calibrations)
		{
			SelectionControl selectionControl = new SelectionControl
				{
					Text = calibrations.ToString(),
					Tag = calibrations,
					TabStop = false
				};

			// To get a unique name, the control needs to contain its name.
			selectionControl.Name += calibrations.ToString();

			controls.Controls.Add(selectionControl);

			// Add the event handler to the control so that we know when
			// the user makes any changes.
			mainControl.ValuesChanged += AValuesChanged;

			// Create a radio button for each calibration.
			foreach (ICalibrationControl cc in calibrations.Controls)
			{
				RadioButton rb = selectionControl.AddButton(cc);
				rb.CheckedChanged += RbCheckedChanged;

				// Add throws on a duplicate key, so each control may belong to only one group.
				button.Add(cc, rb);

				cc.ValuesChanged += AValuesChanged;
			}

			selectionControl.AllControlsAdded();
		}

		void AValuesChanged()
		{
			// The flag is set before marshalling, so it is already true even if the title update
			// runs later on the UI thread.
			isDirty = true;
			if (InvokeRequired)
			{
				Invoke((ValuesChangedDelegate)AValuesChanged);
				return;
			}
			SetTitle();
		}

		void SetTitle()
		{
			if (isDirty)
			{
				Text = title + " *";
			}
			else
			{
				Text = title;
			}
		}

		void MainFormClosing(object sender, FormClosingEventArgs e)
		{
			// Cancel in the save prompt keeps the form open. Yes or No continue, stopping the page
			// and disconnecting.
			if (VerifyCurrentSettings() == DialogResult.Cancel)
			{
				e.Cancel = true;
				return;
			}
			if (cc != null)
			{
				cc.Deactivate();
			}
			currentHardware.Disconnect();
		}

		// Each time the user selects a new radio button to choose what to 
		// calibrate, update the main control.
		// Without a connection only the main page may be chosen.
		void RbCheckedChanged(object sender, EventArgs e)
		{
			RadioButton newRb = (RadioButton)sender;
			if (newRb.Checked)
			{
				// Without a connection only the main page can be chosen. Clearing this button
				// fires this handler again with Checked false, which does nothing.
				if (!currentHardware.Connected && newRb != lxrba)
				{
					// No hardware connected, go back to the main page.
					newRb.Checked = false;
					lxrba.Checked = true;
					return;
				}
				// Deactivate the previously shown calibration.
				if (rb != null && rb != newRb)
				{
					// Unchecking the old button raises this handler for it; with Checked false
					// that call returns without doing anything.
					rb.Checked = false;
					cc.Deactivate();
				}

				rb = newRb;
				cc = (ICalibrationControl)newRb.Tag;

				// Put the ui of the calibration we want to look at where
				// we can see it.
				Control ui = cc.Ui;

				ui.Dock = DockStyle.Fill;
				// Only one calibration UI is shown at a time, so the panel is emptied first.
				panel.Controls.Clear();
				panel.Controls.Add(ui);

				// Change the caption of the groupbox to reflect what we're
				// working on.
				panel.Text = ui.ToString().Replace(@"[Calibration]", @"");

				// If the page fails to start, it is stopped and greyed out instead of closing the
				// form. A cancelled start closes the whole form.
				try
				{
					cc.Activate(currentHardware);
				}
				catch (NullReferenceException)
				{
					SomeCalibrationProblemDetected();
				}

				catch (NotSupportedException)
				{
					SomeCalibrationProblemDetected();
				}

				catch (NotLicensedException)
				{
					SomeCalibrationProblemDetected();
				}

				catch (OperationCanceledException)
				{
					Close();
				}
			}
		}

		void SomeCalibrationProblemDetected()
		{
			cc.Deactivate();
			cc.Ui.Enabled = false;
		}

		void ButtonOkClick(object sender, EventArgs e)
		{
			Close();
		}

		DialogResult VerifyCurrentSettings()
		{
			// If there are unsaved changes, ask the user whether to save them.
			if (isDirty)
			{
				DialogResult dr = MessageBox.Show(
					ZenveNo.UI.CalibrationUi.Properties.Resources.SaveChanges,
					ZenveNo.UI.CalibrationUi.Properties.Resources.SaveChangesHeader,
					MessageBoxButtons.YesNoCancel);
				switch (dr)
				{
					case DialogResult.Yes:
						Finish();
						isDirty = false;
						break;
					case DialogResult.No:
						isDirty = false;
						break;
					default:
						// This clears the result set by the button that started the close, so the
						// form stays open.
						DialogResult = DialogResult.None;
						break;
				}
				return dr;
			}
			// "Saved" because they're the same as the existing ones.
			return DialogResult.OK;
		}

		void ButtonOkClick_noSave(object sender, EventArgs e)
		{
			Finish();
			isDirty = false;
			Close();
		}

		void Finish()
		{
			if (cc != null)
			{
				cc.Deactivate();
				// Clearing cc stops MainFormClosing from deactivating the page a second time.
				cc = null;
			}
			mainControl.Save();
		}

		// Registers the trace logger with the current hardware
		private void InitializeLogging()
		{
			// Remove the logger to switch to another hardware
			if (logger != null)
			{
				logger.Loggers -= traceLogger.Logger;
			}

			// Obtain the manager
			logger = currentHardware.GetInterface<ILoggerManager>();

			// Disable the data log
			logger.EnableLogging = false;
			// Only trace events reach the trace logger; data logging and real-time event logging
			// stay off.
			logger.EnableRealTimeEventLogging = false;

			// Assign the target for the loggin 
			logger.Loggers += traceLogger.Logger;
		}

		void MainFormLoad(object sender, EventArgs e)
		{
			// Checking the main button shows the main page through RbCheckedChanged once the form
			// first loads.
			lxrba.Checked = true;
		}
	}
}
