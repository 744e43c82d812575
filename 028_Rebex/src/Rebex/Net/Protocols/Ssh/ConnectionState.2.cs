/*
 * States of an SSH connection, declared in order from Initial to Closed.
 */
namespace Rebex.Net.Protocols.Ssh
{
	internal enum ConnectionState
	{
		Initial,
		KeyExchange,
		Authentication,
		Authenticated,
		Closing,
		Closed
	}
}
