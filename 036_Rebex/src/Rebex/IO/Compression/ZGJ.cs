namespace Rebex.IO.Compression
{
	/// <summary>
	/// Version-needed values stored as major times ten plus minor, so 0x2D is 45, meaning 4.5.
	/// Several names share a value, so a value read back shows the first matching name.
	/// </summary>
	internal enum ZGJ : ushort
	{
		/// <summary>
		/// Default Version
		/// </summary>
		default_num_of_version = 0x0A, // 1.0

		/// <summary>
		/// File is a volume label
		/// </summary>
		file_is_VolumeLabel = 0x0B, // 1.1

		/// <summary>
		/// File is a folder (directory)
		/// </summary>
		file_is_folder = 0x14, // 2.0

		/// <summary>
		/// File is compressed using Deflate compression
		/// </summary>
		compressed_Deflate = 0x14, // 2.0

		encrypted_file_V119 = 0x15, // 2.1

		/// <summary>
		/// File is compressed using Deflate64(tm)
		/// </summary>
		compressed_using_Deflate64 = 0x19, // 2.5


		/// <summary>
		/// PkWare's DCL Imploding 
		/// </summary>
		pkware_DCL_Imploding = 0x1B, // 2.7


		/// <summary>
		/// ZIP 64 format
		/// </summary>
		zip64_format = 0x2D, // 4.5


		/// <summary>
		/// File is compressed using BZIP2 algorithm
		/// </summary>
		compressed_using_BZIP2 = 0x3E, // 6.2

		/// <summary>
		/// File is encrypted using DES
		/// </summary>
		encrypted_using_DES = 0x2D, // 4.5
	}
}
