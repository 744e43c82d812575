/*
 * Direction of an SSH channel: inbound or outbound.
 */
namespace Rebex.Net.Protocols.Ssh
{
	internal enum ChannelDirection : int
	{
		Inbound = 0,
		Outbound = 1,
	}
}
