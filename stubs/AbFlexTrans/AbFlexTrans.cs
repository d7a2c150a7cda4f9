// Stand-in for the maker's translation library (AbFlexTrans): the languages the program ships, one
// XML file each in the Languages folder next to the program:
//   <Language Id="en" Name="English" Culture="en" Subculture=""><E K="key">text</E>...</Language>
// The chosen language is kept in the program's settings under "Language" (its Id).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using AbSettingsKeeper;

namespace AbFlexTrans
{
	public class AbFlexTrans
	{
		private const string LanguageKey = "Language";
		private const string StandardCulture = "en";

		public AbFlexTrans()
		{
			AllLanguages = new List<LanguageInfo>();
			string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Languages");
			if (Directory.Exists(folder))
			{
				string[] files = Directory.GetFiles(folder, "*.xml");
				Array.Sort(files, StringComparer.Ordinal);
				foreach (string file in files)
					AllLanguages.Add(LanguageInfo.Load(file));
			}
		}

		public List<LanguageInfo> AllLanguages { get; private set; }

		/// <summary>The language saved in the settings; null when none is saved or it is no longer shipped.</summary>
		public LanguageInfo GetLanguage(SettingsKeeper sk)
		{
			SettingEntry entry = sk.GetEntry(LanguageKey);
			return entry == null ? null : AllLanguages.Find(l => l.LanguageId == (string)entry.Value);
		}

		/// <summary>The language of the user's UI culture: culture and region first, then the culture alone; null when none fits.</summary>
		public LanguageInfo GetBestLanguageAutoGuess()
		{
			CultureInfo ui = CultureInfo.CurrentUICulture;
			string culture = ui.TwoLetterISOLanguageName;
			string[] parts = ui.Name.Split('-');
			string region = parts.Length > 1 ? parts[parts.Length - 1] : "";
			return AllLanguages.Find(l => l.LanguageCultureName == culture && l.LanguageSubcultureName == region)
				?? AllLanguages.Find(l => l.LanguageCultureName == culture);
		}

		/// <summary>English if shipped, else the first language; without any file a language that shows the keys.</summary>
		public LanguageInfo GetStandardLanguage()
		{
			return AllLanguages.Find(l => l.LanguageCultureName == StandardCulture)
				?? (AllLanguages.Count > 0 ? AllLanguages[0] : new LanguageInfo(StandardCulture, "English", StandardCulture, ""));
		}

		public void SaveLanguage(SettingsKeeper sk, LanguageInfo language)
		{
			sk.SetEntry(LanguageKey, language.LanguageId);
		}
	}
}
