using System.Xml.Serialization;
using WinOpta.Classes;
using AbSettingsKeeper.Implementations;

namespace WinOpta.Classes
{
    /// <summary>
    /// The element name is the XML root element of the saved config file. Renaming it changes the
    /// file format that serializes and deserializes this class.
    /// </summary>
    [XmlRoot("WinOpta.Config")]
    public class Config
    {
        #region static members

        /// <summary>
        /// This shared instance is what the settings form reads from and writes to. Save writes
        /// this instance, not a separate copy.
        /// </summary>
        static public Config Item = new Config();
        static public bool IsLoaded = false;

        public const string ConfigName = "WinOpta.net.config";

        #endregion

        #region public members

        [XmlElement("IsFirstStart")]
        public bool IsFirstStart = true;

        #endregion

        #region private Settings

        #region AppTray

        [XmlElement("ShowTrayAlways")]
        public bool ShowTrayAlways = false;

        #endregion

        #region Start
        
        [XmlElement("StartPowerNowWithWinOpta")]
        public bool StartPowerNowWithWinOpta = false;
        
        [XmlElement("StartRamOptimizerWithWinOpta")]
        public bool StartRamOptimizerWithWinOpta = false;

        [XmlElement("StartPowerNowWithWinOptaAutomatic")]
        public bool StartPowerNowWithWinOptaAutomatic = true;

        #endregion

        #region Minimizing

        [XmlElement("MinimizeToTray")]
        public bool MinimizeToTray = true;

        [XmlElement("MinimizeClosing")]
        public bool MinimizeClosing = true;

        #endregion

        #endregion

        /// <summary>
        /// Any save clears IsFirstStart, so the first-start state lasts only until the first save.
        /// Save also hands the current Item to WinOptaLogic before it writes the file.
        /// </summary>
        public static void Save(string path)
        {
            if (Item.IsFirstStart)
            {
                Item.IsFirstStart = false;
            }

            WinOptaLogic.Config = Item;
            WinOptaXml.Serialize(path, Item);
        }
    }
}
