/*
 * Declares the callback signature for handlers that receive SSH authentication request event
 * arguments.
 */
namespace Rebex.Net
{
	public delegate void SshAuthenticationRequestEventHandler(object sender, SshAuthenticationRequestEventArgs e);
}
