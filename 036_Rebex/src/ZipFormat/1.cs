/*
 * Declares shared ZIP entry types: a read-only header view of sizes, CRC, compression method and
 * name encoding, plus enums for entry mode and state, version-needed codes and flag bits, and a
 * progress callback.
 */
using System;
using System.Text;

namespace ZipFormat
{
	internal interface IZipEntryHeader
	{
		bool HasDataDescriptor
		{
			get;
		}

		uint Crc32
		{
			get;
		}

		uint CompressedSize
		{
			get;
		}

		uint UncompressedSize
		{
			get;
		}

		ushort CompressionMethod
		{
			get;
		}

		Encoding NameEncoding
		{
			get;
		}
	}

	internal enum ZipEntryMode
	{
		None = 0,

		Partial = 1,

		Full = 2,
	}

	internal enum ZipEntryState
	{
		Unknown = 0,

		Pending = 1,

		Completed = 2,
	}

	/// <summary>
	/// Encoded as major times ten plus minor, so 0x2d is 4.5; Deflate and Folder share 0x14.
	/// </summary>
	internal enum ZipVersionNeeded : ushort
	{
		Default = 0x0a,

		VolumeLabel = 0x0b,

		Deflate = 0x14,

		Folder = 0x14,

		Deflate64 = 0x15,

		DclImplode = 0x19,

		PatchDataSet = 0x1b,

		Zip64 = 0x2d,

		CentralDirectoryEncryption = 0x3e,

		Zip64Format = 0x2d
	}

	internal enum ZipExtraOption
	{
		None = 0,

		Basic = 1,

		Extended = 2,

		Custom = 0x8000
	}

	/// <summary>
	/// Bits of the general-purpose flag field; DataDescriptor marks CRC and sizes stored after the
	/// data.
	/// </summary>
	[Flags]
	internal enum ZipEntryFlags : ushort
	{
		Encrypted = 0x0001,

		CompressionOption1 = 0x0002,

		CompressionOption2 = 0x0004,

		DataDescriptor = 0x0008,

		EnhancedDeflate = 0x0010,

		PatchedData = 0x0020,

		StrongEncryption = 0x0040,

		Utf8Encoding = 0x0800,

		CentralDirectoryMasked = 0x2000
	}

	internal interface IProgressHandler<T0>
	{
		void Report(T0 item, long bytesProcessed);
	}
}
