using System.Drawing;
using System.Resources;

namespace WinOpta.Properties {
    /// <summary>
    /// Strongly typed access to the images in Resources.resx, embedded as
    /// WinOpta.Properties.Resources.resources.
    /// </summary>
    internal class Resources {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager {
            get {
                if (resourceMan == null)
                    resourceMan = new ResourceManager("WinOpta.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        private static Bitmap Get(string name) {
            return (Bitmap)ResourceManager.GetObject(name);
        }

        internal static Bitmap advancedsettings { get { return Get("advancedsettings"); } }
        internal static Bitmap ani_loading { get { return Get("ani_loading"); } }
        internal static Bitmap Border { get { return Get("Border"); } }
        internal static Bitmap BubbleBlack64 { get { return Get("BubbleBlack64"); } }
        internal static Bitmap cd_rom_drive_big { get { return Get("cd_rom_drive_big"); } }
        internal static Bitmap Computer { get { return Get("Computer"); } }
        internal static Bitmap connect_to_network64 { get { return Get("connect_to_network64"); } }
        internal static Bitmap control_pause_blue { get { return Get("control_pause_blue"); } }
        internal static Bitmap control_play_blue { get { return Get("control_play_blue"); } }
        internal static Bitmap Customizing { get { return Get("Customizing"); } }
        internal static Bitmap Defrag { get { return Get("Defrag"); } }
        internal static Bitmap desktop64 { get { return Get("desktop64"); } }
        internal static Bitmap Exit { get { return Get("Exit"); } }
        internal static Bitmap file_manager2_64 { get { return Get("file_manager2_64"); } }
        internal static Bitmap Folder { get { return Get("Folder"); } }
        internal static Bitmap FolderAnalyser { get { return Get("FolderAnalyser"); } }
        internal static Bitmap folder_empty { get { return Get("folder_empty"); } }
        internal static Bitmap harddrive { get { return Get("harddrive"); } }
        internal static Bitmap hardware { get { return Get("hardware"); } }
        internal static Bitmap hard_drive_big { get { return Get("hard_drive_big"); } }
        internal static Bitmap HP_Keyboard_2_64 { get { return Get("HP_Keyboard_2_64"); } }
        internal static Bitmap Icon { get { return Get("Icon"); } }
        internal static Bitmap ignore { get { return Get("ignore"); } }
        internal static Bitmap IgnoreDetail { get { return Get("IgnoreDetail"); } }
        internal static Bitmap Info_32 { get { return Get("Info_32"); } }
        internal static Bitmap info_blue { get { return Get("info_blue"); } }
        internal static Bitmap iStock_000004701398XSmall { get { return Get("iStock_000004701398XSmall"); } }
        internal static Bitmap iStock_000005321153XSmall { get { return Get("iStock_000005321153XSmall"); } }
        internal static Bitmap iStock_000010185708XSmall { get { return Get("iStock_000010185708XSmall"); } }
        internal static Bitmap kmenuedit { get { return Get("kmenuedit"); } }
        internal static Bitmap Line { get { return Get("Line"); } }
        internal static Bitmap lockstart_session64 { get { return Get("lockstart_session64"); } }
        internal static Bitmap Logo_Big { get { return Get("Logo_Big"); } }
        internal static Bitmap LongLine { get { return Get("LongLine"); } }
        internal static Bitmap mechanics { get { return Get("mechanics"); } }
        internal static Bitmap minus { get { return Get("minus"); } }
        internal static Bitmap mycomputer { get { return Get("mycomputer"); } }
        internal static Bitmap no { get { return Get("no"); } }
        internal static Bitmap Ok { get { return Get("Ok"); } }
        internal static Bitmap PerformanceBox { get { return Get("PerformanceBox"); } }
        internal static Bitmap plus { get { return Get("plus"); } }
        internal static Bitmap PowerNow { get { return Get("PowerNow"); } }
        internal static Bitmap Printer { get { return Get("Printer"); } }
        internal static Bitmap processor { get { return Get("processor"); } }
        internal static Bitmap processor_big { get { return Get("processor_big"); } }
        internal static Bitmap RamOpta { get { return Get("RamOpta"); } }
        internal static Bitmap ram_big { get { return Get("ram_big"); } }
        internal static Bitmap RedButton { get { return Get("RedButton"); } }
        internal static Bitmap Run1 { get { return Get("Run1"); } }
        internal static Bitmap Services { get { return Get("Services"); } }
        internal static Bitmap Shutdown { get { return Get("Shutdown"); } }
        internal static Bitmap Speed { get { return Get("Speed"); } }
        internal static Bitmap StartUp { get { return Get("StartUp"); } }
        internal static Bitmap Start_21 { get { return Get("Start_21"); } }
        internal static Bitmap Suggest64 { get { return Get("Suggest64"); } }
        internal static Bitmap SystemInformation { get { return Get("SystemInformation"); } }
        internal static Bitmap tablet { get { return Get("tablet"); } }
        internal static Bitmap tablet2 { get { return Get("tablet2"); } }
        internal static Bitmap taskbar64 { get { return Get("taskbar64"); } }
        internal static Bitmap taskbar__start_menu_64x64 { get { return Get("taskbar__start_menu_64x64"); } }
        internal static Bitmap Windows_128 { get { return Get("Windows_128"); } }
        internal static Bitmap Wrong { get { return Get("Wrong"); } }
        internal static Bitmap yes { get { return Get("yes"); } }
    }
}
