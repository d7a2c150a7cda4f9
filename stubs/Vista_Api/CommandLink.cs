// Stand-in for the maker's Vista_Api library: a command link is a button with a second, smaller line of text.
using System.Windows.Forms;

namespace Vista_Api
{
	public class CommandLink : Button
	{
		/// <summary>The line under the caption; kept, not drawn.</summary>
		public string Description { get; set; }
	}
}
