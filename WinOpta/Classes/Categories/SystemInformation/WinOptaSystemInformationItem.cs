/*
 * Base for the system information records. Each record is a string-to-string dictionary of display
 * values that a subclass fills in Update(), or in Update(dictionary) when it is built from one WMI
 * result. The static helpers run WQL queries through ManagementObjectSearcher and flatten every
 * returned object into a WMIObject property bag, collected in a WMIObjects list. The protected Get
 * helpers read one property from such a bag and turn it into display text. When the property is
 * missing, null or of an unexpected type, they fall back to the localized NotAvailable text, zero
 * or an empty string.
 */
using System;
using System.Collections.Generic;

using System.Management;



namespace WinOpta.Classes.Categories.SystemInformation
{
    public class WinOptaSystemInformationItem : Dictionary<string, string>, IWinOptaUpdateable
    {
        #region Constants

#region WMI request strings

/// <summary>
/// WMI class names placed into the FROM clause by RequestSingleton and RequestObjects.
/// </summary>
public const string Win32_OperatingSystem = "Win32_OperatingSystem";

public const string Win32_ComputerSystem = "Win32_ComputerSystem";

public const string Win32_TimeZone = "Win32_TimeZone";

public const string Win32_BIOS = "Win32_BIOS";

public const string Win32_Processor = "Win32_Processor";

public const string Win32_PageFile = "Win32_PageFile";

public const string Win32_PageFileUsage = "Win32_PageFileUsage";

public const string Win32_PhysicalMemory = "Win32_PhysicalMemory";

public const string Win32_DiskDrive = "Win32_DiskDrive";

public const string Win32_CDRomDrive = "Win32_CDRomDrive";

public const string Win32_LogicalDisk = "Win32_LogicalDisk";

public const string Win32_Keyboard = "Win32_Keyboard";

public const string Win32_PointingDevice = "Win32_PointingDevice";

public const string Win32_SoundDevice = "Win32_SoundDevice";

public const string Win32_VideoController = "Win32_VideoController";

public const string Win32_CodecFile = "Win32_CodecFile";

public const string Win32_Printer = "Win32_Printer";

public const string Win32_DiskPartition = "Win32_DiskPartition";

public const string Win32_DiskDriveToDiskPartition = "Win32_DiskDriveToDiskPartition";

#endregion

        /// <summary>
        /// Multipliers to bytes, each 1024 times the one before. GetBytesSize multiplies a raw WMI
        /// number by one of them, e.g. a kilobyte value by SizeInKBytes.
        /// </summary>
        protected const Int64 SizeInBytes = 1;
        protected const Int64 SizeInKBytes = 1024;
        protected const Int64 SizeInMBytes = 1048576;
        protected const Int64 SizeInGBytes = 1073741824;
        protected const Int64 SizeInTBytes = 1099511627776;

        #endregion

        #region Class's members

        /// <summary>
        /// Localized placeholder looked up once per instance at construction. The Get helpers
        /// return it for missing data, and subclasses compare against it to filter such entries.
        /// </summary>
        protected string NotAvailable = WinOptaLogic.Language.GetEntry("WinOpta.SystemInformation.NotAvailable");

        #endregion

        /// <summary>
        /// Standard Constructor
        /// </summary>
        public WinOptaSystemInformationItem() : base()
        { 
        }

        /// <summary>
        /// Both Update overloads do nothing here. A subclass overrides the parameterless one when
        /// it runs its own queries, or the dictionary one when it is handed a single WMI result.
        /// </summary>
        public virtual void Update()
        {

        }

        public virtual void Update(Dictionary<string, object> item)
        {

        }

        #region System Access Functions

        /// <summary>
        /// Returns the first object of a select-all query on the given class. When the query yields
        /// nothing, including when ExecuteRequest swallowed an error, indexing the empty list
        /// throws ArgumentOutOfRangeException.
        /// </summary>
        internal static WMIObject RequestSingleton(String request)
        {
            WMIObjects wmiobjs =
                ExecuteRequest(String.Format("Select * From {0}",
                request));

            return wmiobjs[0];
        }

        internal static WMIObjects RequestObjects(String request)
        {
            return RequestObjects(request, string.Empty);
        }

        /// <summary>
        /// A null or empty details string yields a query without WHERE. Otherwise details is
        /// inserted as the WHERE condition exactly as given, e.g. ("Win32_DiskDrive", "Index = 0")
        /// becomes Select * From Win32_DiskDrive Where Index = 0.
        /// </summary>
        internal static WMIObjects RequestObjects(String request, string details)
        {
            WMIObjects wmiobjects = null;

            if (details != null && string.Empty != details)
            {
                wmiobjects =
                    ExecuteRequest(String.Format("Select * From {0} Where {1}",
                    request, details));
            }
            else
            {
                wmiobjects =
                    ExecuteRequest(String.Format("Select * From {0}",
                    request));
            }

            return wmiobjects;
        }

        /// <summary>
        /// Each ManagementObject becomes a WMIObject that maps every property name to its raw
        /// value: null, a boxed number, a bool, or a string such as a WMI datetime. Any failure
        /// other than a thread abort is swallowed and the objects gathered so far are returned, so
        /// an error can look like an empty or short result.
        /// </summary>
        internal static WMIObjects ExecuteRequest(String request)
        {
            WMIObjects wmiobjs = new WMIObjects();
            try
            {
                ManagementObjectSearcher mquery = new ManagementObjectSearcher(request);
                WMIObject wmiobj;

                foreach (ManagementObject tmp in mquery.Get())
                {
                    wmiobj = new WMIObject();

                    foreach (PropertyData tmp2 in tmp.Properties)
                    {
                        wmiobj.Add(tmp2.Name, tmp[tmp2.Name]);
                    }

                    wmiobjs.Add(wmiobj);
                }
            }
            catch (System.Threading.ThreadAbortException)
            {
                throw;
            }
            catch (Exception)
            {
            }

            return wmiobjs;
        }

        /// <summary>
        /// Returns the property as a string. A null value gives the NotAvailable text directly. A
        /// missing key, a non-string value and a null dictionary give it through the catch.
        /// </summary>
        protected String GetString(Dictionary<String, object> dictionary, String name)
        {
            try
            {
                object tmp = dictionary[name];
                if (null == tmp)
                {
                    return NotAvailable;
                }

                return (string)tmp;
            }
            catch (System.Threading.ThreadAbortException)
            {
                throw;
            }
            catch
            {
                return NotAvailable;
            }
        }

        /// <summary>
        /// Test the object for a number type. If it is a number return the Object's value
        /// otherwise 0.
        /// </summary>
        /// <param name="dictionary">Dictionary reference</param>
        /// <param name="name">Name of the key</param>
        /// <returns>Returns the dictionary's value or 0</returns>
        protected Int64 AsNumber(Dictionary<String, object> dictionary, String name)
        {
            // Each integer type is unboxed as its own type before widening, because unboxing a
            // boxed value straight to Int64 throws unless it already is an Int64. A UInt64 is
            // unboxed first, then converted. The final cast accepts only a boxed Int64; anything
            // else, such as a string or double, throws and is caught, giving 0, as do null and a
            // missing key.
            try
            {
                object tmp = dictionary[name];
                if (null == tmp)
                {
                    return 0;
                }
                else if (tmp is byte)
                {
                    return (byte)tmp;
                }
                else if (tmp is sbyte)
                {
                    return (sbyte)tmp;
                }
                else if (tmp is ushort)
                {
                    return (ushort)tmp;
                }
                else if (tmp is short)
                {
                    return (short)tmp;
                }
                else if (tmp is uint)
                {
                    return (uint)tmp;
                }
                else if (tmp is Int32)
                {
                    return (Int32)tmp;
                }
                else if (tmp is UInt64)
                {
                    return (Int64)(UInt64)tmp;
                }

                return (Int64)tmp;
            }
            catch (System.Threading.ThreadAbortException)
            {
                throw;
            }
            catch
            {
                return 0;
            }
        }

        /// <summary>
        /// Same type dispatch as AsNumber, but returns the value's ToString text, and the
        /// NotAvailable text instead of 0 for null, missing or non-integer values.
        /// </summary>
        protected String GetNumber(Dictionary<String, object> dictionary, String name)
        {
            try
            {
                object tmp = dictionary[name];
                if (null == tmp)
                {
                    return NotAvailable;
                }
                else if (tmp is byte)
                {
                    return ((byte)tmp).ToString();
                }
                else if (tmp is sbyte)
                {
                    return ((sbyte)tmp).ToString();
                }
                else if (tmp is ushort)
                {
                    return ((ushort)tmp).ToString();
                }
                else if (tmp is short)
                {
                    return ((short)tmp).ToString();
                }
                else if (tmp is uint)
                {
                    return ((uint)tmp).ToString();
                }
                else if (tmp is Int32)
                {
                    return ((Int32)tmp).ToString();
                }
                else if (tmp is UInt64)
                {
                    return ((UInt64)tmp).ToString();
                }
                else if (tmp is Int64)
                {
                    // Int64 values are unboxed as Int64, so a negative value keeps its sign.
                    return ((Int64)tmp).ToString();
                }

                return NotAvailable;
            }
            catch (System.Threading.ThreadAbortException)
            {
                throw;
            }
            catch
            {
                return NotAvailable;
            }
        }

        /// <summary>
        /// Yields the localized Yes or No text for a boolean. Null, a missing key or a non-boolean
        /// value gives the NotAvailable entry, looked up again here instead of read from the
        /// NotAvailable field.
        /// </summary>
        protected String GetBoolean(Dictionary<String, object> dictionary, String name)
        {
            try
            {

                object tmp = dictionary[name];
                if (null == tmp)
                {
                    return WinOptaLogic.Language.GetEntry("WinOpta.SystemInformation.NotAvailable");
                }

                return (Boolean)tmp ? WinOptaLogic.Language.GetEntry("WinOpta.SystemInformation.Yes") : WinOptaLogic.Language.GetEntry("WinOpta.SystemInformation.No");
            }
            catch (System.Threading.ThreadAbortException)
            {
                throw;
            }
            catch
            {
                return WinOptaLogic.Language.GetEntry("WinOpta.SystemInformation.NotAvailable");
            }
        }

        /// <summary>
        /// Get a bytes size and format it to string.
        /// </summary>
        /// <param name="dictionary">Dictionary reference</param>
        /// <param name="name">Name of the key</param>
        /// <param name="type">Size format</param>
        /// <returns>Readable string of size</returns>
        protected String GetBytesSize(Dictionary<String, object> dictionary, String name, Int64 type)
        {
            // AsNumber gives 0 for missing data, so a missing property shows as "0 Bytes" rather
            // than NotAvailable. Example: 8388608 times SizeInKBytes is 8589934592, shown as 8.00
            // GB with the exact byte count.
            Int64 size = AsNumber(dictionary, name) * type;

            return this.BytesToString(size);
        }

        /// <summary>
        /// Parses a WMI datetime string laid out as yyyymmddHHMMSS, a dot and six fraction digits,
        /// then a sign and a UTC offset in minutes from index 21. A missing key gives an empty
        /// string, as does any parse failure inside the try.
        /// </summary>
        protected String GetDateTime(Dictionary<String, object> dictionary, String name)
        {
            object value;
            if (!dictionary.TryGetValue(name, out value))
            {
                return string.Empty;
            }

            string date = (string)value;

            try
            {
                DateTime dt = new DateTime(Convert.ToInt32(date.Substring(0, 4)), Convert.ToInt32(date.Substring(4, 2)),
                    Convert.ToInt32(date.Substring(6, 2)), Convert.ToInt32(date.Substring(8, 2)), Convert.ToInt32(date.Substring(10, 2)),
                    Convert.ToInt32(date.Substring(12, 2)));

                // The offset keeps its sign. "+330" gives 330 and shows as GMT 5:30; "-300" gives
                // -300 and shows as GMT -5:00 after negating. An offset of 0 takes the second
                // branch and shows as GMT -0:00.
                int offset = Convert.ToInt32(date.Substring(21));

                if (0 < offset)
                {
                    return String.Format("{0:G} GMT {1}:{2}", dt, offset / 60, (offset % 60).ToString("00"));
                }
                return String.Format("{0:G} GMT -{1}:{2}", dt, -offset / 60, (-offset % 60).ToString("00"));
            }
            catch (System.Threading.ThreadAbortException)
            {
                throw;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Reads the same layout as GetDateTime but returns only the current culture's short date.
        /// The offset is still parsed, so a string shorter than 22 characters fails and gives an
        /// empty string.
        /// </summary>
        protected String GetDate(Dictionary<String, object> dictionary, String name)
        {
            object value;
            if (!dictionary.TryGetValue(name, out value))
            {
                return string.Empty;
            }

            string date = (string)value;

            try
            {
                DateTime dt = new DateTime(Convert.ToInt32(date.Substring(0, 4)), Convert.ToInt32(date.Substring(4, 2)),
                    Convert.ToInt32(date.Substring(6, 2)), Convert.ToInt32(date.Substring(8, 2)), Convert.ToInt32(date.Substring(10, 2)),
                    Convert.ToInt32(date.Substring(12, 2)));

                int offset = Convert.ToInt32(date.Substring(21));

                if (0 < offset)
                {
                    return String.Format("{0:d}", dt);
                }

                return String.Format("{0:d}", dt);
            }
            catch (System.Threading.ThreadAbortException)
            {
                throw;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Creates a readable string out of a byte size
        /// </summary>
        /// <param name="size">Size in bytes</param>
        /// <returns>Readable string</returns>
        protected String BytesToString(Int64 size)
        {
            // Switches to the next unit once size passes three quarters of it: the thresholds are
            // 768 GB for TB, 768 MB for GB, 768 KB for MB and 768 bytes for KB. For example,
            // 900,000,000 exceeds 805,306,368, so it prints as 0.84 GB (900,000,000 bytes) in an
            // English culture.
            if (size > 824633720832.0)
            {
                return String.Format("{0:F2} TB ({1:N0} bytes)", (float)size / 1099511627776.0f, size);
            }
            else if (size > 805306368.0)
            {
                return String.Format("{0:F2} GB ({1:N0} bytes)", (float)size / 1073741824.0f, size);
            }
            else if (size > 768.0 * 1024.0)
            {
                return String.Format("{0:F2} MB ({1:N0} bytes)", (float)size / 1048576.0f, size);
            }
            else if (size > 768.0)
            {
                return String.Format("{0:F2} KB ({1:N0} bytes)", (float)size / 1024.0f, size);
            }

            return String.Format("{0:N0} Bytes", size);
        }
        #endregion

        #region System Access Classes

        /// <summary>
        /// Property bag for one WMI object, keyed by property name.
        /// </summary>
        internal class WMIObject : Dictionary<String, object>
        {
            /// <summary>
            /// Standard constructor
            /// </summary>
            public WMIObject() : base() { }
        }

        /// <summary>
        /// Results of one query, in the order the searcher returned them.
        /// </summary>
        internal class WMIObjects : List<WMIObject>
        {
            /// <summary>
            /// Standard constructor
            /// </summary>
            public WMIObjects() : base() { }
        }
        #endregion
    }
}
