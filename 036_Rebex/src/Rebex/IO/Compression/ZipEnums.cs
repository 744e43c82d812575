using System;

namespace Rebex.IO.Compression
{
	internal enum DKB
	{
		Default = 0,
		Alternative = 1,
	}

	[Flags]
	internal enum EKB
	{
		None = 0,
		Partial = 1,
		/// <summary>
		/// Full includes the Partial bit, so a test for Partial also matches Full.
		/// </summary>
		Full = 3,
	}

	/// <summary>
	/// AES key strength.
	/// </summary>
	internal enum FKB
	{
		Aes128 = 1,
		Aes192 = 2,
		Aes256 = 3,
	}

	internal enum HKB
	{
		None = 0,
		Version1 = 1,
		Version2 = 2,
	}

	/// <summary>
	/// General purpose flags of a ZIP item.
	/// </summary>
	[Flags]
	internal enum LNB : ushort
	{
		HaveEncrypted = 1,
		CompressionOption1 = 2,
		CompressionOption2 = 4,
		/// <summary>
		/// When set, headers are written with zero CRC and sizes, and a descriptor follows the
		/// data.
		/// </summary>
		HaveDescriptor = 8,
		EnhancedDeflate = 16,
		PatchedData = 32,
		StrongEncryption = 64,
		Utf8Encoding = 2048,
		MaskedLocalHeader = 8192,
	}

	/// <summary>
	/// Host system of a ZIP item.
	/// </summary>
	internal enum MNB : byte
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
		VFat = 14,
		AlternateMvs = 15,
		BeOs = 16,
		Tandem = 17,
		Os400 = 18,
		OsX = 19,
	}

	/// <summary>
	/// Version needed to extract a ZIP item.
	/// </summary>
	internal enum NNB : ushort
	{
		Default = 10,
		VolumeLabel = 11,
		/// <summary>
		/// Folder and Deflate share 20, and Zip64 and Supported share 45, so a value cannot tell
		/// these names apart.
		/// </summary>
		Folder = 20,
		Deflate = 20,
		Deflate64 = 21,
		Implode = 25,
		PatchData = 27,
		Zip64 = 45,
		CentralDirectoryEncryption = 62,
		Supported = 45,
	}

	[Flags]
	internal enum VNB
	{
		LastWriteTime = 1,
		LastAccessTime = 2,
		CreationTime = 4,
		Reserved = 8,
	}

	internal enum WMB
	{
		None = 0,
		Partial = 1,
		Complete = 2,
	}

	internal enum WNB
	{
		None = 0,
		First = 1,
		Second = 2,
		Custom = 32768,
	}

	internal enum XMB
	{
		None = 0,
		Reading = 1,
		Writing = 2,
	}
}
