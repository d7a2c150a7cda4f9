/*
 * Tests the defragmentation engine on a temp folder of three files, which NewRoot points it at
 * through an environment variable. One run must start and stop on the given letter, count the
 * three files and leave their contents unchanged. The other tests check a pause set before a run:
 * when it is set before AttachWindow, the run is held until continued; when it is set after, the
 * run finishes without a continue. The engine's events are static, so handlers stay attached
 * across runs unless they are removed.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using JetDriveMini.DefragCore;
using JetDriveMini.DefragCore.DllHandling;
using Xunit;

namespace WinOpta.Tests
{
	public class DefragRunTests
	{
		/// <summary>Points the engine at a new folder of three files.</summary>
		private static string NewRoot()
		{
			string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(root, "sub"));
			foreach (string name in new[] { "a.txt", "b.txt", "sub/c.txt" })
				File.WriteAllText(Path.Combine(root, name), name);
			Environment.SetEnvironmentVariable("DEFRAG_STANDIN_ROOT", root);
			return root;
		}

		[Fact]
		public void RunGoesToItsEndOnAFolderAndReportsTheFilesCounted()
		{
			string root = NewRoot();
			char started = ' ', stopped = ' ';
			DefragStatistics last = null;
			DefragCoreInterface.DefragmentationStarted += (letter, end) => started = letter;
			DefragCoreInterface.DefragmentationStopped += letter => stopped = letter;
			DefragCoreInterface.StatisticsCreated += statistics => last = statistics;

			// The asserts below rely on StartDefragmentation returning only after the run ends.
			DefragCoreInterface.StartDefragmentation('/', DefragStrategies.SORT_BY_NAME, 100, DateTime.Now.AddHours(1));

			Assert.Equal('/', started);
			Assert.Equal('/', stopped);
			Assert.Equal(3, last.FilesAnalyzedTotal);
			Assert.Equal("sub/c.txt", File.ReadAllText(Path.Combine(root, "sub/c.txt")));
		}

		[Fact]
		public void PauseSentBeforeTheEngineStartsHoldsTheRunUntilContinue()
		{
			NewRoot();
			DllWrapper.Pause(null); // left on, as by a run stopped while paused
			DllWrapper.AttachWindow(IntPtr.Zero);
			var paused = new List<bool>();
			int reports = 0;
			DefragmentationPausedDelegate onPaused = p => paused.Add(p);
			DefragStatisticsCreated onStatistics = s => reports++;
			DefragCoreInterface.DefragmentationPaused += onPaused;
			DefragCoreInterface.StatisticsCreated += onStatistics;
			var run = new Thread(() => DefragCoreInterface.StartDefragmentation('/', DefragStrategies.SORT_BY_NAME, 100, DateTime.Now.AddHours(1)));
			try
			{
				run.Start();
				Thread.Sleep(3000);
				DefragCoreInterface.PauseDefrag();
				// The loop waits up to 30 seconds for the first statistics report. The further 3
				// seconds would let a run that was not held report again, so a count of exactly
				// one shows the run is held.
				for (int i = 0; i < 300 && reports == 0; i++)
					Thread.Sleep(100);
				Thread.Sleep(3000);
				Assert.Equal(1, reports);
				// The second PauseDefrag continues the run, which must then end within 30 seconds,
				// with the paused events reported as true then false.
				DefragCoreInterface.PauseDefrag();
				Assert.True(run.Join(30000));
				Assert.Equal(new[] { true, false }, paused);
			}
			finally
			{
				// The handlers are removed because the events are static. StopDefrag is called so
				// that a run left held by a failed assert does not carry into later tests.
				DefragCoreInterface.DefragmentationPaused -= onPaused;
				DefragCoreInterface.StatisticsCreated -= onStatistics;
				DefragCoreInterface.StopDefrag();
			}
		}

		[Fact]
		public void RunAfterAPauseAtThePreviousRunsEndFinishesWithoutContinue()
		{
			NewRoot();
			// Unlike the previous test, Pause comes after AttachWindow here, and the run must end
			// without any continue.
			DllWrapper.AttachWindow(IntPtr.Zero);
			DllWrapper.Pause(null); // as a Pause that reaches the engine after the previous run's walk
			var run = new Thread(() => DefragCoreInterface.StartDefragmentation('/', DefragStrategies.SORT_BY_NAME, 100, DateTime.Now.AddHours(1)));
			try
			{
				run.Start();
				Assert.True(run.Join(30000));
			}
			finally
			{
				DefragCoreInterface.StopDefrag();
			}
		}
	}
}
