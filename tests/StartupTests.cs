/*
 * Tests the startup list against the current user's Run values and against shortcuts in startup
 * folders that are pointed at temporary folders: reading entries, moving one into the user startup
 * folder, disabling and enabling, deleting and restoring from the backup, and adding entries. Each
 * test seeds uniquely named entries and checks changes through a fresh read or through the
 * registry and files, not through the item's own state.
 */
using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using WinOpta.Classes.Base;
using WinOpta.Classes.Categories.Startup;
using WinOpta.Classes.Helper;
using Xunit;
using Autorun = WinOpta.Classes.Categories.Startup.WinOptaStartupItem.AutorunType;

namespace WinOpta.Tests
{
	public class StartupTests
	{
		private const string Run = @"Software\Microsoft\Windows\CurrentVersion\Run";
		/// <summary>
		/// One temporary user startup folder for the whole class, created when the class is first
		/// used.
		/// </summary>
		private static readonly string Folder = NewFolder();

		private static string NewFolder()
		{
			return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
		}

		/// <summary>Points the startup folders at temporary folders and reads the entries.</summary>
		private static WinOptaStartup UpdatedStartup()
		{
			const string shellFolders = @"Software\Microsoft\Windows\CurrentVersion\Explorer\User Shell Folders";
			// The common startup folder gets a new empty folder on each call, so no common
			// shortcuts carry over from one test to the next.
			Registry.CurrentUser.CreateSubKey(shellFolders).SetValue("Startup", Folder);
			Registry.LocalMachine.CreateSubKey(shellFolders).SetValue("Common Startup", NewFolder());
			return Read();
		}

		private static WinOptaStartup Read()
		{
			var startup = new WinOptaStartup();
			startup.StartUpdate();
			startup.StopUpdate();
			return startup;
		}

		private static string NewRunValue()
		{
			string name = "t" + Guid.NewGuid().ToString("N");
			// Every seeded Run value has this quoted command line, which the asserts compare
			// against.
			Registry.CurrentUser.CreateSubKey(Run).SetValue(name, "\"/opt/tool.exe\" -q");
			return name;
		}

		private static WinOptaStartupItem Entry(WinOptaStartup startup, string name)
		{
			// Single throws unless the name is listed exactly once, so each lookup also checks
			// that.
			return startup.Items.Single(i => i.Name == name);
		}

		[Fact]
		public void UpdateListsRunValuesAndStartupFolderShortcuts()
		{
			string value = NewRunValue(), lnk = "l" + Guid.NewGuid().ToString("N");
			// The target and arguments should read back as the quoted path followed by the
			// arguments.
			new Shortcut("/opt/app.exe") { Arguments = "-min" }.Save(Path.Combine(Folder, lnk + ".lnk"));

			WinOptaStartup startup = UpdatedStartup();

			Assert.Equal("\"/opt/tool.exe\" -q", Entry(startup, value).CmdLine);
			Assert.True(Entry(startup, value).Autostart);
			Assert.Equal("\"/opt/app.exe\" -min", Entry(startup, lnk).CmdLine);
			Assert.False(Entry(startup, lnk).IsRegistry);
		}

		[Fact]
		public void EntryMovedIntoTheHostsUserStartupFolderIsAShortcutThere()
		{
			string seed = Path.GetTempFileName();
			// Only the User Shell Folders lines of the host seed are loaded, so the user startup
			// folder becomes the one under HOME that is checked below.
			File.WriteAllLines(seed, File.ReadAllLines(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../stubs/registry-seed/host-registry.txt")).Where(l => l.Contains("User Shell Folders")));
			Stubs.HostRegistrySeed.Load(seed);
			string name = NewRunValue();

			// Calling Read instead of UpdatedStartup keeps the seeded shell folders in place.
			Assert.True(Entry(Read(), name).ChangeLocation(Autorun.UserAutorun));

			Assert.Equal(Autorun.UserAutorun, Entry(Read(), name).Type);
			Assert.True(File.Exists(Path.Combine(Environment.GetEnvironmentVariable("HOME"), ".config/Microsoft/Windows/Start Menu/Programs/Startup", name + ".lnk")));
		}

		[Fact]
		public void DisableMovesARunValueToAutorunsDisabledAndEnableMovesItBack()
		{
			string name = NewRunValue();
			WinOptaStartupItem item = Entry(UpdatedStartup(), name);

			// Disable moves the value from Run to its AutorunsDisabled subkey, and a fresh read
			// shows Autostart false.
			Assert.True(item.Disable());
			Assert.Null(Registry.CurrentUser.OpenSubKey(Run).GetValue(name));
			Assert.NotNull(Registry.CurrentUser.OpenSubKey(Run + @"\AutorunsDisabled").GetValue(name));
			Assert.False(Entry(UpdatedStartup(), name).Autostart);

			// The item read before disabling is enabled again, and the value moves back.
			Assert.True(item.Enable());
			Assert.NotNull(Registry.CurrentUser.OpenSubKey(Run).GetValue(name));
			Assert.Null(Registry.CurrentUser.OpenSubKey(Run + @"\AutorunsDisabled").GetValue(name));
		}

		[Fact]
		public void EnablingAnEnabledRunValueOrShortcutKeepsIt()
		{
			string name = NewRunValue(), lnk = "l" + Guid.NewGuid().ToString("N");
			new Shortcut("/opt/app.exe").Save(Path.Combine(Folder, lnk + ".lnk"));
			WinOptaStartup startup = UpdatedStartup();

			// Both entries are already active, so Enable returns true and leaves the value and the
			// shortcut in place.
			Assert.True(Entry(startup, name).Enable());
			Assert.True(Entry(startup, lnk).Enable());

			Assert.Equal("\"/opt/tool.exe\" -q", Registry.CurrentUser.OpenSubKey(Run).GetValue(name));
			Assert.True(File.Exists(Path.Combine(Folder, lnk + ".lnk")));
		}

		[Fact]
		public void DisablingAShortcutMovesItIntoTheHiddenFolder()
		{
			string lnk = "l" + Guid.NewGuid().ToString("N");
			new Shortcut("/opt/app.exe").Save(Path.Combine(Folder, lnk + ".lnk"));

			// A disabled shortcut moves into an AutorunsDisabled subfolder of the startup folder.
			Assert.True(Entry(UpdatedStartup(), lnk).Disable());

			Assert.False(File.Exists(Path.Combine(Folder, lnk + ".lnk")));
			Assert.True(File.Exists(Path.Combine(Folder, "AutorunsDisabled", lnk + ".lnk")));
			Assert.False(Entry(UpdatedStartup(), lnk).Autostart);
		}

		[Fact]
		public void DeleteRemovesTheEntryAndApplyingItsBackupWritesItAgain()
		{
			string name = NewRunValue();
			WinOptaStartup startup = UpdatedStartup();
			WinOptaCategoryItem backup = null;
			startup.BackupItem += (s, e) => { backup = e.item; return true; };
			WinOptaStartupItem item = Entry(startup, name);

			Assert.True(item.Delete());
			// The item is removed from Items by hand, so the Single check below shows that Apply
			// adds it back exactly once.
			startup.Items.Remove(item);
			Assert.Null(Registry.CurrentUser.OpenSubKey(Run).GetValue(name));

			// The backup was captured through BackupItem during Delete.
			startup.Apply(backup);
			Assert.True(startup.OperationSucceeded);
			Assert.Equal("\"/opt/tool.exe\" -q", Registry.CurrentUser.OpenSubKey(Run).GetValue(name));
			Assert.Single(startup.Items, i => i.Name == name);
		}

		[Fact]
		public void AddNewEntryWritesARunValueAShortcutOrALoadName()
		{
			WinOptaStartup startup = UpdatedStartup();
			string name = "n" + Guid.NewGuid().ToString("N");

			// One name is used three ways: a Run value with the full command line, a shortcut
			// whose path is the unquoted executable, and a name added to the load value.
			Assert.True(startup.AddNewEntry(Autorun.UserRun, name, "\"/opt/new.exe\" -x"));
			Assert.True(startup.AddNewEntry(Autorun.UserAutorun, name, "\"/opt/new.exe\" -x"));
			Assert.True(startup.AddNewEntry(Autorun.UserSpecialLoad, name, name + ".exe"));

			Assert.Equal("\"/opt/new.exe\" -x", Registry.CurrentUser.OpenSubKey(Run).GetValue(name));
			var lnk = new Shortcut();
			lnk.Load(Path.Combine(Folder, name + ".lnk"));
			Assert.Equal("/opt/new.exe", lnk.Path);
			Assert.Contains(name + ".exe", (string)Registry.CurrentUser.OpenSubKey(@"Software\Microsoft\Windows NT\CurrentVersion\Windows").GetValue("load"));
			// All three new entries must be listed.
			Assert.Equal(3, startup.Items.Count(i => i.Name.StartsWith(name)));
		}

		[Fact]
		public void AddNewEntryRefusesAnExistingNameAndALoadNameWithASpace()
		{
			WinOptaStartup startup = UpdatedStartup();
			string name = NewRunValue();

			// A Run value of that name already exists, so this add fails and the old command line
			// stays.
			Assert.False(startup.AddNewEntry(Autorun.UserRun, name, "other.exe"));
			// The UserSpecialRun add with a space in the command fails as well.
			Assert.False(startup.AddNewEntry(Autorun.UserSpecialRun, name, "my tool.exe"));
			Assert.Equal("\"/opt/tool.exe\" -q", Registry.CurrentUser.OpenSubKey(Run).GetValue(name));
		}
	}
}
