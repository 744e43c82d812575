using Rebex;
using Rebex.Net;

namespace Rebex.Net
{
	/// <summary>Represents the method that will handle the SftpListItemReceived event.</summary>
	/// <param name="sender">The object that raised this event.</param>
	/// <param name="e">SftpListItemReceivedEventArgs instance containing event data.</param>
	public delegate void SftpListItemReceivedEventHandler(object sender, SftpListItemReceivedEventArgs e);
}
