using Rebex;
using Rebex.Net;

namespace Rebex.Net
{
	/// <summary>Represents the method that will handle the SftpResponseRead event.</summary>
	/// <param name="sender">The object that raised this event.</param>
	/// <param name="e">SftpResponseReadEventArgs instance containing event data.</param>
	public delegate void SftpResponseReadEventHandler(object sender, SftpResponseReadEventArgs e);
}
