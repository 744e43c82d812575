/*
 * Empty base type that groups user-authentication messages among the packets.
 */
namespace Rebex.Net
{
	internal class UserAuthPacket : Packet
	{
	}
}
