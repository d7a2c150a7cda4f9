using System.Xml.Serialization;
using WinOpta.Classes;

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

        /// <summary>
        /// The per-user folder of the program's data files (settings, backups, wizard answers),
        /// ending with a separator.
        /// </summary>
        static public string pathToAppFolder = System.IO.Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.LocalApplicationData), "WinOpta") + System.IO.Path.DirectorySeparatorChar;

        static public string ConfigFileName = pathToAppFolder + ConfigName;

        /// <summary>
        /// The power-mode program list.
        /// </summary>
        static public string PowerModeFileName = pathToAppFolder + "PowerMode.xml";

        #endregion

        #region public members

        [XmlElement("IsFirstStart")]
        public bool IsFirstStart = true;

        /// <summary>
        /// The one server address the rating, comment and purchase addresses are built from. It is
        /// empty by default, and then every one of those addresses is empty too.
        /// </summary>
        [XmlElement("ServerAddress")]
        public string ServerAddress = "";

        /// <summary>
        /// The name the autostart entry is registered under.
        /// </summary>
        public string ApplicationName
        {
            get { return WinOptaTray.ApplicationName; }
        }

        public string BuyNow
        {
            get { return Url("buy"); }
        }

        public string BuyNowLite
        {
            get { return Url("buy/lite"); }
        }

        /// <summary>
        /// Whether restoring a backup first backs up the values it replaces.
        /// </summary>
        [XmlElement("BackupAtResore")]
        public bool BackupAtResore = true;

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

        #region Server addresses

        static public string UrlForServiceRating()
        {
            return Item.Url("services/rating");
        }

        static public string UrlForServiceRate(string serviceName)
        {
            return Item.Url("services/rate?name=" + System.Uri.EscapeDataString(serviceName));
        }

        static public string UrlForServiceShowUserComments(string serviceName)
        {
            return Item.Url("services/comments?name=" + System.Uri.EscapeDataString(serviceName));
        }

        static public string UrlForAutostartRating()
        {
            return Item.Url("autostart/rating");
        }

        static public string UrlForAutostartRate(string name)
        {
            return Item.Url("autostart/rate?name=" + System.Uri.EscapeDataString(name));
        }

        static public string UrlForAutostartShowUserComments(string name)
        {
            return Item.Url("autostart/comments?name=" + System.Uri.EscapeDataString(name));
        }

        string Url(string path)
        {
            if (string.IsNullOrEmpty(ServerAddress))
                return string.Empty;
            return ServerAddress.TrimEnd('/') + "/" + path;
        }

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
            // On a first start the tray saves before the logic has made the folder.
            System.IO.Directory.CreateDirectory(pathToAppFolder);
            WinOptaXml.Serialize(path, Item);
        }
    }
}
