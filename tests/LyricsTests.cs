/*
 * Tests Form1's lyrics: how Lrc.InitLrc parses a file, and what the "lrcshow" label shows as
 * playback moves on, jumps on a seek, and stops when the media closes. Song writes song.lrc into
 * Dir before creating a WAV of the given length there.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CCWin.SkinControl;
using Xunit;

namespace Telmelia.Tests
{
	public class LyricsTests : FormTest
	{
		private Label Lyric => Control<Label>("lrcshow");

		private string Song(double seconds, string lyrics)
		{
			File.WriteAllText(Path.Combine(Dir, "song.lrc"), lyrics);
			return Wav("song.wav", seconds);
		}

		[Fact]
		public void InitLrcReadsEveryTimeTagOfALineInTimeOrderAndNothingElse()
		{
			string path = Path.Combine(Dir, "a.lrc");
			// The file has a byte order mark, metadata and offset tags, one line with two time
			// tags, a blank line and an untimed line.
			File.WriteAllText(path, "[00:05]前奏\n[ti:T]\n[offset:+500]\n[00:12.00][01:30.00]chorus\n[01:23.50]verse\n\nno time\n", new UTF8Encoding(true));
			var words = Lrc.InitLrc(path).LrcWord.Select(word => (word.Key, word.Value));
			// The tags, the untimed line and the offset add nothing: 00:05 stays 5.0. 01:23.50 is
			// 83.5 s and 01:30.00 is 90 s, so "chorus" appears once for each of its tags, in time
			// order.
			Assert.Equal(new[] { (5.0, "前奏"), (12.0, "chorus"), (83.5, "verse"), (90.0, "chorus") }, words);
		}

		[Fact]
		public void LinesShowOnTheirSecondAndClosingTheMediaClearsThem()
		{
			Start(Song(3, "[ti:Song]\n[00:01.20]one\n[00:02.00]two\n"));
			var shown = new List<string>();
			Lyric.TextChanged += (sender, e) => shown.Add(Lyric.Text);
			Until(() => Lyric.Text == "two");
			Assert.Equal(new[] { "one", "two" }, shown);
			Assert.True(Lyric.Visible);
			Raise("button5_Click");
			Assert.False(Lyric.Visible);
			Assert.Empty(Get<List<string>>(Form, "lrctxtstr"));
		}

		[Fact]
		public void AClickOnTheSeekBarShowsTheLineOfTheNewTimeAndTheLaterLinesFollow()
		{
			Start(Song(8, "[00:01.00]one\n[00:04.50]two\n[00:05.00]three\n[00:06.00]four\n"));
			Until(() => Lyric.Text == "one");
			var seek = Control<SkinTrackBar>("skinTrackBar1");
			// The click lands at seven tenths of the bar: 5.6 s of 8.
			Call(seek, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, seek.Width * 7 / 10, 3, 0));
			// 5.6 s falls after 5.00 and before 6.00, so "three" must show at once, with no
			// waiting.
			Assert.Equal("three", Lyric.Text);
			Until(() => Lyric.Text == "four");
		}

		[Fact]
		public void ALyricFileWithoutLyricLinesLeavesTheLyricsHidden()
		{
			Start(Song(3, "[ti:Nothing]\n[ar:Nobody]\nplain text\n"));
			// pos is in milliseconds, so this waits until 1.2 s into the 3-second song.
			Until(() => Form.pos > 1200);
			Assert.False(Lyric.Visible);
		}
	}
}
