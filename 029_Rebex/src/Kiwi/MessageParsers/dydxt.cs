/*
 * Parses a message body by reading one byte, casting it to qiqoo, and pairing it with the header
 * in a wiazg.
 */
namespace Kiwi.MessageParsers {
	internal class dydxt : MessageParser<wiazg> {
		public dydxt(wdahe extensionMessagesRules, zxjkh bigEndiandReaderPoolForHandshakeSerializer) : base(extensionMessagesRules, bigEndiandReaderPoolForHandshakeSerializer) {
		}

		protected override wiazg InternalParse(cmvxi reader, gmopn header) {
			qiqoo requestUpdate = (qiqoo)reader.uhkxk();
			return new wiazg(header, requestUpdate);
		}
	}
}
