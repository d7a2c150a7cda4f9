using System.Management;

namespace MimeFen.Classes.Categories.SystemInformation
{
    /// <summary>
    /// Lists all Win32_CDRomDrive instances under the group name Other drives.
    /// </summary>
    public class MimeFenSystemInformationItem_CdRomDrives : MimeFenSystemInformationItem_Items<MimeFenSystemInformationItem_CdRomDrive>
    {
        public const string GroupName = @"Other drives";

        public MimeFenSystemInformationItem_CdRomDrives() : base(@"Win32_CDRomDrive"){}
    }
}
