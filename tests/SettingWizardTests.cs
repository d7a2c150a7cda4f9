/*
 * Tests how setting wizard answers become recommendations: a saved Maybe sets performance level 1,
 * a No under a service name recommends that service disabled and stopped, a Yes on the performance
 * question makes the performance category recommend its fastest values, and plain answers map to
 * service recommendations. A notifier links the wizard to the categories, and the answers go to an
 * XML file that a second wizard reads back.
 */
using System;
using System.IO;
using System.ServiceProcess;
using Microsoft.Win32;
using WinOpta.Classes.Base;
using WinOpta.Classes.Categories.Performance;
using WinOpta.Classes.Categories.Services;
using WinOpta.Classes.Categories.SettingWizard;
using Xunit;

namespace WinOpta.Tests
{
	/// <summary>
	/// Shares the Services collection, since these tests seed services through ServicesTests.
	/// </summary>
	[Collection("Services")]
	public class SettingWizardTests
	{
		private static string NewFile()
		{
			return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
		}

		[Fact]
		public void SavedAnswersGiveSelectedPerformanceAndTheServiceRecommendations()
		{
			string name = ServicesTests.NewService(2), file = NewFile();
			WinOptaServices services = ServicesTests.UpdatedServices();
			var notifier = new WinOptaNotifier(NewFile());
			notifier.Add(services);
			var wizard = new WinOptaSettingWizard(notifier, file);
			wizard.Answers[WinOptaSettingWizard.PerformanceQuestion] = WinOptaAnswer.Maybe;
			// An answer keyed by a service name is a recommendation for that service.
			wizard.Answers[name] = WinOptaAnswer.No;

			Assert.True(wizard.Save());

			WinOptaServiceItem item = services.Items.ServiceByName(name);
			Assert.Equal(WinOptaServiceItem.StartMode.Disabled, item.Recommendation.ServiceStartMode);
			Assert.False(item.Recommendation.IsRunning);
			Assert.True(item.ApplyRecommendationValue);
			var reloaded = new WinOptaSettingWizard(notifier, file);
			Assert.Equal(1, reloaded.SelectedPerformance);
			// Two answers were saved, so splitting on "<question " gives three parts, one more
			// than the number of question elements.
			Assert.Equal(2, File.ReadAllText(file).Split(new[] { "<question " }, StringSplitOptions.None).Length - 1);
		}

		[Fact]
		public void PerformanceYesRecommendsTheFastestSettingsWhichApplyingWritesButForAnIgnoredTweak()
		{
			const string desktop = @"Control Panel\Desktop", advanced = @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced", internet = @"Software\Microsoft\Windows\CurrentVersion\Internet Settings";
			// The seeded values differ from the expected 5000 and 128, so applying must write
			// them; NoNetCrawling is seeded at 0 and expected to stay 0.
			Registry.CurrentUser.CreateSubKey(desktop).SetValue("LowLevelHooksTimeout", 10000);
			Registry.CurrentUser.CreateSubKey(advanced).SetValue("NoNetCrawling", 0);
			Registry.CurrentUser.CreateSubKey(internet).SetValue("MaxConnectionsPerServer", 2);
			var notifier = new WinOptaNotifier(NewFile());
			WinOptaPerformance performance = PerformanceTests.UpdatedPerformance();
			notifier.Add(performance);
			var wizard = new WinOptaSettingWizard(notifier, NewFile());
			performance.SettingWizard = wizard;
			// As the test's name says, this tweak is marked Ignored, so applying skips it.
			performance.Items.GetItemByName("WinOpta.Performance.Network.SearchingDisabled").Ignored = true;
			wizard.Answers[WinOptaSettingWizard.PerformanceQuestion] = WinOptaAnswer.Yes;

			Assert.True(wizard.Save());
			foreach (SelectedPage page in new[] { SelectedPage.Boot, SelectedPage.Network })
				Assert.True(performance.ApplyRecommendations(page));

			Func<string, string, object> value = (key, name) => Registry.CurrentUser.OpenSubKey(key).GetValue(name);
			Assert.Equal(new object[] { 5000, 0, 128 }, new[] { value(desktop, "LowLevelHooksTimeout"), value(advanced, "NoNetCrawling"), value(internet, "MaxConnectionsPerServer") });
			Assert.NotEmpty(((KomplexPerformanceItem)performance.Items.GetItemByName("WinOpta.Performance.System.CloseNoResponsing")).Entries);
		}

		[Fact]
		public void AnswersGiveRunningAutomaticManualOrDisabledAndNoAnswerGivesPerformanceZero()
		{
			// With no performance answer SelectedPerformance is 0, and a null notifier is enough
			// to build the recommendations.
			var wizard = new WinOptaSettingWizard(null, NewFile());
			Assert.Equal(0, wizard.SelectedPerformance);
			wizard.Answers["yes"] = WinOptaAnswer.Yes;
			wizard.Answers["maybe"] = WinOptaAnswer.Maybe;

			// There is one service item per answer, in the order the answers were added: Yes gives
			// Running and Auto, Maybe gives Stopped and Manual.
			WinOptaCategoryItemCollection recommendations = wizard.Recommendations;

			Assert.Collection(recommendations,
				i => Assert.Equal(new object[] { "yes", ServiceControllerStatus.Running, WinOptaServiceItem.StartMode.Auto }, Fields(i)),
				i => Assert.Equal(new object[] { "maybe", ServiceControllerStatus.Stopped, WinOptaServiceItem.StartMode.Manual }, Fields(i)));
		}

		/// <summary>
		/// Flattens an item to its name, status and start mode, so that one Equal compares all
		/// three.
		/// </summary>
		private static object[] Fields(WinOptaCategoryItem item)
		{
			var service = (WinOptaServiceItem)item;
			return new object[] { service.ServiceName, service.Status, service.ServiceStartMode };
		}
	}
}
