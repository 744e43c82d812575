/*
 * Three sequential kinds plus Stored, set apart as the high bit 0x8000.
 */
namespace Rebex.IO.Compression
{
	internal enum JHR
	{
		Unknown,
		Adaptive,
		Fixed,
		Stored = 0x8000
	}
}
