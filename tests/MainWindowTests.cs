using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using AbCommons.Enums;
using AbSettingsKeeper;
using AbSettingsKeeper.Managers;
using Microsoft.Win32;
using WinOpta.Classes;
using WinOpta.Classes.Categories.SettingWizard;
using WinOpta.GUI.Backup;
using WinOpta.GUI.Categories.Customize;
using WinOpta.GUI.Categories.Performance;
using WinOpta.GUI.Categories.PowerMode;
using WinOpta.GUI.Categories.Services;
using WinOpta.GUI.Categories.Startup;
using WinOpta.GUI.Categories.SystemInformation;
using WinOpta.GUI.Categories.SettingWizard;
using Xunit;

namespace WinOpta.Tests
{
	/// <summary>Each test runs a tray on its own thread, as the program does, and uses the main window it
	/// opens from the test's thread, as a user would.</summary>
	[Collection("Gui")]
	public class MainWindowTests : IDisposable
	{
		private const string Desktop = @"Control Panel\Desktop", Advanced = @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced";
		private static readonly AbFlexTrans.AbFlexTrans Flex = new AbFlexTrans.AbFlexTrans();
		private WinOptaTray m_Tray;
		private Thread m_Ui;
		private MainWindow m_Main;

		private static T Get<T>(object owner, string name)
		{
			return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
		}

		private static object Value(string key, string name)
		{
			return Registry.CurrentUser.OpenSubKey(key)?.GetValue(name);
		}

		private WinOptaLogic Logic { get { return Get<WinOptaLogic>(m_Tray, "m_Logic"); } }

		private void Ui(Action action)
		{
			m_Tray.Invoke(new MethodInvoker(action));
		}

		private static T Wait<T>(Func<T> find) where T : class
		{
			T found = null;
			for (int i = 0; i < 1200 && found == null; i++, Thread.Sleep(50))
				found = find();
			Assert.NotNull(found);
			return found;
		}

		/// <summary>The open forms, read from the test's thread while the tray's thread may open or close one.</summary>
		private static Form[] Forms()
		{
			try { return Application.OpenForms.Cast<Form>().ToArray(); }
			catch (InvalidOperationException) { return new Form[0]; }
		}

		private static T Open<T>() where T : Form
		{
			return Wait(() => Forms().OfType<T>().FirstOrDefault());
		}

		private static IEnumerable<T> All<T>(Control parent)
		{
			return parent.Controls.Cast<Control>().SelectMany(c => All<T>(c).Concat(c is T ? new[] { (T)(object)c } : new T[0]));
		}

		/// <summary>Answers the next modal box (a message box, ExitBox, a file dialog...) from the test's thread.</summary>
		private void Answer(Action<Form> answer)
		{
			Form box = Wait(() => Forms().FirstOrDefault(f => f.Modal && !(f is MainWindow)));
			Ui(() => answer(box));
		}

		/// <summary>Clicks the main window's button of a screen; a dialog it opens does not block the test.</summary>
		private void Press(string key)
		{
			m_Tray.BeginInvoke(new MethodInvoker(() => All<Button>(m_Main).Single(b => (string)b.Tag == key).PerformClick()));
		}

		private static void Click(LinkLabel link)
		{
			typeof(LinkLabel).GetMethod("OnLinkClicked", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
		}

		/// <summary>Clicks one of the tray's menu items, by its handler.</summary>
		private void Menu(string handler)
		{
			m_Tray.BeginInvoke(new MethodInvoker(() => typeof(WinOptaTray).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(m_Tray, new object[] { null, EventArgs.Empty })));
		}

		/// <summary>Starts a tray as Program.Main does. With answer it is a first start: the tray shows the
		/// setting wizard, which answer fills in before OK, and then the main window. Without it the
		/// program starts in the tray, and the tray's menu item opens the main window once the logic
		/// has been read (the wizard comes first while no answers are saved). load is added to the
		/// tray's Load event.</summary>
		private void Start(Action<WinOptaSettingWizardForm> answer = null, EventHandler load = null)
		{
			WinOptaTray.ShowTray = answer == null;
			var keeper = new SettingsKeeper(ManagerType.File, "M" + Guid.NewGuid().ToString("N"));
			if (answer == null)
			{
				keeper.SetEntry("FirstStart", false);
				keeper.SetEntry("SettingWizardVersion", 99);
			}
			var read = new ManualResetEvent(false);
			m_Ui = new Thread(() =>
			{
				m_Tray = new WinOptaTray(Flex.GetStandardLanguage(), keeper, LicenseTypeEnum.Lite, Flex, 2.15f, null, 30);
				Logic.NormalStateEntered += delegate { read.Set(); };
				m_Tray.Load += load;
				Application.Run(m_Tray);
			});
			m_Ui.Start();
			if (answer == null)
			{
				Assert.True(read.WaitOne(60000));
				Menu("winOptaItem_Click_1");
			}
			var wizard = Wait(() => Forms().FirstOrDefault(f => f is MainWindow || f is WinOptaSettingWizardForm)) as WinOptaSettingWizardForm;
			if (wizard != null)
				Ui(() => { (answer ?? (w => { }))(wizard); wizard.AcceptButton.PerformClick(); });
			m_Main = Open<MainWindow>();
			Assert.True(read.WaitOne(60000));
		}

		public void Dispose()
		{
			if (m_Ui.IsAlive)
				Menu("closeApplication_Click");
			for (int i = 0; i < 600 && m_Ui.IsAlive; i++, Thread.Sleep(50))
				foreach (Form box in Forms().Where(f => f.Modal))
					box.BeginInvoke(new MethodInvoker(() => box.DialogResult = DialogResult.No));
			Assert.False(m_Ui.IsAlive);
		}

		[Fact]
		public void FirstStartSavesTheWizardsAnswersAndThenShowsTheMainWindowAndNoMoreWizard()
		{
			Start(wizard => All<RadioButton>(wizard).Last(r => r.Text == "No").Checked = true);

			Assert.True(m_Main.Visible);
			Assert.Contains(WinOptaAnswer.No, Logic.SettingWizard.Answers.Values);
			Assert.True(WinOptaTray.existsWizardAnswers());
			Menu("winOptaItem_Click_1");
			Ui(() => Assert.Empty(Application.OpenForms.OfType<WinOptaSettingWizardForm>()));
		}

		/// <summary>The logic's thread can finish reading before the tray's Load ends; the wizard and the main
		/// window still come on the tray's thread, which handles their messages.</summary>
		[Fact]
		public void LogicReadBeforeTheTraysLoadEndsStillOpensTheMainWindowOnTheTraysThread()
		{
			Start(wizard => { }, delegate { Wait(() => Logic.Initialized ? m_Tray : null); Thread.Sleep(500); });
			Ui(() => Assert.False(m_Main.InvokeRequired));
		}

		[Fact]
		public void CustomizeEditIsWrittenByApplyAndItsBackupRowRestoresItGreyingTheListThatThenShowsTheUndoRow()
		{
			Registry.CurrentUser.CreateSubKey(Desktop).SetValue("PaintDesktopVersion", 0, RegistryValueKind.DWord);
			Start();
			Press("WinOpta.MainWindow.Desktop");
			DesktopControl panel = Wait(() => All<DesktopControl>(m_Main).FirstOrDefault());
			Ui(() => { Get<CheckBox>(panel, "checkEdit_WindowsVersion").Checked = true; Get<Button>(m_Main, "m_Apply").PerformClick(); });
			Assert.Equal(1, Value(Desktop, "PaintDesktopVersion"));

			Press("WinOpta.MainWindow.Backup");
			WinOptaBackupItemControl row = Wait(() => All<WinOptaBackupItemControl>(m_Main).LastOrDefault());
			int rows = All<WinOptaBackupItemControl>(m_Main).Count();
			bool greyed = false;
			row.restoreStarted += started => { if (started) m_Tray.Invoke(new MethodInvoker(() => greyed = !row.Parent.Enabled)); };
			Ui(() => Click(Get<LinkLabel>(row, "llRestore")));
			Wait(() => 0.Equals(Value(Desktop, "PaintDesktopVersion")) ? m_Main : null);
			Wait(() => All<WinOptaBackupItemControl>(m_Main).Count() == rows + 1 ? m_Main : null);
			Assert.True(greyed);
		}

		[Fact]
		public void MainWindowOpensEachScreenWithTheCategoryTheLogicHolds()
		{
			Start();
			Press("WinOpta.Performance.Performance");
			Press("WinOpta.StartUp.Startup");
			Press("WinOpta.Services.FormName");
			Press("WinOpta.SystemInformation.Name");
			Assert.Same(Logic.Performance, Wait(() => Get<object>(Open<WinOptaPerformanceForm>(), "m_Performance")));
			Assert.Same(Logic.Startup, Wait(() => Get<object>(Open<WinOptaStartupForm>(), "m_Startup")));
			Assert.Same(Logic.Services, Wait(() => Get<object>(Open<WinOptaServicesForm>(), "m_Services")));
			string processor = Logic.SystemInformation.Processor.Values.First();
			Wait(() => All<Label>(Open<WinOptaSystemInformationForm>()).FirstOrDefault(l => l.Text == processor));

			Press("WinOpta.MainWindow.PowerMode");
			Assert.Same(Logic.PowerMode, Wait(() => All<WinOptaPowerModeControl>(m_Main).Select(c => Get<object>(c, "m_PowerMode")).FirstOrDefault()));
			Press("WinOpta.MainWindow.About");
			Answer(f => Assert.IsType<VersionsInfo>(f).Close());
		}

		[Fact]
		public void PerformanceWindowPerformsAllRecommendationsAndThoseOfOnePage()
		{
			// The keys of a boot and a network item, as PerformanceTests seeds them: without a boot item the counts stay 0.
			Registry.CurrentUser.CreateSubKey(Desktop).Close();
			Registry.CurrentUser.CreateSubKey(Advanced).SetValue("NoNetCrawling", 0);
			Start();
			Press("WinOpta.Performance.Performance");
			WinOptaPerformanceForm form = Open<WinOptaPerformanceForm>();
			Wait(() => Get<object>(form, "m_Performance"));

			foreach (string perform in new[] { "commandLink_performAllRecommended", "commandLink2" })
			{
				Registry.CurrentUser.OpenSubKey(Advanced, true).SetValue("NoNetCrawling", 0);
				Logic.Performance.SetRecommendation(PerformanceTests.NetworkSearchingRecommendation());
				if (perform == "commandLink2")
					Ui(() => Click(Get<LinkLabel>(Get<Control>(form, "performanceManagerControl_Network"), "linkLabel_showDetails")));
				// The buttons come back on just before the run ends, and a click before its end is not taken.
				Button button = Wait(() => Get<Button>(form, perform).Enabled && !Get<bool>(form, "optimizing") ? Get<Button>(form, perform) : null);
				m_Tray.BeginInvoke(new MethodInvoker(button.PerformClick));
				Answer(box => box.DialogResult = DialogResult.OK);
				Assert.Equal(1, Value(Advanced, "NoNetCrawling"));
			}
		}

		[Fact]
		public void StartupWindowAddsANewEntryAndItsRowDeletesIt()
		{
			const string run = @"Software\Microsoft\Windows\CurrentVersion\Run";
			string name = "n" + Guid.NewGuid().ToString("N");
			Start();
			Press("WinOpta.StartUp.Startup");
			WinOptaStartupForm form = Open<WinOptaStartupForm>();
			Button add = Wait(() => Get<Button>(form, "btnNew").Enabled ? Get<Button>(form, "btnNew") : null);
			m_Tray.BeginInvoke(new MethodInvoker(add.PerformClick));
			Answer(f =>
			{
				var entry = (WinOptaStartupNewEntryForm)f;
				entry.KeyName = name;
				entry.FullPath = "/opt/tool";
				Get<CheckedListBox>(entry, "lstTypes").SetItemChecked(0, true);
				entry.AcceptButton.PerformClick();
			});

			Wait(() => Value(run, name));
			WinOptaStartupItemControl row = Wait(() => All<WinOptaStartupItemControl>(form).FirstOrDefault(r => r.Item.Name == name));
			Ui(() => Click(Get<LinkLabel>(row, "llDeleteEntry")));
			Answer(box => box.DialogResult = DialogResult.OK);
			Wait(() => Value(run, name) == null ? row : null);
		}

		[Fact]
		public void WizardsNoForAServiceIsARecommendationTheServicesWindowApplies()
		{
			string name = ServicesTests.NewService(2);
			Start(wizard => Get<Dictionary<string, RadioButton[]>>(wizard, "m_Rows")[name][2].Checked = true);
			Press("WinOpta.Services.FormName");
			WinOptaServicesForm form = Open<WinOptaServicesForm>();
			Button apply = Wait(() => Get<Button>(form, "btnPerformRecommendedChanges").Enabled ? Get<Button>(form, "btnPerformRecommendedChanges") : null);
			m_Tray.BeginInvoke(new MethodInvoker(apply.PerformClick));
			Answer(box => box.DialogResult = DialogResult.OK);

			Assert.Equal(4, Registry.LocalMachine.OpenSubKey(@"SYSTEM\CurrentControlSet\Services\" + name).GetValue("Start"));
			Assert.False(Logic.Services.Items.ServiceByName(name).IsRunning);
		}

		[Fact]
		public void PowerNowPageAddsTheProgramChosenInTheFileDialogAndSavesTheList()
		{
			string program = Path.Combine(Application.StartupPath, "WinOpta.exe");
			Start();
			Press("WinOpta.MainWindow.PowerMode");
			Button add = Wait(() => All<Button>(m_Main).FirstOrDefault(b => b.Parent is WinOptaPowerModeControl));
			m_Tray.BeginInvoke(new MethodInvoker(add.PerformClick));
			Answer(dialog =>
			{
				All<ComboBox>(dialog).First(c => c.GetType() == typeof(ComboBox) && c.DropDownStyle == ComboBoxStyle.DropDown).Text = program;
				dialog.AcceptButton.PerformClick();
			});

			var saved = new Classes.Categories.PowerMode.WinOptaPowerMode();
			Wait(() => { saved.Load(Config.PowerModeFileName); return saved.Items.Cast<Classes.Categories.PowerMode.WinOptaPowerModeItem>().FirstOrDefault(i => i.FileName == program); });
		}

		[Fact]
		public void TrayExitAndClosingTheMainWindowWithPowerNowOnAskThroughExitBoxAndNoKeepsIt()
		{
			Start();
			Config.Item.MinimizeClosing = false;
			Ui(() => Logic.PowerMode.StartPowerMode());
			foreach (Action close in new Action[] { () => Menu("closeApplication_Click"), () => m_Tray.BeginInvoke(new MethodInvoker(m_Main.Close)) })
			{
				close();
				Answer(box => { Assert.IsType<ExitBox>(box); box.DialogResult = DialogResult.No; });
				Thread.Sleep(500);
				Ui(() => Assert.True(m_Main.Visible && !m_Main.IsDisposed));
			}
			Ui(() => Logic.PowerMode.StopPowerMode());
		}

		/// <summary>Under Mono an exit inside a dialog's loop ended only that loop, and the tray's loop then
		/// waited for good.</summary>
		[Fact]
		public void TrayExitWithADialogOverAnotherOpenClosesBothAndEndsTheTraysThread()
		{
			Start();
			Press("WinOpta.MainWindow.About");
			VersionsInfo about = Wait(() => Forms().OfType<VersionsInfo>().FirstOrDefault(f => f.Modal));
			m_Tray.BeginInvoke(new MethodInvoker(() => typeof(VersionsInfo).GetMethod("VersionsInfo_KeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(about, new object[] { about, new KeyEventArgs(Keys.Alt | Keys.F2) })));
			Wait(() => Forms().OfType<EnterKey>().FirstOrDefault(f => f.Modal));
			Menu("closeApplication_Click");
			Assert.True(m_Ui.Join(30000));
		}

		[Fact]
		public void ClosingTheMainWindowWithMinimizeClosingOnNeitherAsksNorCloses()
		{
			Start();
			Config.Item.MinimizeClosing = true;
			m_Tray.BeginInvoke(new MethodInvoker(m_Main.Close));
			Thread.Sleep(500);
			Ui(() => Assert.True(!m_Main.IsDisposed && !Application.OpenForms.Cast<Form>().Any(f => f.Modal)));
		}
	}
}
