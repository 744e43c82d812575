using System;

namespace Rebex.Net
{
	/// <summary>
	///	Delegate for the <see cref="Sftp.BatchTransferProgress"/> event.
	/// </summary>
	public delegate void SftpBatchTransferProgressEventHandler( object sender, SftpBatchTransferProgressEventArgs e );
}
