using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using HitRemCalibration;
using Xunit;
using ZALNERO.Landetor.CalibrationAffinityEquinox;
using ZALNERO.Landetor.Common.Hardware;
using ZenveNo.GeneralHardware;
using ZenveNo.GeneralHardware.HitRem;
using ZenveNo.UI.CalibrationUi;
using ZenveNo.XmlTools;

namespace Suite.Tests
{
	/// <summary>
	/// Part 008, the calibration program, on the measuring unit's stand-in: the password set, asked
	/// for and checked by its hash; calibration exported and imported through the main page; the
	/// connection buttons switching the unit. The modal dialogs the page opens are answered by a
	/// timer, as a user would answer them.
	/// </summary>
	public class CalibrationTests
	{
		private static T Field<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(owner);
		}

		private static void Call(object owner, string name)
		{
			owner.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(owner, new object[] { null, null });
		}

		private static Control Find(Control parent, Func<Control, bool> match)
		{
			foreach (Control child in parent.Controls)
			{
				if (match(child))
					return child;
				Control found = Find(child, match);
				if (found != null)
					return found;
			}
			return null;
		}

		private static Func<Form, bool> Dialog(string typeName, Action<Form> answer)
		{
			return form =>
			{
				if (!form.GetType().FullName.Contains(typeName) || !form.Visible)
					return false;
				form.BeginInvoke(new MethodInvoker(() => answer(form)));
				return true;
			};
		}

		private static Action<Form> Typed(params string[] namesAndTexts)
		{
			return form =>
			{
				for (int i = 0; i < namesAndTexts.Length; i += 2)
					form.Controls[namesAndTexts[i]].Text = namesAndTexts[i + 1];
			};
		}

		private static Action<Form> Click(string button, Action<Form> before = null)
		{
			return form =>
			{
				if (before != null)
					before(form);
				((Button)form.Controls[button]).PerformClick();
			};
		}

		/// <summary>
		/// The file dialog's name box and its Save/Open button.
		/// </summary>
		private static Action<Form> ChooseFile(string path)
		{
			return form =>
			{
				Find(form, c => c.GetType() == typeof(ComboBox) && ((ComboBox)c).DropDownStyle == ComboBoxStyle.DropDown).Text = path;
				((Button)Find(form, c => c is Button && (c.Text.Contains("Save") || c.Text.Contains("Open")))).PerformClick();
			};
		}

		/// <summary>
		/// Runs the action on a UI thread, answering the dialogs it opens in turn; returns how many
		/// were answered.
		/// </summary>
		private static int WithDialogs(Action action, params Func<Form, bool>[] dialogs)
		{
			int answered = 0;
			Exception error = null;
			Thread thread = new Thread(() =>
			{
				System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
				timer.Tick += (s, e) =>
				{
					if (answered < dialogs.Length && Application.OpenForms.Cast<Form>().ToArray().Any(dialogs[answered]))
						answered++;
				};
				timer.Start();
				try
				{
					action();
				}
				catch (Exception ex)
				{
					error = ex is TargetInvocationException ? ex.InnerException : ex;
				}
				timer.Dispose();
			});
			thread.SetApartmentState(ApartmentState.STA);
			thread.Start();
			Assert.True(thread.Join(60000), "a dialog was left open");
			if (error != null)
				throw new TargetInvocationException(error);
			return answered;
		}

		private static void WithLocalSettings(Action<string> test)
		{
			string before = LandetorHardwareCreator.LocalSettingsDirectory;
			string directory = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
			try
			{
				LandetorHardwareCreator.LocalSettingsDirectory = directory;
				test(directory);
			}
			finally
			{
				LandetorHardwareCreator.LocalSettingsDirectory = before;
				if (Directory.Exists(directory))
					Directory.Delete(directory, true);
			}
		}

		[Fact]
		public void PasswordSetIsAskedForAndCheckedByItsHash()
		{
			WithLocalSettings(directory =>
			{
				IGeneralHardware hardware = LandetorHardwareCreator.CreateHardware();
				MainControl page = new MainControl();
				WithDialogs(() => page.Activate(hardware));
				Assert.Equal(1, WithDialogs(() => Call(page, "cmdSetPassword_Click"),
					Dialog("NewPasswordForm", Click("okButton", Typed("newPasswordTextBox", "secret", "confirmPasswordTextBox", "secret")))));

				XmlDocument settings = new XmlDocument();
				settings.Load(Path.Combine(directory, "LandetorSettings.xml"));
				Assert.Equal("secret".GetHashCode(), XmlConvert.ToInt32(settings.DocumentElement["Password"].InnerText));

				// A wrong password is refused and asked again; the right one opens the page.
				MainControl asked = new MainControl();
				Assert.Equal(3, WithDialogs(() => asked.Activate(hardware),
					Dialog("PromptPasswordForm", Click("okButton", Typed("passwordTextBox", "wrong"))),
					Dialog("MessageBox", form => form.Close()),
					Dialog("PromptPasswordForm", Click("okButton", Typed("passwordTextBox", "secret")))));

				MainControl refused = new MainControl();
				TargetInvocationException cancelled = Assert.Throws<TargetInvocationException>(() => WithDialogs(() => refused.Activate(hardware),
					Dialog("PromptPasswordForm", Click("cancelButton"))));
				Assert.IsType<OperationCanceledException>(cancelled.InnerException);
				hardware.Disconnect();
			});
		}

		[Fact]
		public void CalibrationExportedFromTheMainPageImportsBack()
		{
			// Mono's file dialog opens on the desktop folder, which a bare machine lacks.
			Environment.SetEnvironmentVariable("XDG_DESKTOP_DIR", Path.GetTempPath());
			WithLocalSettings(directory =>
			{
				string file = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName() + ".xml");
				IGeneralHardware hardware = LandetorHardwareCreator.CreateHardware();
				ICalibrationInformation information = null;
				bool changed = false;
				MainControl page = new MainControl();
				page.ValuesChanged += () => changed = true;
				WithDialogs(() =>
				{
					page.Activate(hardware);
					information = hardware.GetInterface<ICalibrationInformation>();
					Field<Control>(page, "calibrationContactTextBox").Text = "Lab A";
				});
				Assert.Equal(1, WithDialogs(() => Call(page, "btnExport_Click"), Dialog("DialogForm", ChooseFile(file))));

				information.CalibrationContact = "Lab B";
				changed = false;
				Assert.Equal(2, WithDialogs(() => Call(page, "btnImport_Click"),
					Dialog("DialogForm", ChooseFile(file)),
					Dialog("ImportExportOptionsForm", Click("okButton"))));
				File.Delete(file);

				Assert.Equal("Lab A", information.CalibrationContact);
				Assert.True(changed);
				hardware.Disconnect();
			});
		}

		[Fact]
		public void HitRemPreRecordedDataSavedLoadsBack()
		{
			XmlElement node = XmlHelper.CreateDocument("Calibration").DocumentElement;
			HitRemCalibrationNode saved = new HitRemCalibrationNode(null, false);
			saved.Load(node);
			saved.InternalWritePreRecordedData(70, SignalType.Speech, InputTransducer.PDataOnSPL, OutputTransducer.SpeakerLeft, new PreRecordedData { Levels = new[] { 1.5, 2.5 } });
			saved.Save(node);

			HitRemCalibrationNode loaded = new HitRemCalibrationNode(null, false);
			loaded.Load(node);

			Assert.Equal(new[] { 1.5, 2.5 }, loaded.ReadPreRecordedData(70, SignalType.Speech, InputTransducer.PDataOnSPL, OutputTransducer.SpeakerLeft));
		}

		[Fact]
		public void ConnectionButtonsSwitchTheUnitWithoutThrowing()
		{
			WithDialogs(() =>
			{
				using (MainForm form = new MainForm())
				{
					WithLocalSettings(directory =>
					{
						Field<RadioButton>(form, "lxrba").Checked = true;
						MainControl page = Field<MainControl>(form, "mainControl");

						Field<RadioButton>(page, "rbRS232").Checked = true;
						Assert.Same(Field<IGeneralHardware>(form, "affinityEquinoxHardwareLocal"), Field<IGeneralHardware>(form, "currentHardware"));
						Field<RadioButton>(page, "rbEthernet").Checked = true;
						Assert.Same(Field<IGeneralHardware>(form, "simulatedHardwareLocal"), Field<IGeneralHardware>(form, "currentHardware"));
						Field<RadioButton>(page, "rbAutoDetect").Checked = true;
						Assert.Same(Field<IGeneralHardware>(form, "lh"), Field<IGeneralHardware>(form, "currentHardware"));
						Field<IGeneralHardware>(form, "currentHardware").Disconnect();
					});
				}
			});
		}
	}
}
