// Replacement for the CSkin skin library (CCWin.SkinControl.SkinTrackBar): a TrackBar that takes a transparent
// BackColor and jumps to the clicked point.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
	public class SkinTrackBar : TrackBar
	{
		public SkinTrackBar()
		{
			SetStyle(ControlStyles.SupportsTransparentBackColor, true);
			Maximum = 100;
		}

		public Image Bar { get; set; }

		public Image Track { get; set; }

		public HSLTrackBarStyle BarStyle { get; set; }

		public Color BaseColor { get; set; }

		/// <summary>
		/// A click moves the value to the clicked point and raises Scroll before the MouseDown event.
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Left && Width > 0)
			{
				long value = Minimum + (long)(Maximum - Minimum) * e.X / Width;
				Value = (int)Math.Max(Minimum, Math.Min(Maximum, value));
				OnScroll(EventArgs.Empty);
			}
			base.OnMouseDown(e);
		}
	}
}
