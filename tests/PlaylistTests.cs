/*
 * Tests the playlist skinListBox1. Each item stands for a .list file in ListDir, named after the
 * item, whose first line is the media path. Item creates a WAV and its list file; Names reads the
 * item texts in order.
 */
using CCWin.SkinControl;
using Microsoft.WindowsAPICodePack.Taskbar;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace Telmelia.Tests
{
	public class PlaylistTests : FormTest
	{
		private SkinListBox List => Control<SkinListBox>("skinListBox1");

		private string[] Names => Enumerable.Range(0, List.Items.Count).Select(i => List.Items[i].Text).ToArray();

		private string ListFile(string name) => Path.Combine(ListDir, name + ".list");

		private string Item(string name, double seconds = 3)
		{
			Directory.CreateDirectory(ListDir);
			string media = Wav(name + ".wav", seconds);
			File.WriteAllText(ListFile(name), media + "\n");
			return media;
		}

		[Fact]
		public void AddAndDropWriteAListFileAndASortedItemForEachFile()
		{
			string c = Wav("c.wav", 1), a = Wav("a.wav", 1), b = Wav("b.wav", 1);
			Start();
			// Two quoted paths in one dialog answer add two items.
			ChooseFile($"\"{c}\" \"{a}\"");
			Raise("添加ToolStripMenuItem_Click");
			Call(Form, "skinListBox1_DragDrop", List, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { b }), 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
			// Items are sorted by name no matter whether they came from the menu (c, a) or a drop
			// (b).
			Assert.Equal(new[] { "a", "b", "c" }, Names);
			Assert.Equal(a, File.ReadLines(ListFile("a")).First());
			Assert.Equal(b, File.ReadLines(ListFile("b")).First());
		}

		[Fact]
		public void SelectingAnItemPlaysItsFileAndShowsTheItemEntries()
		{
			string a = Item("a");
			Start();
			var delete = Control<ToolStripMenuItem>("删除ToolStripMenuItem");
			// Delete is hidden until an item is selected, and hidden again when the selection is
			// cleared.
			Assert.False(delete.Available);
			List.SelectedIndex = 0;
			Until(() => Form.axPlayer1.GetConfig(4) == a && Form.Spectrumstatus == 5);
			Assert.True(delete.Available && Control<ToolStripMenuItem>("属性ToolStripMenuItem").Available);
			List.SelectedIndex = -1;
			Assert.False(delete.Available);
		}

		[Fact]
		public void DeleteAndRenameChangeTheItemAndItsListFile()
		{
			Item("a");
			string b = Item("b");
			Start();
			List.SelectedIndex = 0;
			Raise("删除ToolStripMenuItem_Click");
			Assert.Equal(new[] { "b" }, Names);
			Assert.False(File.Exists(ListFile("a")));

			List.SelectedIndex = 0;
			// A null answer and the item's own name both leave the list unchanged. A new name
			// renames the item and moves its list file.
			Answer(null);
			Raise("修改此项ToolStripMenuItem_Click");
			Answer("b");
			Raise("修改此项ToolStripMenuItem_Click");
			Assert.Equal(new[] { "b" }, Names);
			Answer("z");
			Raise("修改此项ToolStripMenuItem_Click");
			Assert.Equal(new[] { "z" }, Names);
			Assert.False(File.Exists(ListFile("b")));
			Assert.Equal(b, File.ReadLines(ListFile("z")).First());
		}

		[Fact]
		public void PropertiesShowTheTagsAndDetailsOfTheItemFile()
		{
			string song = Item("song", 2);
			using (TagLib.File file = TagLib.File.Create(song))
			{
				file.Tag.Title = "Night";
				file.Tag.Performers = new[] { "Ann" };
				file.Tag.Album = "Blue";
				file.Save();
			}
			Start();
			List.SelectedIndex = 0;
			Raise("属性ToolStripMenuItem_Click");
			HMessage window = Application.OpenForms.OfType<HMessage>().Last();
			Assert.Equal("  媒体属性", window.Text);
			// The message lines are joined by "\n\r", the form HMessage expects.
			Assert.StartsWith("名称: Night\n\r艺术家: Ann\n\r专辑: Blue\n\r时长: 00:00:02\n\r大小: 86.", (string)window.Tag);
			Assert.EndsWith("\n\r比特率: 353kbps\n\r备注: 未知", (string)window.Tag);
			// HMessage turns each "\n\r" into Environment.NewLine in its body label.
			Assert.Contains("艺术家: Ann" + System.Environment.NewLine + "专辑: Blue", window.Controls.OfType<Label>().Select(label => label.Text).First());
			// The window's only button is the ×, which closes it.
			window.Controls.OfType<Button>().Single().PerformClick();
			Assert.DoesNotContain(window, Application.OpenForms.OfType<HMessage>());
		}

		[Fact]
		public void PreviousAndNextStepOneItemWithoutWrappingAround()
		{
			string a = Item("a"), b = Item("b");
			Start();
			// Next with nothing selected keeps −1. Previous at the first item and Next at the last
			// both stay put, with no wrap-around.
			Raise("btnNext_Click");
			Assert.Equal(-1, List.SelectedIndex);
			List.SelectedIndex = 0;
			Raise("btnPre_Click");
			Assert.Equal(0, List.SelectedIndex);
			Raise("btnNext_Click");
			Raise("btnNext_Click");
			Assert.Equal(1, List.SelectedIndex);
			Until(() => Form.axPlayer1.GetConfig(4) == b && Form.Spectrumstatus == 5);
			Raise("btnPre_Click");
			Assert.Equal(0, List.SelectedIndex);
			Until(() => Form.axPlayer1.GetConfig(4) == a && Form.Spectrumstatus == 5);
		}

		[Fact]
		public void TheNextStartListsTheItemsAndGivesTheJumpListALinkForEach()
		{
			string a = Wav("a.wav", 1);
			Start();
			ChooseFile(a);
			Raise("添加ToolStripMenuItem_Click");
			// The second Start rebuilds the list from the list files and gives the jump list one
			// category, with one link per item: the title is the item name and the arguments are
			// the media path.
			Start();
			Assert.Equal(new[] { "a" }, Names);
			JumpListLink link = JumpList.Shown.Categories.Single().Links.Single();
			Assert.Equal(("a", a), (link.Title, link.Arguments));
		}
	}
}
