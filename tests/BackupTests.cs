/*
 * Tests the backup store. A customize change applied while a WinOptaBackup is loaded on the
 * notifier is saved as an encrypted zip in the watched folder, then read back by a fresh
 * WinOptaBackup and restored. Loading also deletes backups older than 30 days. Each test works in
 * a new temp folder from NewFolder, which CustomizeTests also uses.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using WinOpta.Classes;
using WinOpta.Classes.Backup;
using WinOpta.Classes.Base;
using WinOpta.Classes.Categories.Customize;
using Xunit;

namespace WinOpta.Tests
{
	public class BackupTests
	{
		internal static string NewFolder()
		{
			return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
		}

		[Fact]
		public void BackupIsSavedAsProtectedZipLoadedAgainAndRestoredThroughTheNotifier()
		{
			string folder = NewFolder();
			Registry.CurrentUser.CreateSubKey(@"Control Panel\Mouse").SetValue("DoubleClickSpeed", "500");
			var notifier = new WinOptaNotifier(Path.Combine(folder, "ignore.xml"));
			WinOptaCustomize customize = CustomizeTests.UpdatedCustomize();
			notifier.Add(customize);
			// The test relies on this backup, loaded on the notifier that holds the category, to
			// make the apply below write a .setting file into the folder.
			new WinOptaBackup(notifier).Load(folder);
			customize.addChangeToList(customize.Items.MouseButtonSettings.Find(i => i.Name == "DoubleClickSpeed"), "300", "500");
			customize.applyChanges();

			byte[] zip = File.ReadAllBytes(Assert.Single(Directory.GetFiles(folder, "*.setting")));
			// The first four bytes are the ZIP local file header signature, and bit 0 of the
			// general-purpose flag at offset 6 marks the entry as encrypted.
			Assert.Equal(new byte[] { 0x50, 0x4B, 3, 4 }, zip.Take(4));
			Assert.Equal(1, zip[6] & 1);

			var reloaded = new WinOptaBackup(notifier);
			reloaded.Load(folder);
			bool restored = false;
			reloaded.restored += ok => restored = ok;
			Assert.Single(reloaded.Items).Restore();
			Assert.True(restored);
			Assert.Equal("500", Registry.CurrentUser.OpenSubKey(@"Control Panel\Mouse").GetValue("DoubleClickSpeed"));
		}

		[Fact]
		public void LoadRemovesBackupsPast30DaysAndSkipsUnreadableFiles()
		{
			string folder = NewFolder();
			// Backups 31 and 29 days old fall on either side of the 30-day limit, so only the
			// first is deleted.
			WinOptaXml.SerializeBin(new WinOptaBackupItem { DateTime = DateTime.Now.AddDays(-31) }, Path.Combine(folder, "old.setting"));
			WinOptaXml.SerializeBin(new WinOptaBackupItem { DateTime = DateTime.Now.AddDays(-29) }, Path.Combine(folder, "recent.setting"));
			File.WriteAllText(Path.Combine(folder, "junk.bin"), "no zip");

			var backup = new WinOptaBackup(null);
			backup.Load(folder);

			Assert.Single(backup.Items);
			Assert.False(File.Exists(Path.Combine(folder, "old.setting")));
			Assert.True(File.Exists(Path.Combine(folder, "junk.bin")));
		}
	}
}
