/*
 * Three parsers extend eujbz and override grhmd, which reads fields from reader p0 in wire order
 * and builds one message object tied to p1. Reads are sequential, so the order of calls in each
 * override must match the message layout. Two of the parsers pass what remains to bmacc for
 * extensions.
 */
namespace niwbg {
	internal class zngmt : eujbz<dgbor> {
		public zngmt(cgkvi extensionMessagesRules, esitl bigEndiandReaderPoolForHandshakeSerializer)
			: base(extensionMessagesRules, bigEndiandReaderPoolForHandshakeSerializer) { }

		protected override dgbor grhmd(rlkmn p0, vimmz p1)
		{
			var requestUpdate = (xdibn) p0.rtchd();
			return new dgbor(p1, requestUpdate);
		}
	}

	internal class huora : eujbz<fwrpv> {
		public huora(cgkvi extensionMessagesRules, esitl bigEndiandReaderPoolForHandshakeSerializer)
			: base(extensionMessagesRules, bigEndiandReaderPoolForHandshakeSerializer) { }

		protected override fwrpv grhmd(rlkmn p0, vimmz p1)
		{
			uint lifetimeValue = p0.sjzuq();

			uint lifetime = lifetimeValue;

			uint ageAdd = p0.sjzuq();
			// Each length read here sets how many bytes the following cposh call consumes.
			var nonceLength = p0.rtchd();
			var nonce = p0.cposh(nonceLength);
			var ticketLength = p0.nleav();
			var ticket = p0.cposh(ticketLength);
				
			var extensions = bmacc(p0, p1);
			return new fwrpv(p1, lifetime, ageAdd, nonce, ticket, extensions);

		}
	}

	internal class svzhp : eujbz<vnhnr> {
		public svzhp(cgkvi extensionMessagesRules, esitl bigEndiandReaderPoolForHandshakeSerializer)
			: base(extensionMessagesRules, bigEndiandReaderPoolForHandshakeSerializer) { }

		protected override vnhnr grhmd(rlkmn p0, vimmz p1)
		{
			var rawVersion = p0.nleav();

			xobxu version = (xobxu) rawVersion;

			// The random field is a fixed 32 bytes with no length prefix.
			var random = p0.mvjvt(32);
			var sessionIdLength = p0.rtchd();
			var sessionId = p0.cposh(sessionIdLength);
			var cipherSuite = p0.nleav();
			var compression = p0.rtchd();
				
			var extensions = bmacc(p0, p1);

			var message = new vnhnr(p1, version, random, sessionId, compression, cipherSuite, extensions);

			var result = message.pviak();
			// If ewpsw is unset, the extension check is skipped. Otherwise, any extension whose
			// xyaka fails pivkn.uujyz for p1 throws oqicm.
			if (!result.ewpsw)
			{
				return message;
			}

			foreach (var extension in message.thgfo)
			{
				if (!pivkn.uujyz(p1, extension.xyaka))
				{
					throw new oqicm(avkgg.pmyii(jqslq, extension.xyaka));
				}
			}
			return message;
		}
	}
}
