/*
 * Runs a borderless media player window around the axPlayer1 control and keeps the window's
 * controls in step with the player. Open requests come from the constructor's argument, the file
 * dialogs, drag-and-drop, the URL box and playlist selection. Each open also looks for a sibling
 * .lrc file, which lrc() turns into parallel lyric lists for timer1_Tick to show. The player's
 * state events drive the play/pause images, taskbar progress, auto-advance by play order and lyric
 * reset. The playlist is a folder of .list files whose first line is a media path, and names in
 * skinListBox1 map to those files.
 */
using AxAPlayer3Lib;
using CCWin.SkinControl;
using Microsoft.VisualBasic;
using Microsoft.WindowsAPICodePack.Taskbar;
using NetDimension.Winform.FormShadow;
using Shell32;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using XunleiHelper;

namespace Telmelia
{
	public partial class Form1 : Form
	{
		/// <summary>
		/// Single "all media" filter entry, shared by the open-file button, the add-to-playlist
		/// menu and the open-file menu item.
		/// </summary>
		private const string filter =
			"所有媒体文件|*.wav;*.mp3;*.mp4;*.cda;*.aif;*.mid;*.svx;*.wma;*.wm;*.wmp;*.wmv;*.avi;*.asf;*.rm;*.mkv;*.mov;*.ts;*.rmvb;*.ram;*.rp;*.rpm;*.rt;*.smil;*.scm;*.m1v;*.m2v;*.m2p;*.m2ts;*.flv;*.f4v;*.swf;*.hlv;*.xlmv;*.amv;*.csf;*.pmp;*.m1a;*.m2a;*.m4a;*.acc;*.aac;"
			+ "*.flac";

		/// <summary>
		/// Created right after InitializeComponent in the constructor; it also enables edge
		/// resizing, since the form has no border of its own.
		/// </summary>
		protected readonly FormShadowDecorator ShadowDecorator;
		private readonly TaskbarManager windowsTaskbar = TaskbarManager.Instance;

		/// <summary>
		/// WM_SYSCOMMAND with SC_MOVE + HTCAPTION (0xF012) makes Windows start a caption-style
		/// move, which label1_MouseDown uses to drag the borderless window by its title label.
		/// </summary>
		public const int WM_SYSCOMMAND = 0x0112;
		public const int SC_MOVE = 0xF010;
		public const int HTCAPTION = 0x0002;

		/// <summary>
		/// The six lyric lists are parallel: index i in each holds part of the same lyric entry
		/// (hour, minute, second, fraction, text, raw seconds), filled together by lrc() and
		/// cleared together on player state 6.
		/// </summary>
		private readonly List<string> lrcs = new List<string>();

		private readonly List<string> lrcf = new List<string>();

		private readonly List<string> lrcm = new List<string>();

		private readonly List<string> lrchm = new List<string>();

		/// <summary>
		/// Lyric line text shown in lrcshow when its entry's time matches label9.
		/// </summary>
		private readonly List<string> lrctxtstr = new List<string>();

		/// <summary>
		/// Raw entry time in seconds, used by skinTrackBar1_MouseDown to find the entry after a
		/// seek.
		/// </summary>
		private readonly List<double> lrcyuan = new List<double>();

		/// <summary>
		/// Playlist folder; each item is "&lt;name&gt;.list" here with the media path on its first
		/// line, and the item's text is &lt;name&gt;.
		/// </summary>
		private readonly string 列表路径 = Application.StartupPath + @"\list";

		/// <summary>
		/// Index of the next lyric entry timer1_Tick waits for; reset to 0 on state 6 and reset
		/// after a seek by skinTrackBar1_MouseDown.
		/// </summary>
		private int lrcnumber;
		private bool lrctrue;
		/// <summary>
		/// Mirrors whether the player is playing; every play/pause toggle reads it to decide which
		/// way to go and writes it back.
		/// </summary>
		private bool playing;

		[DllImport("user32.dll")]
		public static extern bool ReleaseCapture();

		[DllImport("user32.dll")]
		public static extern bool SendMessage(IntPtr hwnd, int wMsg, int wParam, int lParam);

		[DllImport("user32")]
		private static extern bool AnimateWindow(IntPtr hwnd, int dwTime, int dwFlags);

		/// <summary>
		/// AnimateWindow flags; only AW_SLIDE, AW_ACTIVE, AW_BLEND and AW_HIDE are passed below.
		/// </summary>
		private const Int32 AW_HOR_POSITIVE = 0x0001;

		private const Int32 AW_HOR_NEGATIVE = 0x0002;

		private const Int32 AW_VER_POSITIVE = 0x0004;

		private const Int32 AW_VER_NEGATIVE = 0x0008;

		private const Int32 AW_CENTER = 0x0010;

		private const Int32 AW_HIDE = 0x00010000;

		private const Int32 AW_ACTIVE = 0x00020000;

		private const Int32 AW_SLIDE = 0x00040000;

		private const Int32 AW_BLEND = 0x00080000;

		/// <summary>
		/// Last selection index the list handler acted on. It starts at -1, and
		/// btnPre_Click/btnNext_Click set it to the new index before changing the selection so the
		/// handler skips a second open.
		/// </summary>
		private int sitemp = -1;

		private Spectrum spectrumForm;

		public bool Spectrumyes;
		/// <summary>
		/// Receives each new player state number from axPlayer1_OnStateChanged.
		/// </summary>
		public int Spectrumstatus;
		/// <summary>
		/// Latest position in milliseconds, refreshed on every timer tick.
		/// </summary>
		public int pos;
		public bool mute;
		/// <summary>
		/// Volume to restore when unmuting; saved to and loaded from settings.
		/// </summary>
		public int volumetemp;

		/// <summary>
		/// Taskbar thumbnail buttons; their click handlers are attached and they are added in
		/// Form1_Shown, once the window handle exists.
		/// </summary>
		private readonly ThumbnailToolBarButton btnPlayPause = new ThumbnailToolBarButton(
			Icon.FromHandle(Properties.Resources.Play.GetHicon()), "播放");

		private readonly ThumbnailToolBarButton btnNext =
			new ThumbnailToolBarButton(Icon.FromHandle(Properties.Resources.Next.GetHicon()), "下一个");

		private readonly ThumbnailToolBarButton btnPre = new ThumbnailToolBarButton(
			Icon.FromHandle(Properties.Resources.Previous.GetHicon()), "上一个");

		public Form1(string[] args)
		{
			InitializeComponent();

			//初始化FormShadow的核心组件
			ShadowDecorator = new FormShadowDecorator(this, true);

			//开启调整大小的支持
			ShadowDecorator.EnableResize(true);
			DSAPI.控件.Form窗体.无边框窗体支持点击任务栏最小化(this, true);

			// Only the first argument is used; Form1_Shown's jump-list links pass a stored media
			// path here as that argument.
			if (args.Length > 0)
			{
				axPlayer1.Close();
				axPlayer1.Open(args[0]);
				// The lyric file is looked for beside the media file with the same base name, e.g.
				// D:\a\song.mp3 leads to D:\a\song.lrc.
				if (File.Exists(Path.GetDirectoryName(args[0]) + "\\" + Path.GetFileNameWithoutExtension(args[0]) + ".lrc"))
				{
					lrc(Path.GetDirectoryName(args[0]) + "\\" + Path.GetFileNameWithoutExtension(args[0]) + ".lrc");
				}
			}
		}

		private bool expand = false;

		private bool maximize = false;

		private int x;

		private int y;

		private void Form1_Load(object sender, EventArgs e)
		{
			// 150 ms slide-and-blend show animation.
			AnimateWindow(Handle, 150, AW_SLIDE | AW_ACTIVE | AW_BLEND);
			// The player fills the area between the 28-pixel title strip and the 62-pixel bottom
			// control band; for the 539-high form that gives the 449-high area set in the
			// designer.
			axPlayer1.Width = Width - 2;
			axPlayer1.Height = Height - 90;
			axPlayer1.Left = 1;
			axPlayer1.Top = 28;
			axPlayer1.SetConfig(1307, "0");

			windowsTaskbar.SetProgressState(TaskbarProgressBarState.Normal,
				Handle);
			windowsTaskbar.SetProgressValue(0, 100, Handle);
			// Each *.list file becomes one list item named after the file; with no folder, one is
			// created and the list stays empty.
			if (Directory.Exists(列表路径))
			{
				//判断程序所有路径下的文件夹是否存在，即list是否存在。
				foreach (FileInfo NextFile in new DirectoryInfo(列表路径).GetFiles("*.list"))
				{
					skinListBox1.Items.Add(new SkinListBoxItem { Text = Path.GetFileNameWithoutExtension(NextFile.FullName) });
				}
			}
			else
			{
				//不存在创建
				Directory.CreateDirectory(列表路径);
			}

			// Restores saved volume to both the slider and the player, then picks the speaker
			// image from the saved mute flag.
			skinTrackBar2.Value = Properties.Settings.Default.Volume;
			axPlayer1.SetVolume(Properties.Settings.Default.Volume);
			if (!Properties.Settings.Default.Ismute)
			{
				button6.Image = Properties.Resources._24;
				mute = false;
			}
			else
			{
				button6.Image = Properties.Resources._16;
				mute = true;
			}

			volumetemp = Properties.Settings.Default.volumetemp;
			playorder = Properties.Settings.Default.playorder;
			// playorder 0, 1 and 2 select the list, loop and random images; button14_Click cycles
			// through the same values.
			switch (playorder)
			{
				case 0:
					button14.Image = Properties.Resources.List_order;
					break;

				case 1:
					button14.Image = Properties.Resources.Loop_order;
					break;

				case 2:
					button14.Image = Properties.Resources.Random_order;
					break;
			}

			axPlayer1.SetConfig(214, Properties.Settings.Default.brightness.ToString());
			axPlayer1.SetConfig(215, Properties.Settings.Default.contrast.ToString());
			axPlayer1.SetConfig(216, Properties.Settings.Default.saturation.ToString());
			axPlayer1.SetConfig(217, Properties.Settings.Default.hue.ToString());
			axPlayer1.SetCustomLogo(Properties.Resources.logo.GetHbitmap().ToInt32());
			// The seek bar stays disabled until axPlayer1_OnOpenSucceeded sets its range; the
			// item-only menu entries stay hidden until an item is selected.
			skinTrackBar1.Enabled = false;
			删除ToolStripMenuItem.Visible = false;
			修改此项ToolStripMenuItem.Visible = false;
			属性ToolStripMenuItem.Visible = false;
		}

		private void 频谱加载()
		{
			// The spectrum window opens only when something with a nonzero duration is loaded, and
			// its Tag gets the player's config 4 value.
			if (axPlayer1.GetDuration() != 0)
			{
				spectrumForm = new Spectrum(this) { Tag = axPlayer1.GetConfig(4) };
				spectrumForm.Show();
			}
		}

		private void label1_MouseDown(object sender, MouseEventArgs e)
		{
			ReleaseCapture();
			SendMessage(Handle, WM_SYSCOMMAND, SC_MOVE + HTCAPTION, 0);
		}

		private void button1_MouseEnter(object sender, EventArgs e)
		{
			// label7 and label6 serve as colour holders: their back colours are the hover and
			// normal colours for the close button.
			button1.BackColor = label7.BackColor;
		}

		private void button1_MouseLeave(object sender, EventArgs e)
		{
			button1.BackColor = label6.BackColor;
		}

		private void button1_Click(object sender, EventArgs e)
		{
			// Plays a 200 ms fade-out before Close, which then runs Form1_FormClosing.
			AnimateWindow(Handle, 200, AW_BLEND | AW_HIDE);
			Close();
		}

		/// <summary>
		/// Hover images depend on playing so the button keeps showing the pause glyph while playing
		/// and the play glyph otherwise.
		/// </summary>
		private void button2_MouseEnter(object sender, EventArgs e)
		{
			if (playing)
			{
				button2.Image = Properties.Resources._5;
			}
			else
			{
				button2.Image = Properties.Resources._22;
			}
		}

		/// <summary>
		/// Leaving the button also resyncs the thumbnail button's icon with the playing flag.
		/// </summary>
		private void button2_MouseLeave(object sender, EventArgs e)
		{
			if (playing)
			{
				button2.Image = Properties.Resources._4;
				btnPlayPause.Icon = Icon.FromHandle(Properties.Resources.Pause.GetHicon());
			}
			else
			{
				button2.Image = Properties.Resources._21;
				btnPlayPause.Icon = Icon.FromHandle(Properties.Resources.Play.GetHicon());
			}
		}

		private void button5_MouseEnter(object sender, EventArgs e)
		{
			button5.Image = Properties.Resources._2;
		}

		private void button5_MouseLeave(object sender, EventArgs e)
		{
			button5.Image = Properties.Resources._1;
		}

		private void button3_MouseEnter(object sender, EventArgs e)
		{
			button3.Image = Properties.Resources._8;
		}

		private void button3_MouseLeave(object sender, EventArgs e)
		{
			button3.Image = Properties.Resources._7;
		}

		private void button4_MouseEnter(object sender, EventArgs e)
		{
			button4.Image = Properties.Resources._11;
		}

		private void button4_MouseLeave(object sender, EventArgs e)
		{
			button4.Image = Properties.Resources._10;
		}

		private void button7_MouseEnter(object sender, EventArgs e)
		{
			button7.Image = Properties.Resources._14;
		}

		private void button7_MouseLeave(object sender, EventArgs e)
		{
			button7.Image = Properties.Resources._13;
		}

		private void button6_MouseEnter(object sender, EventArgs e)
		{
			if (mute)
			{
				button6.Image = Properties.Resources._17;
			}
			else
			{
				button6.Image = Properties.Resources._25;
			}
		}

		private void button6_MouseLeave(object sender, EventArgs e)
		{
			if (mute)
			{
				button6.Image = Properties.Resources._16;
			}
			else
			{
				button6.Image = Properties.Resources._24;
			}
		}

		/// <summary>
		/// Ignored when nothing with a duration is loaded; otherwise flips player, main button
		/// image, thumbnail icon and playing together. The same block appears in the Space key,
		/// thumbnail, minimize and click handlers.
		/// </summary>
		private void button2_Click(object sender, EventArgs e)
		{
			if (axPlayer1.GetDuration() != 0)
			{
				if (playing)
				{
					button2.Image = Properties.Resources._21;
					btnPlayPause.Icon = Icon.FromHandle(Properties.Resources.Play.GetHicon());
					axPlayer1.Pause();
					playing = false;
				}
				else
				{
					button2.Image = Properties.Resources._4;
					btnPlayPause.Icon = Icon.FromHandle(Properties.Resources.Pause.GetHicon());
					axPlayer1.Play();
					playing = true;
				}
			}
		}

		private void button7_Click(object sender, EventArgs e)
		{
			using var od = new OpenFileDialog();
			od.Filter = filter;
			od.Multiselect = false;
			if (od.ShowDialog() == DialogResult.OK)
			{
				axPlayer1.Close();
				axPlayer1.Open(od.FileName);
				if (File.Exists(Path.GetDirectoryName(od.FileName) + "\\" + Path.GetFileNameWithoutExtension(od.FileName) + ".lrc"))
				{
					lrc(Path.GetDirectoryName(od.FileName) + "\\" + Path.GetFileNameWithoutExtension(od.FileName) + ".lrc");
				}
			}
		}

		/// <summary>
		/// Formats as hh:mm:ss with two digits each; e.g. 83,400 ms becomes "00:01:23". Lyric
		/// matching in timer1_Tick depends on lrc() building the same text.
		/// </summary>
		private string TimeToString(TimeSpan span) => span.Hours.ToString("00") + ":" + span.Minutes.ToString("00") + ":" + span.Seconds.ToString("00");

		/// <summary>
		/// Runs every 200 ms (set in the designer); it updates the time label, seek bar, taskbar
		/// progress and lyrics, and in fullscreen shows or hides the controls.
		/// </summary>
		private void timer1_Tick(object sender, EventArgs e)
		{
			pos = axPlayer1.GetPosition();
			label9.Text = TimeToString(TimeSpan.FromMilliseconds(pos));
			// Negative positions are clamped to 0 for the slider.
			skinTrackBar1.Value = pos > 0 ? pos : 0;
			if (axPlayer1.GetDuration() != 0)
			{
				// Taskbar progress is a percentage, e.g. 45,000 ms of 180,000 ms gives 25.
				int percent = (int)(((double)skinTrackBar1.Value / axPlayer1.GetDuration()) * 100.0);
				windowsTaskbar.SetProgressValue(percent, 100, Handle);
			}

			if (lrctrue)
			{
				// Because ticks come five times a second and the label has one-second resolution,
				// the current entry's hh:mm:ss normally matches on at least one tick; each match
				// shows the line and moves on by one.
				if (lrcnumber < lrcs.Count)
				{
					if (label9.Text == lrcs[lrcnumber] + ":" + lrcf[lrcnumber] + ":" + lrcm[lrcnumber])
					{
						lrcshow.Text = lrctxtstr[lrcnumber];
						lrcnumber++;
					}
				}
				else
				{
					lrcnumber = lrcs.Count - 1;
				}
			}
			// Top == 0 marks fullscreen mode, set by button11_Click.
			if (axPlayer1.Top == 0)
			{
				Point point = MousePosition;
				point.X = point.X - Left;
				point.Y = point.Y - Top;
				// Controls appear when the pointer is in roughly the bottom quarter of the window;
				// with Height 1080 the threshold is about 830.
				if (point.Y >= Height / 1.3)
				{
					setqpkj(true);
				}
				else
				{
					setqpkj(false);
				}
			}
		}

		private void axPlayer1_OnVideoSizeChanged(object sender, EventArgs e)
		{
			// A proportion setting of "no" copies config 203 into config 204; any other value is
			// written to 204 as is.
			if (Properties.Settings.Default.proportion == "no")
			{
				axPlayer1.SetConfig(204, axPlayer1.GetConfig(203));
			}
			else
			{
				axPlayer1.SetConfig(204, Properties.Settings.Default.proportion);
			}
		}

		private void axPlayer1_OnOpenSucceeded(object sender, EventArgs e)
		{
			label9.Text = "00:00:00";
			label8.Text = TimeToString(TimeSpan.FromMilliseconds(axPlayer1.GetDuration()));
			skinTrackBar1.Enabled = true;
			// The seek bar runs in milliseconds, so its maximum is the duration and its value is
			// the position.
			skinTrackBar1.Maximum = axPlayer1.GetDuration();
			timer1.Start();
			// Speed setting is scaled by 100 before it is written, so 1.5 becomes "150".
			axPlayer1.SetConfig(104, (Properties.Settings.Default.playspeed * 100).ToString());
			// With no video size, a bitmap handle from the music resource is passed through config
			// 1309 and the control is redrawn.
			if (axPlayer1.GetVideoWidth() == 0 || axPlayer1.GetVideoHeight() == 0)
			{
				axPlayer1.SetConfig(1309, Properties.Resources.music.GetHbitmap().ToString());
				axPlayer1.Refresh();
			}
		}

		private int playorder;

		private void axPlayer1_OnStateChanged(object sender, _IPlayerEvents_OnStateChangedEvent e)
		{
			Spectrumstatus = e.nNewState;
			// State 0 resets the time labels and seek bar and stops the timer; auto-advance only
			// runs when config 7 reads "0".
			if (e.nNewState == 0)
			{
				skinTrackBar1.Maximum = 100;
				skinTrackBar1.Value = 0;
				skinTrackBar1.Enabled = false;
				label8.Text = "00:00:00";
				label9.Text = "00:00:00";
				timer1.Stop();
				if (axPlayer1.GetConfig(7) == "0")
				{
					windowsTaskbar.SetProgressValue(0, 100, Handle);
					if (playorder == 0)
					{
						// List order advances to the next item, and the selection handler opens
						// it; with 5 items and index 4 nothing follows, and with no selection it
						// moves to item 0.
						if (skinListBox1.Items.Count > skinListBox1.SelectedIndex + 1)
						{
							skinListBox1.SelectedIndex = skinListBox1.SelectedIndex + 1;
						}
					}
					else if (playorder == 1)
					{
						// Loop order keeps the same selection, so the selection handler would not
						// fire; the current item's file, or with no item selected the address that
						// just ended, is reopened here directly.
						string s = axPlayer1.GetConfig(4);
						axPlayer1.Close();
						if (skinListBox1.SelectedIndex != -1)
						{
							StreamReader sRead = File.OpenText(列表路径 + "\\" + skinListBox1.Text + ".list");
							s = sRead.ReadLine();
							sRead.Close();
						}
						axPlayer1.Open(s);
						if (File.Exists(Path.GetDirectoryName(s) + "\\" + Path.GetFileNameWithoutExtension(s) + ".lrc"))
						{
							lrc(Path.GetDirectoryName(s) + "\\" + Path.GetFileNameWithoutExtension(s) + ".lrc");
						}
					}
					else if (playorder == 2 && skinListBox1.Items.Count > 0)
					{
						// Random order redraws until the index differs from the current one, and
						// with a single item that item is replayed. With 3 items and item 1
						// selected, draws of 1 are retried until 0 or 2 comes up. An empty list
						// stops, as list order does after its last item.
						var rd = new Random();
						int i = rd.Next(0, skinListBox1.Items.Count);
						while (i == skinListBox1.SelectedIndex && skinListBox1.Items.Count > 1)
						{
							i = rd.Next(0, skinListBox1.Items.Count);
						}
						skinListBox1.SelectedIndex = i;
					}
				}
			}
			switch (e.nNewState)
			{
				// States 4 and 5 are treated as playing, 2 and 3 as paused; 6 also drops the
				// loaded lyrics so the next lrc() call starts from empty lists.
				case 5 or 4:
					button2.Image = Properties.Resources._4;
					playing = true;

					btnPlayPause.Icon = Icon.FromHandle(Properties.Resources.Pause.GetHicon());
					btnPlayPause.Tooltip = "暂停";
					windowsTaskbar.SetProgressState(TaskbarProgressBarState.Normal,
						Handle);
					// While the spectrum window is open its Tag is refreshed with config 4 on each
					// play.
					if (Spectrumyes)
					{
						spectrumForm.Tag = axPlayer1.GetConfig(4);
					}

					break;

				case 3 or 2:
					button2.Image = Properties.Resources._21;
					playing = false;
					btnPlayPause.Icon = Icon.FromHandle(Properties.Resources.Play.GetHicon());
					btnPlayPause.Tooltip = "播放";
					windowsTaskbar.SetProgressState(TaskbarProgressBarState.Paused,
						Handle);
					break;

				case 6:
					button2.Image = Properties.Resources._21;
					playing = false;
					btnPlayPause.Icon = Icon.FromHandle(Properties.Resources.Play.GetHicon());
					btnPlayPause.Tooltip = "播放";
					windowsTaskbar.SetProgressValue(0, 100, Handle);
					lrctrue = false;
					lrcshow.Visible = false;
					lrcnumber = 0;
					lrcs.Clear();
					lrcf.Clear();
					lrcm.Clear();
					lrchm.Clear();
					lrctxtstr.Clear();
					lrcyuan.Clear();
					break;
			}
		}

		/// <summary>
		/// Closes the media and shows the play image; the state events then reset the rest.
		/// </summary>
		private void button5_Click(object sender, EventArgs e)
		{
			axPlayer1.Close();
			button2.Image = Properties.Resources._21;
			btnPlayPause.Icon = Icon.FromHandle(Properties.Resources.Play.GetHicon());
			playing = false;
		}

		/// <summary>
		/// Dragging the seek bar sets the position in milliseconds and updates the time label
		/// immediately instead of waiting for the timer.
		/// </summary>
		private void skinTrackBar1_Scroll(object sender, EventArgs e)
		{
			axPlayer1.SetPosition(skinTrackBar1.Value);
			label9.Text = TimeToString(TimeSpan.FromMilliseconds(skinTrackBar1.Value));
		}

		private void button3_Click(object sender, EventArgs e)
		{
			// Rewind by the Rewind setting in milliseconds, clamped at 0: position 3,000 with
			// Rewind 5,000 gives -2,000, so it goes to 0.
			if (axPlayer1.GetPosition() - Properties.Settings.Default.Rewind > -1)
			{
				axPlayer1.SetPosition(axPlayer1.GetPosition() - Properties.Settings.Default.Rewind);
			}
			else
			{
				axPlayer1.SetPosition(0);
			}
		}

		private void button4_Click(object sender, EventArgs e)
		{
			// Forward by Fast_forward, clamped at the duration; the check passes when the new
			// position is at most the duration.
			if (axPlayer1.GetPosition() + Properties.Settings.Default.Fast_forward < axPlayer1.GetDuration() + 1)
			{
				axPlayer1.SetPosition(axPlayer1.GetPosition() + Properties.Settings.Default.Fast_forward);
			}
			else
			{
				axPlayer1.SetPosition(axPlayer1.GetDuration());
			}
		}

		/// <summary>
		/// Every slider change is applied and written to settings; any nonzero value switches the
		/// icon back to unmuted.
		/// </summary>
		private void skinTrackBar2_ValueChanged(object sender, EventArgs e)
		{
			axPlayer1.SetVolume(skinTrackBar2.Value);
			Properties.Settings.Default.Volume = skinTrackBar2.Value;
			if (skinTrackBar2.Value != 0)
			{
				button6.Image = Properties.Resources._24;
				mute = false;
			}
		}

		private void button6_Click(object sender, EventArgs e)
		{
			// Muting saves the current player volume in volumetemp before zeroing it, and unmuting
			// restores that value to both player and slider.
			if (!mute)
			{
				button6.Image = Properties.Resources._16;
				volumetemp = axPlayer1.GetVolume();
				axPlayer1.SetVolume(0);
				skinTrackBar2.Value = 0;
				mute = true;
			}
			else
			{
				button6.Image = Properties.Resources._24;
				axPlayer1.SetVolume(volumetemp);
				skinTrackBar2.Value = volumetemp;
				mute = false;
			}
			Properties.Settings.Default.Ismute = mute;
		}

		/// <summary>
		/// Writes volume, mute flag and saved volume, then saves all settings (including playorder
		/// changed by button14_Click) before ending the process with Environment.Exit.
		/// </summary>
		private void Form1_FormClosing(object sender, FormClosingEventArgs e)
		{
			Properties.Settings.Default.Volume = axPlayer1.GetVolume();
			if (!mute)
			{
				Properties.Settings.Default.Ismute = false;
			}
			else
			{
				Properties.Settings.Default.Ismute = true;
			}

			Properties.Settings.Default.volumetemp = volumetemp;
			Properties.Settings.Default.Save();
			Environment.Exit(0);
		}

		private void button8_MouseEnter(object sender, EventArgs e)
		{
			if (expand)
			{
				button8.Image = Properties.Resources.展开1l;
			}
			else
			{
				button8.Image = Properties.Resources.展开l;
			}
		}

		private void button8_MouseLeave(object sender, EventArgs e)
		{
			if (!expand)
			{
				button8.Image = Properties.Resources.展开;
			}
			else
			{
				button8.Image = Properties.Resources.展开1;
			}
		}

		/// <summary>
		/// The slide animation runs on a new thread, and listvtrue/listvfalse route each step to
		/// lvt on the UI thread.
		/// </summary>
		private void button8_Click(object sender, EventArgs e)
		{
			if (!expand)
			{
				button8.Image = Properties.Resources.展开1;
				new Thread(listvtrue).Start();
				expand = true;
			}
			else
			{
				button8.Image = Properties.Resources.展开;
				new Thread(listvfalse).Start();
				expand = false;
			}
		}

		private void 添加ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using var od = new OpenFileDialog();
			od.Filter = filter;
			od.Multiselect = true;
			if (od.ShowDialog() == DialogResult.OK)
			{
				// One .list file per chosen file, named after the file without its extension, with
				// the path on its first line; the list box is sorted, so items land in name order.
				foreach (string file in od.FileNames)
				{
					var sWrite = new StreamWriter(new FileStream(列表路径 + "\\" + Path.GetFileNameWithoutExtension(file) + ".list", FileMode.OpenOrCreate, FileAccess.ReadWrite));
					sWrite.WriteLine(file);
					sWrite.Close();
					skinListBox1.Items.Add(new SkinListBoxItem { Text = Path.GetFileNameWithoutExtension(file) });
				}
			}
		}

		private void 删除ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Deletes the item's file and removes it; setting the index to -1 makes the selection
			// handler hide the item-only menu entries.
			if (skinListBox1.SelectedIndex != -1)
			{
				File.Delete(列表路径 + "\\" + skinListBox1.Text + ".list");
				skinListBox1.Items.RemoveAt(skinListBox1.SelectedIndex);
				skinListBox1.SelectedIndex = -1;
			}
		}

		private void skinListBox1_SelectedIndexChanged(object sender, EventArgs e)
		{
			// Acts only when the index differs from the last handled one, so setting the same
			// index again does not reopen the file.
			if (skinListBox1.SelectedIndex != sitemp)
			{
				sitemp = skinListBox1.SelectedIndex;
				if (skinListBox1.SelectedIndex != -1)
				{
					// The item's file is read by its display text, so the text must equal the
					// .list file name.
					axPlayer1.Close();
					StreamReader sRead = File.OpenText(列表路径 + "\\" + skinListBox1.Text + ".list");
					string s = sRead.ReadLine();
					axPlayer1.Open(s);
					sRead.Close();
					if (File.Exists(Path.GetDirectoryName(s) + "\\" + Path.GetFileNameWithoutExtension(s) + ".lrc"))
					{
						lrc(Path.GetDirectoryName(s) + "\\" + Path.GetFileNameWithoutExtension(s) + ".lrc");
					}
					删除ToolStripMenuItem.Visible = true;
					修改此项ToolStripMenuItem.Visible = true;
					属性ToolStripMenuItem.Visible = true;
				}
				else
				{
					删除ToolStripMenuItem.Visible = false;
					修改此项ToolStripMenuItem.Visible = false;
					属性ToolStripMenuItem.Visible = false;
				}
			}
		}

		private void button9_Click(object sender, EventArgs e)
		{
			// Maximizing to the working area keeps the taskbar visible; the 1-pixel border labels
			// are hidden while maximized and shown again on restore.
			if (!maximize)
			{
				MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
				WindowState = FormWindowState.Maximized;
				maximize = true;
				label2.Visible = false;
				label3.Visible = false;
				label4.Visible = false;
				label5.Visible = false;
			}
			else
			{
				WindowState = FormWindowState.Normal;
				maximize = false;
				label2.Visible = true;
				label3.Visible = true;
				label4.Visible = true;
				label5.Visible = true;
			}
		}

		/// <summary>
		/// Re-lays out the form by hand on every size change because most controls are not
		/// anchored; the right-edge buttons chain leftward from the close button.
		/// </summary>
		private void Form1_SizeChanged(object sender, EventArgs e)
		{
			label3.Left = Width - 1;
			label3.Height = Height;
			label5.Top = Height - 1;
			label5.Width = Width - 1;
			label2.Height = Height;
			label4.Width = Width;
			label1.Width = Width;
			button1.Left = Width - button1.Width - 1;
			button9.Left = button1.Left - button1.Width - 3;
			button10.Left = button9.Left - button9.Width - 3;
			skinListBox1.Left = Width - skinListBox1.Width - 1;
			skinListBox1.Height = Height - 90;
			skinTrackBar1.Top = Height - 53;
			skinTrackBar1.Width = Width - 24;
			// The bottom buttons chain rightward from a third of the width with 17-pixel gaps: at
			// Width 934, button5 is at 326, button3 at 378, button2 at 430, button4 at 483,
			// button7 at 535 and button6 at 587.
			button5.Left = Width / 3 + 15;
			button3.Left = button5.Left + button5.Width + 17;
			button2.Left = button3.Left + button3.Width + 17;
			button4.Left = button2.Left + button2.Width + 17;
			button7.Left = button4.Left + button4.Width + 17;
			button6.Left = button7.Left + button7.Width + 17;
			button14.Left = button5.Left - 46;
			skinTrackBar2.Left = button6.Left + button6.Width + 6;
			skinTrackBar2.Top = Height - 25;
			// Integer division happens first: at Width 934 the lyric label is 233 * 3 = 699 wide
			// and sits at Left 117.
			lrcshow.Width = Width / 4 * 3;
			lrcshow.Left = (Width - lrcshow.Width) / 2;
			lrcshow.Top = Height - 200;
			label10.Width = Width;
			label10.Top = Height - label10.Height - 1;
			// The thumbnail clip follows the player area, and is skipped while minimized.
			if (WindowState != FormWindowState.Minimized)
			{
				TaskbarManager.Instance.TabbedThumbnail.SetThumbnailClip(Handle,
					new Rectangle(axPlayer1.Location, axPlayer1.Size));
			}
		}

		private void button10_Click(object sender, EventArgs e)
		{
			WindowState = FormWindowState.Minimized;
			// When Minimize_pause is set and media is loaded, minimizing flips play/pause using
			// the same block as button2_Click.
			if (Properties.Settings.Default.Minimize_pause && axPlayer1.GetDuration() != 0)
			{
				if (playing)
				{
					button2.Image = Properties.Resources._21;
					btnPlayPause.Icon = Icon.FromHandle(Properties.Resources.Play.GetHicon());
					axPlayer1.Pause();
					playing = false;
				}
				else
				{
					button2.Image = Properties.Resources._4;
					btnPlayPause.Icon = Icon.FromHandle(Properties.Resources.Pause.GetHicon());
					axPlayer1.Play();
					playing = true;
				}
			}
		}

		private void button11_MouseEnter(object sender, EventArgs e)
		{
			button11.Image = Properties.Resources._19;
		}

		private void button11_MouseLeave(object sender, EventArgs e)
		{
			button11.Image = Properties.Resources._18;
		}

		private void button11_Click(object sender, EventArgs e)
		{
			// Top != 0 means normal mode, so this enters fullscreen; otherwise it restores the
			// windowed layout.
			if (axPlayer1.Top != 0)
			{
				// Dropping to Normal first means the Maximized assignment applies the new bounds,
				// now the full screen rather than the working area.
				WindowState = FormWindowState.Normal;
				MaximizedBounds = Screen.PrimaryScreen.Bounds;
				WindowState = FormWindowState.Maximized;
				maximize = true;
				axPlayer1.Width = Width;
				axPlayer1.Height = Height;
				axPlayer1.Left = 0;
				// Top = 0 is the fullscreen marker read by timer1_Tick and the key handlers.
				axPlayer1.Top = 0;
				button8.Image = Properties.Resources.展开;
				button8.Left = Width - button8.Width - 1;
				expand = false;
				button1.Visible = false;
				button2.Visible = false;
				button3.Visible = false;
				button4.Visible = false;
				button5.Visible = false;
				button6.Visible = false;
				button7.Visible = false;
				button8.Visible = false;
				button9.Visible = false;
				button10.Visible = false;
				button11.Visible = false;
				button12.Visible = false;
				button13.Visible = false;
				button14.Visible = false;
				label1.Visible = false;
				label2.Visible = false;
				label3.Visible = false;
				label4.Visible = false;
				label5.Visible = false;
				label6.Visible = false;
				label7.Visible = false;
				label8.Visible = false;
				label9.Visible = false;
				skinTrackBar1.Visible = false;
				skinTrackBar2.Visible = false;
				skinListBox1.Visible = false;
				label10.Visible = false;
				axPlayer1.SetConfig(602, "1");
				axPlayer1.SetConfig(606, "10");
				axPlayer1.SetConfig(607, "10");
				// An on-screen notice is set through configs 602 to 613, kept for 2 seconds by
				// Delay, then cleared by writing an empty string to 612.
				axPlayer1.SetConfig(613, "黑体;15");
				axPlayer1.SetConfig(612, "当前已进入全屏模式，按Esc键退出全屏模式");
				Delay(2000);
				axPlayer1.SetConfig(612, "");
			}
			else
			{
				WindowState = FormWindowState.Normal;
				MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
				maximize = false;
				axPlayer1.Width = Width - 2;
				axPlayer1.Height = Height - 90;
				axPlayer1.Left = 1;
				axPlayer1.Top = 28;
				button1.Visible = true;
				button2.Visible = true;
				button3.Visible = true;
				button4.Visible = true;
				button5.Visible = true;
				button6.Visible = true;
				button7.Visible = true;
				button8.Visible = true;
				button9.Visible = true;
				button10.Visible = true;
				button11.Visible = true;
				button12.Visible = true;
				button13.Visible = true;
				button14.Visible = true;
				label1.Visible = true;
				label2.Visible = true;
				label3.Visible = true;
				label4.Visible = true;
				label5.Visible = true;
				label6.Visible = true;
				label7.Visible = true;
				label8.Visible = true;
				label9.Visible = true;
				skinTrackBar1.Visible = true;
				skinTrackBar2.Visible = true;
				label10.Visible = true;
			}
		}

		/// <summary>
		/// Waits by spinning while pumping messages with Application.DoEvents, so the window keeps
		/// painting; Math.Abs keeps the elapsed difference positive.
		/// </summary>
		private void Delay(int milliSecond)
		{
			int start = Environment.TickCount;
			while (Math.Abs(Environment.TickCount - start) < milliSecond)
			{
				Application.DoEvents();
			}
		}

		private void axPlayer1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			// Keys are compared by name. Escape leaves fullscreen only when Top == 0, Space
			// toggles play, and Left/Right seek 10,000 ms with the same clamping as button3 and
			// button4.
			if (e.KeyCode.ToString() == "Escape" && axPlayer1.Top == 0)
			{
				WindowState = FormWindowState.Normal;
				MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
				maximize = false;
				axPlayer1.Width = Width - 2;
				axPlayer1.Height = Height - 90;
				axPlayer1.Left = 1;
				axPlayer1.Top = 28;
				button1.Visible = true;
				button2.Visible = true;
				button3.Visible = true;
				button4.Visible = true;
				button5.Visible = true;
				button6.Visible = true;
				button7.Visible = true;
				button8.Visible = true;
				button9.Visible = true;
				button10.Visible = true;
				button11.Visible = true;
				button12.Visible = true;
				button13.Visible = true;
				button14.Visible = true;
				label1.Visible = true;
				label2.Visible = true;
				label3.Visible = true;
				label4.Visible = true;
				label5.Visible = true;
				label6.Visible = true;
				label7.Visible = true;
				label8.Visible = true;
				label9.Visible = true;
				skinTrackBar1.Visible = true;
				skinTrackBar2.Visible = true;
				label10.Visible = true;
			}
			if (e.KeyCode.ToString() == "Space" && axPlayer1.GetDuration() != 0)
			{
				if (playing)
				{
					button2.Image = Properties.Resources._21;
					btnPlayPause.Icon = Icon.FromHandle(Properties.Resources.Play.GetHicon());
					axPlayer1.Pause();
					playing = false;
				}
				else
				{
					button2.Image = Properties.Resources._4;
					btnPlayPause.Icon = Icon.FromHandle(Properties.Resources.Pause.GetHicon());
					axPlayer1.Play();
					playing = true;
				}
			}
			if (e.KeyCode.ToString() == "Left")
			{
				if (axPlayer1.GetPosition() - 10000 > -1)
				{
					axPlayer1.SetPosition(axPlayer1.GetPosition() - 10000);
				}
				else
				{
					axPlayer1.SetPosition(0);
				}
			}
			if (e.KeyCode.ToString() == "Right")
			{
				if (axPlayer1.GetPosition() + 10000 < axPlayer1.GetDuration() + 1)
				{
					axPlayer1.SetPosition(axPlayer1.GetPosition() + 10000);
				}
				else
				{
					axPlayer1.SetPosition(axPlayer1.GetDuration());
				}
			}
		}

		private void Form1_DragDrop(object sender, DragEventArgs e)
		{
			// Only the first dropped file is played; the lyric lookup matches the other open
			// paths.
			string[] file = (string[])e.Data.GetData(DataFormats.FileDrop);
			string s = file[0];
			axPlayer1.Close();
			axPlayer1.Open(s);

			if (File.Exists(Path.GetDirectoryName(s) + "\\" + Path.GetFileNameWithoutExtension(s) + ".lrc"))
			{
				lrc(Path.GetDirectoryName(s) + "\\" + Path.GetFileNameWithoutExtension(s) + ".lrc");
			}
		}

		private void Form1_DragEnter(object sender, DragEventArgs e)
		{
			// Only file drops are accepted; other data shows the no-drop cursor.
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.All;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}

		private void skinListBox1_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
				e.Effect = DragDropEffects.All;
			else
				e.Effect = DragDropEffects.None;
		}

		private void skinListBox1_DragDrop(object sender, DragEventArgs e)
		{
			string[] file = (string[])e.Data.GetData(DataFormats.FileDrop);
			// Every dropped file becomes a playlist item, written the same way as in the add-item
			// menu.
			for (int i = 0; i < file.Length; i++)
			{
				var sWrite = new StreamWriter(new FileStream(列表路径 + "\\" + Path.GetFileNameWithoutExtension(file[i]) + ".list", FileMode.OpenOrCreate, FileAccess.ReadWrite));
				sWrite.WriteLine(file[i]);
				sWrite.Close();
				skinListBox1.Items.Add(new SkinListBoxItem { Text = Path.GetFileNameWithoutExtension(file[i]) });
			}
		}

		private void 修改此项ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string path;
			// InputBox returns an empty string on cancel, so cancel and an unchanged name both do
			// nothing.
			string s = Interaction.InputBox("", "修改该项名称", skinListBox1.Text, -1, -1);
			if (s != "" && s != skinListBox1.Text)
			{
				// Renaming moves the stored path into a new .list file under the new name and
				// deletes the old one, then re-adds the item so the sorted list places it.
				StreamReader sRead = File.OpenText(列表路径 + "\\" + skinListBox1.Text + ".list");
				path = sRead.ReadLine();
				sRead.Close();
				File.Delete(列表路径 + "\\" + skinListBox1.Text + ".list");
				var sWrite = new StreamWriter(new FileStream(列表路径 + "\\" + s + ".list", FileMode.OpenOrCreate, FileAccess.ReadWrite));
				sWrite.WriteLine(path);
				sWrite.Close();
				skinListBox1.Items.RemoveAt(skinListBox1.SelectedIndex);
				skinListBox1.SelectedIndex = -1;
				skinListBox1.Items.Add(new SkinListBoxItem { Text = s });
			}
		}

		/// <summary>
		/// Converts each entry's time in seconds into zero-padded hour, minute and second strings
		/// that match TimeToString, and appends them to the parallel lists.
		/// </summary>
		private void lrc(string 歌词目录)
		{
			string hourText;
			string minuteText;
			string secondText;
			string fraction;
			string text;
			int hours;
			int minutes;
			int seconds;
			foreach (var Word in Lrc.InitLrc(歌词目录).LrcWord)
			{
				text = Word.Value;
				// The key is split at the decimal point: 83.25 gives whole seconds "83" and
				// fraction "25", and a whole key such as 3725.0 prints without a point, so its
				// fraction becomes "00".
				var strs = Word.Key.ToString().Split('.');
				string totalSeconds = strs[0];
				fraction = Word.Key.ToString().Replace(strs[0], "");
				fraction = fraction.Replace(".", "");
				if (fraction == "")
				{
					fraction = "00";
				}
				if (Regex.Matches(fraction, @"\d").Count == 1)
				{
					fraction = "0" + fraction;
				}
				// 83 seconds gives minutes 1 and seconds 23, so "01" and "23" with hour "00"; 3725
				// seconds gives 62 minutes, shown as "02", with hour "01" and seconds "05".
				minutes = Convert.ToInt32(totalSeconds) / 60;
				seconds = Convert.ToInt32(totalSeconds) % 60;
				minuteText = (minutes % 60).ToString();
				secondText = seconds.ToString();
				if (Regex.Matches(minuteText, @"\d").Count == 1)
				{
					minuteText = "0" + minuteText;
				}
				if (Regex.Matches(secondText, @"\d").Count == 1)
				{
					secondText = "0" + secondText;
				}
				hours = minutes / 60;
				hourText = hours.ToString();
				if (hours == 0)
				{
					hourText = "00";
				}
				else if (Regex.Matches(hourText, @"\d").Count == 1)
				{
					hourText = "0" + hourText;
				}
				lrcs.Add(hourText);
				lrcf.Add(minuteText);
				lrcm.Add(secondText);
				lrchm.Add(fraction);
				lrctxtstr.Add(text);
				lrcyuan.Add(Word.Key);
				// Lyric font and colour come from settings and are applied once any entry is
				// loaded; lrctrue then lets timer1_Tick start matching.
				lrcshow.Font = Properties.Settings.Default.lrcfont;
				lrcshow.ForeColor = Properties.Settings.Default.lrccolor;
				lrctrue = true;
				lrcshow.Visible = true;
			}
		}

		/// <summary>
		/// After a click on the seek bar, finds the first entry later than the current time, shows
		/// the entry before it and sets lrcnumber to it so the timer waits for the later one.
		/// </summary>
		private void skinTrackBar1_MouseDown(object sender, MouseEventArgs e)
		{
			if (lrctrue)
			{
				int j;
				for (j = 0; j < lrctxtstr.Count; j++)
				{
					// label9's hh:mm:ss is parsed, so "00:01:23" gives 83.0. With entries at 80.2
					// and 85.0 the loop stops at j = 1.
					if (lrcyuan[j] - (double.Parse(label9.Text.Substring(0, 2)) * 3600 +
									(double.Parse(label9.Text.Substring(label9.Text.Length - 5, 2)) * 60) +
									double.Parse(label9.Text.Substring(label9.Text.Length - 2, 2) + ".0")) >
						0)
						break;
				}
				// When no entry is earlier, j is 0 and the lyric label is blanked.
				lrcshow.Text = j > 0 ? lrctxtstr[j - 1] : "";
				lrcnumber = j;
			}
		}

		private void 属性ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Reads the selected item's media path and asks the shell folder for detail columns of
			// that file; any empty detail is replaced by the placeholder text before all are shown
			// in one message window.
			StreamReader sRead = File.OpenText(列表路径 + "\\" + skinListBox1.Text + ".list");
			string path = sRead.ReadLine();
			sRead.Close();
			Shell shell = new Shell();
			Folder dir = shell.NameSpace(Path.GetDirectoryName(path));
			FolderItem item = dir.ParseName(Path.GetFileName(path));
			string title = dir.GetDetailsOf(item, 21) != "" ? dir.GetDetailsOf(item, 21) : "未知";
			string artist = dir.GetDetailsOf(item, 20) != "" ? dir.GetDetailsOf(item, 20) : "未知";
			string album = dir.GetDetailsOf(item, 14) != "" ? dir.GetDetailsOf(item, 14) : "未知";
			string duration = dir.GetDetailsOf(item, 27) != "" ? dir.GetDetailsOf(item, 27) : "未知";
			string size = dir.GetDetailsOf(item, 1) != "" ? dir.GetDetailsOf(item, 1) : "未知";
			string type = dir.GetDetailsOf(item, 9) != "" ? dir.GetDetailsOf(item, 9) : "未知";
			string bitrate = dir.GetDetailsOf(item, 28) != "" ? dir.GetDetailsOf(item, 28) : "未知";
			string comment = dir.GetDetailsOf(item, 24) != "" ? dir.GetDetailsOf(item, 24) : "未知";
			message("名称: " + title + "\n\r艺术家: " + artist + "\n\r专辑: " + album + "\n\r时长: " + duration + "\n\r大小: " + size + "\n\r类型: " + type + "\n\r比特率: " + bitrate + "\n\r备注: " + comment, "媒体属性");
		}

		private void Form1_Shown(object sender, EventArgs e)
		{
			btnPlayPause.Enabled = true;
			btnPlayPause.Click += btnPlayPause_Click;
			btnNext.Enabled = true;
			btnNext.Click += btnNext_Click;
			btnPre.Enabled = true;
			btnPre.Click += btnPre_Click;
			// Thumbnail buttons are added in previous, play/pause, next order.
			TaskbarManager.Instance.ThumbnailToolBars.AddButtons(Handle, btnPre, btnPlayPause, btnNext);

			TaskbarManager.Instance.TabbedThumbnail.SetThumbnailClip(Handle,
				new Rectangle(axPlayer1.Location, axPlayer1.Size));
			string executablePath = Assembly.GetEntryAssembly().Location;
			JumpList jumpList = JumpList.CreateJumpList();
			var jumpListCustomCategory = new JumpListCustomCategory("播放列表");
			// Each playlist item becomes a jump-list link that starts this executable with the
			// item's stored media path as its argument, which the constructor then opens.
			for (int i = 0; i < skinListBox1.Items.Count; i++)
			{
				StreamReader sRead = File.OpenText(列表路径 + "\\" + skinListBox1.Items[i].Text + ".list");
				string path = sRead.ReadLine();
				sRead.Close();

				var jumpListLink = new JumpListLink(executablePath, skinListBox1.Items[i].Text)
				{
					Arguments = path
				};
				jumpListCustomCategory.AddJumpListItems(jumpListLink);
			}
			jumpList.AddCustomCategories(jumpListCustomCategory);
			jumpList.Refresh();
		}

		/// <summary>
		/// Signature matching lvt, used to marshal slide steps onto the UI thread with Invoke.
		/// </summary>
		private delegate void Delegate(int width, bool show);

		private void btnPlayPause_Click(object sender, EventArgs e)
		{
			if (axPlayer1.GetDuration() != 0)
			{
				if (playing)
				{
					button2.Image = Properties.Resources._21;
					btnPlayPause.Icon = Icon.FromHandle(Properties.Resources.Play.GetHicon());
					axPlayer1.Pause();
					playing = false;
				}
				else
				{
					button2.Image = Properties.Resources._4;
					btnPlayPause.Icon = Icon.FromHandle(Properties.Resources.Pause.GetHicon());
					axPlayer1.Play();
					playing = true;
				}
			}
		}

		private void btnPre_Click(object sender, EventArgs e)
		{
			// Moves the selection up one item and opens it here; sitemp already equals the new
			// index, so the selection handler skips its own open. Nothing happens at index 0 or
			// with no selection.
			sitemp = skinListBox1.SelectedIndex;
			if (sitemp > 0)
			{
				sitemp--;
				skinListBox1.SelectedIndex = sitemp;
				axPlayer1.Close();
				StreamReader sRead = File.OpenText(列表路径 + "\\" + skinListBox1.Text + ".list");
				string s = sRead.ReadLine();
				axPlayer1.Open(s);
				sRead.Close();
				if (File.Exists(Path.GetDirectoryName(s) + "\\" + Path.GetFileNameWithoutExtension(s) + ".lrc"))
				{
					lrc(Path.GetDirectoryName(s) + "\\" + Path.GetFileNameWithoutExtension(s) + ".lrc");
				}
			}
		}

		private void btnNext_Click(object sender, EventArgs e)
		{
			sitemp = skinListBox1.SelectedIndex;
			// Moves down one item when there is a selection and a next item, opening it directly
			// as btnPre_Click does.
			if (sitemp != -1 && sitemp < skinListBox1.Items.Count - 1)
			{
				sitemp++;
				skinListBox1.SelectedIndex = sitemp;
				axPlayer1.Close();
				StreamReader sRead = File.OpenText(列表路径 + "\\" + skinListBox1.Text + ".list");
				string s = sRead.ReadLine();
				axPlayer1.Open(s);
				sRead.Close();
				if (File.Exists(Path.GetDirectoryName(s) + "\\" + Path.GetFileNameWithoutExtension(s) + ".lrc"))
				{
					lrc(Path.GetDirectoryName(s) + "\\" + Path.GetFileNameWithoutExtension(s) + ".lrc");
				}
			}
		}

		/// <summary>
		/// Shows text in an HMessage window, passing the body through Tag; the size is set after
		/// Show, 381 wide by 243 high unless given.
		/// </summary>
		private void message(string str, string bt, int h = 243, int w = 381)
		{
			var messageForm = new HMessage
			{
				Text = "  " + bt,
				Tag = str
			};
			messageForm.Show();
			messageForm.Height = h;
			messageForm.Width = w;
		}

		/// <summary>
		/// Shows or hides the bottom control band; the title bar and list toggle are left alone.
		/// timer1_Tick calls it only in fullscreen.
		/// </summary>
		private void setqpkj(bool show)
		{
			if (show)
			{
				button2.Visible = true;
				button3.Visible = true;
				button4.Visible = true;
				button5.Visible = true;
				button6.Visible = true;
				button7.Visible = true;
				button11.Visible = true;
				button12.Visible = true;
				button13.Visible = true;
				button14.Visible = true;
				skinTrackBar1.Visible = true;
				skinTrackBar2.Visible = true;
				label8.Visible = true;
				label9.Visible = true;
				label10.Visible = true;
			}
			else
			{
				button2.Visible = false;
				button3.Visible = false;
				button4.Visible = false;
				button5.Visible = false;
				button6.Visible = false;
				button7.Visible = false;
				button11.Visible = false;
				button12.Visible = false;
				button13.Visible = false;
				button14.Visible = false;
				skinTrackBar1.Visible = false;
				skinTrackBar2.Visible = false;
				label8.Visible = false;
				label9.Visible = false;
				label10.Visible = false;
			}
		}

		private void axPlayer1_OnMessage(object sender, _IPlayerEvents_OnMessageEvent e)
		{
			// Mouse messages from the player: 0x0201 (left button down) toggles play when
			// Click_pause is set and media is loaded, and 0x0205 (right button up) shows the
			// second context menu at the pointer.
			switch (e.nMessage)
			{
				case 0x0201:
					if (Properties.Settings.Default.Click_pause && axPlayer1.GetDuration() != 0)
					{
						if (playing)
						{
							button2.Image = Properties.Resources._21;
							btnPlayPause.Icon = Icon.FromHandle(Properties.Resources.Play.GetHicon());
							axPlayer1.Pause();
							playing = false;
						}
						else
						{
							button2.Image = Properties.Resources._4;
							btnPlayPause.Icon = Icon.FromHandle(Properties.Resources.Pause.GetHicon());
							axPlayer1.Play();
							playing = true;
						}
					}
					break;

				case 0x0205:
					skinContextMenuStrip2.Show(MousePosition);
					break;
			}
		}

		/// <summary>
		/// Shrinks the list in steps of 10 pixels from its current width; from 270 that is 28 steps
		/// ending at 0, where lvt hides it.
		/// </summary>
		private void listvfalse()
		{
			for (int i = skinListBox1.Width; i >= 0; i -= 10)
			{
				if (skinListBox1.InvokeRequired)
				{
					Invoke(new Delegate(lvt), new object[] { i, false });
				}
				else
				{
					lvt(i, false);
				}

				Delay(1);
			}
		}

		private void listvtrue()
		{
			// Grows the list from 0 to 270 pixels in 10-pixel steps, 28 calls to lvt.
			for (int i = 0; i <= 270; i += 10)
			{
				if (skinListBox1.InvokeRequired)
				{
					Invoke(new Delegate(lvt), new object[] { i, true });
				}
				else
				{
					lvt(i, true);
				}

				Delay(1);
			}
		}

		private void button12_Click(object sender, EventArgs e)
		{
			频谱加载();
		}

		private void button13_Click(object sender, EventArgs e)
		{
			var setting = new Setting(this);
			setting.Show();
		}

		private void button12_MouseEnter(object sender, EventArgs e)
		{
			button12.Image = Properties.Resources._28;
		}

		private void button12_MouseLeave(object sender, EventArgs e)
		{
			button12.Image = Properties.Resources._26;
		}

		private void button13_MouseEnter(object sender, EventArgs e)
		{
			button13.Image = Properties.Resources._29;
		}

		private void button13_MouseLeave(object sender, EventArgs e)
		{
			button13.Image = Properties.Resources._27;
		}

		private void button14_Click(object sender, EventArgs e)
		{
			// Cycles play order 0 -> 1 -> 2 -> 0 and stores it in settings, which are saved on
			// close.
			playorder = ++playorder % 3;
			Properties.Settings.Default.playorder = playorder;
			switch (playorder)
			{
				case 0:
					button14.Image = Properties.Resources.List_order;
					break;

				case 1:
					button14.Image = Properties.Resources.Loop_order;
					break;

				case 2:
					button14.Image = Properties.Resources.Random_order;
					break;
			}
		}

		/// <summary>
		/// Same key handling as axPlayer1_PreviewKeyDown: Escape restores the windowed layout in
		/// fullscreen, Space toggles play, Left/Right seek 10 seconds.
		/// </summary>
		private void pictureBox1_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
		{
			if (e.KeyCode.ToString() == "Escape" && axPlayer1.Top == 0)
			{
				WindowState = FormWindowState.Normal;
				MaximizedBounds = Screen.PrimaryScreen.WorkingArea;
				maximize = false;
				axPlayer1.Width = Width - 2;
				axPlayer1.Height = Height - 90;
				axPlayer1.Left = 1;
				axPlayer1.Top = 28;

				button1.Visible = true;
				button2.Visible = true;
				button3.Visible = true;
				button4.Visible = true;
				button5.Visible = true;
				button6.Visible = true;
				button7.Visible = true;
				button8.Visible = true;
				button9.Visible = true;
				button10.Visible = true;
				button11.Visible = true;

				button12.Visible = true;
				button13.Visible = true;
				button14.Visible = true;

				label1.Visible = true;
				label2.Visible = true;
				label3.Visible = true;
				label4.Visible = true;
				label5.Visible = true;
				label6.Visible = true;
				label7.Visible = true;
				label8.Visible = true;
				label9.Visible = true;
				skinTrackBar1.Visible = true;
				skinTrackBar2.Visible = true;
				label10.Visible = true;
			}
			if (e.KeyCode.ToString() == "Space" && axPlayer1.GetDuration() != 0)
			{
				if (playing)
				{
					button2.Image = Properties.Resources._21;
					btnPlayPause.Icon = Icon.FromHandle(Properties.Resources.Play.GetHicon());
					axPlayer1.Pause();
					playing = false;
				}
				else
				{
					button2.Image = Properties.Resources._4;
					btnPlayPause.Icon = Icon.FromHandle(Properties.Resources.Pause.GetHicon());
					axPlayer1.Play();
					playing = true;
				}
			}
			if (e.KeyCode.ToString() == "Left")
			{
				if (axPlayer1.GetPosition() - 10000 > -1)
				{
					axPlayer1.SetPosition(axPlayer1.GetPosition() - 10000);
				}
				else
				{
					axPlayer1.SetPosition(0);
				}
			}
			if (e.KeyCode.ToString() == "Right")
			{
				if (axPlayer1.GetPosition() + 10000 < axPlayer1.GetDuration() + 1)
				{
					axPlayer1.SetPosition(axPlayer1.GetPosition() + 10000);
				}
				else
				{
					axPlayer1.SetPosition(axPlayer1.GetDuration());
				}
			}
		}

		private void 打开文件ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using var od = new OpenFileDialog();
			od.Filter = filter;
			od.Multiselect = false;
			if (od.ShowDialog() == DialogResult.OK)
			{
				axPlayer1.Close();
				axPlayer1.Open(od.FileName);
				if (File.Exists(Path.GetDirectoryName(od.FileName) + "\\" + Path.GetFileNameWithoutExtension(od.FileName) + ".lrc"))
				{
					lrc(Path.GetDirectoryName(od.FileName) + "\\" + Path.GetFileNameWithoutExtension(od.FileName) + ".lrc");
				}
			}
		}

		private void toolStripMenuItem2_Click(object sender, EventArgs e)
		{
			var setting = new Setting(this);
			setting.Show();
		}

		private void 打开BTToolStripMenuItem_Click(object sender, EventArgs e)
		{
			using var od = new OpenFileDialog();
			od.Filter = "BT种子文件|*.torrent";
			od.Multiselect = false;
			if (od.ShowDialog() == DialogResult.OK)
			{
				// A Torrent is built from the chosen file, and the player is then given the
				// .torrent path itself to open.
				var torrent = new Torrent(od.FileName);
				axPlayer1.Close();
				axPlayer1.Open(od.FileName);
			}
		}

		private void 打开urlToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string s = Interaction.InputBox("", "输入url地址", "", -1, -1);
			// Blank or whitespace-only input is ignored; anything else is passed to the player as
			// is.
			if (s.Trim() != "")
			{
				axPlayer1.Close();
				axPlayer1.Open(s);
			}
		}

		private void toolStripMenuItem3_Click(object sender, EventArgs e)
		{
			using var od = new SaveFileDialog();
			od.Filter = "图片文件|*.jpg";
			if (od.ShowDialog() == DialogResult.OK)
			{
				// The chosen .jpg path is handed to the player through config 702.
				axPlayer1.SetConfig(702, od.FileName);
			}
		}

		/// <summary>
		/// Sets one slide step: the list is kept flush with the right edge and button8 just left of
		/// it. At Width 934 and width 270, the list sits at 663 and button8 at 628.
		/// </summary>
		private void lvt(int width, bool show)
		{
			skinListBox1.Visible = true;
			skinListBox1.Width = width;
			skinListBox1.Left = Width - skinListBox1.Width - 1;

			button8.Left = Width - skinListBox1.Width - button8.Width - 1;
			if (show)
				skinListBox1.Visible = true;
			else
			{
				// While hiding, the list becomes invisible only once its width reaches 0.
				if (skinListBox1.Width == 0)
					skinListBox1.Visible = false;
			}
		}
	}
}
