namespace Rebex.Net
{
	using Rebex;
	using Rebex.IO;

	/// <exclude/>
	/// <summary>
	/// An internal static class used for various conversions and checks.
	/// </summary>
	internal static class ChecksumTypeHelper
	{
		/// <summary>
		/// Checks whether the given FtpChecksumType is supported.
		/// </summary>
		public static void CheckSupported(FtpChecksumType type, string paramName)
		{
			// Only Crc, MD5 and SHA1 pass. Any other value throws through NI.HD naming paramName.
			switch (type)
			{
				case FtpChecksumType.Crc:
				case FtpChecksumType.MD5:
				case FtpChecksumType.SHA1:
					{ return; }
			}
			throw NI.HD(paramName, type, "Unsupported checksum type.");
		}
		/// <summary>
		/// Checks whether the given ChecksumAlgorithm is supported.
		/// </summary>
		public static void CheckSupported(ChecksumAlgorithm algorithm, string paramName)
		{
			// Only MD5, SHA1 and Crc32 pass. This list must stay in step with the FtpChecksumType
			// check.
			switch (algorithm)
			{
				case ChecksumAlgorithm.MD5:
				case ChecksumAlgorithm.SHA1:
				case ChecksumAlgorithm.Crc32:
					{ return; }
			}
			throw NI.HD(paramName, algorithm, "Unsupported checksum algorithm.");
		}
		/// <summary>
		/// Converts an FtpChecksumType value to the ChecksumAlgorithm one.
		/// </summary>
		public static ChecksumAlgorithm ToChecksumAlgorithm(FtpChecksumType type)
		{
			// Crc maps to Crc32, and the others keep their names. Values outside the three throw.
			switch (type)
			{
				case FtpChecksumType.Crc: { return ChecksumAlgorithm.Crc32; }
				case FtpChecksumType.MD5: { return ChecksumAlgorithm.MD5; }
				case FtpChecksumType.SHA1: { return ChecksumAlgorithm.SHA1; }
			}
			throw NI.HD("type", type, "Argument is out of range of valid values.");
		}
		/// <summary>
		/// Converts a ChecksumAlgorithm value to the FtpChecksumType one.
		/// </summary>
		public static FtpChecksumType ToChecksumType(ChecksumAlgorithm algorithm)
		{
			// This is the inverse of ToChecksumAlgorithm. Both switches must cover the same three
			// values.
			switch (algorithm)
			{
				case ChecksumAlgorithm.Crc32: { return FtpChecksumType.Crc; }
				case ChecksumAlgorithm.MD5: { return FtpChecksumType.MD5; }
				case ChecksumAlgorithm.SHA1: { return FtpChecksumType.SHA1; }
			}
			throw NI.HD("algorithm", algorithm, "Argument is out of range of valid values.");
		}
	}
}
