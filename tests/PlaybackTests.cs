/*
 * Tests Form1's playback controls against axPlayer1. The tests treat Spectrumstatus 5 as playing,
 * 3 as paused and 0 as closed. AssertOpened waits until the player reports the path and state 5,
 * then checks the duration label, the seek bar range and config 104.
 */
using AxAPlayer3Lib;
using CCWin.SkinControl;
using Microsoft.WindowsAPICodePack.Taskbar;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Telmelia.Tests
{
	public class PlaybackTests : FormTest
	{
		private AxPlayer Player => Form.axPlayer1;

		private void AssertOpened(string path, string duration)
		{
			Until(() => Player.GetConfig(4) == path && Form.Spectrumstatus == 5);
			// label8 shows whole seconds, so 2.5 s reads "00:00:02" and 3.5 s reads "00:00:03".
			Assert.Equal(duration, Control<Label>("label8").Text);
			var seek = Control<SkinTrackBar>("skinTrackBar1");
			Assert.True(seek.Enabled);
			Assert.Equal(Player.GetDuration(), seek.Maximum);
			Assert.Equal("100", Player.GetConfig(104));
		}

		[Fact]
		public void MediaOpensFromTheCommandLineTheDialogsAndADrop()
		{
			string first = Wav("first.wav", 2.5), second = Wav("second.wav", 3.5), third = Wav("third.wav", 1.2);
			Start(first);
			AssertOpened(first, "00:00:02");
			Assert.NotEqual("", Player.GetConfig(1309));
			ChooseFile(second);
			Raise("button7_Click");
			AssertOpened(second, "00:00:03");
			ChooseFile(third);
			Raise("打开文件ToolStripMenuItem_Click");
			AssertOpened(third, "00:00:01");
			// Of the two dropped files, only the first is opened.
			Raise("Form1_DragDrop", new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { first, second }), 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
			AssertOpened(first, "00:00:02");
		}

		[Fact]
		public void VideoAspectFollowsTheProportionSetting()
		{
			string video = Avi("clip.avi", 320, 240, 3);
			Start(video);
			AssertOpened(video, "00:00:03");
			// A 320×240 clip opens as 4:3. After proportion is set to 16:9, opening the clip again
			// uses that instead.
			Assert.Equal("4:3", Player.GetConfig(204));
			Properties.Settings.Default.proportion = "16:9";
			ChooseFile(video);
			Raise("button7_Click");
			Until(() => Player.GetConfig(204) == "16:9");
		}

		[Fact]
		public void PlayPauseAndStopFollowTheButtonTheSpaceKeyAClickAndTheTaskbar()
		{
			// Click_pause makes a click on the picture toggle between play and pause.
			Properties.Settings.Default.Click_pause = true;
			Start(Wav("a.wav", 5));
			Until(() => Form.Spectrumstatus == 5);
			var taskbarButton = Get<ThumbnailToolBarButton>(Form, "btnPlayPause");
			// The taskbar button's tooltip names the action a press would take: 暂停 while playing,
			// 播放 while paused.
			Assert.Equal("暂停", taskbarButton.Tooltip);

			Raise("button2_Click");
			Assert.Equal(3, Form.Spectrumstatus);
			Assert.Equal("播放", taskbarButton.Tooltip);
			int position = Player.GetPosition();
			// While paused, 300 ms of message pumping must not move the position.
			Pump(300);
			Assert.Equal(position, Player.GetPosition());
			Call(Form, "axPlayer1_PreviewKeyDown", Player, new PreviewKeyDownEventArgs(Keys.Space));
			Assert.Equal(5, Form.Spectrumstatus);
			Call(Player, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 20, 20, 0));
			Assert.Equal(3, Form.Spectrumstatus);
			Raise("btnPlayPause_Click");
			Assert.Equal(5, Form.Spectrumstatus);
			Assert.True(Get<bool>(Form, "playing"));

			// Releasing the right mouse button over the picture opens the context menu.
			Call(Player, "OnMouseUp", new MouseEventArgs(MouseButtons.Right, 1, 20, 20, 0));
			var menu = Control<SkinContextMenuStrip>("skinContextMenuStrip2");
			Assert.True(menu.Visible);
			menu.Close();

			Raise("button5_Click");
			Assert.Equal(0, Form.Spectrumstatus);
			Assert.Equal(0, Player.GetDuration());
			Assert.False(Get<bool>(Form, "playing"));
		}

		[Fact]
		public void SeekBarRewindFastForwardAndArrowKeysStayWithinTheMedia()
		{
			Properties.Settings.Default.Rewind = 3000;
			Properties.Settings.Default.Fast_forward = 4000;
			Start(Wav("a.wav", 30));
			Until(() => Form.Spectrumstatus == 5);
			// Pausing first means only the commands below change the position.
			ClickPlayer();
			Assert.Equal(3, Form.Spectrumstatus);

			Control<SkinTrackBar>("skinTrackBar1").Value = 12000;
			Raise("skinTrackBar1_Scroll");
			Assert.Equal(12000, Player.GetPosition());
			Assert.Equal("00:00:12", Control<Label>("label9").Text);
			// The steps use Rewind 3 s and Fast_forward 4 s: 12000 − 3000 = 9000, then + 4000 =
			// 13000. Each arrow key moves 10 s, so Left from 13000 gives 3000 and the next Left
			// stops at 0.
			Raise("button3_Click");
			Assert.Equal(9000, Player.GetPosition());
			Raise("button4_Click");
			Assert.Equal(13000, Player.GetPosition());
			Press(Keys.Left);
			Assert.Equal(3000, Player.GetPosition());
			Press(Keys.Left);
			Raise("button3_Click");
			Assert.Equal(0, Player.GetPosition());
			Press(Keys.Right);
			Assert.Equal(10000, Player.GetPosition());
			Press(Keys.Right);
			Assert.Equal(20000, Player.GetPosition());
			// Three fast-forwards from 20000 would reach 32000, but the position stops at the
			// 30000 ms length, and Right at the end stays there.
			Raise("button4_Click");
			Raise("button4_Click");
			Raise("button4_Click");
			Assert.Equal(30000, Player.GetPosition());
			Press(Keys.Right);
			Assert.Equal(30000, Player.GetPosition());
			Press(Keys.Space);
			Assert.Equal(5, Form.Spectrumstatus);
		}

		[Fact]
		public void VolumeAndMuteGoToTheSettingsThatTheNextStartReads()
		{
			Start();
			var volume = Control<SkinTrackBar>("skinTrackBar2");
			// A volume bar value of 40 goes to the player unchanged.
			volume.Value = 40;
			Assert.Equal(40, Player.GetVolume());
			Raise("button6_Click");
			Assert.Equal(0, Player.GetVolume());
			Raise("button6_Click");
			Assert.Equal(40, Player.GetVolume());
			Assert.False(Form.mute);
			// The third click leaves mute on, and the following Start must read it back from the
			// settings.
			Raise("button6_Click");

			Start();
			Assert.True(Form.mute);
			Assert.Equal(0, Player.GetVolume());
		}

		[Fact]
		public void PlayOrderButtonCyclesAndDecidesWhatPlaysAfterTheEnd()
		{
			var opened = new List<string>();
			// Records the file name each time the player reaches state 5. It is called again after
			// each Start because Player then belongs to a new Form.
			void Track() => Player.OnStateChanged += (sender, e) =>
			{
				if (e.nNewState == 5)
				{
					opened.Add(Path.GetFileName(Player.GetConfig(4)));
				}
			};

			// Media from the command line and an empty playlist: loop order opens it again, random order stops.
			Start(Wav("d.wav", 0.4));
			Track();
			// Each click advances playorder one step through 0, 1, 2, back to 0. The 0.4 s WAV
			// makes each end come quickly.
			Raise("button14_Click");
			Until(() => opened.Count(name => name == "d.wav") == 2);
			Raise("button14_Click");
			Until(() => Form.Spectrumstatus == 0);
			Raise("button14_Click");

			Directory.CreateDirectory(ListDir);
			foreach (string name in new[] { "a", "b", "c" })
			{
				// Each .list file holds one media path on its first line.
				File.WriteAllText(Path.Combine(ListDir, name + ".list"), Wav(name + ".wav", 0.4) + "\n");
			}
			Start();
			opened.Clear();
			Track();
			var list = Control<SkinListBox>("skinListBox1");

			list.SelectedIndex = 0;
			// Order 0 plays a, b, c in turn and stays on the last item.
			Until(() => list.SelectedIndex == 2 && opened.Count == 3);
			Assert.Equal(new[] { "a.wav", "b.wav", "c.wav" }, opened);

			Raise("button14_Click");
			Assert.Equal(1, Properties.Settings.Default.playorder);
			list.SelectedIndex = 1;
			// Order 1 keeps replaying the selected item without changing the selection.
			Until(() => opened.Count(name => name == "b.wav") == 3);
			Assert.Equal(1, list.SelectedIndex);

			Raise("button14_Click");
			Assert.Equal(2, Properties.Settings.Default.playorder);
			Until(() => list.SelectedIndex != 1);
			Raise("button14_Click");
			Assert.Equal(0, Properties.Settings.Default.playorder);
		}

		[Fact]
		public void ScreenshotMenuSavesAJpegAtTheChosenPath()
		{
			Start();
			string path = Path.Combine(Dir, "shot.jpg");
			ChooseFile(path);
			Raise("toolStripMenuItem3_Click");
			Assert.Equal(new byte[] { 0xFF, 0xD8, 0xFF }, File.ReadAllBytes(path).Take(3));
		}

		[Fact]
		public void TaskbarProgressFollowsThePosition()
		{
			Start(Wav("a.wav", 4));
			Until(() => Player.GetPosition() > 1000);
			Raise("button2_Click");
			Pump(300);
			// Progress is a percentage of the length: 2000 ms of 4000 would give 50.
			Assert.Equal(Player.GetPosition() * 100 / 4000, TaskbarManager.Instance.ProgressValue);
			Assert.Equal(TaskbarProgressBarState.Paused, TaskbarManager.Instance.ProgressState);
		}
	}
}
