using System;

namespace Rebex.Net
{
	/// <summary>
	///	Delegate for the <see cref="Sftp.ProblemDetected"/> event.
	/// </summary>
	public delegate void SftpBatchTransferProblemDetectedEventHandler(object sender, SftpBatchTransferProblemDetectedEventArgs e);
}
