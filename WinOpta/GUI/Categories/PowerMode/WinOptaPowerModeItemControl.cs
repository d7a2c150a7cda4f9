using System;
using System.Windows.Forms;
using WinOpta.Classes.Categories.PowerMode;

namespace WinOpta.GUI.Categories.PowerMode
{
	/// <summary>
	/// One row of the power mode list: the program, a link to pick another program and a link to
	/// delete it. The list control asks before deleting and saves the list after either.
	/// </summary>
	public class WinOptaPowerModeItemControl : DevExpress.XtraEditors.XtraUserControl
	{
		private WinOptaPowerModeItem m_Item;
		private Label lblName = new Label();
		private LinkLabel llChange = new LinkLabel();
		private LinkLabel llDelete = new LinkLabel();

		public event EventHandler DeleteEntry;
		public event EventHandler ChangeEntry;

		public WinOptaPowerModeItemControl(WinOptaPowerModeItem item)
		{
			m_Item = item;
			Height = 24;
			lblName.AutoEllipsis = true;
			lblName.Dock = DockStyle.Fill;
			lblName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			lblName.Text = item.FileName;
			llChange.AutoSize = true;
			llChange.Dock = DockStyle.Right;
			llChange.Text = WinOptaTray.Language.GetEntry("WinOpta.PowerMode.Change");
			llChange.LinkClicked += new LinkLabelLinkClickedEventHandler(llChange_LinkClicked);
			llDelete.AutoSize = true;
			llDelete.Dock = DockStyle.Right;
			llDelete.Text = WinOptaTray.Language.GetEntry("WinOpta.PowerMode.Delete");
			llDelete.LinkClicked += new LinkLabelLinkClickedEventHandler(llDelete_LinkClicked);
			Controls.Add(lblName);
			Controls.Add(llChange);
			Controls.Add(llDelete);
		}

		public WinOptaPowerModeItem Item
		{
			get { return m_Item; }
		}

		private void llChange_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog())
			{
				dialog.Filter = "*.exe|*.exe";
				dialog.FileName = m_Item.FileName;
				if (dialog.ShowDialog(this) != DialogResult.OK)
					return;
				m_Item.FileName = dialog.FileName;
			}
			lblName.Text = m_Item.FileName;
			if (ChangeEntry != null)
				ChangeEntry(this, EventArgs.Empty);
		}

		private void llDelete_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (DeleteEntry != null)
				DeleteEntry(this, EventArgs.Empty);
		}
	}
}
