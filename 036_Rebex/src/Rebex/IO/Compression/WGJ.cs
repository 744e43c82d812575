/*
 * Three-state switch: off, on or automatic; the zero default is Off.
 */
namespace Rebex.IO.Compression
{
	internal enum WGJ
	{
		Off = 0,
		On = 1,
		Auto = 2,
	}
}
