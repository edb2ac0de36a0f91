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
			window.Close();
			Assert.False(Form.Spectrumyes);
		}
	}
}
