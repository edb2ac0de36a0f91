// Replacement for the CSkin skin library (CCWin.SkinControl.SkinContextMenuStrip): a ContextMenuStrip that
// keeps the skin's colour and radius properties.
using CCWin.SkinClass;
using System.Drawing;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
	public class SkinContextMenuStrip : ContextMenuStrip
	{
		public Color Arrow { get; set; }

		/// <summary>
		/// The menu's background, also used as its BackColor.
		/// </summary>
		public Color Back
		{
			get => BackColor;
			set => BackColor = value;
		}

		public int BackRadius { get; set; }

		public Color Base { get; set; }

		public Color DropDownImageSeparator { get; set; }

		/// <summary>
		/// The text colour, also used as the ForeColor.
		/// </summary>
		public Color Fore
		{
			get => ForeColor;
			set => ForeColor = value;
		}

		public Color HoverFore { get; set; }

		public bool ItemAnamorphosis { get; set; }

		public Color ItemBorder { get; set; }

		public bool ItemBorderShow { get; set; }

		public Color ItemHover { get; set; }

		public Color ItemPressed { get; set; }

		public int ItemRadius { get; set; }

		public RoundStyle ItemRadiusStyle { get; set; }

		public Color ItemSplitter { get; set; }

		public RoundStyle RadiusStyle { get; set; }

		public bool SkinAllColor { get; set; }

		public bool TitleAnamorphosis { get; set; }

		public Color TitleColor { get; set; }

		public int TitleRadius { get; set; }

		public RoundStyle TitleRadiusStyle { get; set; }
	}
}
