using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace Telmelia
{
	/// <summary>
	/// A lyric file: each lyric line as its time in seconds and its text, in ascending time.
	/// </summary>
	public class Lrc
	{
		private static readonly Regex TimeTag = new Regex(@"\[(\d+):(\d+(?:\.\d+)?)\]");

		public List<KeyValuePair<double, string>> LrcWord { get; private set; }

		/// <summary>
		/// Reads lines such as [01:23.50]text, where one line may carry several time tags. Tags such as
		/// [ti:] and [offset:], and lines with no time, are not lyric lines.
		/// </summary>
		public static Lrc InitLrc(string lrcPath)
		{
			var words = new List<KeyValuePair<double, string>>();
			foreach (string line in File.ReadAllLines(lrcPath, Encoding.UTF8))
			{
				int textStart = 0;
				var times = new List<double>();
				for (Match tag = TimeTag.Match(line); tag.Success && tag.Index == textStart; tag = tag.NextMatch())
				{
					times.Add(int.Parse(tag.Groups[1].Value) * 60 + double.Parse(tag.Groups[2].Value, CultureInfo.InvariantCulture));
					textStart = tag.Index + tag.Length;
				}
				string text = line.Substring(textStart).Trim();
				words.AddRange(times.Select(time => new KeyValuePair<double, string>(time, text)));
			}
			return new Lrc { LrcWord = words.OrderBy(word => word.Key).ToList() };
		}
	}
}
