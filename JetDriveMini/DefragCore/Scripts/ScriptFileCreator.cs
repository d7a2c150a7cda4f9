/*
 * Writes a defrag instruction script to a fixed file in the user's local application data folder.
 * It fills the script's placeholders with creation-day filters taken from known system and user
 * folders. CreateDefragScript gets the path, deletes any earlier file, fetches the template from
 * DefragScriptConstants, substitutes placeholders and writes the result. ReplacePlaceholders runs
 * InsertCreationDate once for each placeholder in a fixed sequence.
 */
using System;
using System.IO;
using log4net;

namespace JetDriveMini.DefragCore.Scripts
{
	internal static class ScriptFileCreator
	{
		private static readonly ILog Log = LogManager.GetLogger(typeof(ScriptFileCreator));

		private static string GetScriptFilename()
		{
			// Because the folder is created here, every caller creates it as a side effect,
			// including DeleteDefragScript.
			string insFilePath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), @"Obrotia\JetDriveMini\WorkInstructions");
			if (!Directory.Exists(insFilePath))
				Directory.CreateDirectory(insFilePath);

			string jdScript = Path.Combine(insFilePath, "jd.ins");
			return jdScript;
		}

		internal static string CreateDefragScript(char drive, DefragStrategies defragAlgorithm, int priority)
		{
			try
			{
				string jdScript = GetScriptFilename();

				// delete any old scripts
				DeleteDefragScript();

				// create it
				string script = DefragScriptConstants.GetScript(drive, defragAlgorithm, priority);
				script = ReplacePlaceholders(script);

				// Passing false makes the writer overwrite the file instead of appending to it.
				using (StreamWriter sw = new StreamWriter(jdScript, false))
				{
					sw.Write(script);
					sw.Flush();
					sw.Close();
				}
				return jdScript;
			}
			catch (Exception)
			{
				// Any exception ends up here without being logged, so callers must treat an empty
				// string as failure.
				return "";
			}
		}

		internal static void DeleteDefragScript()
		{
			string jdScript = GetScriptFilename();

			if (File.Exists(jdScript))
			{
				try
				{
					File.Delete(jdScript);
				}
				catch (Exception ex)
				{
					// A failed delete is only logged, so CreateDefragScript still goes on to
					// overwrite the file.
					Log.Error(ex);
				}
			}
		}

		private static string ReplacePlaceholders(string script)
		{
			string systemDir = Environment.GetFolderPath(Environment.SpecialFolder.System);
			// Path.Combine keeps the literal ".." segment here. The DirectoryInfo below resolves
			// it, so its Name is the Windows folder's own name rather than "..".
			string windowsDir = Path.Combine(systemDir, "..");
            string programFilesDir = Environment.GetFolderPath(Environment.SpecialFolder.ProgramFiles);
			string roamingDir = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData);
			string localAppDataDir = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
			// Both of these paths are built from the parent of the roaming folder.
			string appDataDir = roamingDir + @"\..\Application Data";
			string localLowDir = roamingDir + @"\..\LocalLow";
			string usersDir = @"c:\Users";

			// SYSTEM32/CONFIG
			string candidateDir = Path.Combine(systemDir, "config");
			script = InsertCreationDate(script, candidateDir, @"<SYSTEM32CONFIG>");
			// SYSWOW64(SYSTEM32 on 64bit systems)/CONFIG
			candidateDir = Path.Combine(windowsDir, @"SysWOW64\config");
			script = InsertCreationDate(script, candidateDir, @"<SYSTEM64CONFIG>");
			// WINDOWS/LOGS
			candidateDir = Path.Combine(windowsDir, "logs");
			script = InsertCreationDate(script, candidateDir, @"<WINDOWSLOGS>");
			// WINDOWS/TEMP
			candidateDir = Path.Combine(windowsDir, "temp");
			script = InsertCreationDate(script, candidateDir, @"<WINDOWSTEMP>");
			// C:/BOOTMGR (not a dir!)
			candidateDir = Path.Combine(@"c:\", @"bootmgr");
			script = InsertCreationDate(script, candidateDir, @"<BOOTMGR>");
			// C:/Boot
			candidateDir = Path.Combine(@"c:\", @"Boot");
			script = InsertCreationDate(script, candidateDir, @"<BOOT>");
			// WINDOWS
			script = InsertCreationDate(script, windowsDir, @"<WINDIR>");
			DirectoryInfo di = new DirectoryInfo(windowsDir);
			string windowsDirName = di.Name;
			// This placeholder and <PFFOLDERNAME> take a bare folder name rather than a date
			// filter.
			script = script.Replace("<WINFOLDERNAME>", windowsDirName);

			// ProgramFiles(32-Bit on 64 Bit Systems)
			script = InsertCreationDate(script, programFilesDir, @"<PROGRAMFILES>");
			DirectoryInfo pfDir = new DirectoryInfo(programFilesDir);
			string pfDirName = pfDir.Name;
			script = script.Replace("<PFFOLDERNAME>", pfDirName);

			// ProgramData
			script = InsertCreationDate(script, @"c:\ProgramData", "<PROGRAMDATA>");
			// Application data
            script = InsertCreationDate(script, appDataDir, "<APPLICATIONDATA>");
			// Local App data
			script = InsertCreationDate(script, localAppDataDir, "<LOCALAPPDATA>");
			// Local Low data
			script = InsertCreationDate(script, localLowDir, "<LOCALLOW>");
			// Roaming data
			script = InsertCreationDate(script, roamingDir, "<ROAMING>");

			// USERS
			script = InsertCreationDate(script, usersDir, "<USERS>");

			return script;
		}

		/// <summary>
		/// For an existing directory, every occurrence of the placeholder becomes a clause that
		/// limits matches to the calendar day the directory was created. For a missing directory,
		/// the placeholder is removed.
		/// </summary>
		private static string InsertCreationDate(string script, string dir, string replacedString)
		{
			string timefilter;
			if (Directory.Exists(dir))
			{
				DirectoryInfo systemDirInfo = new DirectoryInfo(dir);
				int year = systemDirInfo.CreationTime.Date.Year;
				int month = systemDirInfo.CreationTime.Date.Month;
				int day = systemDirInfo.CreationTime.Date.Day;
				// Month and day are not zero-padded. A folder created on day 5 of month 3 in year
				// Y gives "Y-3-5".
				string dateString = year + "-" + month + "-" + day;
				// The leading " and " lets the clause attach to a condition already present in the
				// template.
				timefilter = " and CreationDate(" + dateString + " 00:00:00, " + dateString + " 23:59:59)";
				script = script.Replace(replacedString, timefilter);
			}
			else
			{
				script = script.Replace(replacedString, "");
			}
			return script;
		}
	}
}
