namespace Controller
{
    /// <summary>
    /// One volume as Smart.getLogicalDisks lists it; Drive is the physical drive it lies on, or
    /// null when it could not be linked.
    /// </summary>
    public class LogicalDisk
    {
        public string DeviceID { get; set; }
        public string Name { get; set; }
        public string Label { get; set; }
        public string FileSystem { get; set; }
        public decimal Size { get; set; }
        public decimal FreeSpace { get; set; }
        public int MediaType { get; set; }
        public int DriveType { get; set; }
        public Drive Drive { get; set; }
    }
}
