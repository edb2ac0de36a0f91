/*
 * A window that draws a 64-bar spectrum of the media Form1 is playing. A 50 ms timer does the
 * work, but only while form1.Spectrumstatus is 4 or 5. On each tick it reopens the file named in
 * Tag if Tag has changed, then reads 2048 frames at form1.pos, mixes them to mono, applies a
 * window and runs an FFT, and keeps the peak magnitude for each bar. Open sets up the reader state
 * that Timer_Tick shares: source, channels and readAt. OnPaint maps the bars to heights on a
 * decibel scale. The constructor sets form1.Spectrumyes and OnFormClosed clears it.
 */
using NAudio.Dsp;
using NAudio.Wave;
using NLayer;
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace Telmelia
{
	/// <summary>
	/// Draws the spectrum of the media that Form1 plays. Tag is the media path; while Form1's player state
	/// is 4 or 5 a block of samples at Form1's position goes through an FFT and its magnitudes become bars.
	/// WAV and MP3 files, by path or file: URL, are read; another format or address draws no bars.
	/// </summary>
	public class Spectrum : Form
	{
		private const int Log2BlockSize = 11;
		private const int BlockSize = 1 << Log2BlockSize;
		private const int BarCount = 64;
		/// <summary>
		/// 2048 / 2 / 64 = 16 bins per bar. Only the lower half of the FFT output is drawn.
		/// </summary>
		private const int BinsPerBar = BlockSize / 2 / BarCount;

		private readonly Form1 form1;
		private readonly Timer timer = new Timer { Interval = 50 };
		private readonly float[] bars = new float[BarCount];
		/// <summary>
		/// Holds the last Tag that was tried, even when opening it failed or gave nothing, so the
		/// same path is not reopened on every tick.
		/// </summary>
		private string openedPath;
		private IDisposable source;
		private int channels;
		/// <summary>
		/// Seeks to a time, fills the buffer with interleaved float samples, and returns how many
		/// floats it read.
		/// </summary>
		private Func<TimeSpan, float[], int> readAt;

		public Spectrum(Form1 form1)
		{
			this.form1 = form1;
			form1.Spectrumyes = true;
			BackColor = Color.FromArgb(45, 45, 45);
			ClientSize = new Size(512, 200);
			DoubleBuffered = true;
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			Text = "频谱";
			timer.Tick += Timer_Tick;
			timer.Start();
		}

		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			timer.Stop();
			source?.Dispose();
			form1.Spectrumyes = false;
			base.OnFormClosed(e);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			float width = (float)ClientSize.Width / BarCount;
			using var brush = new SolidBrush(Color.FromArgb(105, 200, 254));
			for (int i = 0; i < BarCount; i++)
			{
				// -90 dB and below draw nothing; 0 dB fills the height.
				double level = bars[i] > 0 ? Math.Max(0, 1 + 20 * Math.Log10(bars[i]) / 90) : 0;
				// A magnitude of 0.1 is −20 dB, which gives 1 − 20/90 ≈ 0.78 of the height; 0.001
				// is −60 dB, which gives about 0.33.
				float height = (float)Math.Min(1, level) * ClientSize.Height;
				// Each bar leaves a 1-pixel gap on each side.
				e.Graphics.FillRectangle(brush, i * width + 1, ClientSize.Height - height, width - 2, height);
			}
		}

		private void Timer_Tick(object sender, EventArgs e)
		{
			if (form1.Spectrumstatus != 4 && form1.Spectrumstatus != 5)
			{
				return;
			}
			if (Tag?.ToString() != openedPath)
			{
				Open(Tag?.ToString());
			}
			if (readAt == null)
			{
				return;
			}
			// Sized for BlockSize frames of interleaved channels, so stereo needs 4096 floats.
			var samples = new float[BlockSize * channels];
			// Converts floats to whole frames. A short read near the end of the file leaves the
			// rest of the FFT input at zero.
			int frames = readAt(TimeSpan.FromMilliseconds(form1.pos), samples) / channels;
			var fft = new Complex[BlockSize];
			for (int i = 0; i < frames; i++)
			{
				float sum = 0;
				for (int c = 0; c < channels; c++)
				{
					sum += samples[i * channels + c];
				}
				// Averages the channels to one value per frame and applies a Hamming window over
				// the full 2048 points, even when fewer frames were read.
				fft[i].X = (float)(sum / channels * FastFourierTransform.HammingWindow(i, BlockSize));
			}
			// Runs a forward transform, in place, over 2^11 points.
			FastFourierTransform.FFT(true, Log2BlockSize, fft);
			for (int bar = 0; bar < BarCount; bar++)
			{
				bars[bar] = 0;
				for (int bin = bar * BinsPerBar; bin < (bar + 1) * BinsPerBar; bin++)
				{
					// A bar takes the largest magnitude among its 16 bins. Bar 0 covers bins 0 to
					// 15, including the DC bin.
					bars[bar] = Math.Max(bars[bar], (float)Math.Sqrt(fft[bin].X * fft[bin].X + fft[bin].Y * fft[bin].Y));
				}
			}
			Invalidate();
		}

		private void Open(string path)
		{
			// The old reader is released and all state cleared first, so a failed or unsupported
			// open leaves readAt null and the bars empty.
			source?.Dispose();
			source = null;
			readAt = null;
			openedPath = path;
			Array.Clear(bars, 0, BarCount);
			Invalidate();
			// A file: URL becomes a local path. Any other address stays as it is and then fails
			// File.Exists.
			if (Uri.TryCreate(path, UriKind.Absolute, out Uri uri) && uri.IsFile)
			{
				path = uri.LocalPath;
			}
			// A missing file or a null path gives "", which matches no case. The extension is
			// lowercased, so ".MP3" is also read.
			switch (File.Exists(path) ? Path.GetExtension(path).ToLowerInvariant() : "")
			{
				case ".wav":
					var wave = new WaveFileReader(path);
					ISampleProvider provider = wave.ToSampleProvider();
					source = wave;
					channels = wave.WaveFormat.Channels;
					readAt = (time, buffer) =>
					{
						// Seeks by setting CurrentTime, then reads floats through the sample
						// provider.
						wave.CurrentTime = time;
						return provider.Read(buffer, 0, buffer.Length);
					};
					break;

				case ".mp3":
					var mpeg = new MpegFile(path);
					source = mpeg;
					channels = mpeg.Channels;
					readAt = (time, buffer) =>
					{
						mpeg.Time = time;
						return mpeg.ReadSamples(buffer, 0, buffer.Length);
					};
					break;
			}
		}
	}
}
