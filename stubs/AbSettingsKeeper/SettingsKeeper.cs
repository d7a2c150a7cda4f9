// Stand-in for the maker's settings library (AbSettingsKeeper): string key/value settings kept
// in an XML file under the user's application-data folder (ManagerType.File) or as values under
// HKCU\Software\<name> (ManagerType.Registry).
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using AbSettingsKeeper.Managers;
using Microsoft.Win32;

namespace AbSettingsKeeper.Managers
{
	public enum ManagerType { File, Registry }
}

namespace AbSettingsKeeper.Implementations
{
	// Config.cs imports this namespace but uses nothing from it.
	internal static class NamespaceHolder
	{
	}
}

namespace AbSettingsKeeper
{
	public class SettingEntry
	{
		public SettingEntry(string key, string value)
		{
			Key = key;
			Value = value;
		}

		public string Key { get; private set; }

		public object Value { get; private set; }

		/// <summary>The value read as a date, null when it is none.</summary>
		public DateTime? DateValue
		{
			get
			{
				DateTime date;
				return DateTime.TryParse(Value as string, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind, out date) ? date : (DateTime?)null;
			}
		}
	}

	public class SettingsKeeper
	{
		private readonly ManagerType m_Type;
		private readonly string m_Name;

		public SettingsKeeper(ManagerType type, string name)
		{
			m_Type = type;
			m_Name = name;
		}

		private string FileName
		{
			get { return Path.Combine(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), m_Name), "Settings.xml"); }
		}

		private XDocument LoadFile()
		{
			return File.Exists(FileName) ? XDocument.Load(FileName) : new XDocument(new XElement("Settings"));
		}

		/// <summary>The entry stored under key, null when there is none.</summary>
		public SettingEntry GetEntry(string key)
		{
			string value;
			if (m_Type == ManagerType.Registry)
			{
				using (RegistryKey regKey = Registry.CurrentUser.OpenSubKey(@"Software\" + m_Name))
					value = regKey == null ? null : regKey.GetValue(key) as string;
			}
			else
			{
				XElement entry = LoadFile().Root.Elements("Entry").FirstOrDefault(e => (string)e.Attribute("Key") == key);
				value = entry == null ? null : entry.Value;
			}
			return value == null ? null : new SettingEntry(key, value);
		}

		public SettingEntry GetEntry(string key, object defaultValue)
		{
			return GetEntry(key) ?? (defaultValue == null ? null : new SettingEntry(key, ToText(defaultValue)));
		}

		public T GetValue<T>(string key, T defaultValue)
		{
			SettingEntry entry = GetEntry(key);
			return entry == null ? defaultValue : (T)Convert.ChangeType(entry.Value, typeof(T), CultureInfo.InvariantCulture);
		}

		public void SetEntry(SettingEntry entry)
		{
			SetEntry(entry.Key, entry.Value);
		}

		public void SetEntry(string key, object value)
		{
			string text = ToText(value);
			if (m_Type == ManagerType.Registry)
			{
				using (RegistryKey regKey = Registry.CurrentUser.CreateSubKey(@"Software\" + m_Name))
					regKey.SetValue(key, text);
				return;
			}
			XDocument doc = LoadFile();
			XElement entry = doc.Root.Elements("Entry").FirstOrDefault(e => (string)e.Attribute("Key") == key);
			if (entry == null)
				doc.Root.Add(entry = new XElement("Entry", new XAttribute("Key", key)));
			entry.Value = text;
			Directory.CreateDirectory(Path.GetDirectoryName(FileName));
			doc.Save(FileName);
		}

		private static string ToText(object value)
		{
			return value is DateTime ? ((DateTime)value).ToString("o", CultureInfo.InvariantCulture) : Convert.ToString(value, CultureInfo.InvariantCulture);
		}
	}
}
