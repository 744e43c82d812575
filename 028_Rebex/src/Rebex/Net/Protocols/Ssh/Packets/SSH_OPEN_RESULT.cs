/*
 * Reason codes for a refused SSH channel open, numbered 1 through 4.
 */
namespace Rebex.Net.Protocols.Ssh.Packets
{
	internal enum SSH_OPEN_RESULT
	{
		SSH_OPEN_ADMINISTRATIVELY_PROHIBITED = 1,
		SSH_OPEN_CONNECT_FAILED,
		SSH_OPEN_UNKNOWN_CHANNEL_TYPE,
		SSH_OPEN_RESOURCE_SHORTAGE
	}
}
