/*
 * Checks that deleting an application from an extension's open-with list hands a backup to the
 * category's BackupItem event, and that applying that backup writes the value and its place in
 * MRUList back. The list logic must signal Finished before its entries are searched.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Microsoft.Win32;
using OWL;
using WinOpta.Classes.Base;
using WinOpta.Classes.Categories.OpenWithList;
using Xunit;

namespace WinOpta.Tests
{
	public class OpenWithListTests
	{
		[Fact]
		public void DeletedApplicationIsBackedUpAndRestored()
		{
			string exe = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".exe");
			File.WriteAllText(exe, "");
			string name = Path.GetFileName(exe);
			Registry.ClassesRoot.CreateSubKey(@"Applications\" + name + @"\shell\open\command").SetValue("", "\"" + exe + "\" \"%1\"");
			string path = @"Software\Microsoft\Windows\CurrentVersion\Explorer\FileExts\.owltest\OpenWithList";
			RegistryKey list = Registry.CurrentUser.CreateSubKey(path);
			Func<string, object> value = n => Registry.CurrentUser.OpenSubKey(path).GetValue(n);
			list.SetValue("a", name);
			list.SetValue("b", "other.exe");
			// MRUList orders the values by their names: "ab" puts the seeded application first,
			// deleting "a" leaves "b", and restoring appends it again, giving "ba".
			list.SetValue("MRUList", "ab");

			var category = new WinOptaOpenWithList();
			List<WinOptaCategoryItem> backups = new List<WinOptaCategoryItem>();
			category.BackupItem += (s, e) => { backups.Add(e.item); return true; };
			var logic = new OpenWithListLogic();
			logic.SetWinOptaCategory(category);
			var finished = new ManualResetEvent(false);
			logic.Finished += (s, e) => finished.Set();
			logic.Start();
			// Entries is read only after Finished has been raised, waiting at most 30 seconds for
			// it.
			Assert.True(finished.WaitOne(30000));

			FileExtensionEntry entry = logic.Entries.Find(x => x.Name == ".owltest");
			entry.DeleteApplication(entry.ApplicationEntries.Find(x => x.Path == exe));
			Assert.Null(value("a"));
			Assert.Equal("b", value("MRUList"));

			category.Apply(Assert.Single(backups));
			Assert.Equal(name, value("a"));
			Assert.Equal("ba", value("MRUList"));
		}
	}
}
