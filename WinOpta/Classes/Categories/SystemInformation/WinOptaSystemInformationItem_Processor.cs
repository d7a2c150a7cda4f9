/*
 * Fills the processor block of system information from the Win32_Processor WMI class. Update
 * queries every processor instance and stores the first instance's caption and manufacturer as the
 * name. It then builds one logical-processor count, core count and clock speed per instance and
 * joins each list with commas. Results are written into the inherited dictionary under the keys
 * listed in Items.
 */
using System;
using System.Collections.Generic;

using System.Management;

namespace WinOpta.Classes.Categories.SystemInformation
{
    public class WinOptaSystemInformationItem_Processor : WinOptaSystemInformationItem
    {
        #region Class constants

        public const String ItemName = "Processor";

        public const String Name = "Name";

        public const String Kernels = "Kernels";

        public const String Processors = "Processors";

        public const String Speed = "Speed";

        /// <summary>
        /// These are the four keys Update writes, in the same order. Each call overwrites them.
        /// </summary>
        public static readonly string[] Items = new string[]
                                                            {
                                                                Name,
                                                                Kernels,
                                                                Processors,
                                                                Speed
                                                            };
        #endregion

        /// <summary>
        /// Standard Constructor
        /// </summary>
        public WinOptaSystemInformationItem_Processor() : base() { }

        #region Methods

        /// <summary>
        /// Update all items of the category.
        /// </summary>
        public override void Update()
        {
            // No filter is passed, so every processor instance is returned.
            WMIObjects processors = WinOptaSystemInformationItem.RequestObjects(Win32_Processor);

            // Name is taken from the first processor only. If there are no Win32_Processor
            // results, the index throws.
            this[Name] = String.Format("{0} {1}", (String)processors[0]["Caption"], (String)processors[0]["Manufacturer"]);

            System.Collections.Generic.List<string> kernels = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> cores = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<string> speed = new System.Collections.Generic.List<string>();

            string logicalProcessors, numberOfCores;

            // Produces one value per physical processor entry, joined with commas. For example,
            // two sockets show as "8, 8".
            foreach (WMIObject processor in processors)
            {
                logicalProcessors = GetNumber(processor, "NumberOfLogicalProcessors");
                numberOfCores = GetNumber(processor, "NumberOfCores");

                // Working around missing data in WMI interface
                if (logicalProcessors == NotAvailable)
                {
                    // The equality test works because GetNumber returns the NotAvailable string
                    // itself. A processor without the property then counts as one.
                    logicalProcessors = "1";
                }

                if (numberOfCores == NotAvailable)
                {
                    numberOfCores = "1";
                }

                kernels.Add(logicalProcessors);
                cores.Add(numberOfCores);

                // AsNumber yields 0 for a missing speed, so such a processor shows "0 MHz". N0
                // adds group separators, for example 3400 becoming "3,400 MHz" under an English
                // culture.
                speed.Add(string.Format("{0:N0} MHz", AsNumber(processor, "CurrentClockSpeed")));
            }

            // Kernels receives the logical-processor counts and Processors the core counts. The
            // three lists stay aligned by position because each loop pass adds one entry to every
            // list.
            this[Kernels] = String.Join(", ", kernels.ToArray());
            this[Processors] = String.Join(", ", cores.ToArray());
            this[Speed] = String.Join(", ", speed.ToArray());
        }

        #endregion
    }
}
