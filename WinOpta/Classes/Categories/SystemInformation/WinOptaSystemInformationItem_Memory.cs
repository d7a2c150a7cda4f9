/*
 * Fills one memory record from three WMI sources. The operating system object supplies usable,
 * free and virtual memory, the physical memory modules supply total size and vendor, and the page
 * file classes supply swap size and file names. Every entry is stored as display text, with
 * NotAvailable where a source returned nothing.
 */
using System;
using System.Text;

using System.Management;

namespace WinOpta.Classes.Categories.SystemInformation
{
    public class WinOptaSystemInformationItem_Memory : WinOptaSystemInformationItem
    {
        #region Class constants

        public const String ItemName = "Memory";

        public const String Name = "Name";

        public const String TotalPhysical = "Total physical memory";

        public const String Usable = "Usable memory";

        public const String FreePhysical = "Free memory";

        public const String TotalVirtual = "Total virtual memory";

        public const String FreeVirtual ="Free Virtual memory";

        public const String SwapFileSize = "Swap file size";

        public const String SwapFile = "Swap file";

        public static readonly string[] Items = new string[]
                                                            {
                                                                Name,
                                                                TotalPhysical,
                                                                Usable,
                                                                FreePhysical,
                                                                TotalVirtual,
                                                                FreeVirtual,
                                                                SwapFileSize,
                                                                SwapFile
                                                            };

        #endregion

        /// <summary>
        /// Standard Constructor
        /// </summary>
        public WinOptaSystemInformationItem_Memory() : base() { }

        #region Methods

        /// <summary>
        /// Update all items of the category.
        /// </summary>
        public override void Update()
        {
            WMIObject OS = WinOptaSystemInformationItem.RequestSingleton(Win32_OperatingSystem);

            WMIObjects pmm = WinOptaSystemInformationItem.RequestObjects(Win32_PhysicalMemory);

            string totalPhysical;
            string memoryVendor;

            // Total physical memory is the sum of Capacity over all modules; e.g. two modules of
            // 4294967296 bytes give 8589934592, shown as 8.00 GB. The vendor comes from the first
            // module only.
            if(null != pmm && pmm.Count > 0)
            {
                long totalMemory = 0;
                foreach (WMIObject tmp in pmm)
                {
                    totalMemory += AsNumber(tmp, "Capacity");
                }

                totalPhysical = BytesToString(totalMemory);
                memoryVendor = GetString(pmm[0], "Manufacturer");
            }
            else
            {
                totalPhysical = NotAvailable;
                memoryVendor = NotAvailable;
            }

            string swapFileSize;
            string swapFile;

            // Win32_PageFile is tried first and its FileSize is taken as bytes; only when it
            // returns nothing is Win32_PageFileUsage queried.
            WMIObjects pfs = WinOptaSystemInformationItem.RequestObjects(Win32_PageFile);
            if(null != pfs && pfs.Count > 0)
            {
                Int64 swapSize = 0;
                System.Text.StringBuilder sb = new StringBuilder();
                foreach (WMIObject tmp in pfs)
                {
                    swapSize += AsNumber(tmp, "FileSize");
                    string name = GetString(tmp, "Caption");
                    // Captions equal to the NotAvailable text are left out. Each kept caption ends
                    // with a line break, so the list ends with one too.
                    if(name != NotAvailable)
                    {
                        sb.AppendLine(name);
                    }
                }

                swapFileSize = BytesToString(swapSize);
                swapFile = sb.ToString();
            }
            else
            {
                WMIObjects pfu = WinOptaSystemInformationItem.RequestObjects(Win32_PageFileUsage);
                if(null != pfu && pfu.Count > 0)
                {
                    Int64 swapSize = 0;
                    System.Text.StringBuilder sb = new StringBuilder();
                    foreach (WMIObject tmp in pfu)
                    {
                        swapSize += AsNumber(tmp, "AllocatedBaseSize");
                        string name = GetString(tmp, "Caption");
                        if (name != NotAvailable)
                        {
                            sb.AppendLine(name);
                        }
                    }

                    // AllocatedBaseSize is in megabytes, hence the SizeInMBytes factor: 2048
                    // becomes 2147483648 bytes and shows as 2.00 GB.
                    swapFileSize = BytesToString(swapSize* SizeInMBytes);
                    swapFile = sb.ToString();
                }
                else
                {
                    // Neither page file class returned anything, so both swap entries show
                    // NotAvailable.
                    swapFileSize = NotAvailable;
                    swapFile = NotAvailable;
                }
            }


            this[Name] = memoryVendor;
            this[TotalPhysical] = totalPhysical;
            // The operating system reports these sizes in kilobytes, so each is scaled by
            // SizeInKBytes. A missing property shows as 0 Bytes because GetBytesSize reads through
            // AsNumber.
            this[Usable] = GetBytesSize(OS, "TotalVisibleMemorySize", WinOptaSystemInformationItem.SizeInKBytes);
            this[FreePhysical] = GetBytesSize(OS, "FreePhysicalMemory", WinOptaSystemInformationItem.SizeInKBytes);
            this[TotalVirtual] = GetBytesSize(OS, "TotalVirtualMemorySize", WinOptaSystemInformationItem.SizeInKBytes);
            this[FreeVirtual] = GetBytesSize(OS, "FreeVirtualMemory", WinOptaSystemInformationItem.SizeInKBytes);
            this[SwapFileSize] = swapFileSize;
            this[SwapFile] = swapFile;
        }

        #endregion
    }
}
