// Replacement for the CSkin skin library (CCWin.SkinClass): the types that the main window's designer sets.
namespace CCWin.SkinClass
{
	/// <summary>
	/// Which corners of a skinned control are rounded.
	/// </summary>
	public enum RoundStyle
	{
		None,
		All
	}
}

namespace CCWin.SkinControl
{
	/// <summary>
	/// How a SkinTrackBar draws its bar.
	/// </summary>
	public enum HSLTrackBarStyle
	{
		System,
		CustomImage
	}
}
