using System;
using System.Linq;
using System.Windows.Forms;

namespace Telmelia
{
	internal static class Program
	{
		/// <summary>
		/// The entry point. A media path as the first argument is opened at start.
		/// </summary>
		[STAThread]
		private static void Main(string[] args)
		{
			Application.EnableVisualStyles();
			Application.SetCompatibleTextRenderingDefault(false);
			var form = new Form1(args);
			// Mono stacks the child windows against the order of Controls, which hides the title and bottom
			// buttons under the labels behind them; restacking them in that order mends it.
			form.Shown += (sender, e) =>
			{
				foreach (Control control in form.Controls.Cast<Control>().Reverse().ToArray())
				{
					control.BringToFront();
				}
			};
			Application.Run(form);
		}
	}
}
