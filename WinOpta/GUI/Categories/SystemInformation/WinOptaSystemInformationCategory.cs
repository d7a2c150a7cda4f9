using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace WinOpta.GUI.Categories.SystemInformation
{
    /// <summary>
    /// A titled block of system information: one row per entry (translated name, value), then any
    /// nested lists, each in the value column.
    /// </summary>
    public class WinOptaSystemInformationCategory : UserControl
    {
        private TableLayoutPanel m_Table = new TableLayoutPanel();
        private PictureBox m_Image = new PictureBox();
        private Label m_Title = new Label();
        private int m_Row = 1;

        public WinOptaSystemInformationCategory()
        {
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            m_Table.AutoSize = true;
            m_Table.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            m_Table.ColumnCount = 2;
            m_Image.Size = new Size(32, 32);
            m_Image.SizeMode = PictureBoxSizeMode.Zoom;
            m_Image.Visible = false;
            m_Title.AutoSize = true;
            m_Title.Anchor = AnchorStyles.Left;
            m_Title.Font = new Font(Font, FontStyle.Bold);
            m_Table.Controls.Add(m_Image, 0, 0);
            m_Table.Controls.Add(m_Title, 1, 0);
            Controls.Add(m_Table);
        }

        public void SetTitle(string title)
        {
            m_Title.Text = title;
        }

        public void SetImage(Image image)
        {
            m_Image.Image = image;
            m_Image.Visible = true;
        }

        /// <summary>
        /// Adds a row per entry; the names are language keys below keyPrefix.
        /// </summary>
        public void Link(Dictionary<string, string> items, string keyPrefix)
        {
            foreach (KeyValuePair<string, string> item in items)
                AddItem(item.Key, item.Value, keyPrefix);
        }

        /// <summary>
        /// An empty name gives an empty row, used as a separator.
        /// </summary>
        public void AddItem(string name, string value, string keyPrefix)
        {
            Label nameLabel = new Label();
            nameLabel.AutoSize = true;
            nameLabel.Text = name.Length == 0 ? string.Empty : WinOptaTray.Language.GetEntry(keyPrefix + name);
            Label valueLabel = new Label();
            valueLabel.AutoSize = true;
            valueLabel.Text = value;
            m_Table.Controls.Add(nameLabel, 0, m_Row);
            m_Table.Controls.Add(valueLabel, 1, m_Row++);
        }

        public void AddControl(Control control)
        {
            m_Table.Controls.Add(control, 1, m_Row++);
        }
    }
}
