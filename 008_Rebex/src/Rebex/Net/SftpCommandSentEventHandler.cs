using Rebex;
using Rebex.Net;

namespace Rebex.Net
{
	/// <summary>Represents the method that will handle the SftpCommandSent event.</summary>
	/// <param name="sender">The object that raised this event.</param>
	/// <param name="e">SftpCommandSentEventArgs instance containing event data.</param>
	public delegate void SftpCommandSentEventHandler(object sender, SftpCommandSentEventArgs e);
}
