/*
 * Chooses which headers are saved: none, the central one only, or both.
 */
namespace Rebex.IO.Compression
{
	internal enum HeaderSaveModes
	{
		None = 0,
		Central = 1,
		Both = 2,
	}
}
