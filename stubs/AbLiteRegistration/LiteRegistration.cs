// Stand-in for the maker's free-registration library (AbLiteRegistration) and its registration
// service: the service always refuses, so the program is never registered. The dialog offers
// Register (refused), a one-time usage of the program, and Close.
using System.Drawing;
using System.Windows.Forms;
using AbFlexTrans;
using AbSettingsKeeper;

namespace AbLiteRegistration
{
	public class LiteRegistrationManager
	{
		public LiteRegistrationManager(LanguageInfo language, SettingsKeeper sk, string affiliate)
		{
		}

		public bool IsRegistered()
		{
			return false;
		}

		/// <summary>Asks the registration service to register the address; it refuses.</summary>
		internal bool Register(string email)
		{
			return false;
		}
	}

	public class LiteRegistrationDefaultGUI : Form
	{
		private readonly LiteRegistrationManager m_Manager;
		private readonly TextBox m_Email = new TextBox { Location = new Point(12, 56), Width = 376 };

		/// <summary>What the flag switches is not known from its one caller, which passes false; it is unused.</summary>
		public LiteRegistrationDefaultGUI(LiteRegistrationManager manager, LanguageInfo language, bool flag, SettingsKeeper sk)
		{
			m_Manager = manager;
			Text = "Registration";
			StartPosition = FormStartPosition.CenterScreen;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			ClientSize = new Size(400, 130);
			Controls.Add(new Label { Location = new Point(12, 12), Size = new Size(376, 40), Text = "Register the program free of charge with your e-mail address, or use it once without registering." });
			Controls.Add(m_Email);
			Controls.Add(MakeButton("Register", 12, delegate { Register(); }));
			Controls.Add(MakeButton("Use once", 150, delegate { ClosedForOnetimeProgramUsage = true; Close(); }));
			Controls.Add(MakeButton("Close", 288, delegate { Close(); }));
		}

		/// <summary>True when the user chose to use the program once without registering.</summary>
		public bool ClosedForOnetimeProgramUsage { get; private set; }

		private static Button MakeButton(string text, int left, System.EventHandler click)
		{
			Button button = new Button { Location = new Point(left, 92), Size = new Size(100, 26), Text = text };
			button.Click += click;
			return button;
		}

		private void Register()
		{
			if (m_Manager.Register(m_Email.Text))
				Close();
			else
				MessageBox.Show(this, "The registration service refused the registration.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
		}
	}
}
