/*
 * Builds the list of local volumes to show, joining WMI volume, partition and physical-disk data
 * and attaching SMART attributes read from the root\WMI failure-predict classes. getLogicalDisks
 * is the entry point. It may first re-enable the Winmgmt service, then collects fixed volumes with
 * getLogical, physical disks with getDrivesWithAttributes, and two number maps from the partition
 * association classes. It keeps each volume whose chain of IDs reaches a disk.
 * getDrivesWithAttributes extends getDrives by decoding the VendorSpecific byte arrays through
 * getAttributes and getAttribute, and a second pass adds fixed or removable drives from DriveInfo
 * that the join missed. Most reads sit in their own try blocks, so a failure gives default values
 * or a skipped item rather than an exception.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Management;
using System.ServiceProcess;
using System.Text.RegularExpressions;
using System.IO;
using WinOpta.Classes;

namespace Controller
{
    public class Smart
    {

        /// <summary>
        /// Reads every Win32_DiskDrive row into a Drive. Each property is read in its own try
        /// block, so a failing property gets an empty or zero value and the drive is still added;
        /// most properties that come back null are simply left unset.
        /// </summary>
        private static List<Drive> getDrives()
        {
            List<Drive> drives = new List<Drive>();
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(@"\\.\ROOT\CIMV2", @"SELECT * FROM win32_DiskDrive"); 
            foreach (ManagementObject obj2 in searcher.Get())
            {
                // Drive

                Drive drive = new Drive();


                try
                {
                    if (obj2["Caption"] != null)
                    {
                        drive.Name = obj2["Caption"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    drive.Name = string.Empty;
                }


                try
                {
                    if (obj2["InterfaceType"] != null)
                    {
                        string type = obj2["InterfaceType"].ToString();
                        // Any casing of "sas" is stored as "SATA"; every other interface string
                        // passes through as WMI gives it.
                        if (type.Equals("sas", StringComparison.OrdinalIgnoreCase)) { type = "SATA"; }
                        drive.InterfacecType = type;
                    }
                }
                catch (Exception ex)
                {
                    drive.InterfacecType = string.Empty;
                }


                try
                {
                    object size = obj2["Size"];
                    // Size is converted only when WMI boxes it as ulong; a missing value or any
                    // other type gives 0.
                    if (size != null && size.GetType() == typeof(ulong))
                    {
                        drive.Size = new decimal(Convert.ToUInt64(size));
                    }
                    else
                    {
                        drive.Size = new decimal(0);
                    }
                }
                catch (Exception ex)
                {
                    drive.Size = new decimal(0);
                }

                try
                {
                    if (obj2["PNPDeviceID"] != null)
                    {
                        drive.PNPDeviceID = obj2["PNPDeviceID"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    drive.PNPDeviceID = string.Empty;
                }

                try
                {
                    if (obj2["DeviceID"] != null)
                    {
                        string DeviceId = obj2["DeviceID"].ToString();

                        // Keeps the trailing run of digits, so "\\.\PHYSICALDRIVE1" becomes "1".
                        // getLogicalDisks compares this short form with the physical drive numbers
                        // from getLogicalDrivesFromPartitions. When there are no trailing digits,
                        // the full DeviceID is kept.
                        Regex r = new Regex(@"(?<DiskNumber>\d+)$");


                        MatchCollection matches = r.Matches(DeviceId);
                        if (matches.Count > 0 && matches[0].Groups.Count > 0)
                        {
                            if (matches[0].Groups["DiskNumber"] != null)
                            {
                                drive.DeviceID = matches[0].Groups["DiskNumber"].ToString();
                            }
                            else
                            {
                                drive.DeviceID = obj2["DeviceID"].ToString();
                            }
                        }
                        else
                        {
                            drive.DeviceID = obj2["DeviceID"].ToString();
                        }


                    }
                }
                catch (Exception ex)
                {
                    drive.DeviceID = string.Empty;
                }

                try
                {
                    if (obj2["Partitions"] != null)
                    {
                        drive.PartitionsNumber = Convert.ToInt32(obj2["Partitions"]);
                    }
                }
                catch (Exception ex)
                {
                    drive.PartitionsNumber = 0;
                }

                try
                {
                    // Capabilities arrives as a ushort array. Codes not defined in Capability are
                    // dropped, so [3, 4, 99] becomes RandomAccess and SupportsWriting. If the
                    // property is null, Capabilities is left unset; if the cast or conversion
                    // throws, it is set to null.
                    object array = obj2["Capabilities"];
                    List<Capability> capil = new List<Capability>();
                    if (array != null)
                    {
                        ushort[] arr = (ushort[])array;
                        foreach (ushort v in arr)
                        {
                            int val = (int)v;
                            if (Enum.IsDefined(typeof(Capability), val))
                            {
                                
                                object enumValue = Enum.ToObject(typeof(Capability), val);

                                if (enumValue != null)
                                {
                                    Capability cp = (Capability)enumValue;
                                    capil.Add(cp);
                                }
                            }
                        }
                        drive.Capabilities = capil;
                    }
                }
                catch (Exception ex)
                {
                    drive.Capabilities = null;
                }

                drives.Add(drive);
            }
            return drives;
        }


        
       
        /// <summary>
        /// Runs getDrives and, when it found any disk, pairs SMART data rows with threshold rows
        /// and attaches the decoded attributes to the matching drives. With no drives it returns
        /// the empty list without querying root\WMI.
        /// </summary>
        private static List<Drive> getDrivesWithAttributes()
        {

            List<Drive> drives = getDrives();
            if (drives.Count > 0)
            {
                ManagementObjectSearcher searcher_1 =
                new ManagementObjectSearcher(@"root\WMI", @"SELECT * FROM MSStorageDriver_FailurePredictData");

                ManagementObjectSearcher searcher_2 =
                    new ManagementObjectSearcher(@"root\WMI", @"SELECT * FROM MSStorageDriver_FailurePredictThresholds");

                ManagementObjectCollection smartData = searcher_1.Get();
                ManagementObjectCollection smartStatus = searcher_2.Get();
              
                ManagementObjectCollection.ManagementObjectEnumerator item = smartData.GetEnumerator();
                ManagementObjectCollection.ManagementObjectEnumerator status = smartStatus.GetEnumerator();
               
                // The two collections are walked in step, so the Nth data row is paired with the
                // Nth threshold row purely by enumeration order; the loop stops when either runs
                // out. A failure on one pair is swallowed and the next pair is tried.
                while (item.MoveNext() && status.MoveNext())
                {
                    try
                    {
                        ManagementObject disk = item.Current as ManagementObject;
                        ManagementObject diskStatus = status.Current as ManagementObject;
                        byte[] data = (byte[])disk.GetPropertyValue("VendorSpecific");
                        byte[] stat = (byte[])diskStatus.GetPropertyValue("VendorSpecific");
                        // Attributes are decoded before any drive is looked up, so the same list
                        // instance is assigned to every drive that matches this row.
                        List<SmartAttribute> attributes = getAttributes(data, stat);
                        string id = (string)disk["InstanceName"];

                        foreach (Drive drive in drives)
                        {
                            string PNPDeviceID = drive.PNPDeviceID;
                           
                            id = id.ToLower();
                            PNPDeviceID = PNPDeviceID.ToLower();
                            // Matching is a case-insensitive substring test: the drive's
                            // PNPDeviceID must appear inside the SMART row's InstanceName. A drive
                            // whose PNPDeviceID is null throws here, which abandons this row for
                            // all remaining drives.
                            if (id.Contains(PNPDeviceID))
                            {
                                drive.SmartAttributes = attributes;
                            }
                        }

                    }
                    catch (Exception ex)
                    {

                    }
                }
            }
            return drives;

        }




        public static List<LogicalDisk> getLogicalDisks(bool ssdOnly)
        {


            // Start WMI Service

            List<ServiceController> services = new List<ServiceController>(ServiceController.GetServices());
            // If the WMI service (Winmgmt) is reported disabled, its start mode is set to
            // Automatic and it is started when not running; a service that is enabled but stopped
            // is left as it is. This runs before any WMI query below.
            try
            {
                ServiceController resultSearch = services.Find(serviceNameEquals);


                if (resultSearch != null)
                {

                    bool isDisabled = ServiceStartController.serviceDisabled(resultSearch);

                    if (isDisabled)
                    {
                        ServiceHelper.ChangeStartMode(resultSearch, ServiceStartMode.Automatic);
                        if (resultSearch.Status != ServiceControllerStatus.Running)
                        {
                            resultSearch.Start();
                        }

                    }
                }
            }
            catch (Exception)
            {

            }
           


            List<LogicalDisk> hddList = new List<LogicalDisk>();

            try
            {

                List<LogicalDisk> logicalDrives = getLogical();
                List<Drive> drives = getDrivesWithAttributes();

                // The join runs only when both WMI lists are non-empty; otherwise hddList stays
                // empty and only the DriveInfo pass fills it.
                if (drives != null && drives.Count > 0 && logicalDrives.Count > 0)
                {

                    // The local names are crossed relative to the methods: logicals maps a
                    // partition's disk index to a physical drive number, and partitions maps a
                    // volume letter to a partition's disk index.
                    Dictionary<string, string> logicals = getLogicalDrivesFromPartitions();
                    Dictionary<string, string> partitions = getLogicalDrivesFromDiskPartitions();

                    if (logicals != null && logicals.Count > 0 && partitions != null && partitions.Count > 0)
                    {

                        // Each volume follows a chain of IDs. Example: "C:" maps through
                        // partitions to "0" (from "Disk #0, Partition #1"), logicals maps "0" to
                        // "0" (from PHYSICALDRIVE0), and the Drive whose DeviceID is "0" is
                        // attached. A volume that breaks the chain at any step is left out of this
                        // stage.
                        foreach (LogicalDisk Logical in logicalDrives)
                        {

                            if (partitions.ContainsKey(Logical.DeviceID))
                            {

                                
                                string physicalID = partitions[Logical.DeviceID];


                                if (logicals.ContainsKey(physicalID))
                                {
                                   
                                    string LogicalID = logicals[physicalID];
                                    // DeviceID here is the trailing-digit form set in getDrives. A
                                    // Drive with a null DeviceID makes Equals throw, which ends
                                    // the whole join through the outer catch; volumes already
                                    // added stay in hddList.
                                    Drive ld = drives.Find(x => x.DeviceID.Equals(LogicalID));
                                    if (ld != null)
                                    {
                                        Logical.Drive = ld;
                                        hddList.Add(Logical);
                                    }
                                }
                            }
                        }
                    }
                   
                }

            }
            catch (Exception)
            {
            }

            try
            {
                
                // This second pass catches volumes the WMI join missed, including removable
                // drives, which the DriveType '3' filter in getLogical excludes.
                DriveInfo[] allDrives = DriveInfo.GetDrives();


                if (allDrives.Length > 0)
                {
                    for (int i = 0; i < allDrives.Length; i++)
                    {

                        DriveInfo allDrive = allDrives[i];

                        try
                        {
                            // Drive names like "D:\" are cut to "D:" to compare with the WMI
                            // DeviceID form. Each drive has its own try, so a drive that is not
                            // ready, where VolumeLabel or TotalSize throws, is skipped alone.
                            LogicalDisk addedDrive = hddList.Find(x => x.DeviceID.Equals(allDrive.Name.Substring(0, 2)));

                            if (addedDrive == null)
                            {
                                if (allDrive.DriveType == DriveType.Fixed || allDrive.DriveType == DriveType.Removable)
                                {
                                    addedDrive = new LogicalDisk();
                                    addedDrive.Name = allDrive.Name.Substring(0, 2);
                                    addedDrive.DeviceID = allDrive.Name.Substring(0, 2);
                                    addedDrive.Label = allDrive.VolumeLabel;
                                    addedDrive.Size = (decimal)allDrive.TotalSize;
                                    addedDrive.FreeSpace = (decimal)allDrive.AvailableFreeSpace;
                                    addedDrive.FileSystem = allDrive.DriveFormat;

                                    // Stores the System.IO.DriveType number (Fixed is 3, Removable
                                    // is 2); for Fixed this equals the WMI DriveType value that
                                    // getLogical keeps.
                                    if (allDrive.DriveType == DriveType.Fixed)
                                    {
                                        addedDrive.DriveType = (int)DriveType.Fixed;
                                    }
                                    else if (allDrive.DriveType == DriveType.Removable)
                                    {
                                        addedDrive.DriveType = (int)DriveType.Removable;
                                    }
                                    hddList.Add(addedDrive);
                                }
                            }
                        }
                        catch (Exception ex)
                        {

                        }
                    }
                }
            }
            catch (Exception)
            {
            }

            return hddList;
        }


      
        /// <summary>
        /// Maps the DeviceID in the Dependent (volume) reference to the number after "Disk #" in the
        /// Antecedent (partition) reference. Rows lacking either value are dropped. A repeated key
        /// makes Add throw, so the first row for that key is kept.
        /// </summary>
        private static Dictionary<string, string> getLogicalDrivesFromDiskPartitions()
        {
            // The association returns object paths as strings. The disk index is read from the
            // partition path and the drive letter from the DeviceID="..." part of the volume path.
            ManagementObjectSearcher logicalToPartitionSearcher = new ManagementObjectSearcher(@"\\.\ROOT\CIMV2", @"SELECT * FROM Win32_LogicalDiskToPartition");
            Dictionary<string, string> results = new Dictionary<string, string>();
            foreach (ManagementObject logicalToPartition in logicalToPartitionSearcher.Get())
            {
                try
                {
                    string partition = logicalToPartition["Antecedent"].ToString();

                    string logical = logicalToPartition["Dependent"].ToString();

                    // Whitespace is allowed around "#", so both "Disk #0" and "Disk#0" match.
                    Regex r = new Regex(@"Disk\s*#\s*(?<DiskNumber>\d+)");
                    MatchCollection matches = r.Matches(partition);

                    string partitionDiskNumber = null;
                    string logicalDriveLetter = null;

                    if (matches.Count > 0 && matches[0].Groups.Count > 0)
                    {
                        partitionDiskNumber = matches[0].Groups["DiskNumber"].ToString();
                    }
                    matches = new Regex(@"DeviceID=""(?<DiskNumber>[^""]+)""").Matches(logical);
                    if (matches.Count > 0 && matches[0].Groups.Count > 0)
                    {
                        logicalDriveLetter = matches[0].Groups["DiskNumber"].ToString();
                    }
                    if (!string.IsNullOrEmpty(logicalDriveLetter) && !string.IsNullOrEmpty(partitionDiskNumber))
                    {
                        results.Add(logicalDriveLetter, partitionDiskNumber);
                    }
                }
                catch (Exception ex)
                {


                }
            }
            return results;
        }
      
        /// <summary>
        /// Maps the number after "Disk #" in the Dependent (partition) reference to the trailing
        /// number of the Antecedent (disk) reference. A disk with several partitions gives the same key each
        /// time; Add throws for the repeats, so only the first row survives.
        /// </summary>
        private static Dictionary<string, string> getLogicalDrivesFromPartitions()
        {
            // Uses the same path parsing for the disk-to-partition association. The physical drive
            // number comes from the PHYSICALDRIVE suffix in Antecedent, matched
            // case-insensitively, and the disk index comes from the partition path in Dependent.
            ManagementObjectSearcher search = new ManagementObjectSearcher(@"\\.\ROOT\CIMV2",
          @"SELECT * FROM Win32_DiskDriveToDiskPartition");
            Dictionary<string, string> results = new Dictionary<string, string>();
            foreach (ManagementObject proc in search.Get())
            {
                try
                {
                    string drive = proc["Antecedent"].ToString();

                    string partition = proc["Dependent"].ToString();

                    Regex r = new Regex(@"Disk\s*#\s*(?<DiskNumber>\d+)");
                    MatchCollection matches = new Regex(@"PHYSICALDRIVE(?<DiskNumber>\d+)", RegexOptions.IgnoreCase).Matches(drive);

                    string diskNumber = null;
                    string partitionNumber = null;

                    if (matches.Count > 0 && matches[0].Groups.Count > 0)
                    {
                        diskNumber = matches[0].Groups["DiskNumber"].ToString();
                    }
                    matches = r.Matches(partition);
                    if (matches.Count > 0 && matches[0].Groups.Count > 0)
                    {
                        partitionNumber = matches[0].Groups["DiskNumber"].ToString();
                    }
                    if (!string.IsNullOrEmpty(diskNumber) && !string.IsNullOrEmpty(partitionNumber))
                    {
                        Regex numberRegex = new Regex(@"(?<DiskNumber>\d+)$");
                        matches = numberRegex.Matches(diskNumber);
                        if (matches.Count > 0 && matches[0].Groups.Count > 0)
                        {
                            diskNumber = matches[0].Groups["DiskNumber"].ToString();
                        }
                    }
                    if (!string.IsNullOrEmpty(diskNumber) && !string.IsNullOrEmpty(partitionNumber))
                    {
                        // The key is the partition's disk index and the value the physical drive
                        // number, for example "0" to "0"; getLogicalDisks looks this up after
                        // getLogicalDrivesFromDiskPartitions.
                        results.Add(partitionNumber, diskNumber);
                    }
                }
                catch (Exception ex)
                {


                }
            }
            return results;
        }
       
        /// <summary>
        /// Reads Win32_LogicalDisk rows with DriveType 3 into LogicalDisk objects. A row without a
        /// readable DeviceID is skipped entirely because DeviceID is the join key. Other properties
        /// fall back to empty strings or zero when reading them throws.
        /// </summary>
        private static List<LogicalDisk> getLogical()
        {

            List<LogicalDisk> logicalDrives = new List<LogicalDisk>();
            ManagementObjectSearcher searcher = new ManagementObjectSearcher(@"\\.\ROOT\CIMV2", @"SELECT * FROM Win32_LogicalDisk WHERE DriveType='3'");
            foreach (ManagementObject obj2 in searcher.Get())
            {


                LogicalDisk logical = new LogicalDisk();
                try
                {
                    if (obj2["DeviceID"] != null)
                    {
                        logical.DeviceID = obj2["DeviceID"].ToString();
                    }
                    else
                    {
                        continue;
                    }
                }
                catch (Exception ex)
                {
                    continue;
                }

                try
                {
                    if (obj2["Name"] != null)
                    {
                        logical.Name = obj2["Name"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    logical.Name = string.Empty;
                }

                try
                {
                    if (obj2["VolumeName"] != null)
                    {
                        logical.Label = obj2["VolumeName"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    logical.Label = string.Empty;
                }

                try
                {
                    if (obj2["FileSystem"] != null)
                    {
                        logical.FileSystem = obj2["FileSystem"].ToString();
                    }
                }
                catch (Exception ex)
                {
                    logical.FileSystem = string.Empty;
                }

                try
                {
                    object size = obj2["Size"];
                    // Size and FreeSpace are set only when boxed as ulong; otherwise they keep the
                    // LogicalDisk default. An exception resets both to 0, even if Size was already
                    // set.
                    if (size != null && size.GetType() == typeof(ulong))
                    {
                        logical.Size = new decimal(Convert.ToUInt64(size));
                    }
                    object freeSpace = obj2["FreeSpace"];
                    if (freeSpace != null && freeSpace.GetType() == typeof(ulong))
                    {
                        logical.FreeSpace = new decimal(Convert.ToUInt64(freeSpace));
                    }
                }
                catch (Exception ex)
                {
                    logical.Size = new decimal(0);
                    logical.FreeSpace = new decimal(0);
                }

                try
                {
                    // A null MediaType here, or a null DriveType below, becomes 0.
                    if (obj2["MediaType"] != null)
                    {
                        logical.MediaType = Convert.ToInt32(obj2["MediaType"]);
                    }
                    else
                    {
                        logical.MediaType = 0;
                    }
                }
                catch (Exception ex)
                {
                    logical.MediaType = 0;
                }

                try
                {
                    if (obj2["DriveType"] != null)
                    {
                        logical.DriveType = Convert.ToInt32(obj2["DriveType"]);
                    }
                    else
                    {
                        logical.DriveType = 0;
                    }
                }
                catch (Exception ex)
                {
                    logical.DriveType = 0;
                }


                logicalDrives.Add(logical);
            }
            return logicalDrives;
        }



      
        /// <summary>
        /// Decodes the VendorSpecific arrays as 12-byte records that start after two leading bytes,
        /// reading the record at the same offset in both arrays. Example: records begin at 2, 14,
        /// 26 and so on. getAttribute advances index even when it returns null, so empty or short
        /// records are skipped and the loop cannot stall; it ends once index reaches either array's
        /// length.
        /// </summary>
        private static List<SmartAttribute> getAttributes(Byte[] data, Byte[] status)
        {
            List<SmartAttribute> attributes = new List<SmartAttribute>();

            int index = 2;
            while (index < data.Length && index < status.Length)
            {
                SmartAttribute attribute = getAttribute(data, status, ref index, 12);
                if (attribute != null)
                {
                    attributes.Add(attribute);
                }
            }
            return attributes;
        }
       
        /// <summary>
        /// Reads one record at index, and the finally block moves index forward by step whether the
        /// method returns an attribute, returns null or throws. Null is returned when the record
        /// would run past data (it needs index+6) or past status (index+5), or when the id byte is
        /// 0.
        /// </summary>
        private static SmartAttribute getAttribute(byte[] data, byte[] status, ref int index, int step)
        {
            try
            {
                SmartAttribute att = new SmartAttribute();

                if ((index + 6) >= data.Length)
                {
                    return null;
                }
                if ((index + 5) >= status.Length)
                {
                    return null;
                }

                byte id = data[index];
                if (id == 0x00)
                {
                    return null;
                }



                att.Id = id;
                // Lower-case hex without padding: id 194 gives "c2" and id 5 gives "5".
                att.HexId = Convert.ToString(id, 16);
                // Byte layout relative to index: 0 is the id, 1 the status, 3 the current value, 4
                // the worst value, and 5 and 6 the two raw bytes kept; byte 2 is not read.
                att.Status = data[index + 1];
                att.Value = data[index + 3];
                att.Worst = data[index + 4];
                att.RawValue1 = data[index + 5];
                att.RawValue2 = data[index + 6];
                // Name defaults to the text of SmartAttributeType.Undefined and is replaced by the
                // enum member's name when the id is defined.
                att.Name = Convert.ToString(SmartAttributeType.Undefined);
                if (Enum.IsDefined(typeof(SmartAttributeType), id))
                {
                    object typeValue = Enum.ToObject(typeof(SmartAttributeType), id);
                    if (typeValue != null)
                    {
                        att.Name = Convert.ToString((SmartAttributeType)typeValue);
                    }
                }

                // The threshold is taken only when the threshold record at the same offset carries
                // the same id; on a mismatch Threshold stays 0 and a message goes to the console.
                if (id == status[index])
                {
                    att.Threshold = status[index + 1];
                }
                else
                {
                    Console.WriteLine("Status and Data ids do not match");
                }
               
                return att;
            }
            finally
            {
                index = index + step;
            }
        }

      

        /// <summary>
        /// Predicate for List.Find. The comparison is ordinal and case-sensitive, so only the exact
        /// name "Winmgmt" matches.
        /// </summary>
        private static bool serviceNameEquals(ServiceController service)
        {
            return service.ServiceName.Equals(@"Winmgmt");
        }
    }
}
