namespace JetDriveMini.DefragCore.Controller
{
    /// <summary>
    /// helper interface for the defragmentation controller
    /// </summary>
    public interface IDefragmentationController
    {
        event DefragmentationStartedDelegate StartDefragmentationEvent;
        event DefragmentationStoppedDelegate StopDefragmentationEvent;
        /// <summary>
        /// Handlers only ask for a toggle; the resulting state comes back through
        /// DefragmentationPaused.
        /// </summary>
        event PauseOrRestartDefragmentationDelegate PauseOrRestartDefragmentation;

        /// <summary>
        /// defragmentation run has been paused
        /// </summary>
        /// <param name="paused"></param>
        void DefragmentationPaused(bool paused);

        /// <summary>
        /// defragmentation run has been started by job
        /// </summary>
        /// <param name="driveletter">drive letter that is being defragmented</param>
        /// <param name="defragEndTime"></param>
        void DefragmentationStarted(char driveletter, System.DateTime defragEndTime);

        /// <summary>
        /// defragmentation run has been stopped by job
        /// </summary>
        /// <param name="driveletter">drive letter that was stopped</param>
        void DefragmentationStopped(char driveletter);

        /// <summary>
        /// status in defrag statistics has been created
        /// </summary>
        /// <param name="statistics"></param>
        void StatisticsCreated(DllHandling.DefragStatistics statistics);
    }

}
