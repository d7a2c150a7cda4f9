// Stand-in for the maker's updater dialog (AbUpdater.GUI): shows what the local update file
// offers; with no update server there is nothing to download, so it only informs.
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using AbFlexTrans;

namespace AbUpdater.GUI
{
	public class GuiBasedUpdateCheck : Form
	{
		public GuiBasedUpdateCheck(ManualUpdateCheck updater, LanguageInfo language, string title)
		{
			Text = title;
			StartPosition = FormStartPosition.CenterScreen;
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = MinimizeBox = false;
			ClientSize = new Size(400, 190);
			string version = updater.HasMajorUpdate()
				? string.Format(CultureInfo.InvariantCulture, "Version {0} is available; this is version {1}.", updater.NewVersion, updater.CurrentVersion)
				: "New settings are available for this version.";
			Label info = new Label { Location = new Point(12, 12), Size = new Size(376, 130), Text = version + "\n\n" + updater.Notes + "\n\nThere is no update server here: get the update from the maker." };
			Button close = new Button { Location = new Point(303, 152), Size = new Size(85, 26), Text = "Close", DialogResult = DialogResult.OK };
			Controls.Add(info);
			Controls.Add(close);
			AcceptButton = CancelButton = close;
		}
	}
}
