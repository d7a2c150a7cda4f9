/*
 * A mutable snapshot of one run's file counts and progress; the wrapper reuses one instance per
 * run and hands it to each callback.
 */
using System;

namespace JetDriveMini.DefragCore.DllHandling
{
    public class DefragStatistics
    {
        public int CurrentZoneNumber;
        public DefragStrategies DefragStrategy;
        public int FilesAnalyzedTotal;
        public int FilesCountTotal;
        public int FilesFragmentedAtDefragStart;
        public int FilesFragmentedTotal; // Files to defrag
        public int FilesUnfragmentedTotal; // Files already defragmented
        public long MaxFragmentedClusters;
        public long MinFragmentedClusters;
        public float Progress;
        public float ProgressInCurrentZone;
        public float FilesInCurrentZone;
        public DateTime StartTime;

        /// <summary>
        /// True only in the first callback of a run, before engine readings.
        /// </summary>
        public bool Initial;
        public bool WorkingOnFile;
    }
}
