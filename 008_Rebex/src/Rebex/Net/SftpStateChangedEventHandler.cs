using Rebex;
using Rebex.Net;

namespace Rebex.Net
{
	/// <summary>Represents the method that will handle the SftpStateChanged event.</summary>
	/// <param name="sender">The object that raised this event.</param>
	/// <param name="e">SftpStateChangedEventArgs instance containing event data.</param>
	public delegate void SftpStateChangedEventHandler(object sender, SftpStateChangedEventArgs e);
}
