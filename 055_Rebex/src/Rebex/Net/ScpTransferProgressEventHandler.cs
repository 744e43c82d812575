using System;

namespace Rebex.Net
{
	/// <summary>
	///	Delegate for the SCP transfer progress event.
	/// </summary>
	public delegate void ScpTransferProgressEventHandler(object sender, ScpTransferProgressEventArgs e);
}
