/*
 * A borderless dark window that shows one message and closes on its × button. The constructor
 * builds and styles three controls: a title label, a body label that fills the rest of the window,
 * and a close button. OnLoad copies Text into the title and Tag into the body, so both must be set
 * before the window is shown.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Telmelia
{
	/// <summary>
	/// A small message window in the main window's style. Text is the title and Tag the message, whose
	/// lines are joined by "\n\r"; it closes on its × button.
	/// </summary>
	public class HMessage : Form
	{
		private readonly Label title = new Label();
		private readonly Label body = new Label();
		private readonly Button close = new Button();

		public HMessage()
		{
			title.BackColor = Color.FromArgb(64, 64, 64);
			title.Dock = DockStyle.Top;
			title.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
			title.ForeColor = Color.White;
			title.Height = 28;
			title.TextAlign = ContentAlignment.MiddleLeft;
			close.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			close.BackColor = Color.FromArgb(64, 64, 64);
			close.FlatAppearance.BorderSize = 0;
			close.FlatStyle = FlatStyle.Flat;
			close.Font = new Font("微软雅黑", 10.5F, FontStyle.Regular, GraphicsUnit.Point, 134);
			close.ForeColor = Color.White;
			close.Size = new Size(45, 27);
			close.Text = "×";
			close.Click += (sender, e) => Close();
			body.Dock = DockStyle.Fill;
			body.Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
			body.ForeColor = Color.White;
			body.Padding = new Padding(12);
			// Controls added later sit lower in the z-order and are docked first, so the title
			// takes the top strip and the body fills only the space below it.
			Controls.Add(close);
			Controls.Add(body);
			Controls.Add(title);
			BackColor = Color.FromArgb(45, 45, 45);
			FormBorderStyle = FormBorderStyle.None;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterScreen;
		}

		protected override void OnLoad(EventArgs e)
		{
			title.Text = Text;
			// A null Tag leaves the body empty. Each "\n\r" in the message becomes the platform
			// line break, so "a\n\rb" shows on two lines.
			body.Text = Tag?.ToString().Replace("\n\r", Environment.NewLine);
			// ClientSize is final by the time OnLoad runs, so the 45-pixel button goes at the
			// right edge (at x 255 in a 300-wide window). It is then brought to the front so the
			// title label, which shares that strip, does not cover it.
			close.Location = new Point(ClientSize.Width - close.Width, 0);
			close.BringToFront();
			base.OnLoad(e);
		}
	}
}
