// Stand-in for the maker's translation library (AbFlexTrans): one language's texts by key, read
// from a language file (see AbFlexTrans.cs for the format).
using System.Collections.Generic;
using System.Xml.Linq;

namespace AbFlexTrans
{
	public class LanguageInfo
	{
		private readonly Dictionary<string, string> m_Entries = new Dictionary<string, string>();

		/// <summary>A language without texts: every key stands for itself.</summary>
		internal LanguageInfo(string id, string name, string culture, string subculture)
		{
			LanguageId = id;
			LanguageName = name;
			LanguageCultureName = culture;
			LanguageSubcultureName = subculture;
		}

		/// <summary>Reads a language file: the root's attributes name the language, each E element holds one text.</summary>
		internal static LanguageInfo Load(string path)
		{
			XElement root = XDocument.Load(path).Root;
			LanguageInfo info = new LanguageInfo((string)root.Attribute("Id"), (string)root.Attribute("Name"),
				(string)root.Attribute("Culture"), (string)root.Attribute("Subculture") ?? "");
			foreach (XElement entry in root.Elements("E"))
				info.m_Entries[(string)entry.Attribute("K")] = entry.Value;
			return info;
		}

		public string LanguageId { get; private set; }

		public string LanguageName { get; private set; }

		/// <summary>The two-letter culture, e.g. "en".</summary>
		public string LanguageCultureName { get; private set; }

		/// <summary>The region part, e.g. "US"; empty when the language has none.</summary>
		public string LanguageSubcultureName { get; private set; }

		/// <summary>The text stored for the key; the key itself when the language lacks it.</summary>
		public string GetEntry(string key)
		{
			string text;
			return m_Entries.TryGetValue(key, out text) ? text : key;
		}
	}
}
