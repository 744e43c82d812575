using System;
using System.ComponentModel;

namespace Rebex.Net
{
  /// <summary>
  /// Identifies checksum type.
  /// </summary>
  [Browsable(false)]
  [EditorBrowsable(EditorBrowsableState.Never)]
  [Obsolete("This type is deprecated. Use ChecksumAlgorithm instead.")]
	public enum FtpChecksumType
	{
    /// <summary>
    /// Old-fashioned CRC (CRC-32) checksum.
    /// </summary>
		Crc = 0,

    /// <summary>
    /// MD5 file hash.
    /// </summary>
    MD5,

    /// <summary>
    /// SHA-1 file hash.
    /// </summary>
    SHA1
	}
}
