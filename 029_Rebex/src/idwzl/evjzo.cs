/*
 * Drives one SSH algorithm negotiation and key exchange for a session, acting as either the client
 * or the server. amgue builds the local KEXINIT lists. fxtxo may be called only once: it matches
 * both KEXINITs, picks the ciphers, MACs, compression and key exchange method, reports the first
 * category with no common algorithm, and then starts the exchange. Incoming key exchange packets
 * go to wbycg, which hands them to the exchange object until it reports that it is done.
 * FinishKeyExchange then derives the keys, installs the outgoing packet state, and arms a callback
 * that installs the incoming state when the peer's NEWKEYS arrives. Every failure is recorded in
 * the shared state object before it is rethrown.
 */
using bcxzt = Rebex.Unit;
using System;
using System.Diagnostics;
using Rebex;
using Rebex.Net;
using Rebex.Security.Cryptography;

namespace idwzl
{
	/// <summary>
	/// Holds data that fxtxo fills in and that FinishKeyExchange and wbycg read later, so fxtxo
	/// must finish before any key exchange packet is passed in.
	/// </summary>
	internal class evjzo : dfofa
	{
		/// <summary>
		/// These are compared with Interlocked.Increment results: the first call moves a counter
		/// from 0 to 1 and matches Started, while a second call gets 2 and is rejected or ignored.
		/// </summary>
		private const int NotStarted = 0;
		private const int Started = 1;
		private readonly idwzl.erkss algorithms;
		private readonly idwzl.pniiu session;
		private readonly idwzl.lbupm role;
		/// <summary>
		/// Outcome of the negotiation: failures go to tmcpx, lgdcv settles it with Unit.Value, and
		/// mzxke and disposal call cunss; msflq exposes its rwslw.
		/// </summary>
		private readonly idwzl.clydx<bcxzt> state;
		private readonly string profile;

		private byte[] clientIdentification;
		private byte[] serverIdentification;
		private byte[] serverKexInitPayload;
		private byte[] clientKexInitPayload;
		private Rebex.Net.SshCipher cipher;
		private idwzl.rfxep clientToServerCipher;
		private idwzl.rfxep serverToClientCipher;
		private idwzl.awdhv clientToServerMac;
		private idwzl.awdhv serverToClientMac;
		private string clientToServerCompression;
		private string serverToClientCompression;
		private bool sendExtensionInfo;
		/// <summary>
		/// Starts as the constructor argument and is overwritten from both KEXINITs only while the
		/// session has no session id yet, so a later exchange keeps the value it was created with.
		/// </summary>
		private bool strictKeyExchange;
		private idwzl.mtygc keyExchange;
		private HashingAlgorithm hashAlgorithm;
		/// <summary>
		/// Set once FinishKeyExchange has installed the write state; after that wbycg accepts
		/// NEWKEYS and no longer forwards packets 30 to 49 to the exchange.
		/// </summary>
		private bool newKeysPending;
		/// <summary>
		/// Read by wbycg: when set, the next packet in the 30 to 49 range is dropped and the flag
		/// is cleared, so only one packet is skipped.
		/// </summary>
		private bool ignoreGuessedPacket;
		/// <summary>
		/// Built by FinishKeyExchange and run by wbycg when NEWKEYS arrives, which is the point
		/// where the incoming direction switches to the new keys.
		/// </summary>
		private Action onNewKeys;
		/// <summary>
		/// Exposed through joavf; during the first exchange on a session it also serves as the
		/// session id for key derivation.
		/// </summary>
		private byte[] exchangeHash;

		private int negotiateCalls;
		private int disposeCalls;

		public idwzl.uasit msflq
		{
			get
			{
				return state.rwslw;
			}
		}

		public byte[] joavf
		{
			get
			{
				return exchangeHash;
			}
		}

		/// <summary>
		/// Gets whether a strict key exchange is used.
		/// </summary>
		public bool abvyj
		{
			get { return strictKeyExchange; }
		}

		/// <summary>
		/// Only stores configuration; no algorithm work happens until amgue and fxtxo are called.
		/// </summary>
		public evjzo(idwzl.erkss algorithms, idwzl.pniiu session, idwzl.lbupm role, string profile, bool strictKeyExchange)
		{
			this.algorithms = algorithms;
			this.session = session;
			this.role = role;
			this.profile = profile;
			this.strictKeyExchange = strictKeyExchange;
			state = new idwzl.clydx<bcxzt>();
			negotiateCalls = NotStarted;
			disposeCalls = NotStarted;
		}

		/// <summary>
		/// Collects the local preference lists into a KEXINIT object. Client-to-server encryption
		/// and both MAC lists are filtered by profile, while server-to-client encryption and
		/// compression are not. A failure is recorded in state before it is rethrown.
		/// </summary>
		public idwzl.lciav amgue()
		{
			try
			{
				string[] encryptionClientToServer = algorithms.dlryi(profile);
				string[] encryptionServerToClient = algorithms.mgnlr();
				string[] macClientToServer = algorithms.oqlxv(profile);
				string[] macServerToClient = algorithms.ncyjk(profile);
				string[] compression = algorithms.bidyx();
				return new idwzl.lciav(encryptionClientToServer, encryptionServerToClient, macClientToServer, macServerToClient, compression);
			}
			catch (Exception ex)
			{
				state.tmcpx(ex);
				throw;
			}
		}

		public async idwzl.uybxl<SshCipher> fxtxo(byte[] localIdentificationString, byte[] remoteIdentificationString, idwzl.lciav localKexInit, idwzl.lciav remoteKexInit)
		{
			// Only the caller that moves the counter to 1 goes on; any repeated or concurrent call
			// throws, even after a failed attempt.
			if (System.Threading.Interlocked.Increment(ref negotiateCalls) != Started)
				throw new InvalidOperationException("Negotiation already started.");

			try
			{
				idwzl.lciav clientKexInit, serverKexInit;
				// Role ulhiq is the server side, so the remote identification and KEXINIT are the
				// client's. Every algorithm below is resolved by calling methods on the server
				// KEXINIT with the client KEXINIT, whichever side is local.
				if (role == idwzl.lbupm.ulhiq)
				{
					this.clientIdentification = remoteIdentificationString;
					this.serverIdentification = localIdentificationString;
					clientKexInit = remoteKexInit;
					serverKexInit = localKexInit;
				}
				else
				{
					this.clientIdentification = localIdentificationString;
					this.serverIdentification = remoteIdentificationString;
					clientKexInit = localKexInit;
					serverKexInit = remoteKexInit;
				}

				// Both payloads are serialized with one writer that is reset after each, server
				// first. The bytes are passed to the exchange later as hash input.
				idwzl.hhquf kexInitPayload = new idwzl.hhquf();
				kexInitPayload.cwksv(serverKexInit);
				this.serverKexInitPayload = kexInitPayload.dwtxh();
				kexInitPayload.xetgk();

				kexInitPayload.cwksv(clientKexInit);
				this.clientKexInitPayload = kexInitPayload.dwtxh();
				kexInitPayload.xetgk();

				// A null session id means this is the first exchange on the session, and only then
				// are extension info and strict key exchange decided.
				if (session.xxjyz == null)
				{
					sendExtensionInfo = serverKexInit.jinrs(clientKexInit);
					strictKeyExchange = serverKexInit.mamzg(clientKexInit);
					if (strictKeyExchange)
						session.xotru(LogLevel.Info, "Using strict key exchange.");
				}

				string keyExchangeAlgorithmServer = serverKexInit.wjdba(clientKexInit);

				string hostKeyAlgorithmServer = serverKexInit.gclgp(clientKexInit);
				if (hostKeyAlgorithmServer != null && keyExchangeAlgorithmServer != null)
				{
					// in an unlikely situation where kex algorithm name is returned, but host key algorithm is not,
					// we just leave keyExchange null so that we don't fail at this point. The negotiation will fail
					// later with a different error message.
					keyExchange = session.ryhmv(keyExchangeAlgorithmServer, hostKeyAlgorithmServer);
				}

				// resolving parameters to get the algorithm names
				string encryptionClientToServer = serverKexInit.yccat(clientKexInit);
				string encryptionServerToClient = serverKexInit.pqoin(clientKexInit);
				string macClientToServer = serverKexInit.xgrdi(clientKexInit);
				string macServerToClient = serverKexInit.gflmx(clientKexInit);

				// The boolean passed to nwklf is true for exactly the direction this side writes:
				// client-to-server when the role is not ulhiq, server-to-client when it is.
				clientToServerCipher = algorithms.nwklf(encryptionClientToServer, role != idwzl.lbupm.ulhiq);
				serverToClientCipher = algorithms.nwklf(encryptionServerToClient, role == idwzl.lbupm.ulhiq);
				// When a cipher's ayiro flag is set, no MAC is chosen for that direction, and
				// FinishKeyExchange skips deriving an integrity key for it.
				clientToServerMac = clientToServerCipher != null && clientToServerCipher.ayiro ? null : algorithms.jzdeu(macClientToServer);
				serverToClientMac = serverToClientCipher != null && serverToClientCipher.ayiro ? null : algorithms.jzdeu(macServerToClient);

				clientToServerCompression = serverKexInit.insuk(clientKexInit);
				serverToClientCompression = serverKexInit.fvozi(clientKexInit);

				// isServer is true for every role except yfrmq. On that side the peer is the
				// client, and the local lists stay null, so no comparison text is built.
				bool isServer = role != idwzl.lbupm.yfrmq;
				idwzl.lciav peerKexInit = isServer ? clientKexInit : serverKexInit;

				string notSupportedAlgorithmString = null, algorithmList = null;
				// The checks run in a fixed order and only the first failing category is reported;
				// for example, a missing host key algorithm hides a missing cipher. A null
				// keyExchange is caught in the second branch, which is why it may be left null
				// above.
				if (hostKeyAlgorithmServer == null)
				{
					string[] supportedHostKeys = isServer ? null : SshParameters.GetSupportedHostKeyAlgorithms();
					notSupportedAlgorithmString = "host key";
					algorithmList = DescribeAlgorithms(notSupportedAlgorithmString, peerKexInit.yxyai, supportedHostKeys);
				}
				else if (keyExchangeAlgorithmServer == null || keyExchange == null)
				{
					string[] supportedKeyExchange = isServer ? null : SshParameters.GetSupportedKeyExchangeAlgorithms();
					notSupportedAlgorithmString = "key exchange";
					algorithmList = DescribeAlgorithms(notSupportedAlgorithmString, peerKexInit.tdfgd, supportedKeyExchange);
				}
				else if (clientToServerCipher == null)
				{
					string[] supportedEncryptionClientToServer = isServer ? null : SshParameters.GetSupportedEncryptionAlgorithms();
					notSupportedAlgorithmString = (isServer ? "client-to-server encryption" : "encryption");
					algorithmList = DescribeAlgorithms(notSupportedAlgorithmString, peerKexInit.xmbjz, supportedEncryptionClientToServer);
				}
				else if (serverToClientCipher == null)
				{
					string[] supportedEncryptionServerToClient = isServer ? null : SshParameters.GetSupportedEncryptionAlgorithms();
					notSupportedAlgorithmString = (isServer ? "server-to-client encryption" : "encryption");
					algorithmList = DescribeAlgorithms(notSupportedAlgorithmString, peerKexInit.dowet, supportedEncryptionServerToClient);
				}
				else if (clientToServerMac == null && !clientToServerCipher.ayiro)
				{
					string[] supportedVerificationClientToServer = isServer ? null : SshParameters.GetSupportedMacAlgorithms();
					notSupportedAlgorithmString = (isServer ? "client-to-server MAC" : "MAC");
					algorithmList = DescribeAlgorithms(notSupportedAlgorithmString, peerKexInit.pnbab, supportedVerificationClientToServer);
				}
				else if (serverToClientMac == null && !serverToClientCipher.ayiro)
				{
					string[] supportedVerificationServerToClient = isServer ? null : SshParameters.GetSupportedMacAlgorithms();
					notSupportedAlgorithmString = (isServer ? "server-to-client MAC" : "MAC");
					algorithmList = DescribeAlgorithms(notSupportedAlgorithmString, peerKexInit.pjoji, supportedVerificationServerToClient);
				}
				else if (clientToServerCompression == null)
				{
					string[] supportedCompressionClientToServer = isServer ? null : SshParameters.zkoif();
					notSupportedAlgorithmString = isServer ? "client-to-server compression" : "compression";
					algorithmList = DescribeAlgorithms(notSupportedAlgorithmString, peerKexInit.aetwp, supportedCompressionClientToServer);
				}
				else if (serverToClientCompression == null)
				{
					string[] supportedCompressionServerToClient = isServer ? null : SshParameters.zkoif();
					notSupportedAlgorithmString = isServer ? "server-to-client compression" : "compression";
					algorithmList = DescribeAlgorithms(notSupportedAlgorithmString, peerKexInit.tsvrt, supportedCompressionServerToClient);
				}

				// The wording differs by side. algorithmList, which is built only on the client
				// side, goes into zdtrj after a "{0} " prefix.
				if (notSupportedAlgorithmString != null)
				{
					string message = isServer ?
						"No common {0} algorithms." :
						"The client and the server have no common {0} algorithm.";
					message = buqhy.hzwmp(message, notSupportedAlgorithmString);
					SshException error = session.kazoy(zkluw.nghhp, message, true);
					if (algorithmList != null)
						error.zdtrj = "{0} " + algorithmList;

					throw error;
				}

				// A guessed packet from the peer is dropped only when the remote KEXINIT's vaqfn
				// flag is set and the two KEXINITs differ in kfgpg or xgysn.
				bool anyCipherMismatch = ((serverKexInit.kfgpg != clientKexInit.kfgpg) || (serverKexInit.xgysn != clientKexInit.xgysn));
				this.ignoreGuessedPacket = remoteKexInit.vaqfn && anyCipherMismatch;

				// The hash comes from the key exchange name; if no hash matches, negotiation stops
				// here before any exchange message is sent.
				this.hashAlgorithm = algorithms.iwkyh(keyExchangeAlgorithmServer);
				if (this.hashAlgorithm == null)
					throw new SshException(false, zkluw.nghhp, "Wrong key exchange algorithms.");

				HashingAlgorithmId hashId;
				int minSize, maxSize;
				string parameter;
				SshKeyExchangeAlgorithm keyExchangeAlgorithmId = SshCipher.cljzw(keyExchangeAlgorithmServer, out hashId, out minSize, out maxSize, out parameter);
				SshHostKeyAlgorithm hostKeyAlgorithmId = SshCipher.yeorg(hostKeyAlgorithmServer);
				// Compression counts as enabled for a direction whenever its negotiated name is
				// anything other than "none".
				this.cipher = new SshCipher(this.serverToClientMac, this.clientToServerMac, this.serverToClientCipher, this.clientToServerCipher,
					keyExchangeAlgorithmId, keyExchangeAlgorithmServer, hostKeyAlgorithmId, hostKeyAlgorithmServer,
					this.serverToClientCompression != "none", this.clientToServerCompression != "none", this.strictKeyExchange);
				session.mwrth(LogLevel.Info, "Performing key exchange using {0} with {1}.", keyExchangeAlgorithmServer, hostKeyAlgorithmServer);

				// keyExchange cannot be null here, because that case threw above. hemvk starts the
				// exchange with both identifications and both KEXINIT payloads, and the rest of
				// its messages arrive through wbycg.
				await cibgh.qxheh(keyExchange.hemvk(this.hashAlgorithm,
					this.clientIdentification, this.serverIdentification,
					this.clientKexInitPayload, this.serverKexInitPayload), false);

				// negotiated!
				return this.cipher;
			}
			catch (Exception e)
			{
				state.tmcpx(e);
				throw;
			}
		}

		/// <summary>
		/// Logs the peer's list for the failed category, calling the peer Client when the role is
		/// ulhiq. It returns kcbib.rlczf's comparison text only when a local list is given, which
		/// fxtxo does only on the client side; otherwise it returns null.
		/// </summary>
		private string DescribeAlgorithms(string algorithmString, string[] peerAlgorithms, string[] localAlgorithms)
		{
			string peerDescription = this.role == idwzl.lbupm.ulhiq ? "Client" : "Server";
			this.session.axfvl(LogLevel.Info, "{0} supports {1} algorithms: {2}", peerDescription, algorithmString, string.Join(",", peerAlgorithms));
			if (localAlgorithms != null)
				return kcbib.rlczf(peerAlgorithms, localAlgorithms, this.role);

			return null;
		}

		/// <summary>
		/// Runs after the exchange object reports completion. The exchange hash becomes the session
		/// id only when the session has none, so later exchanges keep deriving keys from the first
		/// id.
		/// </summary>
		private async idwzl.uasit FinishKeyExchange()
		{
			this.exchangeHash = keyExchange.ragbg;
			byte[] sessionId = session.xxjyz;
			if (sessionId == null)
				sessionId = exchangeHash;

			// derives the keys
			rthvi keyGenerator = new rthvi(hashAlgorithm.Algorithm, keyExchange.kmxdp);
			// Each letter selects one derived value, with lengths taken from the cipher's uvwnc
			// and tbmze and from the MAC's voxkg.
			ruqlw deriver = new ruqlw(keyGenerator, exchangeHash, sessionId);

			// A: client IV to server
			clientToServerCipher.zeufi(deriver.loeec('A', clientToServerCipher.uvwnc));
			// B: server IV to client
			serverToClientCipher.zeufi(deriver.loeec('B', serverToClientCipher.uvwnc));
			// C: client encryption key to server
			clientToServerCipher.dcvxh(deriver.loeec('C', clientToServerCipher.tbmze));
			// D: server encryption key to client
			serverToClientCipher.dcvxh(deriver.loeec('D', serverToClientCipher.tbmze));
			// E: client integrity key to server
			if (!clientToServerCipher.ayiro)
				clientToServerMac.txefg = deriver.loeec('E', clientToServerMac.voxkg); // client integrity key to server (if MAC)
			// F: server integrity key to client
			if (!serverToClientCipher.ayiro)
				serverToClientMac.txefg = deriver.loeec('F', serverToClientMac.voxkg); // server integrity key to client (if MAC)

			string writeCompression, readCompression;
			awdhv writeMac;
			rfxep writeCipher;
			awdhv readMac;
			rfxep readCipher;
			// Maps the two directions onto write and read by role: the ulhiq side writes
			// server-to-client and reads client-to-server, and the other side does the reverse.
			if (role == idwzl.lbupm.ulhiq)
			{
				writeCompression = serverToClientCompression;
				readCompression = clientToServerCompression;
				writeCipher = serverToClientCipher;
				readCipher = clientToServerCipher;
				writeMac = serverToClientMac;
				readMac = clientToServerMac;
			}
			else
			{
				writeCompression = clientToServerCompression;
				readCompression = serverToClientCompression;
				writeCipher = clientToServerCipher;
				readCipher = serverToClientCipher;
				writeMac = clientToServerMac;
				readMac = serverToClientMac;
			}

			// The write state is prepared now, the read state only when the peer's NEWKEYS arrives.
			kedjf writeState = null;
			// The write state is built inside the session's dqzil callback and handed to ubscc. A
			// compression level is looked up only when compression is not "none", and with strict
			// key exchange nenow is called before lcapi.
			await cibgh.qxheh(session.dqzil(() =>
			{
				int? compressionLevel;
				if (writeCompression != "none")
					compressionLevel = algorithms.gbgkr(writeCompression);
				else
					compressionLevel = null;

				writeState = writeCipher.jmmjx(session.gmfny, writeMac, compressionLevel);
				writeState.jijix = true;
				if (strictKeyExchange)
					writeState.nenow();
				writeState.lcapi();
				session.ubscc(writeState);
			}), false);

			// Extension info is sent only from the ulhiq side, and only after the new write state
			// has been passed to ubscc.
			if (this.sendExtensionInfo && role == idwzl.lbupm.ulhiq)
			{
				string[] extensionList = algorithms.xcdgm();
				imxul extensionInfo = new imxul();
				extensionInfo.zjize(extensionList);

				await cibgh.qxheh(session.oehdr(extensionInfo), false);
			}

			// Guards against dqzil returning without having run the callback that assigns
			// writeState.
			if (writeState == null)
				throw new Rebex.Net.SshException(false, zkluw.nghhp, "Missing write state.");

			writeState.zlpaa();
			session.piybf(LogLevel.Info, "Cipher info: {0}", cipher);

			// The read state is built later so that incoming packets keep the old keys until
			// NEWKEYS arrives. It mirrors the write path, except that dmnyu takes a compression
			// on/off flag instead of a level.
			onNewKeys = () =>
			{
				kedjf readState = readCipher.dmnyu(session.waezd, readMac, readCompression != "none");
				readState.jijix = true;
				if (strictKeyExchange)
					readState.nenow();
				readState.lcapi();
				session.lcjtb(readState);
			};
			newKeysPending = true;
		}

		/// <summary>
		/// Handles key exchange packets. Anything not handled below falls through to an "Unexpected
		/// packet received." error, including NEWKEYS before the keys are ready and a packet in the
		/// 30 to 49 range after they are.
		/// </summary>
		internal async idwzl.uasit wbycg(vrked packetType, idwzl.hhquf payload)
		{
			try
			{
				if (packetType == vrked.ausdp)
				{
					// NEWKEYS is only accepted once the keys are prepared
					if (newKeysPending)
					{
						// The payload is parsed through bxqqr before the read state is switched,
						// and the parsed object is not kept.
						new bxqqr(payload);

						onNewKeys();
						onNewKeys = null;
						return;
					}
				}
				else if (!newKeysPending && (int)packetType >= 30 && (int)packetType <= 49)
				{
					if (ignoreGuessedPacket)
					{
						// if local and remote don't agree, ignore the optimistic key exchange packet
						ignoreGuessedPacket = false;
						return;
					}

					// the key exchange algorithm handles the message itself
					// and if the return value is false, the keys are derived
					if (!await cibgh.gkcfi<bool>(keyExchange.tmbwo(packetType, payload), false))
						await cibgh.qxheh(FinishKeyExchange(), false);
					return;
				}
			}
			catch (Rebex.Net.SshException e)
			{
				// An SshException is rethrown as a new SshException built from the original, while
				// state records the original instance.
				Rebex.Net.SshException ssh = new Rebex.Net.SshException(e);
				this.state.tmcpx(e);
				throw ssh;
			}
			catch (Exception e)
			{
				// Any other failure is logged and wrapped in a generic "Key exchange failed."
				// SshException; ejbhk is called on it before state records the original exception.
				this.session.etnjc(Rebex.LogLevel.Error, "Key exchange failed: {0}", e);
				Rebex.Net.SshException ssh = new Rebex.Net.SshException(true, zkluw.nghhp, "Key exchange failed.", e);
				ssh.ejbhk();
				this.state.tmcpx(e);
				throw ssh;
			}

			Rebex.Net.SshException x = this.session.kazoy(zkluw.srvih, "Unexpected packet received.", true);
			this.state.tmcpx(x);
			throw x;
		}

		/// <summary>
		/// Settles state with Unit.Value rather than with an exception.
		/// </summary>
		internal void lgdcv()
		{
			state.nitcy(bcxzt.Value);
		}

		internal void mzxke()
		{
			state.cunss();
		}

		/// <summary>
		/// Only the first call runs uzxts; every later call returns at once.
		/// </summary>
		public async idwzl.uasit fjvuz()
		{
			if (System.Threading.Interlocked.Increment(ref disposeCalls) != Started)
				return;

			await cibgh.qxheh(uzxts(), false);
			System.GC.SuppressFinalize(this);
		}

		/// <summary>
		/// cunss runs in finally, so state is settled even when disposing the exchange throws.
		/// keyExchange is null if negotiation never created one.
		/// </summary>
		protected virtual async idwzl.uasit uzxts()
		{
			try
			{
				if (keyExchange != null)
					await cibgh.qxheh(keyExchange.fjvuz(), false);
			}
			finally
			{
				state.cunss();
			}
		}

		/// <summary>
		/// Checks whether this negotiation has been disposed.
		/// </summary>
		[Conditional("DEBUG")]
		protected void elhdn()
		{
			// Calls to this method are compiled only in DEBUG builds; the check fails once fjvuz
			// has been entered.
			if (disposeCalls >= Started)
				throw new ObjectDisposedException("Negotiation");
		}
	}
}
