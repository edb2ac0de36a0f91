using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Telmelia.Tests
{
	public class SpectrumTests : FormTest
	{
		[Fact]
		public void TheHighestBarHoldsTheToneWhilePlayingAndClosingEndsSpectrumyes()
		{
			Start(Wav("tone.wav", 5, 3000, 44100));
			Until(() => Form.Spectrumstatus == 5 && Form.pos > 300);
			Raise("button12_Click");
			Spectrum window = Application.OpenForms.OfType<Spectrum>().Last();
			Assert.True(Form.Spectrumyes);
			float[] bars = Get<float[]>(window, "bars");
			Until(() => bars.Max() > 0);
			// 2048 samples at 44100 Hz give bins of 21.5 Hz, 16 to a bar: 3000 Hz is bin 139, in bar 8.
			Assert.Equal(8, Array.IndexOf(bars, bars.Max()));

			// A file: URL is read as its local path; a video is not read, and the old bars go.
			Answer(new Uri(Wav("high.wav", 5, 6000, 44100)).AbsoluteUri);
			Raise("打开urlToolStripMenuItem_Click");
			Until(() => Array.IndexOf(bars, bars.Max()) == 17);
			ChooseFile(Avi("clip.avi", 320, 240, 3));
			Raise("button7_Click");
			Until(() => Form.Spectrumstatus == 5 && bars.Max() == 0);
			window.Close();
			Assert.False(Form.Spectrumyes);
		}
	}
}
