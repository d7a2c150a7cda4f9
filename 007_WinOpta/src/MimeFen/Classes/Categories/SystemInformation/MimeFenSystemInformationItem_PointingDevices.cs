using System.Management;

namespace MimeFen.Classes.Categories.SystemInformation
{
    /// <summary>
    /// Lists all Win32_PointingDevice instances.
    /// </summary>
    public class MimeFenSystemInformationItem_PointingDevices : MimeFenSystemInformationItem_Items<MimeFenSystemInformationItem_PointingDevice>
    {
        public const string GroupName = @"Pointing devices";

        public MimeFenSystemInformationItem_PointingDevices() : base(@"Win32_PointingDevice"){}
    }
}
