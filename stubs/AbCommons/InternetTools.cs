// Stand-in for the maker's common library (AbCommons.Internet): opens a web address in the
// system's browser (xdg-open); it makes no connection of its own.
using System.ComponentModel;
using System.Diagnostics;

namespace AbCommons.Internet
{
	public static class InternetTools
	{
		/// <summary>Hands the address to the desktop's browser; without xdg-open nothing happens.</summary>
		public static void OpenURL(string url)
		{
			try
			{
				Process.Start(new ProcessStartInfo("xdg-open") { Arguments = "\"" + url + "\"", UseShellExecute = false });
			}
			catch (Win32Exception)
			{
			}
		}
	}
}

namespace AbCommons.FileSystem
{
	// WinOptaStartupItemControl.cs imports this namespace but uses nothing from it.
	internal static class NamespaceHolder
	{
	}
}
