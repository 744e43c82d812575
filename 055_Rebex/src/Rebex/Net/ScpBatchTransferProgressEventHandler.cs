using System;

namespace Rebex.Net
{
	/// <summary>
	///	Delegate for the SCP batch transfer progress event.
	/// </summary>
	public delegate void ScpBatchTransferProgressEventHandler(object sender, ScpBatchTransferProgressEventArgs e);
}
