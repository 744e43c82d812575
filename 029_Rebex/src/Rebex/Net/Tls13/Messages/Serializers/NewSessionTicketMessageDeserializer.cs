/*
 * Parses a new session ticket body in wire order: lifetime, age add, the length-prefixed nonce and
 * ticket, then the extensions read through the base class.
 */
using System;

using Rebex.Net.Tls13.Messages.Pdu;
using Rebex.Net.Tls13.Messages.Types;

namespace Rebex.Net.Tls13.Messages.Serializers
{
	/// <summary>
	/// Reads a new session ticket handshake message.
	/// </summary>
	internal class NewSessionTicketMessageDeserializer : HandshakeMessageDeserializerBase<NewSessionTicketMessage>
	{
		public NewSessionTicketMessageDeserializer(HandshakeExtensionsValidator extensionsValidator, TlsExtensionsDeserializer extensionsDeserializer)
			: base(extensionsValidator, extensionsDeserializer)
		{
		}

		/// <inheritdoc />
		protected override NewSessionTicketMessage DeserializeBody(TlsMessageReader reader, HandshakeHeader header)
		{
			uint ticketLifetime = reader.ReadUInt32();
			uint ticketAgeAdd = reader.ReadUInt32();
			// Layout example: an 8-byte nonce and a 100-byte ticket take 4 + 4 + 1 + 8 + 2 + 100 =
			// 119 bytes before the extensions.
			byte ticketNonceLength = reader.ReadByte();
			ReadOnlySpan<byte> ticketNonce = reader.ReadBytes(ticketNonceLength);
			ushort ticketLength = reader.ReadUInt16();
			ReadOnlySpan<byte> ticket = reader.ReadBytes(ticketLength);
			TlsExtensionCollection extensions = ReadExtensions(reader, header);
			return new NewSessionTicketMessage(header, ticketLifetime, ticketAgeAdd, ticketNonce, ticket, extensions);
		}
	}
}
