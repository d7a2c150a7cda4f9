// Stand-in for the maker's language editor, which Settings' "Language missing?" link starts from the
// program's folder (bin/AbFlexTransEditor.exe). It only says on standard error that it was started, and
// with which arguments; it edits nothing.
using System;

namespace Stubs
{
	public static class AbFlexTransEditor
	{
		public static void Main(string[] args)
		{
			Console.Error.WriteLine("AbFlexTransEditor stand-in: started with \"" + string.Join(" ", args) + "\"");
		}
	}
}
