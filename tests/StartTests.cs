/*
 * Tests start-up and the tray by reaching private members through reflection: Main runs in this
 * process, install and uninstall run WinOpta.exe under mono, the update check reads a local update
 * file, and a live tray is driven through its menu click handlers. Dialogs that would block a test
 * are closed and counted by a Windows Forms timer. The tray tests run the tray on its own thread
 * and wait until its logic has been read once.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AbCommons.Enums;
using AbLiteRegistration;
using AbScheduler;
using AbSettingsKeeper;
using AbSettingsKeeper.Managers;
using WinOpta.Classes;
using Xunit;

namespace WinOpta.Tests
{
	public class StartTests
	{
		private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
		private static readonly AbFlexTrans.AbFlexTrans Flex = new AbFlexTrans.AbFlexTrans();

		/// <summary>
		/// Invokes the non-public static Main of WinOpta.Program in this process and returns its
		/// exit code.
		/// </summary>
		private static int Main(params string[] args)
		{
			return (int)typeof(WinOptaTray).Assembly.GetType("WinOpta.Program").GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, new object[] { args });
		}

		/// <summary>Starts the program in its own process (the task names the entry assembly, which a test domain has none of).</summary>
		internal static int Start(string args)
		{
			using (Process program = Process.Start(new ProcessStartInfo("mono", "WinOpta.exe " + args) { WorkingDirectory = Application.StartupPath, UseShellExecute = false }))
			{
				// ExitCode is read only after WaitForExit, once the process has ended.
				program.WaitForExit();
				return program.ExitCode;
			}
		}

		private static T Field<T>(WinOptaTray tray, string name)
		{
			// A wrong field name makes GetField return null, and GetValue then throws.
			return (T)typeof(WinOptaTray).GetField(name, Private).GetValue(tray);
		}

		/// <summary>Clicks the tray's menu items, by their handlers, on the tray's own thread.</summary>
		private static void Click(WinOptaTray tray, params string[] handlers)
		{
			foreach (string handler in handlers)
				tray.Invoke(new MethodInvoker(() => typeof(WinOptaTray).GetMethod(handler, Private).Invoke(tray, new object[] { null, EventArgs.Empty })));
		}

		/// <summary>Runs a tray as Program.Main does (not a first start, in the tray) until its logic has been read once.</summary>
		private static WinOptaTray RunTray(int remainingDays, out Thread ui)
		{
			// FirstStart false keeps this from being a first start; the settings are stored under
			// PCFresh.
			var sk = new SettingsKeeper(ManagerType.File, "PCFresh");
			sk.SetEntry("FirstStart", false);
			sk.SetEntry("SettingWizardVersion", 99);
			WinOptaTray.ShowTray = true;
			WinOptaTray tray = null;
			var read = new ManualResetEvent(false);
			// The tray is created on the thread that runs its message loop, and the handler is
			// attached there before Application.Run.
			ui = new Thread(() =>
			{
				tray = new WinOptaTray(Flex.GetStandardLanguage(), sk, LicenseTypeEnum.Lite, Flex, 2.15f, null, remainingDays);
				Field<WinOptaLogic>(tray, "m_Logic").NormalStateEntered += delegate { read.Set(); };
				Application.Run(tray);
			});
			ui.Start();
			Assert.True(read.WaitOne(60000));
			return tray;
		}

		/// <summary>Closes each form that matches, from a timer on the test's thread while its dialog runs; counts them.</summary>
		private static System.Windows.Forms.Timer Closer(Func<Form, bool> match, Action closed)
		{
			// A Windows Forms timer ticks on the thread that created it while that thread pumps
			// messages, as a modal dialog's loop does, so the timer must exist before the dialog
			// opens.
			var timer = new System.Windows.Forms.Timer { Interval = 200 };
			timer.Tick += delegate
			{
				// At most one form is closed per tick, returning at once so OpenForms is not
				// walked after it has changed.
				foreach (Form form in Application.OpenForms)
					if (match(form))
					{
						closed();
						form.Close();
						return;
					}
			};
			timer.Start();
			return timer;
		}

		[Fact]
		public void RegistrationDialogClosedWithoutAChoiceEndsMainWithZero()
		{
			int closed = 0;
			// Disposing the timer at the end of the using block stops it; exactly one registration
			// dialog must have been closed.
			using (Closer(f => f is LiteRegistrationDefaultGUI, () => closed++))
				Assert.Equal(0, Main());
			Assert.Equal(1, closed);
		}

		[Fact]
		public void InstallAndUninstallAddAndRemoveTheLogonTask()
		{
			Assert.Equal(0, Start("-install"));
			Assert.True(ScheduleTask.StaticJobIsScheduled("PC Fresh"));
			Assert.Equal(0, Start("-uninstall"));
			Assert.False(ScheduleTask.StaticJobIsScheduled("PC Fresh"));
		}

		[Fact]
		public void UpdateCheckAsksOnlyWhenTheLocalUpdateFileNamesANewerVersion()
		{
			Type program = typeof(WinOptaTray).Assembly.GetType("WinOpta.Program");
			program.GetField("Language", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, Flex.GetStandardLanguage());
			string file = Path.GetTempFileName();
			// 2.16 is above the 2.15 passed as the current version, so the file names a newer
			// version.
			File.WriteAllText(file, "<Update Version=\"2.16\" />");
			int asked = 0;
			string title = Flex.GetStandardLanguage().GetEntry("WinOpta.NewVersion");
			MethodInfo doUpdate = program.GetMethod("DoUpdate", BindingFlags.NonPublic | BindingFlags.Static);

			// The first pass sets WINOPTA_UPDATE_FILE to the file and should ask; the second pass
			// clears it with null and should not ask, so there is one question in all.
			using (Closer(f => f.Text == title, () => asked++))
				foreach (string update in new[] { file, null })
				{
					Environment.SetEnvironmentVariable("WINOPTA_UPDATE_FILE", update);
					doUpdate.Invoke(null, new object[] { "pcfresh", 2.15f, LicenseTypeEnum.Lite, Flex.GetStandardLanguage(), null });
				}
			SplashScreen.CloseForm();

			Assert.Equal(1, asked);
		}

		[Fact]
		public void BuyNowFormShowsOnlyAfterThirtyDays()
		{
			int shown = 0;
			using (Closer(f => f is BuyNowForm, () => shown++))
			{
				// 30 days gives false and no form, 31 days gives true and one form.
				Assert.False(BuyNowForm.ShowIfNecessary(TimeSpan.FromDays(30), Flex.GetStandardLanguage()));
				Assert.True(BuyNowForm.ShowIfNecessary(TimeSpan.FromDays(31), Flex.GetStandardLanguage()));
			}
			Assert.Equal(1, shown);
		}

		[Fact]
		public void NewLogicLoadsTheSavedConfigAndInitializeLogicRaisesInitializationFinished()
		{
			Config.Item.MinimizeToTray = false;
			Config.Save(WinOptaXml.PathToBinFile(WinOptaLogic.ConfigFile));
			// The config is saved with false and then replaced in memory, so the value is expected
			// to come back from the saved file.
			Config.Item = new Config();
			var logic = new WinOptaLogic();
			var finished = new ManualResetEvent(false);
			logic.InitializationFinished += delegate { finished.Set(); };

			logic.InitializeLogic(Application.StartupPath, Flex.GetStandardLanguage());

			Assert.True(finished.WaitOne(30000));
			Assert.True(logic.Initialized);
			Assert.False(Config.Item.MinimizeToTray);
		}

		[Fact]
		public void ExpiredTrialDisablesPowerNowAndRamItemsAndRefusesToStartPowerNow()
		{
			Thread ui;
			// -1 remaining days is an expired trial.
			WinOptaTray tray = RunTray(-1, out ui);
			WinOptaLogic logic = Field<WinOptaLogic>(tray, "m_Logic");

			Assert.True(Field<ToolStripMenuItem>(tray, "closeApplication").Enabled);
			foreach (string item in new[] { "startPowerNow", "enablePowerMode", "optimizeRamNow", "activateRam" })
				Assert.False(Field<ToolStripMenuItem>(tray, item).Enabled);
			// Calling the disabled items' handlers directly must still start nothing.
			Click(tray, "startPowerNow_Click", "enablePowerMode_Click");
			Assert.False(logic.PowerMode.StartedManually || logic.PowerMode.Activated);

			Click(tray, "closeApplication_Click");
			Assert.True(ui.Join(30000));
		}

		[Fact]
		public void TrayMenuStartsAndStopsPowerNowAndTheRamOptimizerAndExitFinalizesTheLogicAndDisposesTheIcon()
		{
			Thread ui;
			// 30 remaining days leaves the menu items usable.
			WinOptaTray tray = RunTray(30, out ui);
			WinOptaLogic logic = Field<WinOptaLogic>(tray, "m_Logic");
			var finalized = new ManualResetEvent(false);
			logic.FinalizationFinished += delegate { finalized.Set(); };
			bool disposed = false;
			Field<NotifyIcon>(tray, "notifyIcon").Disposed += delegate { disposed = true; };

			Click(tray, "startPowerNow_Click");
			Assert.True(logic.PowerMode.StartedManually);
			Click(tray, "stopPowerNow_Click", "enablePowerMode_Click");
			Assert.False(logic.PowerMode.StartedManually);
			Assert.True(logic.PowerMode.Activated);
			// Disables power mode, optimizes RAM once and turns the RAM optimizer on.
			Click(tray, "disablePowerMode_Click", "optimizeRamNow_Click", "activateRam_Click");
			Assert.False(logic.PowerMode.Activated);
			Assert.True(logic.RamOptimizer.Enabled);
			Click(tray, "deactivateRam_Click");
			Assert.False(logic.RamOptimizer.Enabled);

			// Exit must finalize the logic, end the UI thread within 30 seconds and dispose the
			// notify icon.
			Click(tray, "closeApplication_Click");
			Assert.True(finalized.WaitOne(30000));
			Assert.True(ui.Join(30000));
			Assert.True(disposed);
		}
	}
}
