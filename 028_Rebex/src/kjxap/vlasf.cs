/*
 * Negotiates SSH key-exchange algorithms from the two sides' KEXINIT messages, runs the chosen key
 * exchange, then derives keys and moves both traffic directions onto the new ciphers. crmas is
 * called first with both version strings and both KEXINIT messages: it orders them as client and
 * server according to side, matches each algorithm category, throws SshException when any category
 * has no match, and starts the exchange. mhkdy is then fed incoming packets; when the exchange
 * reports it has finished, CompleteKeyExchange derives keys, sends the new-keys message and
 * switches the outgoing stream. It also stores a delegate that switches the incoming stream when
 * the peer's myzzb message arrives. rvgyk and mjetk expose the resulting exchange hash and
 * strict-KEX flag.
 */
using System;
using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;
using SshException = Rebex.Net.Protocols.Ssh.SshException;

namespace kjxap
{
	/// <summary>
	/// Represents algorithms agreed for key exchange. Encapsulates all related processing.
	/// </summary>
	internal class vlasf
	{
		// properties

		/// <summary>
		/// Gets the exchange hash of the last key exchange.
		/// </summary>
		public byte[] rvgyk
		{
			// Null until CompleteKeyExchange has run.
			get { return this.exchangeHash; }
		}

		/// <summary>
		/// Holds the constructor value until crmas recomputes it from both KEXINITs, which it does
		/// only while transport.bqwcx is null.
		/// </summary>
		public bool mjetk
		{
			get { return this.strictKex; }
		}

		// state
		private readonly gthcm settings;
		private readonly ydsmh transport;
		private readonly bymxq side;
		private readonly string algorithmContext;
		/// <summary>
		/// Kept in client/server order, not own/peer order, because keyExchange.slwhv takes them
		/// that way.
		/// </summary>
		private byte[] clientVersion, serverVersion, serverKexInitData, clientKexInitData;
		private Rebex.Net.SshCipher cipher;
		private kgqwi clientToServerCipher;
		private kgqwi serverToClientCipher;
		private sfbjp clientToServerMac;
		private sfbjp serverToClientMac;
		private string clientToServerCompression;
		private string serverToClientCompression;
		private bool extInfoEnabled;
		private bool strictKex;
		private bceua keyExchange;
		private HashingAlgorithm hashAlgorithm;
		/// <summary>
		/// Set at the end of CompleteKeyExchange; it decides which packets mhkdy accepts, KEX-range
		/// packets before and myzzb after.
		/// </summary>
		private bool newKeysSent;
		/// <summary>
		/// Set in crmas when the peer flagged efiaw and the guess was wrong; cleared by the first
		/// KEX-range packet mhkdy then sees.
		/// </summary>
		private bool ignoreNextKexPacket;
		private byte[] exchangeHash;
		/// <summary>
		/// Assigned in CompleteKeyExchange, run and cleared by mhkdy when myzzb arrives.
		/// </summary>
		private System.Action onNewKeysReceived;

		/// <summary>
		/// Creates new instance of <c>vlasf</c>.
		/// </summary>
		public vlasf(gthcm p0, ydsmh p1, bymxq p2, string p3, bool p4)
		{
			settings = p0;
			transport = p1;
			side = p2;
			algorithmContext = p3;
			// Initial strict-KEX value, kept whenever crmas does not renegotiate it.
			strictKex = p4;
		}

		/// <summary>
		/// Gets the locally supported algorithms.
		/// </summary>
		public qzfmc vzwbi()
		{
			// Only the key-exchange and MAC lists depend on algorithmContext; host key, cipher and
			// compression lists come from settings alone.
			string[] kexAlgs = settings.gvmbt(algorithmContext);
			string[] hostKeyAlgs = settings.ttxto();
			string[] cipherAlgs = settings.ketow();
			string[] macAlgs = settings.kjphp(algorithmContext);
			string[] compAlgs = settings.bvilb();

			return new qzfmc(kexAlgs, hostKeyAlgs, cipherAlgs, macAlgs, compAlgs);
		}

		/// <summary>
		/// Negotiates the algorithms and starts the key exchange.
		/// </summary>
		/// <exception cref="SshException">
		/// Negotiation has failed.
		/// </exception>
		public SshCipher crmas(
			byte[] p0,
			byte[] p1,
			qzfmc p2,
			qzfmc p3)
		{
			qzfmc clientKexInit, serverKexInit;

			// Order the version strings and KEXINIT messages as client and server.
			if (side == bymxq.qgowq)
			{
				clientVersion = p1;
				serverVersion = p0;

				clientKexInit = p3; // peer
				serverKexInit = p2; // own
			}
			else
			{
				clientVersion = p0;
				serverVersion = p1;

				clientKexInit = p2; // own
				serverKexInit = p3; // peer
			}

			// Set up the initial values
			fedld sshDataWriter = new fedld();
			// Both KEXINITs are serialized and kept, so the exchange can be given the exact
			// payloads.
			sshDataWriter.srsda((lvncq)serverKexInit);
			serverKexInitData = sshDataWriter.aaqpp();
			sshDataWriter.togfk();
			sshDataWriter.srsda((lvncq)clientKexInit);
			clientKexInitData = sshDataWriter.aaqpp();
			sshDataWriter.togfk();

			// Once bqwcx is set, extInfoEnabled and strictKex keep the values from the earlier
			// negotiation.
			if (transport.bqwcx == null)
			{
				extInfoEnabled = serverKexInit.pdzgl(clientKexInit);
				strictKex = serverKexInit.jivpo(clientKexInit);
			}

			// Determine KEX methods etc.
			string kexAlgorithm = serverKexInit.oesbo(clientKexInit);

			string hostKeyAlgorithm = serverKexInit.xuvif(clientKexInit);
			// keyExchange is only created when both names matched; otherwise the checks below
			// throw before it is used.
			if (hostKeyAlgorithm != null && kexAlgorithm != null)
				keyExchange = transport.pyyia(kexAlgorithm, hostKeyAlgorithm);

			string clientCiphers = serverKexInit.bejpn(clientKexInit);
			string serverCiphers = serverKexInit.vvnjk(clientKexInit);
			string clientMac = serverKexInit.uqukv(clientKexInit);
			string serverMac = serverKexInit.vtlwz(clientKexInit);

			// The second argument is true for the direction this side sends: server-to-client when
			// side is qgowq, client-to-server otherwise.
			clientToServerCipher = settings.vromx(clientCiphers, side != bymxq.qgowq);
			serverToClientCipher = settings.vromx(serverCiphers, side == bymxq.qgowq);
			// A cipher with ilbcx set gets no MAC, and the MAC checks and MAC key derivation below
			// skip it.
			clientToServerMac = clientToServerCipher != null && clientToServerCipher.ilbcx ? null : settings.ssqeb(clientMac);
			serverToClientMac = serverToClientCipher != null && serverToClientCipher.ilbcx ? null : settings.ssqeb(serverMac);

			clientToServerCompression = serverKexInit.rujgw(clientKexInit);
			serverToClientCompression = serverKexInit.quvms(clientKexInit);

			// Checks run after all lookups; each failure logs the client's offered list for that
			// category, then throws.
			if (hostKeyAlgorithm == null)
			{
				transport.olqaz(LogLevel.Info, "Client supports server host key algorithms: {0}", String.Join(",", clientKexInit.ghocs));
				throw new SshException(true, true, zqqad.fulgz, "No common host key algorithms.");
			}

			if (kexAlgorithm == null || keyExchange == null)
			{
				transport.olqaz(LogLevel.Info, "Client supports key exchange algorithms: {0}", String.Join(",", clientKexInit.lifob));
				throw new SshException(true, true, zqqad.fulgz, "No common key exchange algorithms.");
			}

			if (clientToServerCipher == null)
			{
				transport.olqaz(LogLevel.Info, "Client supports client-to-server encryption algorithms: {0}", String.Join(",", clientKexInit.elvql));
				throw new SshException(true, true, zqqad.fulgz, "No common cipher algorithms.");
			}

			if (serverToClientCipher == null)
			{
				transport.olqaz(LogLevel.Info, "Client supports server-to-client encryption algorithms: {0}", String.Join(",", clientKexInit.kndzv));
				throw new SshException(true, true, zqqad.fulgz, "No common cipher algorithms.");
			}

			if (clientToServerMac == null && !clientToServerCipher.ilbcx)
			{
				transport.olqaz(LogLevel.Info, "Client supports client-to-server MAC algorithms: {0}", String.Join(",", clientKexInit.nreul));
				throw new SshException(true, true, zqqad.fulgz, "No common MAC algorithms.");
			}

			if (serverToClientMac == null && !serverToClientCipher.ilbcx)
			{
				transport.olqaz(LogLevel.Info, "Client supports server-to-client MAC algorithms: {0}", String.Join(",", clientKexInit.tgrif));
				throw new SshException(true, true, zqqad.fulgz, "No common MAC algorithms.");
			}

			if (clientToServerCompression == null)
			{
				transport.olqaz(LogLevel.Info, "Client supports client-to-server compression algorithms: {0}", String.Join(",", clientKexInit.sdyex));
				throw new SshException(true, true, zqqad.fulgz, "No common compression algorithms.");
			}

			if (serverToClientCompression == null)
			{
				transport.olqaz(LogLevel.Info, "Client supports server-to-client compression algorithms: {0}", String.Join(",", clientKexInit.ibjik));
				throw new SshException(true, true, zqqad.fulgz, "No common compression algorithms.");
			}

			// The guess counts as wrong when either bsket or lmfmy differs; only the peer's (p3)
			// efiaw flag decides whether a packet is skipped.
			bool kexGuessWrong = serverKexInit.bsket != clientKexInit.bsket || serverKexInit.lmfmy != clientKexInit.lmfmy;

			// Ignore the peer's guessed key exchange packet if the guess was wrong.
			ignoreNextKexPacket = p3.efiaw & kexGuessWrong;

			// Determine key exchange method
			hashAlgorithm = settings.zvdap(kexAlgorithm);
			if (hashAlgorithm == null)
				throw new SshException(false, zqqad.fulgz, "Wrong key exchange algorithms.");

			HashingAlgorithmId kexHashId;
			int kexValue1, kexValue2;
			string kexName;
			SshKeyExchangeAlgorithm keyExchangeMethod = SshCipher.cxzhe(kexAlgorithm, out kexHashId, out kexValue1, out kexValue2, out kexName);
			SshHostKeyAlgorithm hostKeyMethod = SshCipher.iukxx(hostKeyAlgorithm);

			// Each compression flag is true for any negotiated name other than "none".
			cipher = new Rebex.Net.SshCipher(serverToClientMac, clientToServerMac, serverToClientCipher, clientToServerCipher, keyExchangeMethod, kexAlgorithm, hostKeyMethod,
				hostKeyAlgorithm, serverToClientCompression != "none", clientToServerCompression != "none", strictKex);

			transport.olqaz(LogLevel.Info, "Performing key exchange using {0} with {1}.", kexAlgorithm, hostKeyAlgorithm);

			// The versions and KEXINIT payloads always go in client-then-server order, whichever
			// side this is.
			keyExchange.slwhv(hashAlgorithm, clientVersion, serverVersion, clientKexInitData, serverKexInitData);

			return cipher;
		}

		/// <summary>
		/// Called from mhkdy once keyExchange.mqjbo returns false; it must run before any myzzb
		/// message is accepted.
		/// </summary>
		private void CompleteKeyExchange()
		{
			byte[] b = keyExchange.jucwg;
			// The exchange's jucwg output, transformed by ujnro.anygu, seeds the key generator
			// together with the hash algorithm.
			byte[] h = ujnro.anygu(b);

			exchangeHash = keyExchange.qlhww;

			// Falls back to exchangeHash when bqwcx is null, so on a first exchange both generator
			// arguments are the same hash.
			byte[] bytes = transport.bqwcx ?? exchangeHash;
			// Generate encryption keys
			feemz sshKeyGenerator = new feemz(new jqkmb(hashAlgorithm.Algorithm, h), exchangeHash, bytes);
			// Each yvuyj call takes a letter and the length the target asks for (plaei, ydimf or
			// mzkaq).
			clientToServerCipher.hsans(sshKeyGenerator.yvuyj('A', clientToServerCipher.plaei));
			serverToClientCipher.hsans(sshKeyGenerator.yvuyj('B', serverToClientCipher.plaei));
			clientToServerCipher.qjgem(sshKeyGenerator.yvuyj('C', clientToServerCipher.ydimf));
			serverToClientCipher.qjgem(sshKeyGenerator.yvuyj('D', serverToClientCipher.ydimf));

			// Skipped for ilbcx ciphers because their MAC is null.
			if (!clientToServerCipher.ilbcx)
				clientToServerMac.yxwow = sshKeyGenerator.yvuyj('E', clientToServerMac.mzkaq);

			if (!serverToClientCipher.ilbcx)
				serverToClientMac.yxwow = sshKeyGenerator.yvuyj('F', serverToClientMac.mzkaq);

			string ownCompression;
			string peerCompression;
			kgqwi ownCipher;
			kgqwi peerCipher;
			sfbjp ownMac;
			sfbjp peerMac;

			// Mirrors the mapping in crmas: side qgowq sends server-to-client and receives
			// client-to-server.
			if (side == bymxq.qgowq)
			{
				ownCompression = serverToClientCompression;
				peerCompression = clientToServerCompression;

				kgqwi ownCipherValue = serverToClientCipher;
				ownCipher = ownCipherValue; // own
				peerCipher = clientToServerCipher; // peers

				ownMac = serverToClientMac; // own
				peerMac = clientToServerMac; // peer
			}
			else
			{
				ownCompression = clientToServerCompression;
				peerCompression = serverToClientCompression;

				ownCipher = clientToServerCipher; // own
				peerCipher = serverToClientCipher; // peers

				ownMac = clientToServerMac; // own
				peerMac = serverToClientMac; // peer
			}

			// A - initial IV client server
			// B - initial IV server client
			// C - encryption key client server
			// D - encryption key server client
			// E - hmac key client server
			// F - hmac key server client

			// Switch to new keys
			clain sshNewKeys = new clain();
			transport.ggzah(sshNewKeys, delegate
			{
				// The compression level is looked up only for a real algorithm; with "none" it
				// stays null.
				int? compressionLevel = null;
				if (ownCompression != "none")
					compressionLevel = settings.ggftp(ownCompression);

				// Send messages using updated ciphers.
				koxti outgoing = ownCipher.ydnaw(transport.cogoq, ownMac, compressionLevel);
				if (strictKex)
					outgoing.hyxfb();
				outgoing.zwqmz();
				transport.xemvc(outgoing);

				// Send our preferences
				if (extInfoEnabled && side == bymxq.qgowq)
				{
					string[] array = settings.qjbcf();

					hanof sshExtInfo = new hanof();
					sshExtInfo.cmuoe(array);
					transport.ggzah(sshExtInfo, null);
				}

				// zzsyu is called last, after the optional extension-info message.
				outgoing.zzsyu();
			});

			// Log used cipher info
			transport.olqaz(LogLevel.Info, "Cipher info: {0}", cipher);

			// Incoming traffic keeps the old keys until the peer's myzzb arrives; compression is
			// passed here only as on/off.
			onNewKeysReceived = delegate
			{
				// Receive messages using updated ciphers.
				koxti incoming = peerCipher.koqsz(transport.gopfu, peerMac, peerCompression != "none");
				if (strictKex)
					incoming.hyxfb();
				incoming.zwqmz();
				transport.mptiw(incoming);
			};

			// Finish
			newKeysSent = true;
		}

		/// <summary>
		/// Processes SSH KEX messages.
		/// </summary>
		internal void mhkdy(ygmcl p0, fedld p1)
		{
			// Before newKeysSent, message numbers 30 to 49 go to the exchange; after it, only
			// myzzb is handled. Any other combination, including myzzb arriving too early, ends
			// with "Unexpected packet received."
			try
			{
				if (p0 == ygmcl.myzzb)
				{
					if (newKeysSent)
					{
						new clain(p1);
						onNewKeysReceived();
						onNewKeysReceived = null;
						return;
					}
				}
				else if (!newKeysSent && (int)p0 >= 30 && (int)p0 <= 49)
				{
					// Exactly one KEX-range packet is dropped without reaching keyExchange.
					if (ignoreNextKexPacket)
					{
						// Ignore the wrongly guessed key exchange packet.
						ignoreNextKexPacket = false;
					}
					else if (!keyExchange.mqjbo(p0, p1))
					{
						// KEX has finished.
						CompleteKeyExchange();
					}
					return;
				}
			}
			catch (SshException e)
			{
				// SshExceptions are rewrapped and other failures become "Key exchange failed"; the
				// unexpected-packet exception is thrown outside the try and is not wrapped.
				throw new SshException(e);
			}
			catch (Exception ex)
			{
				// SSH2_DISCONNECT_KEY_EXCHANGE_FAILED
				throw new SshException(false, zqqad.fulgz, "Key exchange failed.", ex);
			}

			// SSH2_DISCONNECT_PROTOCOL_ERROR
			throw new SshException(true, zqqad.xbncm, "Unexpected packet received.");
		}
	}
}
