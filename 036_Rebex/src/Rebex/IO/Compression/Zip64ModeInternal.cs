/*
 * Auto is the zero default; Stream sits apart at bit 0x8000.
 */
namespace Rebex.IO.Compression
{
	internal enum Zip64ModeInternal
	{
		Auto = 0,
		Never = 1,
		Always = 2,
		Stream = 0x8000,
	}
}
