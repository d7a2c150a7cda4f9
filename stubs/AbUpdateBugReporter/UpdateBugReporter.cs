// Stand-in for the maker's bug reporter (AbUpdateBugReporter): a report is appended to
// BugReports.log in the program's application-data folder; nothing is sent anywhere.
using System;
using System.Globalization;
using System.IO;
using AbCommons.Enums;
using AbFlexTrans;
using AbSettingsKeeper;

namespace AbUpdateBugReporter
{
	public static class UpdateBugReporter
	{
		private static string s_AppName = "WinOpta";
		private static string s_Header = "";

		/// <summary>Names the program, version and licence written with every later report.</summary>
		public static void InitBugReportManager(string appName, float version, LicenseTypeEnum licence, LanguageInfo language, SettingsKeeper sk)
		{
			s_AppName = appName;
			s_Header = string.Format(CultureInfo.InvariantCulture, "{0} {1} ({2})", appName, version, licence);
		}

		private static string LogFile
		{
			get { return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), s_AppName), "BugReports.log"); }
		}

		public static void ReportBug(Exception e)
		{
			ReportBug(e.ToString());
		}

		public static void ReportBug(string text)
		{
			try
			{
				Directory.CreateDirectory(Path.GetDirectoryName(LogFile));
				File.AppendAllText(LogFile, DateTime.Now.ToString("o", CultureInfo.InvariantCulture) + " " + s_Header + Environment.NewLine + text + Environment.NewLine);
			}
			catch (Exception)
			{
				// A report that cannot be written is lost, as one that cannot be sent would be.
			}
		}
	}
}
