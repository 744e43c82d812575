using Rebex;
using Rebex.Net;

namespace Rebex.Net
{
	/// <summary>Represents the method that will handle the SftpBatchTransferProblemDetected event.</summary>
	/// <param name="sender">The object that raised this event.</param>
	/// <param name="e">SftpBatchTransferProblemDetectedEventArgs instance containing event data.</param>
	public delegate void SftpBatchTransferProblemDetectedEventHandler(object sender, SftpBatchTransferProblemDetectedEventArgs e);
}
