// Stand-in for the maker's single-instance library (AbSingleInstance): the message a second start
// sends to the first instance, "show your window", as a file beside the lock file.
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace AbSingleInstance
{
	public static class MessageSender
	{
		/// <summary>Leaves the activation request for the instance that holds the lock.</summary>
		public static void sendActivateToFirstInstance()
		{
			File.WriteAllText(ProcessLock.PathFor(ProcessLock.Name, ".activate"), "");
		}
	}

	/// <summary>
	/// Looks for an activation request twice a second on the form's thread and answers it by
	/// turning the form's BackColor red, which the form takes as "show the main window".
	/// </summary>
	public class MessageReceiver : IMessageFilter
	{
		private readonly Form m_Form;
		private readonly Timer m_Timer = new Timer { Interval = 500 };
		private readonly string m_Request = ProcessLock.PathFor(ProcessLock.Name, ".activate");

		public MessageReceiver(Form form)
		{
			m_Form = form;
			m_Timer.Tick += delegate
			{
				if (!File.Exists(m_Request))
					return;
				File.Delete(m_Request);
				m_Form.BackColor = Color.Red;
			};
			m_Timer.Start();
		}

		public bool PreFilterMessage(ref Message m)
		{
			return false;
		}
	}
}
