namespace MimeFen.Classes.Categories.SystemInformation
{
    /// <summary>
    /// Lists all Win32_Printer instances.
    /// </summary>
    public class MimeFenSystemInformationItem_Printers : MimeFenSystemInformationItem_Items<MimeFenSystemInformationItem_Printer>
    {
        public const string GroupName = @"Printers";

        public MimeFenSystemInformationItem_Printers() : base(@"Win32_Printer"){}
    }
}
