using Rebex;
using Rebex.Net;

namespace Rebex.Net
{
	/// <summary>Represents the method that will handle the SftpBatchTransferProgress event.</summary>
	/// <param name="sender">The object that raised this event.</param>
	/// <param name="e">SftpBatchTransferProgressEventArgs instance containing event data.</param>
	public delegate void SftpBatchTransferProgressEventHandler(object sender, SftpBatchTransferProgressEventArgs e);
}
