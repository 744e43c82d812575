/*
 * Parses a message body into an nhafg by reading two 32-bit values, then a nonce and a ticket,
 * each after its own length, then extensions.
 */
namespace Kiwi.MessageParsers {
	internal class qpvgj : MessageParser<nhafg> {
		public qpvgj(wdahe extensionMessagesRules, zxjkh bigEndiandReaderPoolForHandshakeSerializer) : base(extensionMessagesRules, bigEndiandReaderPoolForHandshakeSerializer) {
		}

		protected override nhafg InternalParse(cmvxi reader, gmopn header) {
			uint lifetime = reader.jdqsd();
			uint ageAdd = reader.jdqsd();
			// The nonce length is one byte, so the nonce is at most 255 bytes.
			byte nonceLength = reader.uhkxk();
			cxeaj<byte> nonce = reader.drkja(nonceLength);
			// The ticket length is 16 bits, so the ticket can reach 65535 bytes.
			ushort ticketLength = reader.vztup();
			cxeaj<byte> ticket = reader.drkja(ticketLength);
			cxeaj<hwunh> extensions = juspe(reader, header);
			return new nhafg(header, lifetime, ageAdd, nonce, ticket, extensions);
		}
	}
}
