/*
 * Tests that the BT and URL menu items pass the chosen torrent file or the typed address to
 * axPlayer1, and reads it back through GetConfig(4).
 */
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace Telmelia.Tests
{
	public class OpenAddressTests : FormTest
	{
		[Fact]
		public void OpenBtHandsTheTorrentFileNotItsTrackerToThePlayer()
		{
			string torrent = Path.Combine(Dir, "a.torrent");
			// The torrent names a tracker on localhost, but the player must receive the file's own
			// path.
			File.WriteAllText(torrent, "d1:ald1:xi-3eel2:abee8:announce25:http://localhost:6969/ann4:infod6:lengthi5e4:name3:abcee");
			Start();
			ChooseFile(torrent);
			Control<ToolStripMenuItem>("打开BTToolStripMenuItem").PerformClick();
			Assert.Equal(torrent, Form.axPlayer1.GetConfig(4));
		}

		[Fact]
		public void OpenUrlHandsTheTypedAddressToThePlayerAndIgnoresBlankInput()
		{
			Start();
			// Input of only spaces must leave the player with no address.
			Answer("   ");
			Raise("打开urlToolStripMenuItem_Click");
			Assert.Equal("", Form.axPlayer1.GetConfig(4));
			Answer("http://localhost:8080/live.flv");
			Raise("打开urlToolStripMenuItem_Click");
			Assert.Equal("http://localhost:8080/live.flv", Form.axPlayer1.GetConfig(4));
		}
	}
}
