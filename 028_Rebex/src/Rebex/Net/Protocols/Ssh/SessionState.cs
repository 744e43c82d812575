/*
 * Lifecycle stages of an SSH session, from connection to closed.
 */
namespace Rebex.Net.Protocols.Ssh
{
	internal enum SessionState : int
	{
		Connected = 0,
		KeyExchange = 1,
		Authenticating = 2,
		Authenticated = 3,
		Closing = 4,
		Closed = 5,
	}
}
