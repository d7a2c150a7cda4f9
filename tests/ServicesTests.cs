/*
 * Tests the service list against services seeded straight into the local machine registry: listing
 * with state and start mode, starting and stopping with a backup before each change, writing start
 * modes, applying recommendations and undoing them, and reading ratings from a file. Each test
 * seeds its own uniquely named service, and NewService and UpdatedServices are shared with the
 * setting wizard tests.
 */
using System;
using System.Collections.Generic;
using System.ServiceProcess;
using Microsoft.Win32;
using WinOpta.Classes.Base;
using WinOpta.Classes.Categories.Services;
using Xunit;
using Mode = WinOpta.Classes.Categories.Services.WinOptaServiceItem.StartMode;

// The tests share one registry, and Mono's registry is not safe to enumerate while another thread
// adds keys under the same key, so they run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace WinOpta.Tests
{
	/// <summary>
	/// Same collection as the setting wizard tests, which seed services through this class.
	/// </summary>
	[Collection("Services")]
	public class ServicesTests
	{
		private const string Services = @"SYSTEM\CurrentControlSet\Services\";

		/// <summary>Seeds a Win32 service with the given Start value; names are lower case, as listed.</summary>
		internal static string NewService(int start)
		{
			// A GUID without hyphens keeps each name unique and in lower case.
			string name = "s" + Guid.NewGuid().ToString("N");
			// Closed, so Mono writes the values out at once and not seconds later.
			using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Services + name))
			{
				// As the asserts below read them, Start 2 is Auto, Start 2 with DelayedAutostart 1
				// is AutoDelayed, and Start 4 is Disabled.
				key.SetValue("Start", start, RegistryValueKind.DWord);
				key.SetValue("Type", 0x10, RegistryValueKind.DWord);
				key.SetValue("DisplayName", "Display " + name);
				key.SetValue("Description", "About " + name);
			}
			return name;
		}

		/// <summary>
		/// Each call builds a new list and reads it once, so it includes every service seeded
		/// before the call.
		/// </summary>
		internal static WinOptaServices UpdatedServices()
		{
			var services = new WinOptaServices();
			services.StartUpdate();
			services.StopUpdate();
			return services;
		}

		private static object Value(string service, string name)
		{
			return Registry.LocalMachine.OpenSubKey(Services + service).GetValue(name);
		}

		[Fact]
		public void UpdateListsTheServicesWithStateAndStartMode()
		{
			string auto = NewService(2), disabled = NewService(4), delayed = NewService(2);
			Registry.LocalMachine.OpenSubKey(Services + delayed, true).SetValue("DelayedAutostart", 1, RegistryValueKind.DWord);

			WinOptaServiceItems items = UpdatedServices().Items;

			// The name is looked up in upper case, so ServiceByName must ignore case; the auto
			// service is expected to be running right after the update.
			WinOptaServiceItem item = items.ServiceByName(auto.ToUpper());
			Assert.Equal("Display " + auto, item.DisplayName);
			Assert.Equal("About " + auto, item.Description);
			Assert.True(item.IsRunning);
			Assert.Equal(Mode.Auto, item.ServiceStartMode);
			Assert.Equal(ServiceControllerStatus.Stopped, items.ServiceByName(disabled).Status);
			Assert.Equal(Mode.Disabled, items.ServiceByName(disabled).ServiceStartMode);
			Assert.Equal(Mode.AutoDelayed, items.ServiceByName(delayed).ServiceStartMode);
		}

		[Fact]
		public void StartAndStopChangeTheStateAndBackUpTheStateBefore()
		{
			string name = NewService(3);
			WinOptaServices services = UpdatedServices();
			var backups = new List<WinOptaServiceItem>();
			services.BackupItem += (s, e) => { backups.Add((WinOptaServiceItem)e.item); return true; };
			WinOptaServiceItem item = services.Items.ServiceByName(name);

			Assert.True(item.Start());
			Assert.True(item.IsRunning);
			Assert.True(item.Stop());
			Assert.Equal(ServiceControllerStatus.Stopped, item.Status);

			// One backup per change, each holding the state from before that change: Stopped
			// before Start, Running before Stop.
			Assert.Equal(2, backups.Count);
			Assert.Equal(ServiceControllerStatus.Stopped, backups[0].Status);
			Assert.Equal(ServiceControllerStatus.Running, backups[1].Status);
		}

		[Fact]
		public void StartingADisabledServiceFailsAndLeavesItStopped()
		{
			string name = NewService(4);
			WinOptaServiceItem item = UpdatedServices().Items.ServiceByName(name);

			Assert.False(item.Start());
			Assert.Equal(ServiceControllerStatus.Stopped, item.Status);
		}

		[Fact]
		public void SetStartModeWritesTheStartValue()
		{
			string name = NewService(3);
			WinOptaServiceItem item = UpdatedServices().Items.ServiceByName(name);

			Assert.True(item.SetStartMode(Mode.Disabled));
			Assert.Equal(4, Value(name, "Start"));
			Assert.True(item.SetStartMode(Mode.AutoDelayed));
			Assert.Equal(2, Value(name, "Start"));
			Assert.Equal(1, Value(name, "DelayedAutostart"));
			// The string overload refuses "Boot" and keeps the last mode it accepted.
			Assert.False(item.SetStartMode("Boot"));
			Assert.Equal(Mode.AutoDelayed, item.ServiceStartMode);
		}

		[Fact]
		public void ApplyRecommendationsAppliesTheRecommendedStartModeAndStateAndRestoresTheBackup()
		{
			string name = NewService(2);
			WinOptaServices services = UpdatedServices();
			List<WinOptaCategoryItem> backups = null;
			// Here the backup comes as a list, e.items, and it must hold exactly the one changed
			// service.
			services.BackupItem += (s, e) => { backups = e.items; return true; };
			services.SetRecommendation(new WinOptaServiceItem { ServiceName = name, Status = ServiceControllerStatus.Stopped, ServiceStartMode = Mode.Disabled });

			Assert.True(services.ApplyRecommendations());

			WinOptaServiceItem item = services.Items.ServiceByName(name);
			Assert.Equal(4, Value(name, "Start"));
			Assert.False(item.IsRunning);
			// Once the recommendation has been applied, the item no longer asks for it to be
			// applied.
			Assert.False(item.ApplyRecommendationValue);

			// Applying the backup restores Start 2 and the running state.
			services.Apply(Assert.Single(backups));
			Assert.True(services.OperationSucceeded);
			Assert.Equal(2, Value(name, "Start"));
			Assert.True(item.IsRunning);
		}

		[Fact]
		public void UpdateRatingSetsTheRatingsOfTheListedServicesFromTheList()
		{
			string rated = NewService(3), unlisted = NewService(3);
			WinOptaServices services = UpdatedServices();
			string list = System.IO.Path.GetTempFileName();
			// One name and rating per line, separated by a tab; the second line names no service
			// and must change nothing.
			System.IO.File.WriteAllText(list, rated + "\t67\nno service\t10\n");

			// The file is passed as a URI; the rating runs until UpdatingRating turns false, which
			// is polled every 10 ms.
			services.StartUpdateRating(new Uri(list).AbsoluteUri);
			while (services.UpdatingRating)
				System.Threading.Thread.Sleep(10);

			Assert.Equal(67, services.Items.ServiceByName(rated).UserRating);
			// A service that is absent from the list keeps NotLoaded.
			Assert.Equal((int)WinOptaUserRatingValue.NotLoaded, services.Items.ServiceByName(unlisted).UserRating);
		}
	}
}
