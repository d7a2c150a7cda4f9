/*
 * Holds the records that are written to the schedule file: a root object with a list of drive
 * records. Each record keeps when the drive was last defragmented, the volume identity it belongs
 * to, a strategy, a validity flag and a list of file names. Drive letter, size and filesystem are
 * read through the volume identity, so reading them throws NullReferenceException when that
 * identity is null.
 */
using JetDriveMini.DefragCore;
using JetDriveMini.DefragCore.DataObjectClasses;
using System;
using System.Collections.Generic;

namespace JetDrive.Save
{
    public class SaveObject
    {
        public List<DriveSaveObject> driveSaveObjects;
    }

    public class DriveSaveObject
    { 
        public DateTime lastDefrag;
        public VolumeInfoForIdentification identDrive;
        /// <summary>
        /// Only the five-argument constructor sets this field, so it keeps its default value after
        /// the parameterless constructor.
        /// </summary>
        private readonly DefragStrategies defragStrategy;
        public bool isValidDrive;

        public List<String> defraggedFiles;


        public DefragStrategies DefragStrategy
        {
            get { return defragStrategy; }
        }

        public String driveLetter
        {
            get { return identDrive.driveLetter; }
        }

        public long totalSize
        {
            get { return identDrive.totalSize; }
        }

        public String filesystem
        {
            get { return identDrive.filesystem; }
        }

        public DriveSaveObject(DateTime lastDefrag, VolumeInfoForIdentification identDrive, DefragStrategies defragStrategy, List<String> defraggedFiles, bool isValidDrive)
        {
            this.lastDefrag = lastDefrag;
            this.identDrive = identDrive;
            this.isValidDrive = isValidDrive;
            this.defraggedFiles = defraggedFiles;
            this.defragStrategy = defragStrategy;
        }

        /// <summary>
        /// Leaves every field at its default, including a null identDrive.
        /// </summary>
        public DriveSaveObject()
        { }

    }
}
