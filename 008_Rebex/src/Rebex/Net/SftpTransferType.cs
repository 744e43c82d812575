namespace Rebex.Net;

/// <summary>
/// Determines the requested transfer format.
/// </summary>
/// <remarks>
/// The SFTP is always a binary protocol, only local files (streams, text writers, etc.)
/// may be handled in a textual mode - conversion between local and remote EOLs.
/// </remarks>
public enum SftpTransferType
{
	/// <summary>
	/// Transfers data as a stream of 8-bit bytes.
	/// No EOL translation occurs.
	/// </summary>
	Binary,
	/// <summary>
	/// Transfers data as a series of lines, performing end-of-line translation if the local site uses a different end-of-line character.
	/// </summary>
	Ascii
}
