/*
 * Internal ZIP format constants: version-needed numbers, header fields, stream access bits, block
 * kinds, host systems, encryption algorithm ids and flag bits.
 */
using System;
using System.Text;

namespace Rebex.IO.Compression.Internal
{
	internal enum ZipVersion : ushort
	{
		Default = 10,
		VolumeLabel = 11,
		Directory = 20,
		/// <summary>
		/// Deflate shares 20 with Directory and Maximum shares 45 with Zip64, so ToString on such a
		/// value may yield either name.
		/// </summary>
		Deflate = 20,
		Deflate64 = 21,
		DclImplode = 25,
		PatchData = 27,
		Zip64 = 45,
		CentralDirectoryEncryption = 62,
		Maximum = 45,
	}

	internal interface ItemHeader
	{
		bool IsDirectory { get; }
		uint Crc32 { get; }
		uint CompressedLength { get; }
		/// <summary>
		/// These sizes are 32-bit, as in the plain ZIP header fields.
		/// </summary>
		uint Length { get; }
		ushort Flags { get; }
		Encoding Encoding { get; }
	}

	[Flags]
	internal enum StreamAccess
	{
		Read = 1,
		Write = 2,
		ReadWrite = 3,
		/// <summary>
		/// ReadWriteSeek and All include bits 4 and 8, which have no names of their own.
		/// </summary>
		ReadWriteSeek = 7,
		All = 15,
		Async = 256,
		Unbuffered = 16384,
	}

	internal enum BlockKind
	{
		None = 0,
		Stored = 1,
		Compressed = 2,
		Last = 32768,
	}

	internal enum HostSystem : byte
	{
		MsDos = 0,
		Amiga = 1,
		OpenVms = 2,
		Unix = 3,
		VmCms = 4,
		AtariSt = 5,
		Os2Hpfs = 6,
		Macintosh = 7,
		ZSystem = 8,
		CpM = 9,
		WindowsNtfs = 10,
		Mvs = 11,
		Vse = 12,
		AcornRisc = 13,
		Vfat = 14,
		AlternateMvs = 15,
		BeOS = 16,
		Tandem = 17,
		Os400 = 18,
		OsX = 19,
	}

	internal enum EncryptionAlgorithmId
	{
		Des = 26113,
		Rc2Old = 26114,
		TripleDes168 = 26115,
		TripleDes112 = 26121,
		Aes128 = 26126,
		Aes192 = 26127,
		Aes256 = 26128,
		Rc2 = 26370,
		Blowfish = 26400,
		Twofish = 26401,
		Rc4 = 26625,
	}

	[Flags]
	internal enum TimestampFlags
	{
		Modified = 1,
		Accessed = 2,
		Created = 4,
		Reserved = 8,
	}

	[Flags]
	internal enum GeneralPurposeFlags : ushort
	{
		Encrypted = 1,
		CompressionOption1 = 2,
		CompressionOption2 = 4,
		DataDescriptor = 8,
		EnhancedDeflation = 16,
		PatchedData = 32,
		StrongEncryption = 64,
		/// <summary>
		/// Bit 11 (2048) marks names and comments as UTF-8, as the ZIP format defines it.
		/// </summary>
		Utf8 = 2048,
		CentralDirectoryEncrypted = 8192,
	}
}
