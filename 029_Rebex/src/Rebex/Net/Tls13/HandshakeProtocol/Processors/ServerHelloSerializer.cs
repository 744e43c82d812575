/*
 * Writes a ServerHelloMessage body in the same field order that ServerHelloDeserializer reads.
 * Extensions are written last by the base class.
 */
using System.Linq;
using Rebex.IO;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.Utils;

namespace Rebex.Net.Tls13.HandshakeProtocol.Processors
{
	internal class ServerHelloSerializer : HandshakeMessageSerializerBase<ServerHelloMessage>
	{
		protected override void DoSerialize(PacketStream packetStream, ServerHelloMessage message)
		{
			packetStream.Write((ushort)message.LegacyVersion);
			packetStream.WriteArrayView(message.Random);
			// The length prefix is a single byte holding the echo's count cast to byte, which
			// matches the ReadByte on the read side.
			packetStream.Write((byte)message.LegacySessionIdEcho.Count);
			packetStream.WriteArrayView(message.LegacySessionIdEcho);
			packetStream.Write(message.CipherSuite);
			packetStream.Write(message.LegacyCompressionMethod);
			SerializeExtensions(packetStream, message);
		}
	}
}
