using Rebex;
using Rebex.Net;

namespace Rebex.Net
{
	/// <summary>Represents the method that will handle the ScpTransferProgress event.</summary>
	/// <param name="sender">The object that raised this event.</param>
	/// <param name="e">ScpTransferProgressEventArgs instance containing event data.</param>
	public delegate void ScpTransferProgressEventHandler(object sender, ScpTransferProgressEventArgs e);
}
