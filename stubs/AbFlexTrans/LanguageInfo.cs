// Stand-in for the maker's translation library (AbFlexTrans): one language's texts by key.
using System.Collections.Generic;

namespace AbFlexTrans
{
	public class LanguageInfo
	{
		private readonly Dictionary<string, string> m_Entries = new Dictionary<string, string>();

		/// <summary>The text stored for the key; the key itself when the language lacks it.</summary>
		public string GetEntry(string key)
		{
			string text;
			return m_Entries.TryGetValue(key, out text) ? text : key;
		}
	}
}
