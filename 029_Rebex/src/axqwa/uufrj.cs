/*
 * Runs one SSH key negotiation for a session. pmege builds the local algorithm lists, and thzka,
 * which may run only once, matches both sides' lists, creates cipher and MAC objects and starts
 * the chosen key exchange. Later key exchange packets arrive through tjnkv and go to keyExchange.
 * When keyExchange reports it is done, InstallNewKeysAsync derives keys and switches outgoing
 * protection at once; incoming protection switches when the peer's hlpgn message arrives. Errors
 * fault the completion behind kpmtq, while xqdfj, ujnpu and disposal settle it the other ways.
 */
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security.Cryptography;
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;

namespace axqwa
{
	// key negotiation process
	internal class uufrj : IAsyncDisposable
	{
		/// <summary>
		/// Interlocked.Increment returns Called only for the first caller, so a second caller sees
		/// 2, a third 3, and each of them is turned away.
		/// </summary>
		private const int NotCalled = 0;
		private const int Called = 1;

		private readonly dawtn provider;
		private readonly wdynb session;
		private readonly nacqq role;
		/// <summary>
		/// Exposed as kpmtq; pmege, thzka and tjnkv fault it through hzqmt, xqdfj completes it with
		/// ugjnu, and ujnpu and DisposeAsyncCore call fnyav.
		/// </summary>
		private readonly idjnp<npjsp> completion;
		private readonly string target;

		/// <summary>
		/// Stored in client/server order rather than local/remote order, so both roles pass the
		/// same byte arrays in the same slots to eanfl.
		/// </summary>
		private byte[] clientVersion; // client version string
		private byte[] serverVersion; // server version string
		private byte[] clientKexInit; // C_KEXINIT
		private byte[] serverKexInit; // S_KEXINIT

		private SshCipher cipher;  // negotiated ciphers

		// cryptographic state
		private lbxgv clientToServerCipher;      // client state for encryption
		private lbxgv serverToClientCipher;      // server state for encryption
		private rjpgu clientToServerMac;      // client state for MAC
		private rjpgu serverToClientMac;      // server state for MAC

		private string clientToServerCompression;     // client compression algorithm
		private string serverToClientCompression;     // server compression algorithm

		/// <summary>
		/// Both flags are decided only while session.pgawl is null; otherwise they keep their
		/// previous values, and strictKex keeps the constructor's p4.
		/// </summary>
		private bool extensionInfoSupported;
		private bool strictKex;   // using strict key exchange

		private lgarn keyExchange;      // current key negotiation instance

		private HashingAlgorithm exchangeHash;   // key exchange hash function

		/// <summary>
		/// Set last in InstallNewKeysAsync; from then on tjnkv stops passing key exchange packets
		/// to keyExchange and accepts hlpgn instead.
		/// </summary>
		private bool newKeysReady;     // negotiation finished and new state prepared
		private bool skipGuessedPacket;   // ignore the peer's wrongly guessed key exchange packet

		/// <summary>
		/// Built by InstallNewKeysAsync, run once when hlpgn arrives, then cleared.
		/// </summary>
		private Action installReadState; // state installator

		private byte[] sessionId; // session identifier

		// thzka() state: 0 = not called, 1 = called.
		private int started;

		// DisposeAsync() state: 0 = not called, 1 = called.
		private int disposed;

		public Task kpmtq => completion.ewqrq;

		public byte[] rrwdf => sessionId;

		public bool echlc => strictKex;

		public uufrj(dawtn p0, wdynb p1, nacqq p2, string p3, bool p4)
		{
			provider = p0;
			session = p1;
			role = p2;
			target = p3;
			strictKex = p4;
			completion = new idjnp<npjsp>();
			started = NotCalled;
			disposed = NotCalled;
		}

		/// <summary>
		/// Asks the provider for each list; three of the calls take target, so those lists can
		/// differ per target. A failure faults completion and is rethrown.
		/// </summary>
		public kxspo pmege()
		{
			try
			{
				var keyExchangeAlgorithms = provider.hbrjt(target);
				var hostKeyAlgorithms = provider.kvhad();
				var encryptionAlgorithms = provider.rlatn(target);
				var macAlgorithms = provider.aborl(target);
				var compressionAlgorithms = provider.kizht();

				return new kxspo(keyExchangeAlgorithms, hostKeyAlgorithms, encryptionAlgorithms, macAlgorithms, compressionAlgorithms);
			}
			catch (Exception error)
			{
				completion.hzqmt(error);
				throw;
			}
		}

		public async Task<SshCipher> thzka(
			byte[] localVersion,
			byte[] remoteVersion,
			kxspo remoteKexInit,
			kxspo localKexInit
		)
		{
			// multiple calls
			if (Interlocked.Increment(ref started) != Called)
			{
				throw new InvalidOperationException("Negotiation already started.");
			}

			try
			{
				kxspo serverAlgorithms;
				kxspo clientAlgorithms;

				// version strings and algorithms
				if (role == nacqq.nlovb)
				{
					// Role nlovb is the server side, so local values fill the server slots and
					// remote values the client slots; the else branch mirrors this.
					clientVersion = remoteVersion;
					serverVersion = localVersion;
					serverAlgorithms = localKexInit;
					clientAlgorithms = remoteKexInit;
				}
				else
				{
					clientVersion = localVersion;
					serverVersion = remoteVersion;
					serverAlgorithms = remoteKexInit;
					clientAlgorithms = localKexInit;
				}

				// save payload of KEX messages for exchange hash

				ahifc writer = new ahifc();

				// The writer is reset with ltfcx after each list, so clientKexInit and
				// serverKexInit hold separate payloads.
				writer.siiky(clientAlgorithms);
				clientKexInit = writer.ethvf();
				writer.ltfcx();

				writer.siiky(serverAlgorithms);
				serverKexInit = writer.ethvf();
				writer.ltfcx();

				// A non-null session.pgawl also replaces sessionId when keys are derived in
				// InstallNewKeysAsync.
				if (session.pgawl == null)
				{
					extensionInfoSupported =
						(clientAlgorithms.jlvag(serverAlgorithms));

					strictKex =
						(clientAlgorithms.mtexe(serverAlgorithms));

					if (strictKex)
					{
						session.utovz(LogLevel.Info, "Using strict key exchange.");
					}
				}

				// extract negotiated algorithms
				string kexAlgorithm = clientAlgorithms.iguii(serverAlgorithms); // key exchange
				// Every choice is made by calling clientAlgorithms with serverAlgorithms as the
				// argument, the same way for both roles.
				string hostKeyAlgorithm = clientAlgorithms.cnxma(serverAlgorithms); // host key

				// create instance of key exchange implementation
				if (null != hostKeyAlgorithm && null != kexAlgorithm)
				{
					// keyExchange stays null if either name is null or xjpxb returns null; the
					// checks below report both cases as a key exchange failure.
					keyExchange = session.xjpxb(kexAlgorithm, hostKeyAlgorithm);
				}

				string clientToServerEncryption = clientAlgorithms.ylgqh(serverAlgorithms); // client-to-server encryption
				string serverToClientEncryption = clientAlgorithms.qlppj(serverAlgorithms); // server-to-client encryption
				string clientToServerMacAlgorithm = clientAlgorithms.gdtls(serverAlgorithms); // c2s MAC algo
				string serverToClientMacAlgorithm = clientAlgorithms.nilsx(serverAlgorithms); // s2c MAC algo

				// instantiate ciphers
				clientToServerCipher = provider.uqydt(clientToServerEncryption, role != nacqq.nlovb);
				// The second argument is true for client-to-server when this side is not nlovb,
				// and for server-to-client when it is.
				serverToClientCipher = provider.uqydt(serverToClientEncryption, role == nacqq.nlovb);

				// instantiate MACs
				clientToServerMac = (null != clientToServerCipher) && clientToServerCipher.uuqms ? null : provider.ksvof(clientToServerMacAlgorithm);
				// No MAC object is made for a direction whose cipher reports uuqms; the checks
				// below and InstallNewKeysAsync test uuqms the same way, so a null MAC is expected
				// there.
				serverToClientMac = (null != serverToClientCipher) && serverToClientCipher.uuqms ? null : provider.ksvof(serverToClientMacAlgorithm);

				// select compression engines
				clientToServerCompression = clientAlgorithms.wvtqe(serverAlgorithms);
				serverToClientCompression = clientAlgorithms.zssan(serverAlgorithms);

				bool isClient = role != nacqq.nlovb;

				kxspo peerAlgorithms = isClient ? serverAlgorithms : clientAlgorithms;

				string failedCategory;
				string hint;
				// The checks run in a fixed order and only the first gap is reported: with no
				// common host key and no common cipher, only "host key" appears. Only the server
				// role passes its supported list, so a client gets a null hint and an undirected
				// category name is used only by the server.
				if (null == hostKeyAlgorithm)
				{
					failedCategory = "host key";
					hint = GetAlgorithmHint(failedCategory, peerAlgorithms.unxou, isClient ? null : SshParameters.GetSupportedHostKeyAlgorithms());
				}
				else if (null == kexAlgorithm || null == keyExchange)
				{
					failedCategory = "key exchange";
					hint = GetAlgorithmHint(failedCategory, peerAlgorithms.nbfhy, isClient ? null : SshParameters.GetSupportedKeyExchangeAlgorithms());
				}
				else if (null == clientToServerCipher)
				{
					failedCategory = isClient ? "client-to-server encryption" : "encryption";
					hint = GetAlgorithmHint(failedCategory, peerAlgorithms.uvybc, isClient ? null : SshParameters.GetSupportedEncryptionAlgorithms());
				}
				else if (null == serverToClientCipher)
				{
					failedCategory = isClient ? "server-to-client encryption" : "encryption";
					hint = GetAlgorithmHint(failedCategory, peerAlgorithms.aixlh, isClient ? null : SshParameters.GetSupportedEncryptionAlgorithms());
				}
				else if (null == clientToServerMac && !clientToServerCipher.uuqms)
				{
					failedCategory = isClient ? "client-to-server MAC" : "MAC";
					hint = GetAlgorithmHint(failedCategory, peerAlgorithms.urusl, isClient ? null : SshParameters.GetSupportedMacAlgorithms());
				}
				else if (null == serverToClientMac && !serverToClientCipher.uuqms)
				{
					failedCategory = isClient ? "server-to-client MAC" : "MAC";
					hint = GetAlgorithmHint(failedCategory, peerAlgorithms.lebqu, isClient ? null : SshParameters.GetSupportedMacAlgorithms());
				}
				else if (null == clientToServerCompression)
				{
					failedCategory = isClient ? "client-to-server compression" : "compression";
					hint = GetAlgorithmHint(failedCategory, peerAlgorithms.zszye, isClient ? null : SshParameters.lfzpy());
				}
				else if (null == serverToClientCompression)
				{
					failedCategory = isClient ? "server-to-client compression" : "compression";
					hint = GetAlgorithmHint(failedCategory, peerAlgorithms.hewpu, isClient ? null : SshParameters.lfzpy());
				}
				else
				{
					failedCategory = null;
					hint = null;
				}

				if (null != failedCategory)
				{
					string message;
					if (isClient)
					{
						message = "No common {0} algorithms.";
					}
					else
					{
						message = "The client and the server have no common {0} algorithm.";
					}

					// The category fills the {0} placeholder; when a hint exists, aypal becomes
					// "{0} " followed by the hint.
					message = kmhqr.zqksg(message, failedCategory);

					var error = session.yeyaa(ptffa.dydli, message, true);

					if (hint != null)
					{
						error.aypal = "{0} " + hint;
					}

					throw error;
				}

				// a wrongly guessed key exchange packet from the peer is ignored
				bool wrongGuess = clientAlgorithms.wcgbj != serverAlgorithms.wcgbj ||
					clientAlgorithms.vkhyb != serverAlgorithms.vkhyb;

				// If the remote init sets gmxdi and the two lists differ in wcgbj or vkhyb, tjnkv
				// drops the next key exchange packet once.
				skipGuessedPacket = remoteKexInit.gmxdi && wrongGuess;

				// instantiate key exchange hash function
				exchangeHash = provider.zlrna(kexAlgorithm);
				if (exchangeHash is null)
				{
					throw new SshException(false, ptffa.dydli,
						"Wrong key exchange algorithms.");
				}

				// combine ciphers and MACs
				SshKeyExchangeAlgorithm keyExchangeAlgorithm = SshCipher.gbelu(kexAlgorithm,
					out HashingAlgorithmId _,
					out int _,
					out int _,
					out string _);

				// Only the returned enum values are kept; all four out values of gbelu are
				// discarded.
				SshHostKeyAlgorithm hostKey = SshCipher.abrjm(hostKeyAlgorithm);

				// Direction pairs go server-to-client first. Each compression flag is true for any
				// algorithm other than "none".
				cipher = new SshCipher(
					serverToClientMac,
					clientToServerMac,
					serverToClientCipher,
					clientToServerCipher,
					keyExchangeAlgorithm,
					kexAlgorithm,
					hostKey,
					hostKeyAlgorithm,

					serverToClientCompression != "none",
					clientToServerCompression != "none",
					strictKex
				);

				// start key exchange
				session.quclw(LogLevel.Info, "Performing key exchange using {0} with {1}.",
					kexAlgorithm, hostKeyAlgorithm);

				// Awaited before returning the cipher; the remaining packets of the exchange come
				// through tjnkv.
				await keyExchange.eanfl(exchangeHash, clientVersion, serverVersion, serverKexInit, clientKexInit).ConfigureAwait(false);

				return cipher;
			}
			catch (Exception ex)
			{
				completion.hzqmt(ex);
				throw;
			}
		}

		/// <summary>
		/// Logs the peer's offered list; party names the opposite of this role. A hint comes from
		/// jmnua.tzrgk only when supported is not null.
		/// </summary>
		private string GetAlgorithmHint(string category, string[] offered, string[] supported)
		{

			string party = (role == nacqq.nlovb) ? "Client" : "Server";
			session.tjibc(LogLevel.Info, "{0} supports {1} algorithms: {2}", party, category, string.Join(",", offered));


			if (null != supported)
			{
				return jmnua.tzrgk(offered, supported, role);
			}
			return null;
		}

		private async Task InstallNewKeysAsync()
		{
			// keySessionId prefers session.pgawl, so once set it is used for derivation instead of
			// the identifier just produced.
			sessionId = keyExchange.pnawo;

			byte[] keySessionId =
				session.pgawl ?? sessionId;

			// construct encryption contexts
			qalzd keys = new qalzd(
				new cerxr(
					exchangeHash.Algorithm,
					keyExchange.hqlnx),
				sessionId,
				keySessionId);

			// The letters follow SSH key derivation: A and B give the initial vectors, C and D the
			// encryption keys, E and F the integrity keys, each sized by the target object's
			// property.
			clientToServerCipher.tgiia(keys.vjpow('A', clientToServerCipher.lwgpn));
			serverToClientCipher.tgiia(keys.vjpow('B', serverToClientCipher.lwgpn));

			clientToServerCipher.wrdsk(keys.vjpow('C', clientToServerCipher.dldxt));
			serverToClientCipher.wrdsk(keys.vjpow('D', serverToClientCipher.dldxt));

			// Skipped exactly where thzka left the MAC null, so no null MAC is written to.
			if (!clientToServerCipher.uuqms)
			{
				clientToServerMac.gwnir = keys.vjpow('E', clientToServerMac.bkkpm);
			}

			if (!serverToClientCipher.uuqms)
			{
				serverToClientMac.gwnir = keys.vjpow('F', serverToClientMac.bkkpm);
			}

			lbxgv outgoingCipher;
			rjpgu outgoingMac;
			string incomingCompression;
			lbxgv incomingCipher;
			rjpgu incomingMac;
			string outgoingCompression;

			// set up packet protection for both directions
			if (role == nacqq.nlovb)
			{
				// The server sends server-to-client and receives client-to-server; the client
				// swaps both.
				outgoingCompression = serverToClientCompression;
				incomingCompression = clientToServerCompression;

				outgoingCipher = serverToClientCipher;
				incomingCipher = clientToServerCipher;

				outgoingMac = serverToClientMac;
				incomingMac = clientToServerMac;
			}
			else
			{
				outgoingCompression = clientToServerCompression;
				incomingCompression = serverToClientCompression;

				outgoingCipher = clientToServerCipher;
				incomingCipher = serverToClientCipher;

				outgoingMac = clientToServerMac;
				incomingMac = serverToClientMac;
			}

			pqqzq writeState = null;

			// writeState is assigned inside the callback passed to uogfj; the null check after the
			// await catches a callback that never ran.
			await session.uogfj(
				() =>
				{
					writeState = outgoingCipher.aexhz(
						session.dmtrk,
						outgoingMac,
						"none" == outgoingCompression ? (int?)null : provider.empyl(outgoingCompression));

					// With strictKex, finyq is called on the new state before jlmuf and before it
					// is handed to the session.
					writeState.aqhqg = true;

					if (strictKex)
					{
						writeState.finyq();
					}

					writeState.jlmuf();

					session.rdjft(writeState);
				}
			).ConfigureAwait(false);

			// Only the server role sends extension info, and only after the new outgoing state is
			// installed, so it goes out under the new keys.
			if (extensionInfoSupported && role == nacqq.nlovb)
			{
				var signatureAlgorithms = provider.hqrhd();
				var extensionInfo = new ouvkq();
				extensionInfo.wyjuo(signatureAlgorithms);
				await session.fokhi(extensionInfo).ConfigureAwait(false);
			}

			if (null == writeState)
			{
				// internal error
				throw new SshException(false, ptffa.dydli, "Missing write state.");
			}

			// Called only after any extension info message has been sent.
			writeState.sivdd();

			session.jszmp(LogLevel.Info, "Cipher info: {0}", cipher);

			// Captures the incoming cipher, MAC and compression chosen above, so the read state
			// can be built later when hlpgn arrives.
			installReadState = delegate ()
			{
				pqqzq readState = incomingCipher.fsnib(
					session.wjfir,
					incomingMac,
					"none" != incomingCompression);

				readState.aqhqg = true;

				if (strictKex)
				{
					readState.finyq();
				}

				readState.jlmuf();

				session.fvrmh(readState);
			};

			// Set after all setup; an exception earlier leaves it false, and hlpgn is then still
			// rejected.
			newKeysReady = true;
		}

		/// <summary>
		/// hlpgn is accepted only after newKeysReady; types jelph to wnioq only before it. Any
		/// other combination falls through to the unexpected packet error.
		/// </summary>
		internal async Task tjnkv(
			gylkf messageType,
			ahifc reader
		)
		{
			try
			{
				if (gylkf.hlpgn == messageType)
				{
					if (newKeysReady)
					{
						// Constructed from reader but not kept; then the read state is installed
						// and the delegate is cleared.
						new pqlwp(reader);
						installReadState();
						installReadState = null;
						return;
					}
				}
				else if (!newKeysReady && messageType >= gylkf.jelph && messageType <= gylkf.wnioq)
				{
					if (skipGuessedPacket)
					{
						skipGuessedPacket = false;
					}
					else
					{
						// A false result from bekyu means the exchange finished with this packet,
						// so keys are installed right away.
						if (!await keyExchange.bekyu(messageType, reader).ConfigureAwait(false))
						{
							await InstallNewKeysAsync().ConfigureAwait(false);
						}
					}
					return;
				}
			}
			catch (SshException ex)
			{
				// An SshException is rethrown wrapped while completion receives the original; any
				// other exception is logged, wrapped in an SshException marked with irzum, and
				// rethrown the same way.
				SshException wrapped = new SshException(ex);

				completion.hzqmt(ex);

				throw wrapped;
			}
			catch (Exception ex)
			{
				session.zhlcf(LogLevel.Error, "Key exchange failed: {0}", ex);

				var failure = new SshException(true, ptffa.dydli, "Key exchange failed.", ex);
				failure.irzum();

				completion.hzqmt(ex);

				throw failure;
			}

			// Reached only when neither branch above returned.
			var unexpected = session.yeyaa(ptffa.ubhlo,
							   "Unexpected packet received.", true);
			completion.hzqmt(unexpected);
			throw unexpected;
		}

		internal void xqdfj()
		{
			completion.vjpxf(npjsp.ugjnu);
		}

		internal void ujnpu()
		{
			completion.fnyav();
		}

		/// <summary>
		/// Only the first call disposes; later calls return at once.
		/// </summary>
		public async ValueTask DisposeAsync()
		{
			// check if already called
			if (Interlocked.Increment(ref disposed) != Called)
				return;

			await DisposeAsyncCore().ConfigureAwait(false);

			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// fnyav sits in finally, so completion is settled even if disposing keyExchange throws.
		/// </summary>
		protected virtual async ValueTask DisposeAsyncCore()
		{
			try
			{
				if (keyExchange != null)
				{
					await keyExchange.DisposeAsync().ConfigureAwait(false);
				}
			}
			finally
			{
				completion.fnyav();
			}
		}

		/// <summary>
		/// Because of the Conditional attribute, calls to this method are compiled only in DEBUG
		/// builds.
		/// </summary>
		[Conditional("DEBUG")]
		protected void ThrowIfDisposed()
		{
			if (disposed >= Called)
			{
				throw new ObjectDisposedException("Negotiation");
			}
		}
	}
}
