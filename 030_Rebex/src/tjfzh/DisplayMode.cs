/*
 * Three display modes, and Normal is the default because it is implicitly zero.
 */
namespace tjfzh
{
	internal enum DisplayMode
	{
		Normal,
		Alternate,
		Hidden
	}
}
