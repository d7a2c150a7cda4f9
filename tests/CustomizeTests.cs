/*
 * Tests the customize category against the registry. applyChanges writes a queued change and hands
 * the old values to the BackupItem handler, and applying that backup writes them back. The
 * UserPreferencesMask tests check three things: mask items set and clear only their own bits, they
 * read their state back from the mask, and two mask changes in one apply both land and restore
 * together. UpdatedCustomize runs one StartUpdate/StopUpdate pass so that Items is filled before a
 * test looks items up by name.
 */
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;
using WinOpta.Classes;
using WinOpta.Classes.Backup;
using WinOpta.Classes.Base;
using WinOpta.Classes.Categories.Customize;
using Xunit;

namespace WinOpta.Tests
{
	public class CustomizeTests
	{
		private const string Mouse = @"Control Panel\Mouse", Desktop = @"Control Panel\Desktop";

		internal static WinOptaCustomize UpdatedCustomize()
		{
			var customize = new WinOptaCustomize();
			customize.StartUpdate();
			customize.StopUpdate();
			return customize;
		}

		[Fact]
		public void QueuedChangeIsWrittenWithABackupThatRestoresTheOldValue()
		{
			Registry.CurrentUser.CreateSubKey(Mouse).SetValue("SwapMouseButtons", "0");
			WinOptaCustomize customize = UpdatedCustomize();
			List<WinOptaCategoryItem> backups = null;
			// The handler keeps the items it is given and returns true; the test then expects
			// exactly one of them.
			customize.BackupItem += (s, e) => { backups = e.items; return true; };
			CustomizeItem item = customize.Items.MouseButtonSettings.Find(i => i.Name == "SwapMouseButtons");

			// The arguments are the item, the new value and the old value. The test expects false
			// for a queued change and finds the value 1 written as the string "1".
			Assert.False(customize.addChangeToList(item, 1, 0));
			Assert.True(customize.applyChanges());

			Assert.Equal("1", Registry.CurrentUser.OpenSubKey(Mouse).GetValue("SwapMouseButtons"));
			Assert.True(item.activated());
			Assert.NotNull(customize.Apply(Assert.Single(backups)));
			Assert.Equal("0", Registry.CurrentUser.OpenSubKey(Mouse).GetValue("SwapMouseButtons"));
		}

		[Fact]
		public void ChangeEditedBackToItsOldValueIsDropped()
		{
			WinOptaCustomize customize = UpdatedCustomize();
			CustomizeItem item = customize.Items.MouseButtonSettings.Find(i => i.Name == "DoubleClickSpeed");

			// The second call sets the value back to 500, the value the first call replaced, and
			// the test expects true once that change is dropped.
			Assert.False(customize.addChangeToList(item, "300", "500"));
			Assert.True(customize.addChangeToList(item, "500", "300"));
		}

		[Fact]
		public void PreferencesMaskBitIsSetAndClearedWithoutTouchingTheOthers()
		{
			Registry.CurrentUser.CreateSubKey(Desktop).SetValue("UserPreferencesMask", new byte[] { 0x80, 0x00 }, RegistryValueKind.Binary);
			CustomizeItem item = UpdatedCustomize().Items.MouseButtonSettings.Find(i => i.Name == "DragWithoutHolding");

			// change(null) flips only this item's bit: 0x80 0x00 becomes 0x80 0x80, and a second
			// call returns it to 0x80 0x00 with the first byte untouched.
			item.change(null);
			Assert.Equal(new byte[] { 0x80, 0x80 }, Registry.CurrentUser.OpenSubKey(Desktop).GetValue("UserPreferencesMask"));
			Assert.True(item.activated());

			item.change(null);
			Assert.Equal(new byte[] { 0x80, 0x00 }, Registry.CurrentUser.OpenSubKey(Desktop).GetValue("UserPreferencesMask"));
		}

		[Fact]
		public void MaskItemAnswersFromTheMaskARestoreWrote()
		{
			using (RegistryKey desktop = Registry.CurrentUser.CreateSubKey(Desktop))
				desktop.SetValue("UserPreferencesMask", new byte[] { 0x80, 0x00 }, RegistryValueKind.Binary);
			WinOptaCustomize customize = UpdatedCustomize();
			List<WinOptaCategoryItem> backups = null;
			customize.BackupItem += (s, e) => { backups = e.items; return true; };
			CustomizeItem item = customize.Items.TooltipSettings.Find(i => i.Name == "ToolTipFade");
			customize.addChangeToList(item, true, false);
			Assert.True(customize.applyChanges());

			Assert.NotNull(customize.Apply(Assert.Single(backups)));

			// The restore wrote back 0x80 0x00, so the item must answer from the mask now in the
			// registry, not from the change it applied.
			Assert.False(item.activated());
		}

		[Fact]
		public void TwoMaskChangesOfOneApplyBothLandAndTheirSavedBackupRestoresTheMask()
		{
			string folder = BackupTests.NewFolder();
			using (RegistryKey desktop = Registry.CurrentUser.CreateSubKey(Desktop))
				desktop.SetValue("UserPreferencesMask", new byte[] { 0x80, 0x00 }, RegistryValueKind.Binary);
			var notifier = new WinOptaNotifier(Path.Combine(folder, "ignore.xml"));
			WinOptaCustomize customize = UpdatedCustomize();
			notifier.Add(customize);
			new WinOptaBackup(notifier).Load(folder);
			foreach (string name in new[] { "ToolTipAnimation", "ToolTipFade" })
				customize.addChangeToList(customize.Items.TooltipSettings.Find(i => i.Name == name), true, false);

			Assert.True(customize.applyChanges());
			// Both changes must land in the second byte, which goes from 0x00 to 0x18, while the
			// first byte stays 0x80.
			Assert.Equal(new byte[] { 0x80, 0x18 }, Registry.CurrentUser.OpenSubKey(Desktop).GetValue("UserPreferencesMask"));

			var reloaded = new WinOptaBackup(notifier);
			reloaded.Load(folder);
			// Every saved backup is restored, and together they must bring back the original mask.
			foreach (WinOptaBackupItem backup in reloaded.Items)
				backup.Restore();
			Assert.Equal(new byte[] { 0x80, 0x00 }, Registry.CurrentUser.OpenSubKey(Desktop).GetValue("UserPreferencesMask"));
		}
	}
}
