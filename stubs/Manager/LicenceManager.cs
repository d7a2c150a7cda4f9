// Stand-in for the maker's licence manager (Manager) and its licence server: the server always
// refuses, so there is never a licence, a user name or an unlocked module.
namespace Manager
{
	public class LicenceManager
	{
		/// <summary>Would make a licence for the named modules; the server refuses, so none is made.</summary>
		public void createLiteLicence(string registerName, string modules)
		{
		}

		public bool isRegistered()
		{
			return false;
		}

		/// <summary>Would fetch a newer licence package; the server refuses, so nothing changes.</summary>
		public bool update()
		{
			return false;
		}

		public bool FullVersion { get { return false; } }

		public string Username { get { return null; } }

		public bool Active_Service { get { return false; } }

		public bool Active_Startup { get { return false; } }

		public bool Active_Performance { get { return false; } }

		public bool Active_Customize { get { return false; } }

		public bool Active_Powermode { get { return false; } }

		public bool Active_System { get { return false; } }

		public bool Active_Defrag { get { return false; } }
	}
}

namespace Manager.Classes
{
	// WinOptaSettingsForm.cs imports this namespace but uses nothing from it.
	internal static class NamespaceHolder
	{
	}
}
