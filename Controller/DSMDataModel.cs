/*
 * Describes the disk drives the program inspects and keeps a per-drive error tally that persists
 * as XML. Drive carries descriptive properties plus capability and SMART attribute lists, and
 * orders drives by a text key built from name, size, partition count and interface type.
 * ErrorContainer holds DriveError records keyed by drive name and error id. Counting reloads the
 * file first, while recording or acknowledging an error changes the in-memory list and then
 * rewrites the whole file.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Xml.Serialization;
using System.Collections.Concurrent;

namespace Controller
{
    public class Drive: IComparable<Drive>
    {
        private string _name;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }
        private string _serialNumber;

        public string SerialNumber
        {
            get { return _serialNumber; }
            set { _serialNumber = value; }
        }
        private string _deviceID;

        public string DeviceID
        {
            get { return _deviceID; }
            set { _deviceID = value; }
        }
        private string _PNPDeviceID;

        public string PNPDeviceID
        {
            get { return _PNPDeviceID; }
            set { _PNPDeviceID = value; }
        }
        private int _partitionsNumber;

        public int PartitionsNumber
        {
            get { return _partitionsNumber; }
            set { _partitionsNumber = value; }
        }
		private decimal _size;

        public decimal Size
        {
            get { return _size; }
            set { _size = value; }
        }
        private string _interfacecType;

        public string InterfacecType
        {
            get { return _interfacecType; }
            set { _interfacecType = value; }
        }
        private bool _isSSD;

        public bool isSSD
        {
            get { return _isSSD; }
            set { _isSSD = value; }
        }

        private List<Capability> _capabilities;
        public List<Capability> Capabilities
        {
            get { return _capabilities; }
            set { _capabilities = value; }
        }
        private List<SmartAttribute> _smartAttributes;
        public List<SmartAttribute> SmartAttributes
        {
            get { return _smartAttributes; }
            set { _smartAttributes = value; }
        }
        public string ToString()
        {
            return this.Name + this.Size.ToString() + this.PartitionsNumber.ToString() + this.InterfacecType;
        }
        /// <summary>
        /// A null or unnamed other always sorts before this, and an unnamed this sorts first
        /// otherwise, so two unnamed drives both report 1. Named drives compare by the same text
        /// key ToString builds. For example, Name "C:", Size 500, PartitionsNumber 2 and
        /// InterfacecType "IDE" give "C:5002IDE".
        /// </summary>
        public int CompareTo(Drive other)
        {
            if (other == null || String.IsNullOrEmpty(other.Name))
            {
                return 1;
            }
            if (String.IsNullOrEmpty(this.Name))
            {
                return -1;
            }
            string x = this.Name + this.Size.ToString() + this.PartitionsNumber.ToString() + this.InterfacecType;
            string y = other.Name + other.Size.ToString() + other.PartitionsNumber.ToString() + other.InterfacecType;
            return x.CompareTo(y);           
        }          
    }
    /// <summary>
    /// One tracked error kind on one drive: Number counts its occurrences, and Handled records
    /// whether the latest one was acknowledged.
    /// </summary>
    public class DriveError
    {
        private string _driveName;

        public string DriveName
        {
            get { return _driveName; }
            set { _driveName = value; }
        }
        private int _number;
        public int Number
        {
            get { return _number; }
            set { _number = value; }
        }
        private string _errorNum;
        public string ErrorNum
        {
            get { return _errorNum; }
            set { _errorNum = value; }
        }
        private bool _handled;
        public bool Handled
        {
            get { return _handled; }
            set { _handled = value; }
        }
    }

    /// <summary>
    /// Without a path, load and serialize do nothing, so the container lives only in memory.
    /// </summary>
    public class ErrorContainer
    {
        private List<DriveError> _errors = new List<DriveError>();
        public List<DriveError> Errors
        {
            get { return _errors; }
        }
        private string path;
        private bool lastSaveFailed;
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to rebuild containers in load.
        /// </summary>
        public ErrorContainer()
        { }
        public ErrorContainer(string path)
        {
            this.path = path;
            this.load();
        }
        /// <summary>
        /// Reloads from disk first, so a count written by another container on the same file is
        /// seen. Each matching entry adds at most 9. For example, entries with Number 3 and 12 for
        /// the drive give 3 + 9 = 12.
        /// </summary>
        public int getErrorNumber(string drive)
        {
            this.load();
            if (_errors == null || _errors.Count <= 0)
            {
                return 0;
            }
            int result = 0;
            foreach (DriveError d in _errors)
            {
                if (d.DriveName.Equals(drive))
                {
                    if (d.Number <= 9)
                    {
                        result += d.Number;
                    }
                    else
                    {
                        result += 9;
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Only the first entry matching both drive and error id is marked, and the file is
        /// rewritten. A failed save is not reported here, although lastSaveFailed is still set.
        /// </summary>
        public void Handled(string driveName, string errorId)
        {
            if (_errors == null || _errors.Count <= 0)
            {
                return;
            }
            foreach (DriveError d in _errors)
            {
                if (d.DriveName.Equals(driveName) && d.ErrorNum.Equals(errorId))
                {
                    d.Handled = true;
                    this.serialize();
                    return;
                }
            }
        }
        /// <summary>
        /// Returns true only when a new occurrence was recorded and the save succeeded. An entry
        /// that is still unhandled returns false with no change, so repeats are counted once until
        /// Handled is called.
        /// </summary>
        public bool increaseError(string driveName, string errorId)
        {
            if (_errors == null)
            {
                _errors = new List<DriveError>();
            }
            foreach (DriveError d in _errors)
            {
                if (d.DriveName.Equals(driveName) && d.ErrorNum.Equals(errorId))
                {
                    // An acknowledged error that recurs bumps the count and becomes unhandled
                    // again, reopening it.
                    if (d.Handled == true)
                    {
                        d.Number = d.Number + 1;
                        d.Handled = false;
                        this.serialize();
                        return !lastSaveFailed;
                    }
                    else
                    {
                        return false;
                    }
                }
            }
            // The first occurrence of this drive and error pair starts at Number 1, unhandled.
            DriveError e = new DriveError();
            e.DriveName = driveName;
            e.ErrorNum = errorId;
            e.Handled = false;
            e.Number = 1;
            _errors.Add(e);
            this.serialize();
            return !lastSaveFailed;
        }
        /**
         * save list
         */
        private void serialize()
        {
            // Reset first so the flag reflects only this attempt. An empty list or missing path
            // counts as success and writes nothing.
            lastSaveFailed = false;
            if (Errors != null && Errors.Count > 0 && !String.IsNullOrEmpty(path))
            {
                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(ErrorContainer));
                    TextWriter writer = new StreamWriter(path);
                    try
                    {
                        serializer.Serialize(writer, this);
                    }
                    finally
                    {
                        // Closing in finally releases the file even when serialization throws.
                        writer.Close();
                    }                    
                }
                catch (Exception e)
                {
                    // The exception is swallowed, and callers learn of the failure only through
                    // lastSaveFailed.
                    lastSaveFailed = true;
                }
                    
            }
        }
        /**
         * load errors from file
         */
        private void load()
        {
            // File.Exists returns false for a null path, so a container built without a path never
            // loads.
            if(File.Exists(path)) {
                try
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(ErrorContainer));               
                    // Read access with FileShare.Read lets other readers open the file at the same
                    // time.
                    FileStream fs = new System.IO.FileStream(path, System.IO.FileMode.Open,  System.IO.FileAccess.Read, System.IO.FileShare.Read);                  
                    try
                    {
                        ErrorContainer container = (ErrorContainer)serializer.Deserialize(fs);
                        // The deserialized list replaces the current one outright, dropping any
                        // unsaved in-memory changes.
                        if(container != null) {
                            _errors = container.Errors;
                        }                                                 
                    }
                    finally
                    {
                        fs.Close();
                    }
                }
                catch (Exception e)
                {
                }
            }          
        }
    }
}
