// Stand-in for the UI library's shared parts: appearance, look-and-feel and skin settings (DevExpress.Utils,
// DevExpress.LookAndFeel, DevExpress.Skins, DevExpress.UserSkins). They only keep the values set on them.
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace DevExpress.Utils
{
	public enum DefaultBoolean { True, False }

	public enum WordWrap { Wrap = 1 }

	public enum ToolTipIconType { Information = 1 }

	public class AppearanceOptions
	{
		public bool UseBackColor { get; set; }
		public bool UseBorderColor { get; set; }
		public bool UseFont { get; set; }
		public bool UseForeColor { get; set; }
		public bool UseTextOptions { get; set; }
	}

	public class TextOptions
	{
		public WordWrap WordWrap { get; set; }
	}

	/// <summary>Colours and font a control would be drawn with; kept, not applied.</summary>
	public class AppearanceObject
	{
		public Color BackColor { get; set; }
		public Color BackColor2 { get; set; }
		public Color BorderColor { get; set; }
		public Color ForeColor { get; set; }
		public Font Font { get; set; }
		public LinearGradientMode GradientMode { get; set; }
		public AppearanceOptions Options { get; } = new AppearanceOptions();
		public TextOptions TextOptions { get; } = new TextOptions();
	}
}

namespace DevExpress.LookAndFeel
{
	public enum LookAndFeelStyle { Flat = 1 }

	/// <summary>Skin settings of a control; kept, not applied.</summary>
	public class UserLookAndFeel
	{
		public string SkinName { get; set; }
		public bool UseDefaultLookAndFeel { get; set; } = true;
		public bool UseWindowsXPTheme { get; set; }
		public LookAndFeelStyle Style { get; set; }
	}

	/// <summary>The application-wide skin setting.</summary>
	public class DefaultLookAndFeel : Component
	{
		public DefaultLookAndFeel(IContainer container)
		{
			container.Add(this);
		}

		public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
	}
}

namespace DevExpress.Skins
{
	// Program.cs imports this namespace but uses nothing from it.
	internal static class NamespaceHolder
	{
	}
}

namespace DevExpress.UserSkins
{
	public static class BonusSkins
	{
		/// <summary>Makes the extra skins known; there are no skins here, so nothing to do.</summary>
		public static void Register()
		{
		}
	}
}
