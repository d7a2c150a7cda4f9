namespace Controller
{
    /// <summary>
    /// Names of the common SMART attribute ids; byte-based because Smart passes the raw id byte to
    /// Enum.IsDefined. Ids not listed are named Undefined.
    /// </summary>
    public enum SmartAttributeType : byte
    {
        Undefined = 0x00,
        ReadErrorRate = 0x01,
        ThroughputPerformance = 0x02,
        SpinUpTime = 0x03,
        StartStopCount = 0x04,
        ReallocatedSectorsCount = 0x05,
        SeekErrorRate = 0x07,
        PowerOnHours = 0x09,
        SpinRetryCount = 0x0A,
        PowerCycleCount = 0x0C,
        PowerOffRetractCount = 0xC0,
        LoadCycleCount = 0xC1,
        Temperature = 0xC2,
        ReallocationEventCount = 0xC4,
        CurrentPendingSectorCount = 0xC5,
        UncorrectableSectorCount = 0xC6,
        UltraDMACRCErrorCount = 0xC7
    }
}
