using WinOpta.Classes.Base;

namespace WinOpta.Classes.Categories.PowerMode
{
    /// <summary>
    /// A program power mode watches for: while it runs, activated power mode is on.
    /// </summary>
    public class WinOptaPowerModeItem : WinOptaCategoryItem
    {
        /// <summary>
        /// The program's path or file name; its file name is compared with the process name.
        /// </summary>
        public string FileName { get; set; }
    }
}
