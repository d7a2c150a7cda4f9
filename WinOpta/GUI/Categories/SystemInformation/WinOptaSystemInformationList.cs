using System.Windows.Forms;

namespace WinOpta.GUI.Categories.SystemInformation
{
    /// <summary>
    /// A titled list without image (drives, partitions, devices), indented below its parent.
    /// </summary>
    public class WinOptaSystemInformationList : WinOptaSystemInformationCategory
    {
        public WinOptaSystemInformationList()
        {
            Padding = new Padding(16, 0, 0, 0);
        }
    }
}
