// Stand-in for the maker's updater (AbUpdater): there is no update server here. The update
// information is read from the local XML file that the environment variable WINOPTA_UPDATE_FILE
// names; without it (or without the file) there is no update. The file:
//   <Update Version="2.16" Settings="false">what is new</Update>
// Version above the running one is a major update; Settings="true" a settings update.
using System;
using System.Globalization;
using System.IO;
using System.Xml.Linq;
using AbCommons.Enums;
using AbFlexTrans;
using AbSettingsKeeper;

namespace AbUpdater
{
	public class ManualUpdateCheck
	{
		private const string UpdateFileVariable = "WINOPTA_UPDATE_FILE";

		private XElement m_Info;

		public ManualUpdateCheck(string appName, float version, LicenseTypeEnum licence, LanguageInfo language, SettingsKeeper sk)
		{
			CurrentVersion = version;
		}

		internal float CurrentVersion { get; private set; }

		internal float NewVersion
		{
			get { return m_Info == null ? 0 : float.Parse((string)m_Info.Attribute("Version") ?? "0", CultureInfo.InvariantCulture); }
		}

		internal string Notes
		{
			get { return m_Info == null ? "" : m_Info.Value.Trim(); }
		}

		/// <summary>Reads the update file the variable names; none named or none there means no update.</summary>
		public void DownloadUpdateInfo()
		{
			string path = Environment.GetEnvironmentVariable(UpdateFileVariable);
			m_Info = string.IsNullOrEmpty(path) || !File.Exists(path) ? null : XDocument.Load(path).Root;
		}

		public bool HasMajorUpdate()
		{
			return NewVersion > CurrentVersion;
		}

		public bool HasSettingsUpdate()
		{
			return m_Info != null && (string)m_Info.Attribute("Settings") == "true";
		}
	}
}
