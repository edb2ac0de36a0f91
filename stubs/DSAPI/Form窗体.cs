// Stand-in for DSAPI's borderless-window helper: under Mono a borderless window stays minimizable from the
// taskbar as it is, so this does nothing.
using System.Windows.Forms;

namespace DSAPI.控件
{
	public static class Form窗体
	{
		public static void 无边框窗体支持点击任务栏最小化(Form form, bool enable)
		{
		}
	}
}
