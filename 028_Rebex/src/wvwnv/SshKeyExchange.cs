/*
 * Runs one SSH key exchange for a session, acting as client or server according to role.
 * CreateKexInit builds the local offer from settings. NegotiateAlgorithms then picks every
 * algorithm from the client and server offers, validates the choices and starts the chosen dubqh
 * exchange, after which ProcessPacket feeds it each incoming packet. When the exchange ends,
 * ActivateNewKeys derives keys, sends saqjt and installs the outgoing transform, while the
 * incoming switch waits in activateIncomingKeys until the peer's saqjt arrives. The state in
 * newKeysSent and skipGuessedKexPacket links these calls, so they must run in that order.
 */
using Rebex;
using Rebex.Net;
using Rebex.Net.Protocols.Ssh;
using Rebex.Security.Cryptography;
using System;

namespace wvwnv
{
	class SshKeyExchange
	{
		// message numbers reserved for key exchange method specific packets
		const int FirstKexMethodPacket = 30;
		/// <summary>
		/// This is an inclusive upper bound: ProcessPacket checks 30 &lt;= id &lt;= 49, so packet
		/// 31 reaches keyExchange while packet 20 falls through to the unexpected-packet error.
		/// </summary>
		const int LastKexMethodPacket = 49;

		#region private members

		vdzpr settings;
		jvjjb session;
		ndmvv role;
		string serverHostKeyAlgorithm;
		/// <summary>
		/// Serialized version strings and iisnr payloads, stored in client/server order because
		/// keyExchange.qiqqa takes all four as input.
		/// </summary>
		byte[] clientVersion, serverVersion, serverKexInit, clientKexInit;

		SshCipher cipher;

		geten encryptionClientToServer, encryptionServerToClient;
		iupdf macClientToServer, macServerToClient;
		string compressionClientToServer, compressionServerToClient;

		bool sendExtensionInfo, strictKex;
		dubqh keyExchange;
		HashingAlgorithm hashAlgorithm;
		bool newKeysSent, skipGuessedKexPacket;
		/// <summary>
		/// Set by ActivateNewKeys, then invoked once and cleared when the peer's saqjt arrives in
		/// ProcessPacket.
		/// </summary>
		Action activateIncomingKeys;
		byte[] exchangeHash;
		#endregion

		public byte[] ExchangeHash => exchangeHash;
		public bool StrictKex => strictKex;

		public SshKeyExchange(vdzpr settings, jvjjb session, ndmvv role, string serverHostKeyAlgorithm, bool strictKex)
		{
			this.settings = settings;
			this.session = session;
			this.role = role;
			this.serverHostKeyAlgorithm = serverHostKeyAlgorithm;
			// This is an initial value only; NegotiateAlgorithms overwrites it while session.dpkfx
			// is still null.
			this.strictKex = strictKex;
		}

		public iisnr CreateKexInit()
		{
			// The host key and MAC lists depend on the server host key algorithm passed to the
			// constructor.
			string[] hostKeyAlgorithms = settings.jllai(serverHostKeyAlgorithm);
			string[] kexAlgorithms = settings.irorw();
			string[] encryptionAlgorithms = settings.uqcva();
			string[] macAlgorithms = settings.fncxg(serverHostKeyAlgorithm);
			string[] compressionAlgorithms = settings.hgqtb();

			return new iisnr(hostKeyAlgorithms, kexAlgorithms, encryptionAlgorithms, macAlgorithms, compressionAlgorithms);
		}

		public SshCipher NegotiateAlgorithms(byte[] localVersion, byte[] remoteVersion, iisnr localInit, iisnr remoteInit)
		{
			iisnr clientInit, serverInit;
			// With role wmprx the local side is the server, so remote values fill the client
			// slots; otherwise local values do.
			if (role == ndmvv.wmprx)
			{
				clientVersion = remoteVersion;
				serverVersion = localVersion;

				clientInit = remoteInit;
				serverInit = localInit;
			}
			else
			{
				clientVersion = localVersion;
				serverVersion = remoteVersion;

				clientInit = localInit;
				serverInit = remoteInit;
			}

			eqbcw msg = new eqbcw();

			// Both offers go through one writer that elwlm resets after each, so serverKexInit and
			// clientKexInit hold only their own bytes.
			msg.yodhg(serverInit);
			serverKexInit = msg.suabl();

			msg.elwlm();
			msg.yodhg(clientInit);
			clientKexInit = msg.suabl();

			msg.elwlm();

			// Extension info and strict mode are negotiated only while session.dpkfx is null; once
			// it is set, later exchanges keep the values already stored.
			if (session.dpkfx == null)
			{
				sendExtensionInfo = serverInit.zqcma(clientInit);
				strictKex = serverInit.hudno(clientInit);
			}

			string kexAlgorithm = serverInit.mybpk(clientInit); // key exchange algorithm
			string hostKeyAlgorithm = serverInit.gandh(clientInit); // host key algorithm

			// keyExchange is left unset when either choice failed, and the checks below report
			// which one failed.
			if (hostKeyAlgorithm != null && kexAlgorithm != null)
			{
				keyExchange = session.jrbcb(kexAlgorithm, hostKeyAlgorithm);
			}

			string encryptionC2S = serverInit.wrdbk(clientInit);
			string encryptionS2C = serverInit.sqhdu(clientInit);
			string macC2S = serverInit.ukxte(clientInit);
			string macS2C = serverInit.tgjyf(clientInit);

			// The boolean passed to heize is true for the direction this side sends in:
			// client-to-server for a client, server-to-client for a server.
			encryptionClientToServer = settings.heize(encryptionC2S, role != ndmvv.wmprx);
			encryptionServerToClient = settings.heize(encryptionS2C, role == ndmvv.wmprx);
			// When the chosen cipher reports ptjbn, no MAC is looked up, and the validation below
			// accepts a null MAC for that direction.
			macClientToServer = encryptionClientToServer != null && encryptionClientToServer.ptjbn ? null : settings.noyck(macC2S);
			macServerToClient = encryptionServerToClient != null && encryptionServerToClient.ptjbn ? null : settings.noyck(macS2C);

			compressionClientToServer = serverInit.mency(clientInit);
			compressionServerToClient = serverInit.brymp(clientInit);

			// The checks run in a fixed order and the first failure throws, after logging the
			// client's offered list for that category.
			if (hostKeyAlgorithm == null)
			{
				session.tganx(LogLevel.Info, "Client supports server host key algorithms: {0}", string.Join(",", clientInit.wmumd));
				throw new SshException(true, true, vwajm.cfubg, "No common host key algorithms.");
			}

			if (kexAlgorithm == null || keyExchange == null)
			{
				session.tganx(LogLevel.Info, "Client supports key exchange algorithms: {0}", string.Join(",", clientInit.gtihc));
				throw new SshException(true, true, vwajm.cfubg, "No common key exchange algorithms.");
			}

			if (encryptionClientToServer == null)
			{
				session.tganx(LogLevel.Info, "Client supports client-to-server encryption algorithms: {0}", string.Join(",", clientInit.jvuri));
				throw new SshException(true, true, vwajm.cfubg, "No common cipher algorithms.");
			}
			if (encryptionServerToClient == null)
			{
				session.tganx(LogLevel.Info, "Client supports server-to-client encryption algorithms: {0}", string.Join(",", clientInit.lrvft));
				throw new SshException(true, true, vwajm.cfubg, "No common cipher algorithms.");
			}
			if (macClientToServer == null && !encryptionClientToServer.ptjbn)
			{
				session.tganx(LogLevel.Info, "Client supports client-to-server MAC algorithms: {0}", string.Join(",", clientInit.lyzzq));
				throw new SshException(true, true, vwajm.cfubg, "No common MAC algorithms.");
			}
			if (macServerToClient == null && !encryptionServerToClient.ptjbn)
			{
				session.tganx(LogLevel.Info, "Client supports server-to-client MAC algorithms: {0}", string.Join(",", clientInit.pkjzu));
				throw new SshException(true, true, vwajm.cfubg, "No common MAC algorithms.");
			}
			if (compressionClientToServer == null)
			{
				session.tganx(LogLevel.Info, "Client supports client-to-server compression algorithms: {0}", string.Join(",", clientInit.ffnix));
				throw new SshException(true, true, vwajm.cfubg, "No common compression algorithms.");
			}
			if (compressionServerToClient == null)
			{
				session.tganx(LogLevel.Info, "Client supports server-to-client compression algorithms: {0}", string.Join(",", clientInit.nlncr));
				throw new SshException(true, true, vwajm.cfubg, "No common compression algorithms.");
			}

			// The offers count as mismatched when they differ in qojxq or njdxx. In that case, if
			// the remote offer has vitmo set, one kex method packet from the peer is dropped.
			bool kexMismatch = serverInit.qojxq != clientInit.qojxq || serverInit.njdxx != clientInit.njdxx;
			skipGuessedKexPacket = remoteInit.vitmo && kexMismatch;

			hashAlgorithm = settings.ekopd(kexAlgorithm);
			// A key exchange name with no hash algorithm in settings is rejected before any cipher
			// is built.
			if (hashAlgorithm == null)
			{
				throw new SshException(false, vwajm.cfubg, "Wrong key exchange algorithms.");
			}

			SshKeyExchangeAlgorithm kexAlgorithmId = SshCipher.fozqb(kexAlgorithm, out _, out _, out _, out _);
			SshHostKeyAlgorithm hostKeyAlgorithmId = SshCipher.dbmlf(hostKeyAlgorithm);
			// Compression is flagged on for a direction whenever its negotiated name is anything
			// other than "none".
			cipher = new SshCipher(macServerToClient, macClientToServer, encryptionServerToClient, encryptionClientToServer, kexAlgorithmId, kexAlgorithm, hostKeyAlgorithmId, hostKeyAlgorithm, compressionServerToClient != "none", compressionClientToServer != "none", strictKex);

			session.tganx(LogLevel.Info, "Performing key exchange using {0} with {1}.", kexAlgorithm, hostKeyAlgorithm);
			// Starts the exchange with the hash and the four stored byte arrays; the exchange's
			// later packets arrive through ProcessPacket.
			keyExchange.qiqqa(hashAlgorithm, clientVersion, serverVersion, clientKexInit, serverKexInit);

			return cipher;
		}

		void ActivateNewKeys()
		{
			byte[] sharedSecret = xchwd.fcsjs(keyExchange.vhggx);
			// The exchange hash is kept for ExchangeHash and, on the first exchange of a session,
			// also serves as the session ID below.
			exchangeHash = keyExchange.qezfz;

			// use the original session ID for this connection
			byte[] sessionId = session.dpkfx ?? exchangeHash;

			// The shared secret and exchange hash feed vfpii, whose idvxl derives each key from a
			// letter and a length: A, C and E are client-to-server, and B, D and F are
			// server-to-client.
			sxcvy secretHash = new sxcvy(hashAlgorithm.Algorithm, sharedSecret);
			vfpii key = new vfpii(secretHash, exchangeHash, sessionId);

			encryptionClientToServer.riijk(key.idvxl('A', encryptionClientToServer.edvpl));
			encryptionServerToClient.riijk(key.idvxl('B', encryptionServerToClient.edvpl));
			encryptionClientToServer.sbpbw(key.idvxl('C', encryptionClientToServer.pamvz));
			encryptionServerToClient.sbpbw(key.idvxl('D', encryptionServerToClient.pamvz));

			// MAC keys E and F are derived only for directions that have a MAC, which matches the
			// null MACs NegotiateAlgorithms leaves for ptjbn ciphers.
			if (!encryptionClientToServer.ptjbn)
			{
				macClientToServer.cnknz = key.idvxl('E', macClientToServer.efiaa);
			}
			if (!encryptionServerToClient.ptjbn)
			{
				macServerToClient.cnknz = key.idvxl('F', macServerToClient.efiaa);
			}

			string outgoingCompression;
			string incomingCompression;
			geten outgoingCipher;
			geten incomingCipher;
			iupdf outgoingMac;
			iupdf incomingMac;

			// Maps the client/server choices to outgoing and incoming: a server sends with
			// server-to-client settings and receives with client-to-server ones.
			if (role == ndmvv.wmprx)
			{
				outgoingCompression = compressionServerToClient;
				incomingCompression = compressionClientToServer;

				outgoingCipher = encryptionServerToClient;
				incomingCipher = encryptionClientToServer;

				outgoingMac = macServerToClient;
				incomingMac = macClientToServer;
			}
			else
			{
				outgoingCompression = compressionClientToServer;
				incomingCompression = compressionServerToClient;

				outgoingCipher = encryptionClientToServer;
				incomingCipher = encryptionServerToClient;

				outgoingMac = macClientToServer;
				incomingMac = macServerToClient;
			}

			saqjt msg = new saqjt();

			// The callback sent with saqjt builds the outgoing transform and installs it through
			// baswr. Compression uses the level from settings.gulhv, or null when the name is
			// "none".
			session.kbylr(msg, () =>
			{
				ifeit transform = outgoingCipher
					.lvczi(
						session.kqmrq,
						outgoingMac,
						outgoingCompression != "none"
							? settings.gulhv(outgoingCompression) : (int?)null);

				// In strict mode anefv is applied before pkbgp, here and for the incoming
				// transform.
				if (strictKex)
				{
					transform.anefv();
				}
				transform.pkbgp();

				session.baswr(transform);

				// Only a server sends kfcwn with its signature algorithms, and only when extension
				// info was negotiated; it goes out inside the callback, after baswr and before
				// urdtm.
				if (sendExtensionInfo && role == ndmvv.wmprx)
				{
					string[] signatureAlgorithms = settings.fvzzc();
					kfcwn extinfo = new kfcwn();
					extinfo.rocmo(signatureAlgorithms);

					session.kbylr(extinfo, null);
				}

				transform.urdtm();
			});

			session.tganx(LogLevel.Info, "Cipher info: {0}", cipher);

			// The incoming switch is deferred because packets before the peer's saqjt still use
			// the previous keys; ProcessPacket invokes this delegate when that message arrives.
			activateIncomingKeys = () =>
			{
				ifeit transform = incomingCipher.gbhyo(session.qksam, incomingMac, incomingCompression != "none");

				if (strictKex)
				{
					transform.anefv();
				}
				transform.pkbgp();

				session.pvnxn(transform);
			};

			// From here on, kex method packets are rejected and bmvap is accepted.
			newKeysSent = true;
		}

		internal void ProcessPacket(ggrgr packetId, eqbcw reader)
		{
			try
			{
				// bmvap is accepted only after this side has sent its keys. It is parsed as saqjt,
				// then the stored delegate installs the incoming transform and is cleared.
				if (packetId == ggrgr.bmvap)
				{
					if (newKeysSent)
					{
						new saqjt(reader);

						activateIncomingKeys.Invoke();
						activateIncomingKeys = null;

						return;
					}
				}
				else if (!newKeysSent && (int)packetId >= FirstKexMethodPacket && (int)packetId <= LastKexMethodPacket)
				{
					// Exactly one packet is dropped and the flag cleared, so the next kex method
					// packet is processed normally.
					if (skipGuessedKexPacket) // skip the wrongly guessed key exchange packet
					{
						skipGuessedKexPacket = false;
					}
					else
					{
						// When woapy returns false, the exchange is finished and keys are
						// activated.
						if (!keyExchange.woapy(packetId, reader))
						{
							ActivateNewKeys();
						}
					}

					return;
				}
			}
			catch (SshException ex)
			{
				// SshExceptions are wrapped again as SshException, while any other failure becomes
				// "Key exchange failed." with the original as the inner exception.
				throw new SshException(ex);
			}
			catch (Exception ex)
			{
				throw new SshException(false, vwajm.cfubg, "Key exchange failed.", ex);
			}

			// Reached for bmvap before keys were sent, for kex method packets after that, and for
			// every other packet id. It lies outside the try, so it is not wrapped again.
			throw new SshException(true, vwajm.ttaih, "Unexpected packet received.");
		}
	}
}
