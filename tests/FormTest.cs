using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Telmelia.Tests
{
	/// <summary>
	/// Runs Form1 as the program does, on settings reset to their defaults and a list folder of the test's
	/// own. Form1's handlers and controls are private, so they are reached by name.
	/// </summary>
	public abstract class FormTest : IDisposable
	{
		private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

		protected readonly string Dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "telmelia-" + Guid.NewGuid().ToString("N"))).FullName;
		protected Form1 Form;

		protected FormTest()
		{
			Properties.Settings.Default.Reset();
		}

		protected string ListDir => Path.Combine(Dir, "list");

		protected Form1 Start(params string[] args)
		{
			Form = new Form1(args);
			typeof(Form1).GetField("列表路径", Members).SetValue(Form, ListDir);
			Form.Show();
			Pump(100);
			return Form;
		}

		public void Dispose()
		{
			foreach (Form form in Application.OpenForms.Cast<Form>().ToArray())
			{
				(form as Form1)?.axPlayer1.Close();
				Get<System.Windows.Forms.Timer>(form, "timer1")?.Stop();
				form.Hide();
			}
		}

		protected static T Get<T>(object target, string name) => (T)target.GetType().GetField(name, Members)?.GetValue(target);

		protected static object Call(object target, string name, params object[] args) =>
			target.GetType().GetMethod(name, Members).Invoke(target, args);

		/// <summary>
		/// Raises one of Form1's event handlers, such as button2_Click.
		/// </summary>
		protected void Raise(string handler, EventArgs e = null) => Call(Form, handler, Form, e ?? EventArgs.Empty);

		protected T Control<T>(string name) => Get<T>(Form, name);

		protected static void Pump(int milliseconds)
		{
			int start = Environment.TickCount;
			while (Environment.TickCount - start < milliseconds)
			{
				Application.DoEvents();
				Thread.Sleep(5);
			}
		}

		protected static void Until(Func<bool> condition, int milliseconds = 5000)
		{
			int start = Environment.TickCount;
			while (!condition() && Environment.TickCount - start < milliseconds)
			{
				Pump(10);
			}
			Assert.True(condition());
		}

		/// <summary>
		/// Clicks the picture with the pointer, as a real X event; the player takes the focus.
		/// </summary>
		protected void ClickPlayer()
		{
			Point point = Form.axPlayer1.PointToScreen(new Point(20, 20));
			Process.Start("xdotool", $"mousemove {point.X} {point.Y} click 1").WaitForExit();
			Pump(200);
		}

		/// <summary>
		/// Presses a key as the message loop of Application.Run does (DoEvents leaves that step out): the
		/// control with the focus gets it, and a dialog key that the control does not keep moves the focus.
		/// </summary>
		protected void Press(Keys key)
		{
			Control focused = Form.ActiveControl;
			Message message = Message.Create(focused.Handle, 0x0100, (IntPtr)key, IntPtr.Zero);
			focused.PreProcessControlMessage(ref message);
		}

		/// <summary>
		/// Acts on the next modal dialog once the caller's modal loop shows it.
		/// </summary>
		protected static void OnDialog(Action<Form> act)
		{
			var timer = new System.Windows.Forms.Timer { Interval = 100 };
			timer.Tick += (sender, e) =>
			{
				Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form.Modal);
				if (dialog != null)
				{
					timer.Stop();
					act(dialog);
				}
			};
			timer.Start();
		}

		/// <summary>
		/// Types a name into the next file dialog (Mono's own form) and presses its Open or Save button.
		/// </summary>
		protected static void ChooseFile(string fileName) => OnDialog(dialog =>
		{
			object fileDialog = Get<object>(dialog, "owner");
			((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Members).GetValue(fileDialog)).Text = fileName;
			((Button)typeof(FileDialog).GetField("openSaveButton", Members).GetValue(fileDialog)).PerformClick();
		});

		/// <summary>
		/// Types an answer into the next InputBox and presses OK, or presses Cancel when the answer is null.
		/// </summary>
		protected static void Answer(string text) => OnDialog(dialog =>
		{
			dialog.Controls.OfType<TextBox>().First().Text = text ?? "";
			((Button)(text == null ? dialog.CancelButton : dialog.AcceptButton)).PerformClick();
		});

		/// <summary>
		/// Writes a 16-bit mono WAV file of one sine tone.
		/// </summary>
		protected string Wav(string name, double seconds, int frequency = 440, int rate = 22050)
		{
			string path = Path.Combine(Dir, name);
			int samples = (int)(seconds * rate);
			using var writer = new BinaryWriter(File.Create(path));
			writer.Write("RIFF".ToCharArray());
			writer.Write(36 + samples * 2);
			writer.Write("WAVEfmt ".ToCharArray());
			writer.Write(16);
			writer.Write((short)1);
			writer.Write((short)1);
			writer.Write(rate);
			writer.Write(rate * 2);
			writer.Write((short)2);
			writer.Write((short)16);
			writer.Write("data".ToCharArray());
			writer.Write(samples * 2);
			for (int i = 0; i < samples; i++)
			{
				writer.Write((short)(12000 * Math.Sin(2 * Math.PI * frequency * i / rate)));
			}
			return path;
		}

		/// <summary>
		/// Writes the headers of an AVI file with one video stream and no frames.
		/// </summary>
		protected string Avi(string name, int width, int height, int seconds)
		{
			static byte[] Chunk(string id, params byte[][] parts)
			{
				byte[] body = parts.SelectMany(part => part).ToArray();
				return Encoding.ASCII.GetBytes(id).Concat(BitConverter.GetBytes(body.Length)).Concat(body).ToArray();
			}
			static byte[] Words(params int[] values) => values.SelectMany(BitConverter.GetBytes).ToArray();
			byte[] Text(string text) => Encoding.ASCII.GetBytes(text);
			byte[] mainHeader = Chunk("avih", Words(40000, 0, 0, 0, 25 * seconds, 0, 1, 0, width, height, 0, 0, 0, 0));
			byte[] streamHeader = Chunk("strh", Text("vidsMJPG"), Words(0, 0, 0, 1, 25, 0, 25 * seconds, 0, 0, 0, 0, width | height << 16));
			byte[] format = Chunk("strf", Words(40, width, height, 1 | 24 << 16), Text("MJPG"), Words(0, 0, 0, 0, 0));
			byte[] file = Chunk("RIFF", Text("AVI "), Chunk("LIST", Text("hdrl"), mainHeader, Chunk("LIST", Text("strl"), streamHeader, format)), Chunk("LIST", Text("movi")));
			string path = Path.Combine(Dir, name);
			File.WriteAllBytes(path, file);
			return path;
		}
	}
}
