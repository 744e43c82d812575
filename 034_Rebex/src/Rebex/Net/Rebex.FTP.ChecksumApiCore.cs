/*
 * Checks and converts checksum identifiers between the FTP-level FtpChecksumType and the general
 * ChecksumAlgorithm enums. Each side accepts just three values, meaning CRC, MD5 and SHA-1, and
 * every other value makes the method throw an out-of-range argument exception.
 */
using Rebex.IO;

namespace Rebex.Net
{
    internal static class ChecksumApiCore {

        /// <summary>
        /// Returns silently for a supported type and otherwise throws; the exception carries the
        /// caller's argumentName so it points at the caller's own parameter.
        /// </summary>
        internal static void CheckChecksumType(FtpChecksumType type, string argumentName) {
            switch (type) {
                case FtpChecksumType.Crc:
                case FtpChecksumType.MD5:
                case FtpChecksumType.SHA1:
                    return;
                default:
                    throw ArgumentHelper.CreateOutOfRange(argumentName, type, "Unsupported checksum type.");
            }
        }

        internal static void CheckChecksumType(ChecksumAlgorithm type, string argumentName) {
            switch (type) {
                case ChecksumAlgorithm.Crc32:
                case ChecksumAlgorithm.MD5:
                case ChecksumAlgorithm.Sha1:
                    break;
                default:
                    throw ArgumentHelper.CreateOutOfRange(argumentName, type, "Unsupported checksum algorithm.");
            }
        }
        /// <summary>
        /// Crc maps to Crc32, MD5 to MD5 and SHA1 to Sha1. FtpChecksumTypeFromChecksumAlgorithm
        /// below is the exact inverse, so the three supported values survive a round trip
        /// unchanged.
        /// </summary>
        internal static ChecksumAlgorithm ChecksumAlgorithmFromFtpChecksumType(FtpChecksumType type) {
            switch (type) {
                case FtpChecksumType.Crc:
                    return ChecksumAlgorithm.Crc32;
                case FtpChecksumType.MD5:
                    return ChecksumAlgorithm.MD5;
                case FtpChecksumType.SHA1:
                    return ChecksumAlgorithm.Sha1;
                default:
                    throw ArgumentHelper.CreateOutOfRange("type", type, "Argument is out of range of valid values.");
            }
        }

        /// <summary>
        /// Unlike the Check methods, this conversion hard-codes "algorithm" as the argument name in
        /// its exception.
        /// </summary>
        internal static FtpChecksumType FtpChecksumTypeFromChecksumAlgorithm(ChecksumAlgorithm algorithm) {
            switch (algorithm) {
                case ChecksumAlgorithm.Sha1:
                    return FtpChecksumType.SHA1;
                case ChecksumAlgorithm.Crc32:
                    return FtpChecksumType.Crc;
                case ChecksumAlgorithm.MD5:
                    return FtpChecksumType.MD5;
                default:
                    throw ArgumentHelper.CreateOutOfRange("algorithm", algorithm, "Argument is out of range of valid values.");
            }
        }
    }
}
