/*
 * Stream modes: a read-only file, a file copy, or a read-only memory stream.
 */
namespace Rebex.IO.Compression.Streams
{
	internal enum PLJ
	{
		FileReadOnly,
		FileCopy,
		MemStreamReadOnly,
	}
}
