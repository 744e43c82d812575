/*
 * Bits of the 16-bit ZIP general purpose flag; HHR sets Encrypted and toggles DataDescriptor.
 */
using System;

namespace Rebex.IO.Compression
{
	[Flags]
	internal enum PHR : ushort
	{
		// GeneralPurposeBit bits
		Encrypted = 1,
		Compression1 = 2,
		Compression2 = 4,
		DataDescriptor = 8,
		EnhancedDeflating = 16,
		PatchedData = 32,
		StrongEncrypted = 64,
		Language = 2048,
		Masking = 8192,
	}
}
