/*
 * Defines the handler signature for events that pass a sender and SSH fingerprint arguments.
 */
namespace Rebex.Net
{
	public delegate void SshFingerprintEventHandler (object sender, SshFingerprintEventArgs e);
}
