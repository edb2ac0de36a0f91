// Replacement for XunleiHelper's Torrent: reads a .torrent file (bencode), and fails on a file that is not one.
using System;
using System.IO;
using System.Text;

namespace XunleiHelper
{
	public class Torrent
	{
		private readonly byte[] data;
		private int position;

		public Torrent(string fileName)
		{
			data = File.ReadAllBytes(fileName);
			if (data.Length == 0 || data[0] != 'd')
			{
				throw new InvalidDataException("A torrent file is a bencoded dictionary.");
			}
			position = 1;
			while (data[position] != 'e')
			{
				SkipString();
				Skip();
			}
		}

		/// <summary>
		/// Steps over one string: its length, a colon and that many bytes.
		/// </summary>
		private void SkipString()
		{
			int colon = Array.IndexOf(data, (byte)':', position);
			position = colon + 1 + int.Parse(Encoding.ASCII.GetString(data, position, colon - position));
		}

		/// <summary>
		/// Steps over one value: an integer, a list, a dictionary or a string.
		/// </summary>
		private void Skip()
		{
			switch ((char)data[position])
			{
				case 'i':
					position = Array.IndexOf(data, (byte)'e', position) + 1;
					break;

				case 'l':
				case 'd':
					position++;
					while (data[position] != 'e')
					{
						Skip();
					}
					position++;
					break;

				default:
					SkipString();
					break;
			}
		}
	}
}
