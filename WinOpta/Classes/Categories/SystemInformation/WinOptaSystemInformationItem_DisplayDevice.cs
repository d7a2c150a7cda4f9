/*
 * Fills one display-device item from the single Win32_VideoController object that RequestSingleton
 * returns in Update. Each value is stored through the indexer under one of the label constants,
 * and Items gathers those labels. Most labels map to one WMI property; AdapterType is built from
 * two, and Resolution from three.
 */
namespace WinOpta.Classes.Categories.SystemInformation
{
    /// <summary>
    /// Describes one video controller, taken through RequestSingleton.
    /// </summary>
    public class WinOptaSystemInformationItem_DisplayDevice : WinOptaSystemInformationItem
    {
        public const string ItemName         = "Display device";
        /// <summary>
        /// Name doubles as the WMI property name.
        /// </summary>
        public const string Name             = "Name";
        /// <summary>
        /// AdapterType is only a label key, since no WMI property of that name is read. Update
        /// builds its value from AdapterCompatibility and VideoProcessor.
        /// </summary>
        public const string AdapterType      = "Adapter type";
        /// <summary>
        /// AdaperDescription is the label key. It is filled from the WMI Description.
        /// </summary>
        public const string AdaperDescription= "Adapter description";
        public const string AdapterRam       = "Adapter RAM";
        public const string InstalledDrivers = "Installed drivers";
        public const string DriverVersion    = "Driver version";
        /// <summary>
        /// ColorLevels and ColorGrids are label keys only. Update fills ColorLevels from
        /// SystemPaletteEntries and ColorGrids from CurrentNumberOfColors.
        /// </summary>
        public const string ColorLevels      = "Color levels";
        public const string ColorGrids       = "Color grids";
        public const string Resolution       = "Resolution";
        public const string BitsPixel        = "Bits per pixel";

        /// <summary>
        /// Update assigns every label in this array exactly once. A label added here needs a
        /// matching assignment in Update.
        /// </summary>
        public readonly static string[] Items = {
                                                    Name,
                                                    AdapterType,
                                                    AdaperDescription,
                                                    AdapterRam,
                                                    InstalledDrivers,
                                                    DriverVersion,
                                                    ColorLevels,
                                                    ColorGrids,
                                                    Resolution,
                                                    BitsPixel
                                                };

        //See http://msdn.microsoft.com/library/default.asp?url=/library/en-us/wmisdk/wmi/win32_videocontroller.asp
        public override void Update()
        {
            // RequestSingleton is called once per Update, and every value below is read from this
            // one object.
            WinOptaSystemInformationItem.WMIObject display = RequestSingleton(Win32_VideoController);
            this[Name] = GetString(display, Name);
            this[AdaperDescription] = GetString(display, @"Description");
            // AdapterRAM is reported in bytes.
            this[AdapterRam] = GetBytesSize(display, @"AdapterRAM", 1L);
            this[InstalledDrivers] = GetString(display, @"InstalledDisplayDrivers");
            this[DriverVersion] = GetString(display, @"DriverVersion");
            // CurrentNumberOfColors goes under the ColorGrids label, not ColorLevels.
            this[ColorGrids] = GetNumber(display, @"CurrentNumberOfColors");
            // For example, 1920, 1080 and 60 give "1920 x 1080 x 60 Hz".
            this[Resolution] = string.Format(@"{0} x {1} x {2} Hz", AsNumber(display, @"CurrentHorizontalResolution"),
                                                                    AsNumber(display, @"CurrentVerticalResolution"),
                                                                    AsNumber(display, @"CurrentRefreshRate"));
            this[BitsPixel] = GetNumber(display, @"CurrentBitsPerPixel");
											   
            // Vendor and model are read into locals first because the AdapterType text below needs
            // both of them together.
            string vendor = GetString(display, @"AdapterCompatibility");
            string model  = GetString(display, @"VideoProcessor");
            // With a vendor, model "M" and vendor "V" give "M, V compatible". A null or empty
            // vendor gives just the model.
            if (vendor != null && string.Empty != vendor)
                this[AdapterType] = string.Format(@"{0}, {1} compatible", model, vendor);
            else
                this[AdapterType] = string.Format(@"{0}", model);

            // SystemPaletteEntries is the number of entries in the system palette, stored under
            // ColorLevels.
            this[ColorLevels] = GetNumber(display, @"SystemPaletteEntries");
        }
    }
}
