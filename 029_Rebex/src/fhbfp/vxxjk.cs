/*
 * Reads hello fields in wire order, builds a jhjcl from them and, unless its mrwgn().ouomu flag is
 * set, throws if any extension type fails the bijre.bxylt check for the messages rule.
 */
namespace fhbfp
{
	internal class vxxjk : khhxb<jhjcl>
	{
		public vxxjk(vlqdw extensionMessagesRules, nnwzt bigEndiandReaderPoolForHandshakeSerializer)
			: base(extensionMessagesRules, bigEndiandReaderPoolForHandshakeSerializer)
		{
		}

		protected override jhjcl cgwpt(ulajm reader, xadkx messagesRule)
		{
			// major and minor version, random, session id length
			auojs requestedTlsVersion =
				(auojs)reader.pfrdb();

			// Random is a fixed 32 bytes; the single length byte then limits the session id to 0
			// to 255 bytes.
			byte[] random = reader.twaxh(32);
			byte sessionIdLength = reader.ryhnd();
			vwphg<byte> sessionId = reader.jjnqn(sessionIdLength);

			// cipher suite, compression method
			ushort cipherSuite = reader.pfrdb();

			byte compressionMethod = reader.ryhnd();

			// extensions
			vwphg<exnak> extensions =
				rwbix(reader, messagesRule);

			jhjcl serverHello =
				new jhjcl(
					messagesRule,
					requestedTlsVersion,
					random,
					sessionId,
					compressionMethod,
					cipherSuite,
					extensions);

			// With this flag set, extensions skip the type check.
			if (serverHello.mrwgn().ouomu)
			{
				return serverHello;
			}

			foreach (exnak extension in serverHello.rpyva)
			{
				ejzli extensionType = extension.corot;
				if (!bijre.bxylt(messagesRule, extensionType))
				{
					// The first disallowed type stops parsing and is named in the error.
					throw new easmf(
						cbqpp.yyekc(
							ngzms,
							new object[] { extensionType }));
				}
			}

			return serverHello;
		}
	}
}
