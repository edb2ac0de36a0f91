// Replacement for the CSkin skin library (CCWin.SkinControl.SkinListBox): a ListBox of SkinListBoxItem rows
// that draws them itself in the skin's row colours.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
	/// <summary>
	/// One row; Text is what the row shows and what a sorted list sorts by.
	/// </summary>
	public class SkinListBoxItem
	{
		public string Text { get; set; }

		public override string ToString() => Text;
	}

	public class SkinListBox : ListBox
	{
		public SkinListBox()
		{
			Items = new SkinListBoxItemCollection(base.Items);
		}

		public new SkinListBoxItemCollection Items { get; }

		public Image Back { get; set; }

		public bool ItemBorderVisble { get; set; }

		public bool ItemGlassVisble { get; set; }

		public Color MouseColor { get; set; }

		public Color RowBackColor1 { get; set; } = Color.White;

		public Color RowBackColor2 { get; set; } = Color.White;

		public Color SelectedColor { get; set; } = SystemColors.Highlight;

		protected override void OnDrawItem(DrawItemEventArgs e)
		{
			if (e.Index < 0)
			{
				return;
			}
			Color back = (e.State & DrawItemState.Selected) != 0 ? SelectedColor : e.Index % 2 == 0 ? RowBackColor1 : RowBackColor2;
			using (var brush = new SolidBrush(back))
			{
				e.Graphics.FillRectangle(brush, e.Bounds);
			}
			TextRenderer.DrawText(e.Graphics, Items[e.Index].Text, Font, e.Bounds, ForeColor,
				TextFormatFlags.Left | TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
		}

		/// <summary>
		/// Mono's InvokeRequired is false while a control has no handle, so a hidden list makes its handle
		/// with its parent's, on the window's thread; a slide-in from a worker thread then marshals to it.
		/// </summary>
		protected override void OnParentChanged(EventArgs e)
		{
			base.OnParentChanged(e);
			if (Parent != null)
			{
				Parent.HandleCreated += (sender, args) => CreateHandle();
			}
		}

		/// <summary>
		/// Under Mono a control whose window is first shown late is drawn under its siblings, so a list
		/// that slides in is brought to the front.
		/// </summary>
		protected override void OnVisibleChanged(EventArgs e)
		{
			base.OnVisibleChanged(e);
			if (Visible)
			{
				BringToFront();
			}
		}

		public class SkinListBoxItemCollection
		{
			private readonly ObjectCollection items;

			internal SkinListBoxItemCollection(ObjectCollection items)
			{
				this.items = items;
			}

			public int Count => items.Count;

			public SkinListBoxItem this[int index] => (SkinListBoxItem)items[index];

			public void Add(SkinListBoxItem item) => items.Add(item);

			public void RemoveAt(int index) => items.RemoveAt(index);
		}
	}
}
