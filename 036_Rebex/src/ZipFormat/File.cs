/*
 * Declares the constants and the callback interface for reading and writing ZIP archives:
 * encryption algorithm identifiers, header flag bits, version-needed values, an operation mode and
 * a progress callback.
 */
using System;

namespace ZipFormat
{
	/// <summary>Strong encryption algorithm identifier</summary>
	internal enum EncryptionAlgorithmId
	{
		Des = 0x6601,
		Rc2Old = 0x6602,
		TripleDes168 = 0x6603,
		TripleDes112 = 0x6609,
		Aes128 = 0x660e,
		Aes192 = 0x660f,
		Aes256 = 0x6610,
		Rc2 = 0x6702,
		Blowfish = 0x6720,
		Twofish = 0x6721,
		Rc4 = 0x6801
	}

	[Flags]
	internal enum StrongEncryptionFlags
	{
		PasswordRequired = 0x0001,
		CertificatesOnly = 0x0002,
		/// <summary>
		/// Equals PasswordRequired | CertificatesOnly combined.
		/// </summary>
		PasswordOrCertificate = 0x0003,
		CertificateReserved1 = 0x0007,
		CertificateReserved2 = 0x000f,
		NonOaepKeyWrapping = 0x0100,
		Zip64 = 0x4000
	}

	internal enum VersionNeeded : ushort
	{
		/// <summary>
		/// Values follow ZIP's major*10+minor scheme, so 0x14 (20) means version 2.0.
		/// </summary>
		Default = 0x000a,
		VolumeLabel = 0x000b,
		Deflate = 0x0014,
		/// <summary>
		/// Shares the value 20 with Deflate, and LargeFile shares 45 with Zip64, so converting
		/// those values back yields one name for both.
		/// </summary>
		TraditionalEncryption = 20,
		Deflate64 = 0x0015,
		DclImplode = 0x0019,
		PatchDataSet = 0x001b,
		Zip64 = 0x002d,
		CentralDirectoryEncryption = 0x003e,
		LargeFile = 45
	}

	internal enum OperationMode
	{
		None = 0,
		Read = 1,
		Write = 2
	}

	[Flags]
	internal enum GeneralPurposeFlags : ushort
	{
		Encrypted = 0x0001,
		CompressionOption1 = 0x0002,
		CompressionOption2 = 0x0004,
		DataDescriptor = 0x0008,
		EnhancedDeflation = 0x0010,
		CompressedPatchedData = 0x0020,
		StrongEncryption = 0x0040,
		Utf8Encoding = 0x0800,
		MaskedHeaderValues = 0x2000
	}

	internal interface IProgressHandler<T0>
	{
		/// <summary>
		/// Receives the item being processed and a byte count.
		/// </summary>
		void OnProgress(T0 item, long bytes);
	}
}
