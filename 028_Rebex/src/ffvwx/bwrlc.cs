/*
 * Negotiates SSH transport algorithms from a client and a server proposal, runs the key exchange,
 * and installs the keys it derives. yvzrh must be called first. It assigns the two proposals to
 * client and server by role, picks each algorithm, checks the picks and starts the exchange
 * object. kpjnv then passes key-exchange packets to that object until it reports completion, and
 * at that point DeriveKeys builds the keys. DeriveKeys leaves a pending outbound-activation
 * delegate that runs when a later fiemm message arrives.
 */
using System;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace ffvwx
{
	internal class bwrlc
	{
		/// <summary>
		/// SSH reserves message numbers 30 to 49, inclusive, for the messages of the chosen
		/// key-exchange method.
		/// </summary>
		private const int FirstKeyExchangeMessage = 30;

		private const int LastKeyExchangeMessage = 49;

		/// <summary>
		/// Builds the cipher, MAC and key-exchange parameter objects and reports the locally
		/// supported algorithm lists.
		/// </summary>
		private readonly xocae provider;

		private readonly otjyi session;

		private readonly hfjvg kind;

		private byte[] clientVersion;

		private byte[] serverVersion;

		private byte[] serverProposalData;

		private byte[] clientProposalData;

		private twqxy negotiated;

		private wedbc clientToServerCipher;

		private wedbc serverToClientCipher;

		private monoi clientToServerMac;

		private monoi serverToClientMac;

		private string clientToServerCompression;

		private string serverToClientCompression;

		private cisvt keyExchange;

		private kaajt keyExchangeParameters;

		private bool keysDerived;

		private bool skipGuessedPacket;

		/// <summary>
		/// Set by DeriveKeys and run once, then cleared, when a fiemm message arrives.
		/// </summary>
		private Action activateOutboundKeys;

		private string outboundCompression;

		private byte[] exchangeHash;
		public byte[] ugamm
		{
			get { return exchangeHash; }
		}

		public bwrlc(xocae algorithmProvider, otjyi session, hfjvg kind)
		{
			provider = algorithmProvider;
			this.session = session;
			this.kind = kind;
		}

		/// <summary>
		/// Builds the local proposal from the provider's lists. Only the host-key list depends on
		/// name.
		/// </summary>
		public psvrx nlknp(string name)
		{
			string[] keyExchangeAlgorithms = provider.otbgh();
			string[] cipherAlgorithms = provider.qutnf();
			string[] macAlgorithms = provider.uyazy();
			string[] hostKeyAlgorithms = provider.vkekr(name);
			string[] compressionAlgorithms = provider.pmpzz();
			return new psvrx(keyExchangeAlgorithms, cipherAlgorithms, macAlgorithms, hostKeyAlgorithms, compressionAlgorithms);
		}

		/// <summary>
		/// Both version strings and both serialized proposals are kept in client/server order,
		/// whichever side is local, because the exchange object receives them in that order.
		/// </summary>
		public twqxy yvzrh(byte[] localVersion, byte[] remoteVersion, psvrx localProposal, psvrx remoteProposal)
		{
			psvrx clientProposal;
			psvrx serverProposal;
			if (kind == hfjvg.gvocp)
			{
				clientVersion = localVersion;
				serverVersion = remoteVersion;
				clientProposal = localProposal;
				serverProposal = remoteProposal;
			}
			else
			{
				clientVersion = remoteVersion;
				serverVersion = localVersion;
				clientProposal = remoteProposal;
				serverProposal = localProposal;
			}
			ersxa writer = new ersxa();
			writer.piwvf(serverProposal);
			serverProposalData = writer.yuaee();
			// Resets the writer so the client proposal is not appended after the server bytes.
			writer.rvnbv();
			writer.piwvf(clientProposal);
			clientProposalData = writer.yuaee();
			writer.rvnbv();
			// Each negotiation is called on the server proposal with the client's as argument. A
			// null result means no common algorithm was found.
			string keyExchangeName = serverProposal.wgssi(clientProposal);
			string hostKeyName = serverProposal.ycsru(clientProposal);
			if (hostKeyName != null && keyExchangeName != null)
			{
				keyExchange = session.fsxij(keyExchangeName, hostKeyName);
			}
			string clientToServerCipherName = serverProposal.eieli(clientProposal);
			string serverToClientCipherName = serverProposal.wjhqg(clientProposal);
			string clientToServerMacName = serverProposal.dhutk(clientProposal);
			string serverToClientMacName = serverProposal.zghpd(clientProposal);
			clientToServerCipher = provider.ciscq(clientToServerCipherName, kind != hfjvg.gvocp);
			serverToClientCipher = provider.ciscq(serverToClientCipherName, kind == hfjvg.gvocp);
			// A MAC is created only when the cipher is missing or its clpbh is false. A cipher
			// that reports clpbh has no separate MAC, and DeriveKeys skips keys E and F for it.
			clientToServerMac = ((clientToServerCipher == null || !clientToServerCipher.clpbh) ? provider.pesrj(clientToServerMacName) : null);
			serverToClientMac = ((serverToClientCipher == null || !serverToClientCipher.clpbh) ? provider.pesrj(serverToClientMacName) : null);
			clientToServerCompression = serverProposal.fkahp(clientProposal);
			serverToClientCompression = serverProposal.fthaj(clientProposal);
			// Validation runs only after every pick has been attempted. The first null in the
			// order host key, key exchange, cipher, MAC, compression raises the error.
			if (hostKeyName == null)
			{
				throw new sxfdl(true, true, jklhi.nadef, global::b.q(24659));
			}
			if (keyExchangeName == null || keyExchange == null)
			{
				throw new sxfdl(true, true, jklhi.nadef, global::b.q(24692));
			}
			if (clientToServerCipher == null || serverToClientCipher == null)
			{
				throw new sxfdl(true, true, jklhi.nadef, global::b.q(24593));
			}
			if ((clientToServerMac == null && !clientToServerCipher.clpbh) || (serverToClientMac == null && !serverToClientCipher.clpbh))
			{
				throw new sxfdl(true, true, jklhi.nadef, global::b.q(24628));
			}
			if (clientToServerCompression == null || serverToClientCompression == null)
			{
				throw new sxfdl(true, true, jklhi.nadef, global::b.q(24794));
			}
			// If the remote side flagged kqzvc while the two proposals differ in xajdc or oyupx,
			// the next key-exchange packet is discarded once, in kpjnv.
			bool guessMismatch = serverProposal.xajdc != clientProposal.xajdc || serverProposal.oyupx != clientProposal.oyupx;
			skipGuessedPacket = remoteProposal.kqzvc && guessMismatch;
			keyExchangeParameters = provider.lakxk(keyExchangeName);
			if (keyExchangeParameters == null)
			{
				throw new sxfdl(false, jklhi.nadef, global::b.q(24824));
			}
			HashingAlgorithmId hashAlgorithm = default;
			int minimumSize = 0;
			int maximumSize = 0;
			string parameterName = null;
			SshKeyExchangeAlgorithm keyExchangeAlgorithm = twqxy.unguy(keyExchangeName, ref hashAlgorithm, ref minimumSize, ref maximumSize, ref parameterName);
			SshHostKeyAlgorithm hostKeyAlgorithm = twqxy.jezqb(hostKeyName);
			// Each compression flag is true when the negotiated name differs from the constant
			// compared here.
			negotiated = new twqxy(serverToClientMac, clientToServerMac, serverToClientCipher, clientToServerCipher, keyExchangeAlgorithm, keyExchangeName, hostKeyAlgorithm, hostKeyName, serverToClientCompression != global::b.q(26865), clientToServerCompression != global::b.q(26865));
			session.brakl(ngajo.rreov, global::b.q(24729), new object[] { keyExchangeName, hostKeyName });
			// Starts the exchange with the hash inputs: the client and server versions and the
			// proposal bytes recorded above.
			keyExchange.rzfom(keyExchangeParameters, clientVersion, serverVersion, clientProposalData, serverProposalData);
			return negotiated;
		}

		private void DeriveKeys()
		{
			byte[] sharedSecret = oigwf.gwmwe(keyExchange.oarjf);
			exchangeHash = keyExchange.vwymf;
			// The first exchange hash becomes the session identifier when the session has none
			// yet. Later exchanges keep the earlier one.
			byte[] sessionId = session.qhrra ?? exchangeHash;
			wojrh keyGenerator = new wojrh(new zlzep(keyExchangeParameters.abmsn, sharedSecret), exchangeHash, sessionId);
			// Letters follow the SSH derivation labels. A and B (client-to-server,
			// server-to-client) go to qmpep, C and D to mrwyw, and E and F to the MACs, each sized
			// by the object's own length property.
			clientToServerCipher.qmpep(keyGenerator.skuki('A', clientToServerCipher.czraa));
			serverToClientCipher.qmpep(keyGenerator.skuki('B', serverToClientCipher.czraa));
			clientToServerCipher.mrwyw(keyGenerator.skuki('C', clientToServerCipher.zgldu));
			serverToClientCipher.mrwyw(keyGenerator.skuki('D', serverToClientCipher.zgldu));
			if (!clientToServerCipher.clpbh)
			{
				clientToServerMac.pzqfc = keyGenerator.skuki('E', clientToServerMac.rmosa);
			}
			if (!serverToClientCipher.clpbh)
			{
				serverToClientMac.pzqfc = keyGenerator.skuki('F', serverToClientMac.rmosa);
			}
			string inboundCompression;
			string outboundCompressionName;
			wedbc inboundCipher;
			wedbc outboundCipher;
			monoi inboundMac;
			monoi outboundMac;
			// Maps client/server objects to inbound/outbound by role. A client sends with the
			// client-to-server set.
			if (kind == hfjvg.gvocp)
			{
				inboundCompression = serverToClientCompression;
				outboundCompressionName = clientToServerCompression;
				inboundCipher = serverToClientCipher;
				outboundCipher = clientToServerCipher;
				inboundMac = serverToClientMac;
				outboundMac = clientToServerMac;
			}
			else
			{
				inboundCompression = clientToServerCompression;
				outboundCompressionName = serverToClientCompression;
				inboundCipher = clientToServerCipher;
				outboundCipher = serverToClientCipher;
				inboundMac = clientToServerMac;
				outboundMac = serverToClientMac;
			}
			lwhwt newKeys = new lwhwt();
			// The inbound state is built inside the callback handed to yywmp with the new lwhwt
			// message, and not immediately.
			session.yywmp(newKeys, delegate
			{
				jtiye inbound = inboundCipher.tbhaw(session.vkkel, inboundMac, (inboundCompression != global::b.q(26865)) ? new int?(provider.loolp(inboundCompression)) : null);
				inbound.thana();
				session.jnium(inbound);
			});
			session.brakl(ngajo.rreov, global::b.q(24749), new object[] { negotiated });
			// Outbound state is deferred until kpjnv sees fiemm. Compression is enabled only when
			// the name differs from the constant.
			activateOutboundKeys = delegate
			{
				jtiye outbound = outboundCipher.pugtb(session.yxylx, outboundMac, outboundCompressionName != global::b.q(26865));
				outbound.thana();
				session.havqj(outbound);
			};
			outboundCompression = outboundCompressionName;
			keysDerived = true;
		}

		internal void kpjnv(jkyuw message, ersxa packet)
		{
			try
			{
				// fiemm is accepted only after keys are derived. Before that, it falls through to
				// the final throw.
				if (message == jkyuw.fiemm)
				{
					if (keysDerived)
					{
						new lwhwt(packet);
						activateOutboundKeys();
						activateOutboundKeys = null;
						return;
					}
				}
				else if (!keysDerived && (int)message >= FirstKeyExchangeMessage && (int)message <= LastKeyExchangeMessage)
				{
					if (skipGuessedPacket)
					{
						skipGuessedPacket = false;
					}
					else if (!keyExchange.gzppt(message, packet))
					{
						DeriveKeys();
					}
					return;
				}
			}
			catch (sxfdl ex)
			{
				// Protocol errors are rewrapped. Any other exception is wrapped with an inner
				// cause.
				throw new sxfdl(ex);
			}
			catch (Exception ex2)
			{
				throw new sxfdl(false, jklhi.nadef, global::b.q(24924), ex2);
			}
			// Reached for every message that none of the branches above consumed.
			throw new sxfdl(true, jklhi.rashn, global::b.q(27592));
		}
	}
}
