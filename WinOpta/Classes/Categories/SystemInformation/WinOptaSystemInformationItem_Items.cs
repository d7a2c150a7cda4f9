/*
 * A list of records of type T, one per object of the WMI class named in m_Location, optionally
 * narrowed by the WHERE condition in m_Details. Update runs the WMI query and the SMART disk
 * lookup, then clears and rebuilds the list. Each T is created with its parameterless constructor
 * and handed one WMIObject. Hard drive records are then linked to their SMART data.
 */
using System;
using System.Collections.Generic;
using Controller;
namespace WinOpta.Classes.Categories.SystemInformation
{
    public class WinOptaSystemInformationItem_Items<T> : List<T>, IWinOptaUpdateable     where T : WinOptaSystemInformationItem, new()
    {
        #region Class members

        protected readonly string m_Location = string.Empty;
        protected readonly string m_Details = string.Empty;

        #endregion

        /// <summary>
        /// Standard Constructor
        /// </summary>
        public WinOptaSystemInformationItem_Items(string location)
            : base()
        {
            m_Location = location;
        }

        public WinOptaSystemInformationItem_Items(string location, string details)
            : this(location)
        {
            m_Details = details;
        }

        /// <summary>
        /// Update all items of the category.
        /// </summary>
        public virtual void Update()
        {
            WinOptaSystemInformationItem.WMIObjects wmiobjs = WinOptaSystemInformationItem.RequestObjects(m_Location, m_Details);
            // Both lookups run before Clear, so the list keeps its old contents until fresh
            // results are in hand.
            List<LogicalDisk> logicalDisks = Smart.getLogicalDisks(false);

            base.Clear();

            foreach (WinOptaSystemInformationItem.WMIObject tmp in wmiobjs)
            {
                T copy = new T();
                copy.Update(tmp);
                base.Add(copy);
            }

            foreach (T tmp in this)
            {
                if (tmp is WinOptaSystemInformationItem_HardDrive)
                {
                    WinOptaSystemInformationItem_HardDrive hdd = tmp as WinOptaSystemInformationItem_HardDrive;
                    foreach (LogicalDisk drive in logicalDisks)
                    {
                        Drive phyDrive = drive.Drive;
                        // A hard drive record is linked to the first logical disk whose drive has
                        // a non-empty name, at least one SMART attribute, and a name equal to the
                        // record's Model entry. Records without a match get no SmartDrive
                        // assigned.
                        if (null != phyDrive && null != phyDrive.SmartAttributes && 0 < phyDrive.SmartAttributes.Count && !String.IsNullOrEmpty(phyDrive.Name) && drive.Drive.Name.Equals(hdd["Model"]))
                        {
                            hdd.SmartDrive = drive;
                            break;
                        }
                    }
                }
            }
        }
    }
}
