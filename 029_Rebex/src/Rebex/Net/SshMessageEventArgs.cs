/*
 * Declares the handler delegate that takes a sender and SSH message event arguments.
 */
namespace Rebex.Net
{
	public delegate void SshMessageEventHandler(object sender, SshMessageEventArgs e);
}
