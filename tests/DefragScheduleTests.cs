using System;
using System.IO;
using AbSettingsKeeper;
using AbSettingsKeeper.Managers;
using JetDrive.DefragCore;
using JetDrive.Save;
using JetDriveMini.DefragCore;
using JetDriveMini.DefragCore.DataObjectClasses;
using Xunit;

namespace WinOpta.Tests
{
	public class DefragScheduleTests
	{
		private static VolumeInfoForIdentification NewDrive()
		{
			return new VolumeInfoForIdentification(Guid.NewGuid().ToString("N").Substring(0, 6) + ":", 1000, "ext4");
		}

		[Fact]
		public void SavedDefragTimeMakesTheDriveNeedNoDefrag()
		{
			var sk = new SettingsKeeper(ManagerType.Registry, "JetDrive");
			var drive = NewDrive();
			Assert.Equal(DefragNeededStatus.defragHighlyRecommended, DefragCoreInterface.GetDefragSuggestion(drive));

			DefragCoreInterface.SaveDefragmentationTime(drive, DefragStrategies.SORT_BY_NAME, sk);

			Assert.Equal(DefragNeededStatus.noNeedForDefrag, DefragCoreInterface.GetDefragSuggestion(drive));
			Assert.True(DateTimeHelper.TimeStampExists("DefragTimestamp:" + drive.driveLetter + "ext41000SORT_BY_NAME", sk));
		}

		[Fact]
		public void ScheduleIsLoadedAgainAndDropsEntriesOf35DaysAndMore()
		{
			string file = Guid.NewGuid() + ".xml";
			var schedule = new LoadSaveSchedule(file);
			VolumeInfoForIdentification recent = NewDrive(), old = NewDrive(), invalid = NewDrive();
			schedule.UpdateLastDefragOfDrive(new DriveSaveObject(DateTime.Now.AddDays(-20), recent, DefragStrategies.SORT_BY_NAME, null, true));
			schedule.UpdateLastDefragOfDrive(new DriveSaveObject(DateTime.Now.AddDays(-35), old, DefragStrategies.SORT_BY_NAME, null, true));
			schedule.UpdateLastDefragOfDrive(new DriveSaveObject(DateTime.Now, invalid, DefragStrategies.SORT_BY_NAME, null, false));

			var loaded = new LoadSaveSchedule(file);

			Assert.Equal(DateTime.Now.AddDays(-20).Date, ((DateTime)loaded.GetLastDefragOfDrive(recent)).Date);
			Assert.Null(loaded.GetLastDefragOfDrive(old));
			Assert.False(loaded.IsValidDrive(invalid));
			Assert.True(loaded.IsValidDrive(NewDrive()));
			Assert.DoesNotContain(old.driveLetter, File.ReadAllText(loaded.GetFilePath));
		}

		[Fact]
		public void MaxDefragTimeIsStoredInHoursWith24AsDefault()
		{
			var sk = new SettingsKeeper(ManagerType.File, "Tests" + Guid.NewGuid().ToString("N"));
			Assert.Equal(24, DefragTime.GetMaxDefragTime(sk));

			DefragTime.SetMaxDefragTime(sk, 30);

			Assert.Equal(30, DefragTime.GetMaxDefragTime(sk));
			Assert.Equal(new TimeSpan(1, 6, 0, 0), DefragTime.GetMaxDefragTimeSpan(sk));
		}

		[Fact]
		public void TimeStampNeedsAllFiveValidParts()
		{
			var sk = new SettingsKeeper(ManagerType.File, "Tests" + Guid.NewGuid().ToString("N"));
			Assert.Equal(TimeSpan.Zero, DateTimeHelper.GetTimeSpan("Drive", sk));
			DateTimeHelper.SaveCurrentDate("Drive", sk);
			Assert.True(DateTimeHelper.TimeStampExists("Drive", sk));
			Assert.InRange(DateTimeHelper.GetTimeSpan("Drive", sk).TotalMinutes, 0, 1.01);

			sk.SetEntry("Drive.Month", 13);

			Assert.False(DateTimeHelper.TimeStampExists("Drive", sk));
			Assert.Throws<ArgumentOutOfRangeException>(() => DateTimeHelper.GetTimeStamp("Drive", sk));
		}
	}
}
