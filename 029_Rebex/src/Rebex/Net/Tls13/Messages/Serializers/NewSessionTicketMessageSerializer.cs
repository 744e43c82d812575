/*
 * Writes a new session ticket body in the same field order the deserializer reads it.
 */
using Rebex.Net.Tls13.Messages.Pdu;

namespace Rebex.Net.Tls13.Messages.Serializers
{
	/// <summary>
	/// Writes a new session ticket handshake message.
	/// </summary>
	internal class NewSessionTicketMessageSerializer : HandshakeMessageSerializerBase<NewSessionTicketMessage>
	{
		/// <inheritdoc />
		protected override void SerializeBody(TlsMessageWriter writer, NewSessionTicketMessage message)
		{
			writer.WriteUInt32(message.TicketLifetime);
			writer.WriteUInt32(message.TicketAgeAdd);
			// The length prefixes keep only the low bits, so the nonce must be at most 255 bytes
			// and the ticket at most 65535 bytes.
			writer.WriteByte((byte)message.TicketNonce.Length);
			writer.WriteBytes(message.TicketNonce);
			writer.WriteUInt16((ushort)message.Ticket.Length);
			writer.WriteBytes(message.Ticket);
			WriteExtensions(writer, message);
		}
	}
}
