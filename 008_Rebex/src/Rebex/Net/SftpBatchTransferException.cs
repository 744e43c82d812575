/*
 * Deprecated, hidden SFTP exception that wraps another SftpException. New code should use
 * SftpException instead.
 */
using System;
using System.ComponentModel;

namespace Rebex.Net;

/// <exclude />
[EditorBrowsable(EditorBrowsableState.Never)]
[Browsable(false)]
[Obsolete("SftpBatchTransferException has been deprecated. Use SftpException instead.", false)]
public class SftpBatchTransferException : SftpException
{
	/// <summary>
	/// The inherited constructor chain copies the wrapped exception's message, status, transferred
	/// count and transfer details.
	/// </summary>
	internal SftpBatchTransferException(SftpException innerException)
		: base(innerException)
	{
	}
}
