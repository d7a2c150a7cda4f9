/*
 * These tests compare a system-information object with values read directly from the host: the OS
 * name from /etc/os-release, the processor count, total memory from /proc/meminfo and the drive
 * list. The information tests set the translation language first and call Update before reading
 * any item. Other tests check that a second Update does not duplicate disks, and that the version
 * info reports bitness and follows a registry value.
 */
using System;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using Controller;
using Microsoft.Win32;
using WinOpta.Classes;
using WinOpta.Classes.Base;
using WinOpta.Classes.Categories.SystemInformation;
using Xunit;

namespace WinOpta.Tests
{
	public class SystemInformationTests
	{
		[Fact]
		public void UpdateFillsTheItemsFromThisMachine()
		{
			WinOptaLogic.Language = new AbFlexTrans.AbFlexTrans().GetStandardLanguage();
			var info = new WinOptaSystemInformation();

			info.Update();

			string osName = Regex.Match(File.ReadAllText("/etc/os-release"), "PRETTY_NAME=\"?([^\"\n]*)").Groups[1].Value;
			Assert.Equal(osName, info.OperatingSystem[WinOptaSystemInformationItem_OperatingSystem.Name]);
			// Kernel counts may be joined by ", " or "+", so they are summed before comparing; for
			// example, "4+4" gives 8.
			Assert.Equal(Environment.ProcessorCount.ToString(), info.Processor[WinOptaSystemInformationItem_Processor.Kernels].Replace(", ", "+").Split('+').Sum(int.Parse).ToString());
			// MemTotal is in kB, so 16318832 becomes 16,710,483,968 bytes; the N0 form is then
			// searched for in the usable-memory text.
			long memTotal = long.Parse(Regex.Match(File.ReadAllText("/proc/meminfo"), @"MemTotal:\s+(\d+)").Groups[1].Value) * 1024;
			Assert.Contains(memTotal.ToString("N0"), info.Memory[WinOptaSystemInformationItem_Memory.Usable]);
			var drives = DriveInfo.GetDrives().Where(d => d.DriveType == DriveType.Fixed || d.DriveType == DriveType.Removable || d.DriveType == DriveType.Network || d.DriveType == DriveType.CDRom);
			Assert.Equal(drives.Select(d => d.Name).OrderBy(n => n), info.LogicalDisks.Select(d => d[WinOptaSystemInformationItem_LogicalDisk.Drive]).OrderBy(n => n));
		}

		[Fact]
		public void SecondUpdateListsEachLogicalDiskOnce()
		{
			WinOptaLogic.Language = new AbFlexTrans.AbFlexTrans().GetStandardLanguage();
			var info = new WinOptaSystemInformation();
			info.Update();
			int disks = info.LogicalDisks.Count;

			info.Update();

			// A zero count would make the equality check pass trivially.
			Assert.NotEqual(0, disks);
			Assert.Equal(disks, info.LogicalDisks.Count);
		}

		[Fact]
		public void SmartListsTheLogicalDisksWithoutThrowing()
		{
			Assert.NotNull(Smart.getLogicalDisks(false));
		}

		[Fact]
		public void WindowsVersionReportsTheBitnessOfThisMachine()
		{
			Assert.Contains(Environment.Is64BitOperatingSystem ? ", x64bit," : ", x32bit,", WindowsVersionInfo.VersionString);
		}

		[Fact]
		public void WindowsVersionOfTheHostRegistryNamesWindows7()
		{
			Registry.LocalMachine.CreateSubKey(@"SOFTWARE\Microsoft\Windows NT\CurrentVersion").SetValue("CurrentVersion", "6.1");

			// Rerunning the static initializer makes Version read the value just written instead
			// of one cached earlier.
			typeof(WindowsVersionInfo).TypeInitializer.Invoke(null, null);

			Assert.Equal(WindowsVersion.Win7, WindowsVersionInfo.Version);
			Assert.StartsWith("Windows 7, ", WindowsVersionInfo.VersionString);
		}
	}
}
