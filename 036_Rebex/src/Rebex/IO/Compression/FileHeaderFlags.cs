/*
 * Bit flags for a 16-bit header field; each member is one bit, so values combine with bitwise OR.
 */
using System;

namespace Rebex.IO.Compression
{
	[Flags]
	internal enum FileHeaderFlags : ushort
	{
		EncryptedFile = 1 << 0,
		CompressionOption0 = 1 << 1,
		CompressionOption1 = 1 << 2,
		DataDescriptorUsed = 1 << 3,
		EnhancedDeflate = 1 << 4,
		PatchedData = 1 << 5,
		StrongEncryption = 1 << 6,
		UTF8Encoding = 1 << 11,
		MaskHeaderValues = 1 << 13,
	}
}
