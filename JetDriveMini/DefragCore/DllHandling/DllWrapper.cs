using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Timers;
using System.Windows.Forms;
using log4net;
using Timer = System.Timers.Timer;

namespace JetDriveMini.DefragCore.DllHandling
{
	
	/// <summary>
	/// Static wrapper around the native engine. All state is static, so only one run is tracked at
	/// a time, and every call passes the single context pointer created by MydInit.
	/// </summary>
	public  class DllWrapper
	{
		
		[DllImport("defrag.dll")]
		public static extern IntPtr DisplayHelloFromDLL([MarshalAs(UnmanagedType.LPTStr)] String Value);
		[DllImport("defrag.dll")]
		public static extern IntPtr MydInit();
		[DllImport("defrag.dll")]
		public static extern Boolean MydRunCommandline(IntPtr contextStruct,[MarshalAs(UnmanagedType.LPTStr)] string commandLine);
		[DllImport("defrag.dll")]
		public static extern void MydAttachWindow(IntPtr ContextStruct, IntPtr WindowHandle);
		[DllImport("defrag.dll")]
		public static extern void MydCleanup(IntPtr ContextStruct);
		[DllImport("defrag.dll")]
		public static extern Int32 MydMessage(IntPtr ContextStruct, [MarshalAs(UnmanagedType.U4)] UInt32 Msg);
		[DllImport("defrag.dll")]
		public static extern Int32 MydStop(IntPtr ContextStruct, Int32 timeout);
		[DllImport("defrag.dll")]
		public static extern Int32 MydPause(IntPtr ContextStruct, UInt64 untiltime);
		[DllImport("defrag.dll")]
		public static extern void MydReplaceMacros(IntPtr ContextStruct, [MarshalAs(UnmanagedType.LPTStr)] string Input, [MarshalAs(UnmanagedType.LPTStr)] System.Text.StringBuilder Output, Int32 OutputLength);
		[DllImport("defrag.dll")]
		public static extern IntPtr MydGetDiskmapArray(IntPtr ContextStruct, UInt64 MinLcn, UInt64 MaxLcn);
		[DllImport("defrag.dll")]
		public static extern Int32 MydSetRefreshDiskMap(IntPtr ContextStruct, Int64 NewValue);
		[DllImport("defrag.dll")]
		[return: MarshalAs(UnmanagedType.U8)]
		private static extern UInt64 GetDiskMap(IntPtr ContextStruct, IntPtr array, [MarshalAs(UnmanagedType.U8)] UInt64 ArraySize,
			[MarshalAs(UnmanagedType.U8)] UInt64 StartLcn);

		public IntPtr ContextStruct => _ptr;

		private static readonly ILog Log = LogManager.GetLogger(typeof(DllWrapper));

		/// <summary>
		/// Creates the native context once. The flag blocks repeat calls until Defragment's finally
		/// clears it after MydCleanup, so the next AttachWindow or Defragment gets a fresh context.
		/// </summary>
		private static void Init()
		{
			if (_initExceuted) return;
			_ptr = MydInit();
			_initExceuted = true;
		}
		private static readonly object SyncLock = new object();

		/// <summary>
		/// RefreshStatistics polls every 15 seconds while a run is active.
		/// </summary>
		private static readonly Timer TimerStatistics = new Timer(15000);
		private static Dictionary<int, ProgressClass> _progressInZones = new Dictionary<int, ProgressClass>();
		private static bool dontStartDefrag = false;
		private static DefragStatisticsCreated _callback;
		private static bool _initExceuted;
		private static bool _pausedSwitch;
		private static IntPtr _ptr;
		private static bool _readingStatistics;
		private static DefragStatistics _statistics;
		private static IntPtr _windowHandle;

		/// <summary>
		/// Method for doing the defragmentation using raw methods from DLL
		/// </summary>
		/// <param name="scriptName">the file name of the defragmentation strategies</param>
		/// <param name="statisticsCreatedCallback"></param>
		/// <param name="defragStrategy">the defragmentation strategy stored in the statistics created</param>
		public static void Defragment(string scriptName, DefragStatisticsCreated statisticsCreatedCallback, DefragStrategies defragStrategy)
		{
			// Cleared before the waits, here and in the engine, so a new run starts unpaused and a
			// Pause sent while they run holds this run.
			_pausedSwitch = false;
			// Any failure here is only logged so the new run still goes ahead, and the 5-second
			// wait in finally always happens.
			try
			{
				MydPause(_ptr, 0);
				// stop process if there is still defragmentation going on
				Thread.Sleep(2000);
				MydStop(_ptr, 500);
				Thread.Sleep(2000);
				MydStop(_ptr, 500);
				Thread.Sleep(2000);
				MydStop(_ptr, 500);
			}
			catch (Exception e)
			{
				Log.Error(e);
			}
			finally
			{
				// wait short for cleanup time in DLL
				Thread.Sleep(5000);
			}
            
			// Per-run state is reset before the first callback. MinFragmentedClusters starts at
			// long.MaxValue so that any real value is smaller.
			_callback = statisticsCreatedCallback;
			_readingStatistics = false;
			_progressInZones = new Dictionary<int, ProgressClass>();
			_statistics = new DefragStatistics
			{
				DefragStrategy = defragStrategy,
				FilesAnalyzedTotal = 0,
				FilesCountTotal = 0,
				FilesFragmentedAtDefragStart = 0,
				FilesFragmentedTotal = 0,
				FilesUnfragmentedTotal = 0,
				MaxFragmentedClusters = 0,
				MinFragmentedClusters = long.MaxValue,
				StartTime = DateTime.Now,
				WorkingOnFile = false,
				Initial = true
			};
			// Only this first callback carries Initial = true; later refreshes send false.
			_callback(_statistics);
			_statistics.Initial = false;
			// Each call adds another handler to the shared timer. The _readingStatistics flag and
			// SyncLock stop two ticks from reading at the same time.
			TimerStatistics.Elapsed += RefreshStatistics;
			try
			{
				Init();
				MydAttachWindow(_ptr, _windowHandle);

				// create "-d D: -r "C:\xyz.ins""
				var scriptCommandLine = "-d 0 -r " + "\"" + scriptName + "\"";
				TimerStatistics.Start();
				// A Stop() during the waits above sets dontStartDefrag, so the engine is not
				// started. The finally runs only after this call returns.
				if (!dontStartDefrag) MydRunCommandline(_ptr, scriptCommandLine);
			}
			catch (Exception e)
			{
				Log.Error(e);
			}
			finally
			{
				TryToCleanupLogfiles();
				TimerStatistics.Stop();
				// Runs one last refresh by hand after the timer stops, so the callback gets the
				// final figures.
				RefreshStatistics(null, null);
				Thread.Sleep(5000);
				// Cleared before MydCleanup so that the next Init creates a new context instead of
				// reusing the freed one.
				_initExceuted = false;
				// ReSharper disable once EmptyGeneralCatchClause
				try
				{
					MydCleanup(_ptr);
				}
				// ReSharper disable once EmptyGeneralCatchClause
				catch
				{
				}
				// The freed context is not handed to the engine again; later stop, pause and
				// message calls get no context, as before the first run.
				_ptr = IntPtr.Zero;
				TryToCleanupLogfiles();
				// Clears a pending Stop request so the next run is not skipped.
				dontStartDefrag = false;
			}

		}

		/// <summary>
		/// Tries to clean the log files created my the defragmentation.
		/// Might not work because of locked files. ;-(
		/// </summary>
		public static void TryToCleanupLogfiles()
		{
			// Best effort. Missing or locked files are ignored. It runs both before and after
			// MydCleanup.
			try
			{
				string[] filePaths =
				{
					System.IO.Path.Combine(Application.StartupPath, "MyDefrag.dat"),
					System.IO.Path.Combine(Application.StartupPath, "MyDefrag.debuglog")
				};
				foreach (var filePath in filePaths)
				{
					if (System.IO.File.Exists(filePath))
					{
						try
						{
							System.IO.File.Delete(filePath);
						}
						catch (Exception)
						{
						}
					}
				}
			}
			catch (Exception)
			{
			}
		}


		private static void WorkingOnFile(string message)
		{
			_statistics.WorkingOnFile = true;
		}

		/// <summary>
		/// Called periodically by the statistics timer to receive info about the defragmentation process
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private static void RefreshStatistics(object sender, ElapsedEventArgs e)
		{
			// Skips this tick while another read is still running, instead of queueing behind the
			// lock.
			if (_readingStatistics) return;
			lock (SyncLock)
			{
				_readingStatistics = true;
				try
				{
					FillStatisticsObject();
					SetProgressInZone();
					if (_callback != null)
					{
						// Overall progress is only computed when someone is listening.
						_statistics.Progress = GetOverallProgress();
						_callback(_statistics);
					}
				}
				catch (Exception ex)
				{
					Log.Error(ex);
				}
				finally
				{
					_readingStatistics = false;
				}
			}
		}

		/// <summary>
		/// fill the object that collects all statistic data with current defragmentation stats
		/// </summary>
		private static void FillStatisticsObject()
		{
			// !FILES220N! = Files analyzed
			var result22 = ReplaceMacros("!FILES220N!");
			// The engine returns numbers padded with NULs and grouped with '.' or ','. Both are
			// removed, so "1.234.567" parses as 1234567. A failed parse keeps the previous value.
			var files220N = result22.Replace("\0", "");
			files220N = files220N.Replace(".", "");
			files220N = files220N.Replace(",", "");
			try
			{
				var files220 = int.Parse(files220N);
				// The analyzed count also becomes FilesCountTotal, which is the denominator of
				// every zone weight.
				_statistics.FilesAnalyzedTotal = _statistics.FilesCountTotal = files220;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
			}

			// !FILES210N! = Files remaining to defrag
			var result21 = ReplaceMacros("!FILES210N!");
			var files210N = result21.Replace("\0", "");
			files210N = files210N.Replace(".", "");
			files210N = files210N.Replace(",", "");
			try
			{
				var files210 = int.Parse(files210N);
				_statistics.FilesFragmentedTotal = files210;
				// Keeps the largest remaining count seen as the start figure.
				if (files210 > _statistics.FilesFragmentedAtDefragStart)
					_statistics.FilesFragmentedAtDefragStart = files210;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
			}

			// !FILES200N! = Files already defragmented
			var result200 = ReplaceMacros("!FILES200N!");
			var files200N = result200.Replace("\0", "");
			files200N = files200N.Replace(".", "");
			files200N = files200N.Replace(",", "");
			try
			{
				var files200 = int.Parse(files200N);
				_statistics.FilesUnfragmentedTotal = files200;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
			}

			// !ZoneNumber! = the zone on HDD that will get defragmented in this run
			var resultZoneNumber = ReplaceMacros("!ZoneNumber!");
			var zoneNumberN = resultZoneNumber.Replace("\0", "");
			try
			{
				var processedZoneNumber = int.Parse(zoneNumberN);
				_statistics.CurrentZoneNumber = processedZoneNumber;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
			}

			// !ZONE220N! = Total number of files in this zone on partition
			var resultZone220Files = ReplaceMacros("!ZONE220N!");
			var zone220FilesN = resultZone220Files.Replace("\0", "");
			zone220FilesN = zone220FilesN.Replace(".", "");
			zone220FilesN = zone220FilesN.Replace(",", "");
			zone220FilesN = zone220FilesN.Trim();
			try
			{
				// "---" means the engine has no value yet, so the previous zone count stays.
				if (zone220FilesN != "---")
				{
					var zone220Files = float.Parse(zone220FilesN, System.Globalization.NumberStyles.Float);
					_statistics.FilesInCurrentZone = zone220Files;
				}
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
			}

			// !ProgressPercentage! = progress in current zone
			var resultProgressPerc = ReplaceMacros("!ProgressPercentage!");
			var progressPercN = resultProgressPerc.Replace("\0", "");
			try
			{
				// Not stripped of separators, so it is parsed with the current culture's decimal
				// separator.
				var progressPerc = float.Parse(progressPercN, System.Globalization.NumberStyles.Float);
				_statistics.ProgressInCurrentZone = progressPerc;
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
			}
		}
		/// <summary>
		/// Gets the overall progress.
		/// </summary>
		/// <returns></returns>
		private static float GetOverallProgress()
		{
			// Weighted sum of zone progress. For example, zone A at 50 with weight 0.6 and zone B
			// at 100 with weight 0.4 give 30 + 40 = 70. The weight total only guards against zero
			// and is not used to divide.
			float overAllProgress = 0;
			float weightChecker = 0;
			foreach (var keyValuePair in _progressInZones)
			{
				var progress = keyValuePair.Value;
				weightChecker += progress.WeightOfSection;
			}
			if (weightChecker <= 0) return 0;
			foreach (var keyValuePair in _progressInZones)
			{
				var progress = keyValuePair.Value;
				overAllProgress += progress.ProgressInSection*progress.WeightOfSection;
			}
			return overAllProgress;
		}

		/// <summary>
		/// Calculate progress portions for later calculation of overall progress percentage.
		/// </summary>
		private static void SetProgressInZone()
		{
			// Returns until a total is known, so the weight division below never divides by zero.
			if (_statistics.FilesCountTotal <= 0) return;
			var sectionId = _statistics.CurrentZoneNumber;
			ProgressClass section;
			if (_progressInZones.ContainsKey(sectionId))
			{
				section = _progressInZones[sectionId];
			}
			else
			{
				section = new ProgressClass(sectionId);
				_progressInZones.Add(sectionId, section);
			}
			section.ProgressInSection = _statistics.ProgressInCurrentZone;
			// A zone's file count only grows; the largest value seen is kept.
			if (section.FilesInZone < _statistics.FilesInCurrentZone)
				section.FilesInZone = _statistics.FilesInCurrentZone;
			foreach (var keyValuePair in _progressInZones)
			{
				var prop = keyValuePair.Value;
				// Float division because FilesInZone is float. For example, 1500 / 6000 = 0.25.
				prop.WeightOfSection = prop.FilesInZone / _statistics.FilesCountTotal;
			}
		}
        
		/// <summary>
		/// call this method when the message is for us
		/// </summary>
		/// <param name="m"></param>
		/// <returns></returns>
		public static int TranslateMessage(ref Message m)
		{
			// Passes the window message to the engine and returns the engine's result unchanged.
			var result = MydMessage(_ptr, (UInt32) m.Msg);
			return result;
		}

		/// <summary>
		/// replace macros e.g. in the logfiles created
		/// </summary>
		/// <param name="input"></param>
		/// <returns></returns>
		private static string ReplaceMacros(string input)
		{
			try
			{
				// The buffer is the input length plus 50 characters, and its length is passed to
				// the engine as the room available. Any exception yields an empty string, which
				// the parsers then fail on and skip.
				var tmp = new System.Text.StringBuilder(input.Length + 50);
				MydReplaceMacros(_ptr, input, tmp, tmp.Capacity);
				return tmp.ToString().Trim();
			}
			catch (Exception ex)
			{
				Console.WriteLine(ex);
				return "";
			}
		}

		/// <summary>
		/// pause or restart defragmentation process
		/// </summary>
		/// <param name="callback"></param>
		public static void Pause(DefragmentationPausedDelegate callback)
		{
			// Each call flips the state, so the first call pauses. The timer stops before the
			// engine pauses and restarts only after it resumes, so no poll runs while paused.
			_pausedSwitch = !_pausedSwitch;
			if (_pausedSwitch)
			{
				TimerStatistics.Stop();
				Thread.Sleep(1000);
				if (callback != null) callback(_pausedSwitch);
				// UInt64.MaxValue is passed to pause and 0 to resume.
				MydPause(_ptr, UInt64.MaxValue);
			}
			else
			{
				MydPause(_ptr, 0);
				Thread.Sleep(1000);
				if (callback != null) callback(_pausedSwitch);
				TimerStatistics.Start();
			}
		}

		/// <summary>
		/// Stop defragmentation
		/// </summary>
		public static void Stop()
		{
			// Set first so that a Defragment still in its opening waits does not start the engine.
			dontStartDefrag = true;
			// Makes 11 attempts (0 to 10), each with a 1-second engine timeout. The extra 1-second
			// wait happens only after an exception.
			for (var i = 0; i <= 10; i++)
			{
				try
				{
					TimerStatistics.Stop();
					MydStop(_ptr, 1000);
				}
				catch (Exception ex)
				{
					Log.Error(ex);
					Thread.Sleep(1000);
				}
			}
		}

		/// <summary>
		/// attach the current window so we know to which window to send the return messages
		/// </summary>
		/// <param name="hwnd"></param>
		public static void AttachWindow(IntPtr hwnd)
		{
			Init();
			_windowHandle = hwnd;
		}

		/// <summary>
		/// get current defragmentation statistics
		/// </summary>
		/// <returns>the latest statistics</returns>
		public static DefragStatistics GetStatistics()
		{
			DefragStatistics stats;
			lock (SyncLock)
			{
				// Returns the shared instance, not a copy. Later refreshes change it in place.
				stats = _statistics;
			}
			return stats;
		}

		/// <summary>
		/// Calculates the clusters count.
		/// </summary>
		private static void CalculateClustersCount()
		{
			var result = ReplaceMacros("!BytesPerCluster!+!DiskSpaceTotalBytes!");
			var array = result.Split(new[] {'+'}, 4);
			for (var i = 0; i < array.Length; i++)
			{
				var entry = array[i].Trim();
				entry = entry.Replace(".", "");
				entry = entry.Replace("\0", "");
				if (i == 0)
				{
					try
					{
						ulong.Parse(entry);
					}
					catch (Exception ex)
					{
						Console.WriteLine(ex);
					}
				}
				if (i == 1)
				{
					try
					{
						ulong.Parse(entry);
					}
					catch (Exception ex)
					{
						Console.WriteLine(ex);
					}
				}
			}
		}

		/// <summary>
		/// tell ctx if we want to update the MydDiskmap array or not
		/// </summary>
		/// <param name="newValue">-1 = unchanged, 0 = disabled, 1 = enabled</param>
		/// <returns>current value as integer</returns>
		public static Int32 SetRefreshDiskMap(Int64 newValue)
		{
			// Returns -1 while no context exists. -1 is also the "unchanged" code.
			if (_ptr == IntPtr.Zero) return -1;
			return MydSetRefreshDiskMap(_ptr, newValue);
		}

		/// <summary>
		/// the defragmentation is currently drawing a bitmap
		/// </summary>
		public static void InvokeDrawStructMessageReceived(IntPtr itemDrawStructPtr)
		{
			var itemDrawStruct =
				(ItemDrawStruct) Marshal.PtrToStructure(itemDrawStructPtr, typeof(ItemDrawStruct));
			Console.WriteLine(itemDrawStruct.FragmentedArrayCount);
		}
	}

	/// <summary>
	/// class ProgressClass. Witdh represents the portion of files that are expected to be calculated in that section
	/// </summary>
	internal class ProgressClass
	{
		public ProgressClass(int section)
		{
			Section = section;
		}

		public float ProgressInSection; // e.g. 25%
		public int Section;
		public float WeightOfSection; // e.g. 65.3%
		public float FilesInZone;
	}
}
