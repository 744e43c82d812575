using Rebex;
using Rebex.Net;

namespace Rebex.Net
{
	/// <summary>Represents the method that will handle the ScpBatchTransferProgress event.</summary>
	/// <param name="sender">The object that raised this event.</param>
	/// <param name="e">ScpBatchTransferProgressEventArgs instance containing event data.</param>
	public delegate void ScpBatchTransferProgressEventHandler(object sender, ScpBatchTransferProgressEventArgs e);
}
