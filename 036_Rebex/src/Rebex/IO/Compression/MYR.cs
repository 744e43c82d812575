/*
 * Read-only view of a ZIP header's 32-bit sizes, offset, disk number, Zip64 flag and name
 * encoding.
 */
using System.Text;

namespace Rebex.IO.Compression
{
	internal interface MYR
	{
		bool IsZip64
		{ get; }

		uint CompressedLength
		{ get; }

		uint UncompressedLength
		{ get; }

		uint LocalHeaderOffset
		{ get; }

		ushort DiskNumber
		{ get; }

		Encoding Encoding
		{ get; }
	}
}
