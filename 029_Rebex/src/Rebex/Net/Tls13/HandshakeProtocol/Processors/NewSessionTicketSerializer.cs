/*
 * Writes the NewSessionTicket body in the order its deserializer reads it, casting the nonce and
 * ticket lengths to 1 and 2 bytes.
 */
using Rebex.IO;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.Utils;

namespace Rebex.Net.Tls13.HandshakeProtocol.Processors
{
	internal class NewSessionTicketSerializer : HandshakeMessageSerializerBase<NewSessionTicketMessage>
	{
		protected override void DoSerialize(PacketStream packetStream, NewSessionTicketMessage message)
		{
			packetStream.Write(message.TicketLifeTime);
			packetStream.Write(message.TicketAgeAdd);

			packetStream.Write((byte)message.TicketNonce.Count);
			packetStream.WriteArrayView(message.TicketNonce);

			packetStream.Write((ushort)message.Ticket.Count);
			packetStream.WriteArrayView(message.Ticket);

			// The message itself is passed as the extensions owner.
			SerializeExtensions(packetStream, message);
		}
	}
}
