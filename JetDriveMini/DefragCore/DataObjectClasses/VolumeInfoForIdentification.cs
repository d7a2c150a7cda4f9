/*
 * Identifies a volume by drive letter, total size in bytes and filesystem name, and derives
 * display values for a drive list. These values are a fixed drive image, a status image and a
 * recommendation text, both taken from the core's defrag suggestion, and the size in whole
 * gigabytes. Texts come from the shared static Language when it is set and fall back to built-in
 * English strings when it is null. The static SsdExists flag adds one extra entry to the two
 * recommendation texts for every instance.
 */
using AbFlexTrans;
using JetDriveMini.Properties;
using System;
using System.Drawing;

namespace JetDriveMini.DefragCore.DataObjectClasses
{
    public class VolumeInfoForIdentification
    {
        /// <summary>
        /// Shared by all instances; when it is null, Recommendation returns the English fallback
        /// texts.
        /// </summary>
        public static LanguageInfo Language;
        /// <summary>
        /// Drive Letter
        /// </summary>
        public string driveLetter;
        public long totalSize;
        public string filesystem;

        /// <summary>
        /// Drive Letter
        /// </summary>
        public String DriveLetter
        {
            get { return driveLetter; }
            set { driveLetter = value; }
        }

        /// <summary>
        /// Size of the drive
        /// </summary>
        public long TotalSize
        {
            get { return totalSize; }
            set { totalSize = value; }
        }

        public String Filesystem
        {
            get { return filesystem; }
            set { filesystem = value; }
        }

        /// <summary>
        /// Shared by all instances; when true, both recommendation texts get the NoSSD entry
        /// appended.
        /// </summary>
        public static bool SsdExists = false;

        public Image DriveImage { get { return Resources.drive; } }

        /// <summary>
        /// Each read asks the core again, which looks up the drive's schedule record. Highly
        /// recommended gives "no", recommended gives "no2", and any other status gives "yes".
        /// </summary>
        public Image StatusImage
        {
            get
            {
                var status = DefragCoreInterface.GetDefragSuggestion(this);
                if (status == DefragNeededStatus.defragHighlyRecommended)
                    return Resources.no;
                if (status == DefragNeededStatus.defragRecommended)
                    return Resources.no2;

                return Resources.yes;
            }
        }

        /// <summary>
        /// The statuses are tested in this order. The not-possible text and the no-status text are
        /// reached only for statuses other than the three that GetDefragSuggestion returns.
        /// </summary>
        public String Recommendation
        {
            get
            {
                var status = DefragCoreInterface.GetDefragSuggestion(this);
                if (status == DefragNeededStatus.defragHighlyRecommended)
                {
                    if (Language != null)
                    {
                        String msg = Language.GetEntry("WinOpta.Defrag.HighRecommended");
                        if (SsdExists)
                            msg += Language.GetEntry("WinOpta.Defrag.NoSSD");

                        return msg;
                    }
                    else
                        return "Defrag highly recommended";
                }
                if (status == DefragNeededStatus.defragRecommended)
                {
                    if (Language != null)
                    {
                        String msg = Language.GetEntry("WinOpta.Defrag.Recommended");
                        if (SsdExists)
                            msg += Language.GetEntry("WinOpta.Defrag.NoSSD");
                       return msg;
                    }
                    else
                        return "Defrag recommended";
                }
                if (status == DefragNeededStatus.noNeedForDefrag)
                {
                    if (Language != null)
                        return Language.GetEntry("WinOpta.Defrag.NotNeeded");
                    else
                        return "Defrag not needed";
                }
                if (status == DefragNeededStatus.driveNotDefragmentable)
                {
                    if (Language != null)
                        return Language.GetEntry("WinOpta.Defrag.NotPossible");
                    else
                        return "Drive not defragmentable";
                }

                if (Language != null)
                    return Language.GetEntry("WinOpta.Defrag.NoStatus");
                else
                    return "Can´t detect the drive status";
            }
        }

        public String SizeInGB
        {
            get
            {
                // Both operands are integers, so the division truncates before the conversion to
                // double: 500107862016 bytes gives 465, not 465.76.
                double Size = totalSize/1073741824;
                String text = Size + " GB";
                return text;
            }
        }

        public VolumeInfoForIdentification(string driveLetter, long totalSize, string filesystem)
        {
            this.driveLetter = driveLetter;
            this.totalSize = totalSize;
            this.filesystem = filesystem;
        }

        public VolumeInfoForIdentification()
        {
        }
    }
}
