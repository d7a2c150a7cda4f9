/*
 * Tests the power mode object: its program list survives a save and a load through an XML file,
 * and manual start and stop, or activation and deactivation, raise their change events only when
 * the state really changes.
 */
using System;
using System.IO;
using System.Linq;
using WinOpta.Classes.Categories.PowerMode;
using Xunit;

namespace WinOpta.Tests
{
	public class PowerModeTests
	{
		[Fact]
		public void ProgramListIsSavedAndLoadedAgain()
		{
			string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
			var powerMode = new WinOptaPowerMode();
			powerMode.Items.Add(new WinOptaPowerModeItem { FileName = @"C:\Games\game.exe" });
			powerMode.Items.Add(new WinOptaPowerModeItem { FileName = "render.exe" });

			Assert.True(powerMode.Save(file));
			var loaded = new WinOptaPowerMode();
			loaded.Load(file);

			Assert.Equal(new[] { @"C:\Games\game.exe", "render.exe" }, loaded.Items.Select(i => i.FileName));
			// Loading a path that does not exist leaves Items empty instead of keeping the two
			// entries loaded before.
			loaded.Load(file + ".missing");
			Assert.Equal(0, loaded.Items.Count);
		}

		[Fact]
		public void StartingAndStoppingByHandChangesTheStateAndRaisesStartChangedOnce()
		{
			var powerMode = new WinOptaPowerMode();
			int changes = 0;
			powerMode.StartChanged += (s, e) => changes++;

			powerMode.StartPowerMode();
			// The repeated start changes nothing, so the counter stays at one.
			powerMode.StartPowerMode();
			Assert.True(powerMode.StartedManually);
			Assert.True(powerMode.Running);
			Assert.Equal(1, changes);

			powerMode.StopPowerMode();
			Assert.False(powerMode.Running);
			Assert.Equal(2, changes);
		}

		[Fact]
		public void ActivateAndDeactivateChangeActivatedAndRaiseActivatedChanged()
		{
			var powerMode = new WinOptaPowerMode();
			int changes = 0;
			powerMode.ActivatedChanged += (s, e) => changes++;

			powerMode.Activate();
			Assert.True(powerMode.Activated);
			Assert.False(powerMode.StartedManually);
			powerMode.Deactivate();
			// The repeated Deactivate raises no event, so the total is two: one for Activate and
			// one for the first Deactivate.
			powerMode.Deactivate();

			Assert.False(powerMode.Activated);
			Assert.Equal(2, changes);
		}
	}
}
