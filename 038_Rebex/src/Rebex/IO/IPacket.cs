/*
 * Anything that can serialize itself into a PacketStream writer.
 */
namespace Rebex.IO
{
	internal interface IPacket
	{
		void WriteTo(PacketStream writer);
	}
}
