/*
 * Validates and converts between FTP checksum types and checksum algorithms. Crc, MD5 and SHA1 map
 * one-to-one onto CRC32, MD5 and SHA1, and any other value of either enum throws
 * ArgumentOutOfRangeException.
 */
using System;
using Rebex.IO;
using Rebex.Security.Cryptography;

namespace Rebex.Net
{
	internal static class ChecksumTypeHelper
	{
		/// <summary>
		/// Accepts only the three mapped types and reports any other value under the caller's
		/// parameter name, so the value can be checked before ToChecksumAlgorithm is called.
		/// </summary>
		public static void Check(FtpChecksumType type, string paramName)
		{
			switch (type)
			{
				case FtpChecksumType.Crc:
				case FtpChecksumType.MD5:
				case FtpChecksumType.SHA1:
					break;

				default:
					throw new ArgumentOutOfRangeException(paramName, type, "Unsupported checksum type.");
			}
		}

		public static void Check(ChecksumAlgorithm algorithm, string paramName)
		{
			switch (algorithm)
			{
				case ChecksumAlgorithm.SHA1:
				case ChecksumAlgorithm.MD5:
				case ChecksumAlgorithm.CRC32:
					break;

				default:
					throw new ArgumentOutOfRangeException(paramName, algorithm, "Unsupported checksum algorithm.");
			}
		}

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
					throw new ArgumentOutOfRangeException("type", type, "Argument is out of range of valid values.");
			}
		}

		/// <summary>
		/// Inverse of ToChecksumAlgorithm; its exception always names "algorithm" rather than a
		/// caller-supplied parameter.
		/// </summary>
		public static FtpChecksumType ToChecksumType(ChecksumAlgorithm algorithm)
		{
			switch (algorithm)
			{
				case ChecksumAlgorithm.CRC32:
					return FtpChecksumType.Crc;

				case ChecksumAlgorithm.MD5:
					return FtpChecksumType.MD5;

				case ChecksumAlgorithm.SHA1:
					return FtpChecksumType.SHA1;

				default:
					throw new ArgumentOutOfRangeException("algorithm", algorithm, "Argument is out of range of valid values.");
			}
		}
	}
}
