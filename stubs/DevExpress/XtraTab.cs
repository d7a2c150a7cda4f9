// Stand-in for the UI library's tab control (DevExpress.XtraTab): a WinForms TabControl whose header row can be
// hidden, so it also serves as a page switcher. Header placement and look are only kept.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraTab
{
	public enum TabHeaderLocation { Left }

	public enum TabOrientation { Horizontal }

	public enum TabPageImagePosition { Left }

	public class XtraTabControl : TabControl, ISupportInitialize
	{
		private DefaultBoolean m_ShowTabHeader = DefaultBoolean.True;
		private XtraTabPage m_PendingPage;

		public new AppearanceObject Appearance { get; } = new AppearanceObject();
		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
		public BorderStyles BorderStyle { get; set; }
		public BorderStyles BorderStylePage { get; set; }
		public DefaultBoolean HeaderAutoFill { get; set; }
		public TabHeaderLocation HeaderLocation { get; set; }
		public TabOrientation HeaderOrientation { get; set; }
		public TabPageImagePosition PageImagePosition { get; set; }

		/// <summary>False: the pages cover the whole control, the headers are not seen.</summary>
		public DefaultBoolean ShowTabHeader
		{
			get { return m_ShowTabHeader; }
			set
			{
				m_ShowTabHeader = value;
				PerformLayout();
			}
		}

		/// <summary>The page shown. A page not added yet is shown once it is added.</summary>
		public XtraTabPage SelectedTabPage
		{
			get { return SelectedTab as XtraTabPage; }
			set
			{
				if (TabPages.Contains(value))
				{
					SelectedTab = value;
				}
				else
				{
					m_PendingPage = value;
				}
			}
		}

		public override Rectangle DisplayRectangle
		{
			get { return m_ShowTabHeader == DefaultBoolean.False ? ClientRectangle : base.DisplayRectangle; }
		}

		protected override void OnControlAdded(ControlEventArgs e)
		{
			base.OnControlAdded(e);
			if (e.Control == m_PendingPage)
			{
				m_PendingPage = null;
				SelectedTab = (TabPage)e.Control;
			}
		}

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}
	}

	public class PageAppearance
	{
		public AppearanceObject PageClient { get; } = new AppearanceObject();
	}

	public class XtraTabPage : TabPage
	{
		public PageAppearance Appearance { get; } = new PageAppearance();
		public Image Image { get; set; }
	}
}
