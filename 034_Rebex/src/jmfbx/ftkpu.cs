using System;using Rebex;using Rebex.Net;using Rebex.Security.Cryptography;using Rebex.Security.Certificates;using Rebex.IO;
namespace jmfbx{
/// <summary>
/// Maps between the obsolete FtpChecksumType values and ChecksumAlgorithm values, and validates
/// both. Only Crc/Crc32, MD5 and SHA1 are ever accepted.
/// </summary>
internal static class ftkpu{

        /// <summary>
        /// Checks that the specified checksum type is supported.
        /// </summary>
        [System.Obsolete] public static void tfuwv(FtpChecksumType type, string paramName)
        {
            if (type is FtpChecksumType.Crc or FtpChecksumType.MD5 or FtpChecksumType.SHA1)
                return;
            // Any other value, including an undefined cast integer, fails here with the caller's
            // parameter name.
            throw mspvn.niftn(paramName, type, "Unsupported checksum type.");
        }

        /// <summary>
        /// Checks that the specified checksum algorithm is supported.
        /// </summary>
        public static void xnzac(ChecksumAlgorithm algorithm)
        {
            if (algorithm is ChecksumAlgorithm.Sha1 or ChecksumAlgorithm.Md5 or ChecksumAlgorithm.Crc32)
                return;
            // This is reported as a failed operation and not as an argument error, so callers see
            // it as an FtpException.
            throw new FtpException("Checksum algorithm is not supported by the server.", FtpExceptionStatus.OperationFailure);
        }
        /// <summary>
        /// Converts a <see cref="FtpChecksumType"/> to a <see cref="ChecksumAlgorithm"/>.
        /// </summary>
        [System.Obsolete] public static ChecksumAlgorithm vbhsy(FtpChecksumType type)
        {
            // The reverse mapping in qaivl never throws, but this one does for any value outside
            // the three known types.
            return type switch
            {
                FtpChecksumType.Crc => ChecksumAlgorithm.Crc32,
                FtpChecksumType.MD5 => ChecksumAlgorithm.Md5,
                FtpChecksumType.SHA1 => ChecksumAlgorithm.Sha1,
                _ => throw mspvn.niftn(nameof(type), type, "Argument is out of range of valid values."),
            };
        }

        /// <summary>
        /// Converts a <see cref="ChecksumAlgorithm"/> to a <see cref="FtpChecksumType"/>.
        /// </summary>
        [System.Obsolete] public static FtpChecksumType qaivl(ChecksumAlgorithm algorithm)
        {
            // Unknown algorithms fall back to SHA1 here instead of throwing, so this mapping is
            // not a strict inverse of vbhsy.
            return algorithm switch
            {
                ChecksumAlgorithm.Md5 => FtpChecksumType.MD5,
                ChecksumAlgorithm.Sha1 => FtpChecksumType.SHA1,
                ChecksumAlgorithm.Crc32 => FtpChecksumType.Crc,
                _ => FtpChecksumType.SHA1,
            };
        }
    }
}
