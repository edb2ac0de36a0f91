// Stand-in for AxAPlayer3Lib, the APlayer ActiveX media engine (a Windows renderer). It plays no sound and
// decodes no picture: it reads a file's duration and video size with TagLibSharp, runs a playback clock,
// keeps its configs and raises the engine's events, so that the program's playback code runs.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.Windows.Forms;

namespace AxAPlayer3Lib
{
	public delegate void _IPlayerEvents_OnStateChangedEventHandler(object sender, _IPlayerEvents_OnStateChangedEvent e);

	public delegate void _IPlayerEvents_OnMessageEventHandler(object sender, _IPlayerEvents_OnMessageEvent e);

	public class _IPlayerEvents_OnStateChangedEvent
	{
		public int nOldState;
		public int nNewState;

		public _IPlayerEvents_OnStateChangedEvent(int nOldState, int nNewState)
		{
			this.nOldState = nOldState;
			this.nNewState = nNewState;
		}
	}

	public class _IPlayerEvents_OnMessageEvent
	{
		public int nMessage;
		public int wParam;
		public int lParam;

		public _IPlayerEvents_OnMessageEvent(int nMessage, int wParam, int lParam)
		{
			this.nMessage = nMessage;
			this.wParam = wParam;
			this.lParam = lParam;
		}
	}

	/// <summary>
	/// States: 0 ready, 1 opening, 3 paused, 5 playing, 6 closing. Times are in milliseconds. Config 4 is the
	/// opened address, 7 the reason of the last stop ("0" at the end of the media), 104 the speed in percent,
	/// 203 the video's own aspect, 612 a notice drawn over the picture, 702 saves the picture as a JPEG file.
	/// </summary>
	public class AxPlayer : Control, ISupportInitialize
	{
		private readonly Dictionary<int, string> config = new Dictionary<int, string>();
		private readonly Timer clock = new Timer { Interval = 50 };
		private readonly Stopwatch watch = new Stopwatch();
		private string pending;
		private int state;
		private int duration;
		private int position;
		private int videoWidth;
		private int videoHeight;
		private int volume = 100;

		public AxPlayer()
		{
			BackColor = Color.Black;
			clock.Tick += Clock_Tick;
		}

		public event _IPlayerEvents_OnStateChangedEventHandler OnStateChanged;

		public event _IPlayerEvents_OnMessageEventHandler OnMessage;

		public event EventHandler OnOpenSucceeded;

		public event EventHandler OnVideoSizeChanged;

		public AxHost.State OcxState { get; set; }

		/// <summary>
		/// The bitmap handle of the logo shown while nothing plays; kept, not drawn.
		/// </summary>
		public int CustomLogo { get; private set; }

		public void BeginInit()
		{
		}

		public void EndInit()
		{
		}

		/// <summary>
		/// Opens a local path or a file: URL once the message loop runs; anything it cannot read ends in state 0.
		/// </summary>
		public void Open(string url)
		{
			config[4] = url;
			pending = url;
			clock.Start();
		}

		public void Close()
		{
			pending = null;
			if (state != 0)
			{
				Stop("1");
			}
		}

		public void Play()
		{
			if (state == 3)
			{
				watch.Restart();
				SetState(5);
			}
		}

		public void Pause()
		{
			if (state == 5)
			{
				position = GetPosition();
				watch.Reset();
				SetState(3);
			}
		}

		public int GetDuration() => duration;

		public int GetPosition()
		{
			double speed = double.TryParse(GetConfig(104), NumberStyles.Float, CultureInfo.InvariantCulture, out double percent) ? percent : 100;
			return (int)Math.Min(duration, position + watch.ElapsedMilliseconds * speed / 100);
		}

		public void SetPosition(int nPosition)
		{
			position = Math.Max(0, Math.Min(duration, nPosition));
			if (watch.IsRunning)
			{
				watch.Restart();
			}
		}

		public int GetVolume() => volume;

		public void SetVolume(int nVolume)
		{
			volume = Math.Max(0, Math.Min(100, nVolume));
		}

		public string GetConfig(int nConfigId) => config.TryGetValue(nConfigId, out string value) ? value : "";

		public int SetConfig(int nConfigId, string strValue)
		{
			if (nConfigId == 104)
			{
				SetPosition(GetPosition());
			}
			config[nConfigId] = strValue;
			if (nConfigId == 702)
			{
				using var picture = new Bitmap(Math.Max(1, Width), Math.Max(1, Height));
				using (Graphics graphics = Graphics.FromImage(picture))
				{
					Draw(graphics);
				}
				picture.Save(strValue, ImageFormat.Jpeg);
			}
			Invalidate();
			return 0;
		}

		public int SetCustomLogo(int nLogo)
		{
			CustomLogo = nLogo;
			return 0;
		}

		public int GetVideoWidth() => videoWidth;

		public int GetVideoHeight() => videoHeight;

		/// <summary>
		/// The engine keeps the keys it is given while it has the focus, arrow keys included.
		/// </summary>
		protected override bool IsInputKey(Keys keyData) => true;

		protected override void OnPaint(PaintEventArgs e)
		{
			Draw(e.Graphics);
			base.OnPaint(e);
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			base.OnMouseDown(e);
			if (e.Button == MouseButtons.Left)
			{
				Focus();
				OnMessage?.Invoke(this, new _IPlayerEvents_OnMessageEvent(0x0201, 1, (e.Y << 16) | (e.X & 0xFFFF)));
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			base.OnMouseUp(e);
			if (e.Button == MouseButtons.Right)
			{
				OnMessage?.Invoke(this, new _IPlayerEvents_OnMessageEvent(0x0205, 0, (e.Y << 16) | (e.X & 0xFFFF)));
			}
		}

		private void Draw(Graphics graphics)
		{
			graphics.Clear(Color.Black);
			using var format = new StringFormat { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
			graphics.DrawString(GetConfig(612), Font, Brushes.White, ClientRectangle, format);
		}

		private void Clock_Tick(object sender, EventArgs e)
		{
			if (pending != null)
			{
				Load();
			}
			else if (state == 5 && GetPosition() >= duration)
			{
				Stop("0");
			}
		}

		private void Load()
		{
			string url = pending;
			pending = null;
			SetState(1);
			try
			{
				string path = url.StartsWith("file:", StringComparison.OrdinalIgnoreCase) ? new Uri(url).LocalPath : url;
				using var media = TagLib.File.Create(path);
				duration = (int)media.Properties.Duration.TotalMilliseconds;
				videoWidth = media.Properties.VideoWidth;
				videoHeight = media.Properties.VideoHeight;
			}
			catch (Exception)
			{
				clock.Stop();
				config[7] = "1";
				SetState(0);
				return;
			}
			int divisor = Gcd(videoWidth, videoHeight);
			config[203] = divisor == 0 ? "0" : videoWidth / divisor + ":" + videoHeight / divisor;
			position = 0;
			OnOpenSucceeded?.Invoke(this, EventArgs.Empty);
			if (videoWidth > 0 && videoHeight > 0)
			{
				OnVideoSizeChanged?.Invoke(this, EventArgs.Empty);
			}
			watch.Restart();
			SetState(5);
		}

		/// <summary>
		/// Closes what is open: state 6, then state 0 with config 7 set to the reason.
		/// </summary>
		private void Stop(string reason)
		{
			clock.Stop();
			watch.Reset();
			SetState(6);
			duration = position = videoWidth = videoHeight = 0;
			config[7] = reason;
			SetState(0);
		}

		private void SetState(int newState)
		{
			int oldState = state;
			state = newState;
			OnStateChanged?.Invoke(this, new _IPlayerEvents_OnStateChangedEvent(oldState, newState));
		}

		private static int Gcd(int a, int b) => b == 0 ? a : Gcd(b, a % b);
	}
}
