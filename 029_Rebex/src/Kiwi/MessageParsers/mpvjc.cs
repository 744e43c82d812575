/*
 * Binds MessageParser to hfcdi messages; all parsing behavior comes from the base class.
 */
namespace Kiwi.MessageParsers {
	internal class mpvjc : MessageParser<hfcdi> {
		public mpvjc(wdahe extensionMessagesRules, zxjkh bigEndiandReaderPoolForHandshakeSerializer) : base(extensionMessagesRules, bigEndiandReaderPoolForHandshakeSerializer) {
		}
	}
}
