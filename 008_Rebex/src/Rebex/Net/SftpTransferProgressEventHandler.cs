using Rebex;
using Rebex.Net;

namespace Rebex.Net
{
	/// <summary>Represents the method that will handle the SftpTransferProgress event.</summary>
	/// <param name="sender">The object that raised this event.</param>
	/// <param name="e">SftpTransferProgressEventArgs instance containing event data.</param>
	public delegate void SftpTransferProgressEventHandler(object sender, SftpTransferProgressEventArgs e);
}
