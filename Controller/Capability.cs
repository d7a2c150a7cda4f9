/*
 * Names the numeric capability codes that Win32_DiskDrive reports; Smart.getDrives keeps only
 * array entries that equal one of these values.
 */
namespace Controller
{
    public enum Capability
    {
        Unknown = 0,
        Other = 1,
        SequentialAccess = 2,
        RandomAccess = 3,
        SupportsWriting = 4,
        Encryption = 5,
        Compression = 6,
        SupportsRemovableMedia = 7,
        ManualCleaning = 8,
        AutomaticCleaning = 9,
        SMARTNotification = 10,
        SupportsDualSidedMedia = 11,
        EjectionPriorDriveDismountNotRequired = 12
    }
}
