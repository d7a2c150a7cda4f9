using System.Management;

namespace MimeFen.Classes.Categories.SystemInformation
{
    /// <summary>
    /// Lists all Win32_Keyboard instances with no filter.
    /// </summary>
    public class MimeFenSystemInformationItem_Keyboards : MimeFenSystemInformationItem_Items<MimeFenSystemInformationItem_Keyboard>
    {
        public const string GroupName = @"Keyboards";

        public MimeFenSystemInformationItem_Keyboards() : base(@"Win32_Keyboard"){}
    }
}
