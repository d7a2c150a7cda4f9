using System.Windows.Forms;

namespace WinOpta.GUI.Categories.SystemInformation
{
    /// <summary>
    /// The content of one tab: categories and lists stacked top to bottom, scrolled when they do
    /// not fit.
    /// </summary>
    public class WinOptaSystemInformationGroup : DevExpress.XtraEditors.XtraUserControl
    {
        private FlowLayoutPanel m_Panel = new FlowLayoutPanel();

        public WinOptaSystemInformationGroup()
        {
            AutoScroll = true;
            m_Panel.FlowDirection = FlowDirection.TopDown;
            m_Panel.WrapContents = false;
            m_Panel.AutoSize = true;
            m_Panel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            Controls.Add(m_Panel);
        }

        public void AddControl(Control control)
        {
            m_Panel.Controls.Add(control);
        }
    }
}
