/*
 * Bits of the ZIP general-purpose flag field, held as an unsigned 16-bit value.
 */
using System;
namespace Rebex.Zip
{
	[Flags]
	internal enum ZipGeneralPurposeFlags : ushort
	{
		EncryptedFile = 1,
		CompressionOption0 = 2,
		CompressionOption1 = 4,
		DataDescriptorUsed = 8,
		EnhancedDeflate = 16,
		PatchedData = 32,
		StrongEncryption = 64,
		/// <summary>
		/// Bit 11 marks UTF-8 names.
		/// </summary>
		UTF8Encoding = 2048,
		MaskHeaderValues = 8192
	}
}
