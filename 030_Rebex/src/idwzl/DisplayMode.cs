/*
 * Names the screen display modes; Normal is the zero default.
 */
namespace idwzl
{
	internal enum DisplayMode : int
	{
		Normal = 0,
		Alternate = 1,
		Special = 2,
	}
}
