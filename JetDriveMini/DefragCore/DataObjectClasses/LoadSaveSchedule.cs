/*
 * Keeps the per-drive defragmentation records in memory and mirrors them to an XML file under the
 * user's local application data folder. The constructor loads the file. A load that returns an
 * object checks every record, drops records whose last defragmentation is 35 or more days old, and
 * rewrites the file if any were dropped. A failed load starts with an empty list. Drives are
 * matched by drive letter, filesystem and total size together, and each update replaces the
 * matching record and saves the whole list.
 */
using AbCommons.Serialization;
using JetDrive.Save;
using JetDriveMini.DefragCore;
using JetDriveMini.DefragCore.DataObjectClasses;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace JetDriveMini.DefragCore.DataObjectClasses
{
    public class LoadSaveSchedule
    {
        /// <summary>
        /// Ends with separators, so GetFilePath appends the file name directly.
        /// </summary>
        private readonly String _path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "//Obrotia//JetDrive//";
        private SaveObject _saveObject;

        public LoadSaveSchedule()
            : this("JetDrive.schedule.xml")
        {
        }

        /// <summary>
        /// _filename must be set before Load runs, because Load reads the file through GetFilePath.
        /// </summary>
        public LoadSaveSchedule(String filename)
        {
            _filename = filename;

            if (!Load())
            {
                _saveObject = new SaveObject();
                _saveObject.driveSaveObjects = new List<DriveSaveObject>();
            }
        }

        private readonly String _filename;

        public String GetFilePath { get { return _path + _filename; } }

        /// <summary>
        /// The old record is removed and the new one appended, so the drive moves to the end of the
        /// list. The in-memory list changes even when the save fails and false is returned.
        /// </summary>
        public bool UpdateLastDefragOfDrive(DriveSaveObject driveSaveObject) 
        {
            DriveSaveObject existingObject = GetLastDefragOfDriveObject(driveSaveObject.identDrive);

            //erst den existierenden Drive löschen, sonst kann man einige Dinge nicht ändern.
            if (existingObject != null)
            {
                _saveObject.driveSaveObjects.Remove(existingObject);
            }

            _saveObject.driveSaveObjects.Add(driveSaveObject);
            if (Save())
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Returns a boxed DateTime, or null when no record matches, so callers must check for null
        /// and cast.
        /// </summary>
        public Object GetLastDefragOfDrive(VolumeInfoForIdentification identDrive)
        {
            var saveObj = GetLastDefragOfDriveObject(identDrive);
            if (saveObj != null)
                return saveObj.lastDefrag;
            else
                return null;
        }

        /// <summary>
        /// A drive with no matching record, or nothing loaded at all, counts as valid. Only a
        /// matching record whose isValidDrive is false makes it invalid. The match rule is the same
        /// as in GetLastDefragOfDriveObject.
        /// </summary>
        public bool IsValidDrive(VolumeInfoForIdentification identDrive)
        {
            bool result = true;
            if (_saveObject == null)
                return true;
            else
            {
                if (_saveObject.driveSaveObjects == null)
                    return true;
                else
                {
                    DriveSaveObject driveSaveObject = null;
                    foreach (DriveSaveObject obj in _saveObject.driveSaveObjects)
                    {
                        if (obj.driveLetter == identDrive.driveLetter
                            && obj.filesystem == identDrive.filesystem
                            && obj.totalSize == identDrive.totalSize
                            
                            )
                        {
                            driveSaveObject = obj;
                            break;
                        }
                    }
                    if (driveSaveObject != null)
                    {
                        if (!driveSaveObject.isValidDrive)
                        {
                            result = false;
                        }
                    }
                }

            }

            return result;
        }

        /// <summary>
        /// Returns the first record in list order whose letter, filesystem and size all equal those
        /// of identDrive.
        /// </summary>
        public DriveSaveObject GetLastDefragOfDriveObject(VolumeInfoForIdentification identDrive)
        {
            if (_saveObject == null)
                return null;
            else
            {
                if (_saveObject.driveSaveObjects == null)
                    return null;
                else
                {
                    foreach (DriveSaveObject obj in _saveObject.driveSaveObjects)
                    {
                        if (obj.driveLetter == identDrive.driveLetter
                            && obj.filesystem == identDrive.filesystem
                            && obj.totalSize == identDrive.totalSize

                            )
                        {
                            return obj;
                        }

                    }
                }

            }

            return null;
        }

        private bool Load()
        {
            // A null result from the deserializer is treated as a failed load, and the constructor
            // then creates an empty list.
            var load = SerializationHelper.Deserialize((typeof (SaveObject)), GetFilePath);
            if (load != null)
            {
                SaveObject tempObject = load as SaveObject;

                VerifyLoadedObject(tempObject);

                if (DeleteOldEntries())
                {
                    Save();
                }

                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Reading the three identity properties of each record throws NullReferenceException when
        /// a record has no identDrive. In that case the whole file's records are dropped for an
        /// empty list; otherwise the loaded object is adopted as it is.
        /// </summary>
        private void VerifyLoadedObject(SaveObject tempObject)
        {
            if (tempObject != null)
                if (tempObject.driveSaveObjects != null)
                    try
                    {
                        foreach (var driveSaveObject in tempObject.driveSaveObjects)
                        {
                            var driveLetter = driveSaveObject.driveLetter;
                            var filesystem = driveSaveObject.filesystem;
                            var totalSize = driveSaveObject.totalSize;
                        }
                        _saveObject = tempObject;
                    }
                    catch (NullReferenceException)
                    {
                        _saveObject = new SaveObject();
                        _saveObject.driveSaveObjects = new List<DriveSaveObject>();
                    }
        }

        /// <summary>
        /// Records are collected first and removed afterwards, because removing from a List during
        /// its foreach would throw InvalidOperationException. Example: a record from 40 days ago is
        /// removed, while one from 34.9 days ago is kept.
        /// </summary>
        private bool DeleteOldEntries()
        {
            if (_saveObject == null)
                return false;
            else
            {
                List<DriveSaveObject> toDelete = new List<DriveSaveObject>();
                foreach (DriveSaveObject driveSaveObject in _saveObject.driveSaveObjects)
                {
                    // A record with a default lastDefrag (year 1) is far past the limit, so it is
                    // removed.
                    TimeSpan duration = DateTime.Now - driveSaveObject.lastDefrag;
                    if (duration.TotalDays >= 35)
                    {
                        toDelete.Add(driveSaveObject);
                    }
                }
                bool delete = false;
                for (int i = 0; i < toDelete.Count; i++)
                {
                    _saveObject.driveSaveObjects.Remove(toDelete[i]);
                    delete = true;
                }
                return delete;
            }
        }

        /// <summary>
        /// Serialization errors become false, but CreateDirectory runs outside the try, so its
        /// exceptions reach the caller.
        /// </summary>
        private bool Save()
        {
            if (!System.IO.Directory.Exists(_path))
                System.IO.Directory.CreateDirectory(_path);

            try
            {
                return SerializationHelper.Serialize(_saveObject, GetFilePath);
            }
            catch
            {
                return false;
            }
        }
    }
}
