using System.Management;

namespace MimeFen.Classes.Categories.SystemInformation
{
    /// <summary>
    /// Lists every Win32_DiskDrive. Each entry then loads its own partitions and logical disks.
    /// </summary>
    public class MimeFenSystemInformationItem_HardDrives : MimeFenSystemInformationItem_Items<MimeFenSystemInformationItem_HardDrive>
    {
        public const string GroupName = @"Hard drives";

        public MimeFenSystemInformationItem_HardDrives() : base(@"Win32_DiskDrive"){}
    }
}
