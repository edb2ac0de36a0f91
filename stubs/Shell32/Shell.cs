// Stand-in for Shell32, the Windows shell's folder details (a host): it answers the detail columns that the
// program asks for from the file itself, reading tags and media properties with TagLibSharp.
using System;
using System.IO;

namespace Shell32
{
	public class Shell
	{
		public Folder NameSpace(object dir) => new Folder(dir.ToString());
	}

	public class Folder
	{
		private readonly string path;

		internal Folder(string path)
		{
			this.path = path;
		}

		public FolderItem ParseName(string name) => new FolderItem(Path.Combine(path, name));

		/// <summary>
		/// Column 1 size, 9 type, 14 album, 20 artist, 21 title, 24 comment, 27 duration, 28 bit rate;
		/// "" where the file has no such value.
		/// </summary>
		public string GetDetailsOf(object item, int column)
		{
			var file = (FolderItem)item;
			if (column == 1)
			{
				return File.Exists(file.Path) ? (new FileInfo(file.Path).Length / 1024.0).ToString("0.0") + " KB" : "";
			}
			TagLib.File media;
			try
			{
				media = TagLib.File.Create(file.Path);
			}
			catch (Exception)
			{
				return "";
			}
			using (media)
			{
				string value = column switch
				{
					9 => media.Properties?.Description,
					14 => media.Tag.Album,
					20 => media.Tag.JoinedPerformers,
					21 => media.Tag.Title,
					24 => media.Tag.Comment,
					27 => media.Properties?.Duration > TimeSpan.Zero ? media.Properties.Duration.ToString(@"hh\:mm\:ss") : "",
					28 => media.Properties?.AudioBitrate > 0 ? media.Properties.AudioBitrate + "kbps" : "",
					_ => ""
				};
				return value ?? "";
			}
		}
	}

	public class FolderItem
	{
		internal FolderItem(string path)
		{
			Path = path;
		}

		public string Path { get; }
	}
}
