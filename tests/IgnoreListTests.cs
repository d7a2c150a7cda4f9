using System;
using System.IO;
using WinOpta.Classes.Base;
using WinOpta.Classes.Categories.IgnoreLogic;
using WinOpta.Classes.Categories.Performance;
using WinOpta.Classes.Categories.Startup;
using Xunit;

namespace WinOpta.Tests
{
	public class IgnoreListTests
	{
		private static string NewFile()
		{
			return Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
		}

		[Fact]
		public void IgnoredItemIsKeptInTheFileAndIgnoredAgainAfterAReload()
		{
			string file = NewFile();
			var notifier = new WinOptaNotifier(file);
			WinOptaPerformance performance = PerformanceTests.UpdatedPerformance();
			notifier.Add(performance);

			performance.Items.GetItemByName(PerformanceTests.NetworkSearching).Ignored = true;

			var reloaded = new WinOptaNotifier(file);
			WinOptaPerformance again = PerformanceTests.UpdatedPerformance();
			reloaded.Add(again);
			reloaded.SetRecommendations(new WinOptaCategoryItemCollection { PerformanceTests.NetworkSearchingRecommendation() });
			Assert.True(again.Items.GetItemByName(PerformanceTests.NetworkSearching).Ignored);
		}

		[Fact]
		public void EntriesAreKeyedByNameAndTypeAndRemovedFromTheFile()
		{
			string file = NewFile();
			var list = new WinOptaIgnoreList(file);
			list.Add("Item", typeof(PerformanceItem));
			list.Add("Item", typeof(PerformanceItem));
			list.Add("Other", typeof(WinOptaStartupItem));
			list.Remove("Other", typeof(WinOptaStartupItem));

			var reloaded = new WinOptaIgnoreList(file);
			Assert.Single(reloaded.IgnoreList);
			Assert.True(reloaded.CheckIgnoreStatus("Item", typeof(PerformanceItem)));
			Assert.False(reloaded.CheckIgnoreStatus("Item", typeof(WinOptaStartupItem)));
		}
	}
}
