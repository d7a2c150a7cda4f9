using System;
using System.IO;
using JetDriveMini.DefragCore;
using JetDriveMini.DefragCore.DllHandling;
using Xunit;

namespace WinOpta.Tests
{
	public class DefragRunTests
	{
		[Fact]
		public void RunGoesToItsEndOnAFolderAndReportsTheFilesCounted()
		{
			string root = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(Path.Combine(root, "sub"));
			foreach (string name in new[] { "a.txt", "b.txt", "sub/c.txt" })
				File.WriteAllText(Path.Combine(root, name), name);
			Environment.SetEnvironmentVariable("DEFRAG_STANDIN_ROOT", root);
			char started = ' ', stopped = ' ';
			DefragStatistics last = null;
			DefragCoreInterface.DefragmentationStarted += (letter, end) => started = letter;
			DefragCoreInterface.DefragmentationStopped += letter => stopped = letter;
			DefragCoreInterface.StatisticsCreated += statistics => last = statistics;

			DefragCoreInterface.StartDefragmentation('/', DefragStrategies.SORT_BY_NAME, 100, DateTime.Now.AddHours(1));

			Assert.Equal('/', started);
			Assert.Equal('/', stopped);
			Assert.Equal(3, last.FilesAnalyzedTotal);
			Assert.Equal("sub/c.txt", File.ReadAllText(Path.Combine(root, "sub/c.txt")));
		}
	}
}
