// Stand-in for the maker's Renderers library: the tool-strip look of the Vista era; here the WinForms professional look.
using System.Windows.Forms;

namespace Renderers
{
	public class WindowsVistaRenderer : ToolStripProfessionalRenderer
	{
	}
}
