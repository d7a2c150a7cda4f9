/*
 * These xUnit tests run the performance category against the current user's real registry.
 * UpdatedPerformance seeds two keys and builds the items through StartUpdate and StopUpdate. Each
 * test then applies recommendations, changes, backups or undos and reads the registry back through
 * NoNetCrawling or Mask. Registry state outlives a test, so each test writes the values it asserts
 * on before acting.
 */
using System.Collections.Generic;
using Microsoft.Win32;
using WinOpta.Classes;
using WinOpta.Classes.Base;
using WinOpta.Classes.Categories.Performance;
using Xunit;

namespace WinOpta.Tests
{
	public class PerformanceTests
	{
		/// <summary>
		/// The same name is given to the hand-built recommendation and used to look up the built
		/// item.
		/// </summary>
		internal const string NetworkSearching = "WinOpta.Performance.Network.SearchingDisabled";
		private const string Advanced = @"Software\Microsoft\Windows\CurrentVersion\Explorer\Advanced";

		/// <summary>Seeds the keys of one boot and one network item and builds the items.</summary>
		internal static WinOptaPerformance UpdatedPerformance()
		{
			WinOptaLogic.Language = new AbFlexTrans.AbFlexTrans().GetStandardLanguage();
			// The Desktop and Advanced keys are created first because items whose key is missing
			// are left out when building, as ItemWhoseKeyIsMissingIsLeftOut checks.
			Registry.CurrentUser.CreateSubKey(@"Control Panel\Desktop").Close();
			Registry.CurrentUser.CreateSubKey(Advanced).Close();
			var performance = new WinOptaPerformance();
			// The items are built by a StartUpdate followed by StopUpdate.
			performance.StartUpdate();
			performance.StopUpdate();
			return performance;
		}

		internal static SimplePerformanceItem NetworkSearchingRecommendation()
		{
			var item = new SimplePerformanceItem { Name = NetworkSearching };
			// A DWord create operation on NoNetCrawling; the tests expect the value 1 after it is
			// applied.
			item.addRegKeyItem(new RegKeyItem(Registry.CurrentUser, Advanced, "NoNetCrawling", RegistryValueKind.DWord, WinOpta.Classes.Categories.Performance.Operation.create, "/", 1, 1));
			return item;
		}

		private static object NoNetCrawling()
		{
			// GetValue gives null when the value is absent, which lets tests compare a missing
			// value with null.
			return Registry.CurrentUser.OpenSubKey(Advanced).GetValue("NoNetCrawling");
		}

		/// <summary>
		/// Runs once with an existing 0 and once with no value, so the backup has to restore either
		/// state, including absence.
		/// </summary>
		[Theory, InlineData(0), InlineData(null)]
		public void RecommendationIsWrittenAndItsBackupRestoresTheOldValue(object old)
		{
			WinOptaPerformance performance = UpdatedPerformance();
			if (old == null)
				Registry.CurrentUser.OpenSubKey(Advanced, true).DeleteValue("NoNetCrawling", false);
			else
				Registry.CurrentUser.OpenSubKey(Advanced, true).SetValue("NoNetCrawling", old);
			List<WinOptaCategoryItem> backups = null;
			// The handler keeps the list of items handed over for backup.
			performance.BackupItem += (s, e) => { backups = e.items; return true; };
			performance.SetRecommendation(NetworkSearchingRecommendation());

			performance.ApplyRecommendations();

			Assert.Equal(1, NoNetCrawling());
			// Fails unless exactly one backup item was produced, and it must be a performance
			// backup item.
			var backup = Assert.IsType<WinOptaPerformanceBackupItem>(Assert.Single(backups));
			performance.Apply(backup);
			Assert.Equal(old, NoNetCrawling());
		}

		[Fact]
		public void ApplyingAllRecommendationsAppliesTheProblemAreaToo()
		{
			WinOptaPerformance performance = UpdatedPerformance();
			// A fresh value name means no earlier run can have left it at 1.
			string name = "p" + System.Guid.NewGuid().ToString("N");
			var item = new SimplePerformanceItem { Name = name };
			item.addRegKeyItem(new RegKeyItem(Registry.CurrentUser, Advanced, name, RegistryValueKind.DWord, WinOpta.Classes.Categories.Performance.Operation.create, "/", 1, 1));
			// Clearing first leaves the problem area as the only place holding the item, so the
			// assert passes only if ApplyRecommendations covers that area.
			performance.Items.clear();
			performance.Items.addProblemItem(item);

			performance.ApplyRecommendations();

			Assert.Equal(1, Registry.CurrentUser.OpenSubKey(Advanced).GetValue(name));
		}

		[Fact]
		public void AnAreaAfterOneWithoutItemsIsStillCounted()
		{
			// A 0 differs from the recommended 1, so the item counts as a recommendation.
			Registry.CurrentUser.CreateSubKey(Advanced).SetValue("NoNetCrawling", 0);
			var items = new WinOptaPerformanceItems();
			// Each run gets a new temporary XML path for the setting wizard.
			items.setSettingWizard(new WinOpta.Classes.Categories.SettingWizard.WinOptaSettingWizard(null, System.IO.Path.Combine(System.IO.Path.GetTempPath(), System.Guid.NewGuid() + ".xml")));

			items.addVisualItem(NetworkSearchingRecommendation());

			Assert.Equal(1, items.RecommendationsVisual);
			Assert.Equal(1, items.RecommendedChanges);
		}

		[Fact]
		public void ChangeNowToTheNoValueStateRemovesTheValue()
		{
			WinOptaPerformance performance = UpdatedPerformance();
			Registry.CurrentUser.OpenSubKey(Advanced, true).SetValue("NoNetCrawling", 1);
			PerformanceItem item = performance.Items.GetItemByName(NetworkSearching);

			// Here 0 selects the state with no value, so the value is deleted rather than written.
			item.Change(0);

			Assert.Null(NoNetCrawling());
			Assert.True(item.IsActivated());
		}

		private const string CursorShadow = "WinOpta.Performance.Visual.MouseCursorShadow";

		private static void SetMask(params byte[] mask)
		{
			using (RegistryKey desktop = Registry.CurrentUser.CreateSubKey(@"Control Panel\Desktop"))
				desktop.SetValue("UserPreferencesMask", mask, RegistryValueKind.Binary);
		}

		private static object Mask()
		{
			return Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop").GetValue("UserPreferencesMask");
		}

		[Fact]
		public void CursorShadowChangeKeepsTheBitsWrittenSinceTheItemWasMade()
		{
			SetMask(0x80, 0x00);
			PerformanceItem item = UpdatedPerformance().Items.GetItemByName(CursorShadow);
			// Bit 0x08 is written after the item was built.
			SetMask(0x80, 0x08);

			// The expected 0x28 is 0x08 | 0x20, so the change must re-read the mask and not reuse
			// the bytes seen at build time.
			item.Change(0);

			Assert.Equal(new byte[] { 0x80, 0x28 }, Mask());
		}

		[Fact]
		public void CursorShadowBackupRestoresItsBitAndItsUndoTogglesItAgain()
		{
			SetMask(0x80, 0x00);
			WinOptaPerformance performance = UpdatedPerformance();
			WinOptaCategoryItem backup = null;
			performance.BackupItem += (s, e) => { backup = e.item; return true; };
			performance.Items.GetItemByName(CursorShadow).Change(0);
			// Change(0) sets bit 0x20; the backup clears it back to 0x00, and applying the undo
			// that Apply returns sets 0x20 again.
			Assert.Equal(new byte[] { 0x80, 0x20 }, Mask());

			WinOptaCategoryItem undo = performance.Apply(backup);
			Assert.Equal(new byte[] { 0x80, 0x00 }, Mask());
			performance.Apply(undo);
			Assert.Equal(new byte[] { 0x80, 0x20 }, Mask());
		}

		[Fact]
		public void ChosenTimeIsWrittenToItsValueEvenWhenTheValueIsMissing()
		{
			Registry.CurrentUser.CreateSubKey(@"Control Panel\Desktop").DeleteValue("LowLevelHooksTimeout", false);
			// Change(1) must write 5000 even though LowLevelHooksTimeout was deleted just before.
			var item = (KomplexPerformanceItem)UpdatedPerformance().Items.GetItemByName("WinOpta.Performance.System.CloseNoResponsing");

			item.Change(1);

			Assert.Equal(5000, Registry.CurrentUser.OpenSubKey(@"Control Panel\Desktop").GetValue("LowLevelHooksTimeout"));
		}

		[Fact]
		public void ItemWhoseKeyIsMissingIsLeftOut()
		{
			WinOptaPerformance performance = UpdatedPerformance();

			Assert.NotNull(performance.Items.GetItemByName(NetworkSearching));
			Assert.Null(performance.Items.GetItemByName("WinOpta.Performance.Boot.DefragBoot"));
		}

		[Fact]
		public void OnePageAppliesOnlyItsOwnItems()
		{
			WinOptaPerformance performance = UpdatedPerformance();
			Registry.CurrentUser.OpenSubKey(Advanced, true).SetValue("NoNetCrawling", 0);
			performance.SetRecommendation(NetworkSearchingRecommendation());

			// Both calls return true, but only the Network page writes NoNetCrawling; after the
			// Boot page it is still 0.
			Assert.True(performance.ApplyRecommendations(SelectedPage.Boot));
			Assert.Equal(0, NoNetCrawling());
			Assert.True(performance.ApplyRecommendations(SelectedPage.Network));
			Assert.Equal(1, NoNetCrawling());
		}
	}
}
