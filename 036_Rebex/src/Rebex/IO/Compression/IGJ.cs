/*
 * Bit flags for the 16-bit flags field that the local header code reads and writes.
 */
namespace Rebex.IO.Compression
{
	using System;
	[Flags]
	internal enum IGJ : ushort
	{
		Encrypted = 1,
		CompressionA = 2,
		CompressionB = 4,
		DataDescriptor = 8,
		Permanent = 16,
		Compresion = 32,
		Reserved6 = 64,
		Utf8 = 2048,
		CentralDirectoryEncrypted = 8192,
	}
}
