/*
 * Checks and converts between FtpChecksumType and ChecksumAlgorithm for the three kinds both
 * share: Crc/Crc32, MD5 and SHA1.
 */
using Rebex.Net;
using Rebex.IO;
namespace aymjo
{
	internal static class nhtbd
	{
		/// <summary>
		/// Any other type value throws through cxpeb.lpyeq, naming paramName.
		/// </summary>
		public static void jlvmc(FtpChecksumType type, string paramName)
		{
			if (type != FtpChecksumType.Crc && type != FtpChecksumType.MD5 && type != FtpChecksumType.SHA1)
			{
				throw cxpeb.lpyeq(paramName, type, "Unsupported checksum type.");
			}
		}

		/// <summary>
		/// Any other algorithm fails with an FtpException whose status is OperationFailure.
		/// </summary>
		public static void sbglh(ChecksumAlgorithm algorithm)
		{
			switch (algorithm)
			{
			case ChecksumAlgorithm.SHA1:
			case ChecksumAlgorithm.Crc32:
			case ChecksumAlgorithm.MD5:
				return;
			default:
				throw new FtpException("Checksum algorithm is not supported by the server.", FtpExceptionStatus.OperationFailure);
			}
		}

		/// <summary>
		/// Any other value throws, naming "type".
		/// </summary>
		public static ChecksumAlgorithm ckdns(FtpChecksumType type)
		{
			switch (type)
			{
			case FtpChecksumType.Crc:
				return ChecksumAlgorithm.Crc32;
			case FtpChecksumType.MD5:
				return ChecksumAlgorithm.MD5;
			case FtpChecksumType.SHA1:
				return ChecksumAlgorithm.SHA1;
			default:
				throw cxpeb.lpyeq("type", type, "Argument is out of range of valid values.");
			}
		}

		/// <summary>
		/// Every algorithm other than Crc32 or MD5 maps to SHA1 without an error, so unsupported
		/// values are not rejected here.
		/// </summary>
		public static FtpChecksumType urmoi(ChecksumAlgorithm algorithm)
		{
			switch (algorithm)
			{
			case ChecksumAlgorithm.Crc32:
				return FtpChecksumType.Crc;
			case ChecksumAlgorithm.MD5:
				return FtpChecksumType.MD5;
			default:
				return FtpChecksumType.SHA1;
			}
		}
	}
}
