/*
 * Opens Form1's Setting window, first through button13 and then through toolStripMenuItem2. Edit
 * finds each editing control by the setting name Setting gives it. The test checks that OK saves,
 * sends the values to axPlayer1 and closes, that a later Start applies the saved values, and that
 * Cancel keeps them.
 */
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Telmelia.Tests
{
	public class SettingTests : FormTest
	{
		[Fact]
		public void OkSavesAndAppliesTheSettingsAndCancelKeepsThem()
		{
			Start();
			Raise("button13_Click");
			Setting window = Application.OpenForms.OfType<Setting>().Last();
			T Edit<T>(string name) => window.Controls.Find(name, true).OfType<T>().Single();
			Button ButtonWith(string text) => window.Controls.OfType<Button>().Single(button => button.Text == text);
			void Press(string text) => ButtonWith(text).PerformClick();
			// The lyric sample is tall enough for the default lyric font, and the buttons stand below it.
			Label sample = Edit<Label>("lrcfont");
			Assert.True(sample.Height >= sample.PreferredHeight && sample.Bottom < ButtonWith("字体").Top);
			Edit<NumericUpDown>("Rewind").Value = 7;
			Edit<NumericUpDown>("Fast_forward").Value = 9;
			Edit<CheckBox>("Minimize_pause").Checked = true;
			Edit<CheckBox>("Click_pause").Checked = false;
			Edit<NumericUpDown>("playspeed").Value = 1.5m;
			Edit<ComboBox>("proportion").Text = "16:9";
			Edit<NumericUpDown>("brightness").Value = 10;
			Edit<NumericUpDown>("contrast").Value = 20;
			Edit<NumericUpDown>("saturation").Value = 30;
			Edit<NumericUpDown>("hue").Value = -40;
			Edit<Label>("lrcfont").ForeColor = Color.Red;
			Press("确定");

			Properties.Settings settings = Properties.Settings.Default;
			// 7 and 9 seconds are stored as 7000 and 9000 ms.
			Assert.Equal((7000, 9000, true, false, 1.5, "16:9"), (settings.Rewind, settings.Fast_forward, settings.Minimize_pause, settings.Click_pause, settings.playspeed, settings.proportion));
			Assert.Equal(Color.Red.ToArgb(), settings.lrccolor.ToArgb());
			// The speed of 1.5 reaches the player as "150", and "16:9" passes through unchanged
			// because it is not "no".
			Assert.Equal(new[] { "10", "20", "30", "-40", "150", "16:9" }, new[] { 214, 215, 216, 217, 104, 204 }.Select(Form.axPlayer1.GetConfig));
			Assert.DoesNotContain(window, Application.OpenForms.OfType<Setting>());

			Start();
			// The new Form sends the saved hue to the player when it starts.
			Assert.Equal("-40", Form.axPlayer1.GetConfig(217));
			Raise("toolStripMenuItem2_Click");
			window = Application.OpenForms.OfType<Setting>().Last();
			Assert.Equal(7, Edit<NumericUpDown>("Rewind").Value);
			Edit<NumericUpDown>("Rewind").Value = 1;
			Press("取消");
			// The field showed 1 when Cancel was pressed, but the stored value stays 7000.
			Assert.Equal(7000, settings.Rewind);
		}
	}
}
