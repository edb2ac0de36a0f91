/*
 * Builds a settings dialog entirely in code. The constructor copies Properties.Settings.Default
 * into one control per setting and lays them out in 32-pixel rows through AddRow and AddButton.
 * Both methods place controls from the shared rows counter, so they must be called in
 * top-to-bottom order. Ok_Click writes the values back and saves them, then passes the picture and
 * speed values to form1.axPlayer1 through SetConfig and closes; Cancel only closes.
 */
using AxAPlayer3Lib;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Telmelia
{
	/// <summary>
	/// Edits the settings that Form1 reads. OK saves them and applies the player's at once; Cancel changes
	/// nothing. Each editing control is named after its setting.
	/// </summary>
	public class Setting : Form
	{
		private readonly Form1 form1;
		/// <summary>
		/// Shown in whole seconds from 0 to 600; the setting itself is kept in milliseconds.
		/// </summary>
		private readonly NumericUpDown rewind = Number("Rewind", 0, 600, 0);
		private readonly NumericUpDown fastForward = Number("Fast_forward", 0, 600, 0);
		private readonly CheckBox minimizePause = new CheckBox { Name = "Minimize_pause", Text = "最小化时暂停" };
		private readonly CheckBox clickPause = new CheckBox { Name = "Click_pause", Text = "单击画面暂停" };
		/// <summary>
		/// Ranges from 0.25 to 4. Because it has two decimal places, Number gives it a step of
		/// 0.25.
		/// </summary>
		private readonly NumericUpDown playspeed = Number("playspeed", 0.25m, 4, 2);
		/// <summary>
		/// "no" tells Ok_Click to send the player the value it reads from GetConfig(203) instead of
		/// a ratio.
		/// </summary>
		private readonly ComboBox proportion = new ComboBox { Name = "proportion", Items = { "no", "4:3", "16:9" } };
		private readonly NumericUpDown brightness = Number("brightness", -100, 100, 0);
		private readonly NumericUpDown contrast = Number("contrast", -100, 100, 0);
		private readonly NumericUpDown saturation = Number("saturation", -100, 100, 0);
		private readonly NumericUpDown hue = Number("hue", -100, 100, 0);
		/// <summary>
		/// This label is the editor for both the lyric font and the lyric colour: OK saves its Font
		/// and ForeColor.
		/// </summary>
		private readonly Label lrcSample = new Label { Name = "lrcfont", Text = "歌词", TextAlign = ContentAlignment.MiddleCenter };
		/// <summary>
		/// The number of 32-pixel rows used so far. The next row starts at y = 40 + rows × 32.
		/// </summary>
		private int rows;

		public Setting(Form1 form1)
		{
			this.form1 = form1;
			Properties.Settings settings = Properties.Settings.Default;
			// 5000 ms shows as 5. NumericUpDown throws when Value is outside Minimum..Maximum, so
			// every stored value must lie within its control's range.
			rewind.Value = settings.Rewind / 1000m;
			fastForward.Value = settings.Fast_forward / 1000m;
			minimizePause.Checked = settings.Minimize_pause;
			clickPause.Checked = settings.Click_pause;
			playspeed.Value = (decimal)settings.playspeed;
			proportion.Text = settings.proportion;
			brightness.Value = settings.brightness;
			contrast.Value = settings.contrast;
			saturation.Value = settings.saturation;
			hue.Value = settings.hue;
			lrcSample.Font = settings.lrcfont;
			lrcSample.ForeColor = settings.lrccolor;

			// This 28-pixel title strip is why the first row starts at y 40.
			Controls.Add(new Label
			{
				BackColor = Color.FromArgb(64, 64, 64),
				Dock = DockStyle.Top,
				Height = 28,
				Text = "  设置",
				TextAlign = ContentAlignment.MiddleLeft
			});
			AddRow("快退(秒)", rewind);
			AddRow("快进(秒)", fastForward);
			AddRow("", minimizePause);
			AddRow("", clickPause);
			AddRow("播放速度", playspeed);
			AddRow("画面比例", proportion);
			AddRow("亮度", brightness);
			AddRow("对比度", contrast);
			AddRow("饱和度", saturation);
			AddRow("色调", hue);
			AddRow("歌词", lrcSample);
			// The sample is as tall as the lyric font needs, over as many rows as that takes.
			lrcSample.Height = Math.Max(lrcSample.Height, lrcSample.PreferredHeight);
			// Adds whole rows for any height beyond the one row AddRow already counted. A height
			// of 26 gives 31/32 = 0 extra rows; a height of 60 gives 65/32 = 2, so the buttons
			// start 96 px below the sample's top.
			rows += (lrcSample.Height + 5) / 32;
			// AddButton does not advance rows, so the font and colour buttons share one row at x
			// 110 and x 200. The rows++ below moves past that row.
			Button font = AddButton("字体", 110);
			font.Click += (sender, e) =>
			{
				// The dialog opens on the current sample font. Cancel leaves the sample unchanged.
				using var dialog = new FontDialog { Font = lrcSample.Font };
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					lrcSample.Font = dialog.Font;
				}
			};
			Button color = AddButton("颜色", 200);
			color.Click += (sender, e) =>
			{
				using var dialog = new ColorDialog { Color = lrcSample.ForeColor };
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					lrcSample.ForeColor = dialog.Color;
				}
			};
			rows++;
			AddButton("确定", 110).Click += Ok_Click;
			AddButton("取消", 200).Click += (sender, e) => Close();
			// This counts the OK/Cancel row. With no extra sample rows, rows ends at 13 and the
			// client height is 50 + 13 × 32 = 466.
			rows++;

			BackColor = Color.FromArgb(45, 45, 45);
			ClientSize = new Size(300, 50 + rows * 32);
			Font = new Font("微软雅黑", 9F, FontStyle.Regular, GraphicsUnit.Point, 134);
			ForeColor = Color.White;
			FormBorderStyle = FormBorderStyle.None;
			StartPosition = FormStartPosition.CenterScreen;
			Text = "设置";
		}

		/// <summary>
		/// Whole-number fields step by 1, and fields with decimals step by 0.25.
		/// </summary>
		private static NumericUpDown Number(string name, decimal minimum, decimal maximum, int decimalPlaces) => new NumericUpDown
		{
			Name = name,
			Minimum = minimum,
			Maximum = maximum,
			DecimalPlaces = decimalPlaces,
			Increment = decimalPlaces == 0 ? 1 : 0.25m
		};

		private void AddRow(string caption, Control control)
		{
			// The row index is read before it advances, so the third row (rows 2) has top 104. The
			// caption sits 3 px lower to line up with the 26-px control.
			int top = 40 + rows++ * 32;
			Controls.Add(new Label { Text = caption, Location = new Point(20, top + 3), AutoSize = true });
			control.SetBounds(110, top, 170, 26);
			Controls.Add(control);
		}

		/// <summary>
		/// Places a button on the current row without claiming it, so the caller must add to rows
		/// itself.
		/// </summary>
		private Button AddButton(string text, int left)
		{
			var button = new Button
			{
				BackColor = Color.FromArgb(64, 64, 64),
				FlatStyle = FlatStyle.Flat,
				Location = new Point(left, 40 + rows * 32),
				Size = new Size(80, 26),
				Text = text
			};
			button.FlatAppearance.BorderSize = 0;
			Controls.Add(button);
			return button;
		}

		private void Ok_Click(object sender, EventArgs e)
		{
			Properties.Settings settings = Properties.Settings.Default;
			// Seconds go back to milliseconds, so 7 becomes 7000.
			settings.Rewind = (int)(rewind.Value * 1000);
			settings.Fast_forward = (int)(fastForward.Value * 1000);
			settings.Minimize_pause = minimizePause.Checked;
			settings.Click_pause = clickPause.Checked;
			settings.playspeed = (double)playspeed.Value;
			settings.proportion = proportion.Text;
			settings.brightness = (int)brightness.Value;
			settings.contrast = (int)contrast.Value;
			settings.saturation = (int)saturation.Value;
			settings.hue = (int)hue.Value;
			settings.lrcfont = lrcSample.Font;
			settings.lrccolor = lrcSample.ForeColor;
			// Saved before the player is touched, so the stored values stay saved even if a
			// SetConfig call fails.
			settings.Save();

			AxPlayer player = form1.axPlayer1;
			// Each value reaches the player as a string, such as "-40" for hue.
			player.SetConfig(214, settings.brightness.ToString());
			player.SetConfig(215, settings.contrast.ToString());
			player.SetConfig(216, settings.saturation.ToString());
			player.SetConfig(217, settings.hue.ToString());
			// A speed of 1.5 is sent as "150".
			player.SetConfig(104, (settings.playspeed * 100).ToString());
			// Any other proportion text, such as "16:9", is passed through unchanged.
			player.SetConfig(204, settings.proportion == "no" ? player.GetConfig(203) : settings.proportion);
			Close();
		}
	}
}
