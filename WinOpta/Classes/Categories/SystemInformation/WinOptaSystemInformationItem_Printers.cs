namespace WinOpta.Classes.Categories.SystemInformation
{
    /// <summary>
    /// Lists all Win32_Printer instances.
    /// </summary>
    public class WinOptaSystemInformationItem_Printers : WinOptaSystemInformationItem_Items<WinOptaSystemInformationItem_Printer>
    {
        public const string GroupName = @"Printers";

        public WinOptaSystemInformationItem_Printers() : base(@"Win32_Printer"){}
    }
}
