// Stand-in for NetDimension.Winform.FormShadow: the drop shadow and edge resizing are Windows layered-window
// features, so this draws nothing and leaves the window as it is.
using System.Windows.Forms;

namespace NetDimension.Winform.FormShadow
{
	public class FormShadowDecorator
	{
		public FormShadowDecorator(Form form, bool enable)
		{
		}

		public void EnableResize(bool enable)
		{
		}
	}
}
