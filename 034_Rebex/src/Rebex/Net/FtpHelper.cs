/*
 * Validates checksum selectors and converts between the FTP checksum type and the general checksum
 * algorithm, mapping Crc, MD5 and SHA1 one to one in both directions. Any other value raises
 * ArgumentOutOfRangeException built through Messages.
 */
using Rebex;
using Rebex.IO;

namespace Rebex.Net
{
	/// <summary>
	///     <p>Provides checksum type helper methods.</p>
	/// </summary>
	internal static class FtpHelper
	{
		public static void CheckDefined(FtpChecksumType type, string paramName)
		{
			// The unsigned cast turns negative enum values into huge numbers, so this one
			// comparison rejects both negatives and anything above 2.
			if ((uint)type > 2)
			{
				throw Messages.CreateArgumentOutOfRangeException(paramName, type, "Unsupported checksum type.");
			}
		}

		public static void CheckDefined(ChecksumAlgorithm algorithm, string paramName)
		{
			switch (algorithm)
			{
				case ChecksumAlgorithm.CRC32:
				case ChecksumAlgorithm.MD5:
				case ChecksumAlgorithm.SHA1:
					return;

				default:
					throw Messages.CreateArgumentOutOfRangeException(paramName, algorithm, "Unsupported checksum algorithm.");
			}
		}

		/// <summary>
		/// The two converters are inverses over the three supported values; an undefined value
		/// fails with a fixed parameter name rather than the caller's.
		/// </summary>
		public static ChecksumAlgorithm ToChecksumAlgorithm(FtpChecksumType type)
		{
			switch (type)
			{
				case FtpChecksumType.Crc:
					return ChecksumAlgorithm.CRC32;
				case FtpChecksumType.MD5:
					return ChecksumAlgorithm.MD5;
				case FtpChecksumType.SHA1:
					return ChecksumAlgorithm.SHA1;

				default:
					throw Messages.CreateArgumentOutOfRangeException("type", type, "Argument is out of range of valid values.");
			}
		}

		public static FtpChecksumType ToFtpChecksumType(ChecksumAlgorithm algorithm)
		{
			switch (algorithm)
			{
				case ChecksumAlgorithm.MD5:
					return FtpChecksumType.MD5;
				case ChecksumAlgorithm.SHA1:
					return FtpChecksumType.SHA1;
				case ChecksumAlgorithm.CRC32:
					return FtpChecksumType.Crc;

				default:
					throw Messages.CreateArgumentOutOfRangeException("algorithm", algorithm, "Argument is out of range of valid values.");
			}
		}
	}
}
