/*
 * Tests Form1 as a window: startup reading list files and settings, the close button saving
 * settings in a separate Mono process, the title buttons and the layout after a resize, the
 * playlist sliding in and out, and fullscreen.
 */
using CCWin.SkinControl;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Telmelia.Tests
{
	public class WindowTests : FormTest
	{
		[Fact]
		public void StartListsEachListFileAndReadsTheSettings()
		{
			Directory.CreateDirectory(ListDir);
			File.WriteAllText(Path.Combine(ListDir, "b.list"), "/media/b.wav");
			File.WriteAllText(Path.Combine(ListDir, "a.list"), "/media/a.wav");
			// Only .list files become items, sorted as a, b even though b was written first.
			File.WriteAllText(Path.Combine(ListDir, "notes.txt"), "");
			Properties.Settings settings = Properties.Settings.Default;
			settings.Volume = 30;
			settings.Ismute = true;
			settings.playorder = 2;
			settings.brightness = 7;

			Start();

			var list = Control<SkinListBox>("skinListBox1");
			Assert.Equal(new[] { "a", "b" }, Enumerable.Range(0, list.Items.Count).Select(i => list.Items[i].Text));
			Assert.Equal(30, Form.axPlayer1.GetVolume());
			Assert.True(Form.mute);
			Assert.Equal(2, Get<int>(Form, "playorder"));
			Assert.Equal("7", Form.axPlayer1.GetConfig(214));
		}

		[Fact]
		public void CloseButtonSavesTheSettingsAndEndsTheProcess()
		{
			// Runs the program as its own Mono process, with XDG_DATA_HOME set to Dir so the
			// settings it saves land under Dir.
			var start = new ProcessStartInfo("mono", "\"" + typeof(Form1).Assembly.Location + "\"") { UseShellExecute = false };
			start.EnvironmentVariables["XDG_DATA_HOME"] = Dir;
			start.EnvironmentVariables["MONO_IOMAP"] = "all";
			string title;
			// This Form1 is created in-process only to learn the window title that xdotool
			// searches for.
			using (var form = new Form1(new string[0]))
			{
				title = form.Text;
			}
			using Process program = Process.Start(start);
			// button1, the × at the right end of the title bar, is clicked once the window is there.
			for (int i = 0; i < 30 && !program.WaitForExit(1000); i++)
			{
				// Finds the window by its title, moves the pointer to (910, 14) inside it and
				// clicks. This repeats once a second, up to 30 times, until the process ends.
				Process.Start("xdotool", $"search --name \"{title}\" mousemove --window %1 910 14 click 1").WaitForExit();
			}
			Assert.True(program.HasExited);
			Assert.Equal(0, program.ExitCode);
			string saved = File.ReadAllText(Directory.GetFiles(Dir, "user.config", SearchOption.AllDirectories).Single());
			// The saved file must contain Rewind as 5000. Removing "\r" lets the check match
			// either line ending.
			Assert.Contains("<setting name=\"Rewind\" serializeAs=\"String\">\n    <value>5000</value>", saved.Replace("\r", ""));
		}

		[Fact]
		public void TitleButtonsMinimizeMaximizeRestoreAndTheLayoutFollowsTheSize()
		{
			Properties.Settings.Default.Minimize_pause = true;
			Start(Wav("a.wav", 5));
			Until(() => Get<bool>(Form, "playing"));
			Raise("label1_MouseDown", new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));

			// Without a window manager (Xvfb) the window keeps its size, so the test follows what Form1 sets.
			Raise("button9_Click");
			Assert.True(Get<bool>(Form, "maximize"));
			Assert.False(Control<Label>("label2").Visible);
			Raise("button9_Click");
			Assert.False(Get<bool>(Form, "maximize"));
			Assert.True(Control<Label>("label2").Visible);

			Form.Size = new Size(1000, 600);
			// button1 is 45 wide with a 1-pixel margin, so its left edge is 954. The seek bar sits
			// 53 px above the bottom (547), and button5 starts a third of the way across plus 15
			// (348).
			Assert.Equal(1000 - 45 - 1, Control<Button>("button1").Left);
			Assert.Equal(600 - 53, Control<SkinTrackBar>("skinTrackBar1").Top);
			Assert.Equal(1000 / 3 + 15, Control<Button>("button5").Left);

			// With Minimize_pause set, minimizing pauses playback: state 3 and playing is false.
			Raise("button10_Click");
			Assert.False(Get<bool>(Form, "playing"));
			Assert.Equal(3, Form.Spectrumstatus);
		}

		[Fact]
		public void ListButtonSlidesThePlaylistInAndOut()
		{
			Start();
			var list = Control<SkinListBox>("skinListBox1");
			Raise("button8_Click");
			// Mono may report the new left edge a few messages after the new width.
			Until(() => list.Visible && list.Width == 270 && list.Left == Form.Width - 270 - 1);
			Raise("button8_Click");
			Until(() => !list.Visible);
		}

		[Fact]
		public void FullscreenHidesTheControlsUntilThePointerNearsTheBottomAndEscLeavesIt()
		{
			Start();
			Raise("button11_Click");
			// Fullscreen moves the player to the top; leaving fullscreen puts it back at 28, below
			// the title strip.
			Assert.Equal(0, Form.axPlayer1.Top);
			Assert.Equal("", Form.axPlayer1.GetConfig(612));
			Assert.False(Control<Button>("button1").Visible);

			// The pointer 5 px above the bottom edge brings the controls back; near the top, they
			// hide again.
			Cursor.Position = new Point(Form.Left + 10, Form.Bottom - 5);
			Until(() => Control<Button>("button2").Visible);
			Cursor.Position = new Point(Form.Left + 10, Form.Top + 5);
			Until(() => !Control<Button>("button2").Visible);

			ClickPlayer();
			Press(Keys.Escape);
			Assert.Equal(28, Form.axPlayer1.Top);
			Assert.True(Control<Button>("button1").Visible && Control<Button>("button2").Visible);
		}
	}
}
