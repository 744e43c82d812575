/*
 * Parses a NewSessionTicket body in wire order: a 4-byte lifetime, a 4-byte age add, a nonce with
 * a 1-byte length, a ticket with a 2-byte length, and then the extensions vector checked against
 * the rules.
 */
using Rebex.IO;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Net.Tls13.HandshakeProtocol.Messages;
using Rebex.Net.Tls13.Utils;

namespace Rebex.Net.Tls13.HandshakeProtocol.Processors
{
	internal class NewSessionTicketDeserializer : HandshakeMessageDeserializerBase<NewSessionTicketMessage>
	{
		public NewSessionTicketDeserializer(ExtensionMessagesRules extensionMessagesRules, IBigEndianReaderPool bigEndiandReaderPoolForHandshakeSerializer) : base(extensionMessagesRules, bigEndiandReaderPoolForHandshakeSerializer)
		{
		}

		/// <summary>
		/// The field order here must match NewSessionTicketSerializer; an empty extensions area at
		/// the end yields the empty extensions owner.
		/// </summary>
		protected override NewSessionTicketMessage DoDeserialize(IBigEndianDataReader rawData, HandshakeMessageHeader header)
		{
			var ticketLifeTime = rawData.ReadUInt32();
			var ticketAgeAdd = rawData.ReadUInt32();

			var nonceLength = rawData.ReadByte();
			var nonceValue = rawData.ReadDataShared(nonceLength);

			var ticketLength = rawData.ReadUInt16();
			var ticketValue = rawData.ReadDataShared(ticketLength);

			IHandshakeExtensionsOwner extensionOwner = DeserializeExtensions(rawData, header);

			return new NewSessionTicketMessage(header, ticketLifeTime, ticketAgeAdd, nonceValue, ticketValue, extensionOwner);
		}
	}
}
