using System;
using System.IO;
using System.ServiceProcess;
using WinOpta.Classes.Base;
using WinOpta.Classes.Categories.Services;
using WinOpta.Classes.Categories.SettingWizard;
using Xunit;

namespace WinOpta.Tests
{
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
			wizard.Answers[name] = WinOptaAnswer.No;

			Assert.True(wizard.Save());

			WinOptaServiceItem item = services.Items.ServiceByName(name);
			Assert.Equal(WinOptaServiceItem.StartMode.Disabled, item.Recommendation.ServiceStartMode);
			Assert.False(item.Recommendation.IsRunning);
			Assert.True(item.ApplyRecommendationValue);
			var reloaded = new WinOptaSettingWizard(notifier, file);
			Assert.Equal(1, reloaded.SelectedPerformance);
			Assert.Equal(2, File.ReadAllText(file).Split(new[] { "<question " }, StringSplitOptions.None).Length - 1);
		}

		[Fact]
		public void AnswersGiveRunningAutomaticManualOrDisabledAndNoAnswerGivesPerformanceZero()
		{
			var wizard = new WinOptaSettingWizard(null, NewFile());
			Assert.Equal(0, wizard.SelectedPerformance);
			wizard.Answers["yes"] = WinOptaAnswer.Yes;
			wizard.Answers["maybe"] = WinOptaAnswer.Maybe;

			WinOptaCategoryItemCollection recommendations = wizard.Recommendations;

			Assert.Collection(recommendations,
				i => Assert.Equal(new object[] { "yes", ServiceControllerStatus.Running, WinOptaServiceItem.StartMode.Auto }, Fields(i)),
				i => Assert.Equal(new object[] { "maybe", ServiceControllerStatus.Stopped, WinOptaServiceItem.StartMode.Manual }, Fields(i)));
		}

		private static object[] Fields(WinOptaCategoryItem item)
		{
			var service = (WinOptaServiceItem)item;
			return new object[] { service.ServiceName, service.Status, service.ServiceStartMode };
		}
	}
}
