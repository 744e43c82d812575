/*
 * Selects the SSH protocol layer a packet is received for, transport or authentication.
 */
namespace Rebex.Net
{
	internal enum SshLayer
	{
		Transport,
		Authentication
	}
}
