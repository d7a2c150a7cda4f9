using JetDriveMini.DefragCore.DllHandling;

namespace JetDriveMini.DefragCore
{
	/// <summary>
	/// delegate for the optimization wizard starting
	/// </summary>
	public delegate void DefragmentationStartedDelegate(char driveLetter, System.DateTime defragEndTime);
	/// <summary>
	/// delegate for the optimization wizard stopping
	/// </summary>
	public delegate void DefragmentationStoppedDelegate(char driveLetter);
	/// <summary>
	/// Carries no state. Pause flips its own flag on each call and reports the result through
	/// DefragmentationPausedDelegate.
	/// </summary>
	public delegate void PauseOrRestartDefragmentationDelegate();
	/// <summary>
	/// delegate to inform that the defragmentation has been paused or restarted
	/// </summary>
	public delegate void DefragmentationPausedDelegate(bool paused);
	/// <summary>
	/// delegate to inform the controller that the defragmentation is done
	/// </summary>
	public delegate void DefragActionPerformedDelegate();
	/// <summary>
	/// delegate to pass newly created defragmentation statistics
	/// </summary>
	public delegate void DefragStatisticsCreated(DefragStatistics statistics);
}
