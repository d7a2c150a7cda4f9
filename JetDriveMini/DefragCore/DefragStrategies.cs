/*
 * Defragmentation strategies; GetScript loads a script for seven and returns empty for UNDEFINED,
 * AUTOMATIC and NO_DEFRAG.
 */
namespace JetDriveMini.DefragCore
{
    /// <summary>
    /// Enum for the defrag strategies
    /// </summary>
    public enum DefragStrategies
    {
        SORT_BY_NAME,
        FAST_OPTIMIZE,
        DEEP_OPTIMIZE,
        SORT_BY_LAST_ACCESS,
        SORT_BY_LAST_CHANGE,
        COMPACT_ENTIRE_DISK,
        UNDEFINED,
        AUTOMATIC,
        NO_DEFRAG,
        ONLY_DEFRAG
    }
}
