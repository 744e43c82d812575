/*
 * Runs the TLS/SSL handshake for one connection end, on top of a record layer supplied by the base
 * class. As a client it sends a ClientHello, reads the server's messages, and on ServerHelloDone
 * sends its own flight. As a server it answers a ClientHello with its whole flight and then checks
 * the client's key exchange, CertificateVerify and Finished. Incoming handshake messages reach
 * uufbd, which parses them and dispatches by naoyn.Entity to ProcessServerMessage or
 * ProcessClientMessage. Most handshake messages, sent or received, are appended to the messages
 * transcript, which feeds Finished, CertificateVerify and extended master secret computations.
 * Renegotiation and extended master secret state persist in fields, so each later handshake is
 * checked against the one before.
 */
using System;
using System.IO;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace idwzl
{
	/// <summary>
	/// Members such as naoyn, dgvjb, yeewm, nbvhf, lxivt, yeuik and rudao are not declared here and
	/// come from the base class; the fields below hold the state of the current handshake plus what
	/// must survive into a renegotiation.
	/// </summary>
	internal class ieqql : juyzz, wvwat
	{
		private const string HandshakeComponentName = "TlsHandshake";

		/// <summary>
		/// The channel given to the constructor; every sent and received message is reported to it,
		/// and its lhqhm is handed to the certificate verifier and the certificate request handler.
		/// </summary>
		private umsjy owner;
		/// <summary>
		/// Raw bytes of the handshake transcript. It is recreated at the start of each handshake
		/// (in dwsyb for a client, on ClientHello for a server) and set to null once Finished has
		/// been processed, so AppendHandshakeMessage may only run while a handshake is in progress.
		/// </summary>
		private MemoryStream messages;
		/// <summary>
		/// Built only after the secret is known, either from a ClientKeyExchange or from a resumed
		/// session; it computes the Finished verify data and CertificateVerify signatures for the
		/// rest of the handshake.
		/// </summary>
		private epmut cryptoState;
		private bool isResumed;
		/// <summary>
		/// On the server, the cached session found for a resumption; on the client,
		/// parameters.Session. It is cleared when no resumption happens, and iotzt then builds and
		/// keeps a new one.
		/// </summary>
		private TlsSession session;
		/// <summary>
		/// Set only after a Finished has been verified. Once true, a new ClientHello or
		/// HelloRequest is handled as a renegotiation, and bsgxj starts returning the cipher.
		/// </summary>
		private bool hasCompletedHandshake;
		/// <summary>
		/// The Offered fields say whether this side included the extension in the current
		/// handshake. The paired fields hold the negotiated outcome and keep it across
		/// renegotiations, so a peer cannot switch its answer later.
		/// </summary>
		private bool extendedMasterSecretOffered;
		private bool extendedMasterSecret;
		private bool renegotiationInfoOffered;
		private bool secureRenegotiation;
		/// <summary>
		/// Verify data of the most recent client and server Finished messages;
		/// CheckRenegotiationInfo compares them with what the peer echoes in its renegotiation
		/// info.
		/// </summary>
		private byte[] clientVerifyData;
		private byte[] serverVerifyData;
		/// <summary>
		/// On the client this holds the verify data of the first Finished sent in the handshake:
		/// the client's own in a full handshake and the server's in a resumption.
		/// </summary>
		private byte[] tlsUnique;
		private ltexi clientHello;
		private pzesp serverHello;
		private CertificateChain serverCertificate;
		private pbrhu serverKeyExchange;
		private cuchn certificateRequest;
		private twpmd serverHelloDone;
		private CertificateChain clientCertificate;
		/// <summary>
		/// Server side only: true after a client certificate with a leaf has been received and
		/// until its CertificateVerify has been checked; a Finished that arrives while it is true
		/// is rejected.
		/// </summary>
		private bool clientVerifyPending;
		private kcheo clientKeyExchange;
		/// <summary>
		/// The signature algorithms taken from the ClientHello. The server leaves the list empty
		/// when the negotiated version is below 771.
		/// </summary>
		private supgy<byte> signatureAlgorithms;
		/// <summary>
		/// The server's key for the exchange: an ephemeral ECDH or DH key, or a temporary RSA key
		/// for an exportable cipher. It is disposed in the finally block after the
		/// ClientKeyExchange has been processed.
		/// </summary>
		private AsymmetricKeyAlgorithm serverKeyExchangeKey;
		private TlsCipher cipher;
		private string negotiatedProtocol;
		/// <summary>
		/// Used both for the server name sent in the ClientHello and as the expected name when the
		/// server certificate is verified.
		/// </summary>
		private string serverName;
		private pzyzz certificateStatus;

		public byte[] uryel
		{
			get
			{
				return serverHello.huhae;
			}
		}

		/// <summary>
		/// Returns null until a cipher has been chosen and the ServerHello carries a non-empty
		/// session id; otherwise returns TlsSession.knuhs applied to that id.
		/// </summary>
		public string aibjf
		{
			get
			{
				if (cipher == null) return null;
				if (serverHello == null) return null;
				if ((serverHello.huhae.Length == 0)) return null;
				return TlsSession.knuhs(serverHello.huhae);
			}
		}

		/// <summary>
		/// Uses the same null rules as aibjf. The session is created once from the current
		/// cryptoState.gzxuc, both certificate chains and the extended master secret flag, and is
		/// then reused until a new handshake clears the field.
		/// </summary>
		public TlsSession iotzt()
		{
			if (cipher == null) return null;
			if (serverHello == null) return null;
			if ((serverHello.huhae.Length == 0)) return null;
			if (session == null) session = new TlsSession(serverHello.huhae, cryptoState.gzxuc, serverCertificate, clientCertificate, extendedMasterSecret);
			return session;
		}

		public byte[] dewzn
		{
			get
			{
				return tlsUnique;
			}
		}

		/// <summary>
		/// Returns null before the first handshake completes. During a renegotiation the field
		/// already holds the newly chosen cipher while hasCompletedHandshake stays true, so that
		/// cipher is returned.
		/// </summary>
		public TlsCipher bsgxj
		{
			get
			{
				if (!hasCompletedHandshake) return null;
				return cipher;
			}
		}

		public string pzbvo
		{
			get
			{
				return negotiatedProtocol;
			}
		}

		public CertificateChain fmrod
		{
			get
			{
				return serverCertificate;
			}
		}

		public CertificateChain uoajf
		{
			get
			{
				return clientCertificate;
			}
		}

		public ieqql(umsjy channel, mpfzv transport, TlsParameters parameters, string hostName) : base(channel, transport, parameters)
		{
			this.owner = channel;
			// parameters.CommonName takes precedence; hostName is used only when CommonName is
			// null.
			this.serverName = parameters.CommonName ?? hostName;
		}

		/// <summary>
		/// Any exception thrown while checking the chain or inside the configured verifier is
		/// logged and wrapped in a TlsException that keeps the original as its inner exception. Any
		/// result other than Accepted becomes a TlsException whose message and alert are derived
		/// from the result; the alert depends on the ServerHello version, so this may only be
		/// called after a ServerHello exists. A null commonName is passed when a client chain is
		/// checked.
		/// </summary>
		private void VerifyCertificate(string commonName, string side, CertificateChain chain)
		{
			TlsCertificateAcceptance acceptance;

			try
			{
				if (chain.Count > 0) this.dkesd(LogLevel.Debug, "Verifying {0} certificate ('{1}').", side, chain[0].GetSubjectName());
				// The stapled status received in a CertificateStatus message, or null if none
				// came, goes to uvewq.irbgf together with the chain before the verifier runs.
				uvewq.irbgf(chain, this.certificateStatus);
				acceptance = this.naoyn.CertificateVerifier.Verify(this.owner.lhqhm, commonName, chain);
			}
			catch (Exception ex)
			{
				this.dkesd(LogLevel.Debug, "Certificate verification failed: {0}", ex);
				throw new TlsException("An exception occurred in certificate verifier.", ex);
			}
			this.dkesd(LogLevel.Debug, "Certificate verification result: {0}", acceptance);
			if (acceptance != TlsCertificateAcceptance.Accepted)
			{
				string message;
				zkaak alert;

				message = Rebex.Net.CertificateVerifier.tvcum(acceptance, side, chain, commonName);
				alert = Rebex.Net.CertificateVerifier.judab(acceptance, (TlsProtocol)(this.serverHello.hfotl));
				throw new TlsException(alert, message);
			}
		}

		protected override async uasit uufbd(byte[] buffer, int offset, int count)
		{
			// Parsing uses the current version (lgkvb) and cipher; a null result means the type is
			// not recognised and the handshake fails with UnexpectedMessage.
			vudgp message = vudgp.bejlv(buffer, offset, count, this.lgkvb, this.cipher);
			if (message == null)
			{
				throw new TlsException(zkaak.UnexpectedMessage, "Received unknown handshake message.");
			}

			if (this.naoyn.Entity == TlsConnectionEnd.Client)
			{
				await cibgh.qxheh(this.ProcessServerMessage(buffer, offset, count, message), false);
			}
			else
			{
				await cibgh.qxheh(this.ProcessClientMessage(buffer, offset, count, message), false);
			}
		}

		/// <summary>
		/// Server side: handles one message from the client. The transcript is updated before the
		/// message is acted on, except for the cases noted below.
		/// </summary>
		private async uasit ProcessClientMessage(byte[] buffer, int offset, int count, vudgp message)
		{
			byte[] handshakeData = null;
			// The shared yeuik state is passed by reference for every received message before
			// anything else happens; SendMessage does the same for outgoing messages through
			// dogar.leaxs.
			dogar.turkl(ref this.yeuik, message, this.naoyn.Entity);

			HandshakeType type = message.wkppt;
			switch (type)
			{
				// The CertificateVerify signature covers the transcript up to but not including
				// that message, so a copy is taken before the append below. A ClientHello starts a
				// fresh transcript, which also makes appending possible after the previous
				// Finished set it to null.
				case HandshakeType.CertificateVerify:
					handshakeData = this.messages.ToArray();
					break;
				case HandshakeType.ClientHello:
					this.messages = new MemoryStream();
					break;
			}
			// HelloRequest never enters the transcript. A client Finished is appended only after
			// its verify data has been checked, so the server's own Finished covers it while the
			// client's does not.
			if (type != HandshakeType.HelloRequest && type != HandshakeType.Finished)
			{
				this.AppendHandshakeMessage(buffer, offset, count);
			}

			switch (type)
			{
				case HandshakeType.HelloRequest:
				{
					this.owner.xrxmj(xrfpr.qcfow, rlccz.jjjzw, gpylt.lcbit, buffer, offset, count);
					break;
				}
				case HandshakeType.ClientHello:
				{
					if (!this.naoyn.ocbdh)
					{
						this.owner.xrxmj(xrfpr.nmpzu, rlccz.jjjzw, gpylt.lcbit, buffer, offset, count);
					}
					// On renegotiation, the request is refused with a level 1 alert with
					// description 100 if renegotiation is disabled, if client-initiated
					// renegotiation is not allowed, or if secure renegotiation is required but was
					// not negotiated.
					if (this.hasCompletedHandshake && ((this.naoyn.Options & TlsOptions.DisableRenegotiation) != 0 || ((this.naoyn.Options & TlsOptions.AllowClientRenegotiation) == 0 && !this.hzdoq) || ((this.naoyn.Options & TlsOptions.RequireSecureRenegotiation) != 0 && !this.secureRenegotiation)))
					{
						// Returning here leaves the hello, session and cipher of the previous
						// handshake unchanged, so the existing connection continues.
						await cibgh.qxheh(this.ztpsk(1, 100, true), false);
						return;
					}

					this.clientHello = (ltexi)message;
					eqhfj cache = this.naoyn.yynwh();
					byte[] sessionId = null;
					// Per-handshake state is reset so that a renegotiation does not inherit a
					// resumption or a pending CertificateVerify.
					this.session = null;
					this.isResumed = false;
					this.clientVerifyPending = false;
					// A lookup happens only when a cache exists and the client sent a non-empty
					// session id. On a hit, the session's extended master secret flag is copied
					// into both fields. If it is true, CheckExtendedMasterSecret below fails when
					// the client stops offering the extension; if it is false, the check below is
					// skipped.
					if (cache != null && this.clientHello.uyqnx.Length > 0)
					{
						TlsSession cached = cache.jsmhy(this.clientHello.uyqnx);
						if (cached != null)
						{
							this.session = cached;
							this.isResumed = true;
							this.extendedMasterSecretOffered = (this.extendedMasterSecret = cached.dbtws);
							sessionId = this.session.fkooc;
							this.owner.ypxbc(xrfpr.fjyxl, rlccz.femkq, gpylt.udwzv);
						}
					}
					// Without a resumable session the server picks a new random 32-byte id and
					// records it in the cache with a null session; the real session replaces it
					// after the Finished is verified.
					if (sessionId == null)
					{
						sessionId = CryptoHelper.GetRandomBytes(32);
						if (cache != null)
						{
							cache.ujdqi(sessionId, null);
						}
					}

					hhquf extensions = new hhquf();
					// The reply extension carries both stored verify data values only when
					// CheckRenegotiationInfo has established secure renegotiation.
					if (this.renegotiationInfoOffered)
					{
						this.CheckRenegotiationInfo(TlsConnectionEnd.Server);
						if (this.secureRenegotiation)
						{
							uvewq.yvygz(extensions, this.clientVerifyData, this.serverVerifyData);
						}
					}
					// Extended master secret is considered only when it was offered and the client
					// version is at least 769.
					if (this.extendedMasterSecretOffered && this.clientHello.wczrd >= 769)
					{
						this.CheckExtendedMasterSecret(TlsConnectionEnd.Server, this.isResumed);
						if (this.extendedMasterSecret)
						{
							uvewq.lzkub(extensions);
						}
					}

					// The name and the protocol list requested by the client go into one selection
					// object together with naoyn.yjhaz; the ycfog constructor is shown no further,
					// and its tbefm result is echoed back in the ServerHello extensions.
					string requestedName = this.clientHello.yvnur();
					gplik<string> requestedProtocols = this.clientHello.brcka();
					ycfog selection = new ycfog(requestedName, requestedProtocols, (supgy<CertificateChain>)this.naoyn.yjhaz, true);
					this.naoyn.xoizu(selection);
					this.naoyn.aizeo(selection.lynpb);
					this.negotiatedProtocol = selection.tbefm;
					uvewq.rxsgc(extensions, this.negotiatedProtocol);

					CertificateChain serverChain;
					// The ServerHello constructor also outputs the chosen cipher and the
					// certificate chain to present, and its version becomes the version of the
					// connection.
					this.serverHello = new pzesp(this.naoyn, selection, this.clientHello, sessionId, extensions.dwtxh(), out this.cipher, out serverChain);
					this.dgvjb = this.serverHello.hfotl;
					if (this.dgvjb >= 771)
					{
						this.signatureAlgorithms = this.clientHello.tlvzr();
					}
					else
					{
						this.signatureAlgorithms = supgy<byte>.jyiin;
					}

					await cibgh.qxheh(this.SendMessage(this.serverHello), false);
					this.owner.vwzbv(xrfpr.wmqzk, rlccz.pitsx, gpylt.lcbit, this.serverHello);
					await cibgh.qxheh(this.ikqlp(), false);

					// Resumption is an abbreviated handshake. The master secret comes from the
					// cached session, the server at once sends ChangeCipherSpec and Finished, and
					// it returns without a certificate or key exchange. The client's
					// ChangeCipherSpec and Finished are then handled in the Finished case, which
					// sends nothing more when isResumed is set.
					if (this.isResumed)
					{
						this.serverCertificate = this.session.dgluz;
						this.clientCertificate = this.session.jmvse;
						this.cryptoState = new epmut(this.cipher, TlsConnectionEnd.Server, this.clientHello.lvxou, this.serverHello.naiih);
						this.cryptoState.gzxuc = this.session.eevby;
						// iccyl runs only after the secret has been assigned, and only then are
						// its xqiez and ewqpt results copied into the base-class fields.
						this.cryptoState.iccyl();
						this.yeewm = this.cryptoState.xqiez;
						this.nbvhf = this.cryptoState.ewqpt;

						zuork changeCipherSpec = zuork.rknbt;
						await cibgh.qxheh(this.SendMessage(changeCipherSpec), false);
						this.owner.vwzbv(xrfpr.uguqq, rlccz.pitsx, gpylt.lcbit, changeCipherSpec);
						await cibgh.qxheh(this.ikqlp(), false);

						// This Finished covers the transcript through the ServerHello, because
						// nothing else was appended in a resumption.
						byte[] verifyData = this.cryptoState.rdtpq(this.messages, TlsConnectionEnd.Server);
						this.serverVerifyData = verifyData;
						tdbkr finished = new tdbkr(verifyData);
						this.owner.vwzbv(xrfpr.vbejp, rlccz.pitsx, gpylt.lcbit, finished);
						await cibgh.qxheh(this.SendMessage(finished), false);
						await cibgh.qxheh(this.ikqlp(), false);
						return;
					}

					TlsKeyExchangeAlgorithm keyExchange = this.cipher.KeyExchangeAlgorithm;
					// Anonymous DH sends no certificate; every other key exchange sends the chain
					// selected with the ServerHello.
					if (keyExchange != TlsKeyExchangeAlgorithm.DH_anon)
					{
						this.serverCertificate = serverChain;
						qosju certificateMessage = new qosju(serverChain, this.naoyn);
						await cibgh.qxheh(this.SendMessage(certificateMessage), false);
						this.owner.vwzbv(xrfpr.jmfvt, rlccz.pitsx, gpylt.lcbit, certificateMessage);
						await cibgh.qxheh(this.ikqlp(), false);
					}

					this.serverKeyExchangeKey = null;
					// Plain RSA needs a ServerKeyExchange only for an exportable cipher whose
					// certificate key is larger than cipher.claus. For example, a 2048-bit
					// certificate key with a claus of 512 makes the server send the public half of
					// TemporaryRSAParameters, signed with the certificate.
					if (keyExchange == TlsKeyExchangeAlgorithm.RSA)
					{
						if (this.cipher.Exportable && serverChain[0].GetKeySize() > this.cipher.claus)
						{
							this.serverKeyExchangeKey = new AsymmetricKeyAlgorithm();
							this.serverKeyExchangeKey.ImportKey(this.naoyn.TemporaryRSAParameters);
							System.Security.Cryptography.RSAParameters rsa = this.serverKeyExchangeKey.GetPublicKey().GetRSAParameters();
							this.serverKeyExchange = new pbrhu(serverChain[0], rsa, this.clientHello.lvxou, this.serverHello.naiih, this.lgkvb);
						}
					}
					else if (keyExchange == TlsKeyExchangeAlgorithm.ECDHE_RSA || keyExchange == TlsKeyExchangeAlgorithm.ECDHE_ECDSA)
					{
						rwwci curve = this.serverHello.jrkrk.GetValueOrDefault();
						if (curve == default(rwwci))
						{
							throw new TlsException(zkaak.HandshakeFailure, "Unexpected algorithm.");
						}
						TlsEllipticCurve ellipticCurve;
						string curveId;
						string curveName;
						int curveSize;
						uvewq.swren(curve, out ellipticCurve, out curveId, out curveName, out curveSize);
						this.dkesd(LogLevel.Debug, "Using ephemeral ECDH public key exchange with {0}.", curveName);
						this.serverKeyExchangeKey = new AsymmetricKeyAlgorithm();
						this.serverKeyExchangeKey.GenerateKey(AsymmetricKeyAlgorithmId.ECDH, curveId);
						this.serverKeyExchange = new pbrhu(serverChain[0], this.signatureAlgorithms, curve, this.serverKeyExchangeKey.tzarg(), this.clientHello.lvxou, this.serverHello.naiih, this.lgkvb);
					}
					else
					{
						this.serverKeyExchangeKey = new AsymmetricKeyAlgorithm();
						DiffieHellmanParameters dh = default(DiffieHellmanParameters);
						dh.P = (byte[])this.naoyn.EphemeralDiffieHellmanParameters.P.Clone();
						dh.G = (byte[])this.naoyn.EphemeralDiffieHellmanParameters.G.Clone();
						this.serverKeyExchangeKey.ImportKey(dh);
						dh.Y = this.GetPublicValue(this.serverKeyExchangeKey);
						if (this.cipher.KeyExchangeAlgorithm != TlsKeyExchangeAlgorithm.DH_anon)
						{
							this.serverKeyExchange = new pbrhu(serverChain[0], this.signatureAlgorithms, dh, this.clientHello.lvxou, this.serverHello.naiih, this.lgkvb);
						}
						else
						{
							this.serverKeyExchange = new pbrhu(dh);
						}
					}

					// Sent only when one of the branches above built it; plain RSA with a small
					// enough key skips it.
					if (this.serverKeyExchange != null)
					{
						await cibgh.qxheh(this.SendMessage(this.serverKeyExchange), false);
						this.owner.vwzbv(xrfpr.bakva, rlccz.pitsx, gpylt.lcbit, this.serverKeyExchange);
						await cibgh.qxheh(this.ikqlp(), false);
					}

					// A CertificateRequest goes out whenever CertificatePolicy is anything other
					// than its default value.
					if (this.naoyn.CertificatePolicy != default(TlsCertificatePolicy))
					{
						cuchn request = new cuchn(this.naoyn.qolwx(), this.lgkvb);
						await cibgh.qxheh(this.SendMessage(request), false);
						this.owner.vwzbv(xrfpr.mjphs, rlccz.pitsx, gpylt.lcbit, request);
						await cibgh.qxheh(this.ikqlp(), false);
					}

					// ServerHelloDone ends the server flight; the handshake continues when the
					// client's messages arrive.
					this.serverHelloDone = new twpmd();
					await cibgh.qxheh(this.SendMessage(this.serverHelloDone), false);
					this.owner.vwzbv(xrfpr.tcxrw, rlccz.pitsx, gpylt.lcbit, this.serverHelloDone);
					await cibgh.qxheh(this.ikqlp(), false);
					break;
				}
				case HandshakeType.ServerHello:
				{
					this.owner.xrxmj(xrfpr.wmqzk, rlccz.jjjzw, gpylt.lcbit, buffer, offset, count);
					throw new TlsException(zkaak.UnexpectedMessage, buqhy.hzwmp("Received {0} from a client.", (object)"ServerHello"));
				}
				// A client certificate is rejected unless the server asked for one. An empty chain
				// is stored but does not make a CertificateVerify required.
				case HandshakeType.Certificate:
				{
					qosju certificateMessage = (qosju)message;
					this.owner.xrxmj(xrfpr.jmfvt, rlccz.jjjzw, gpylt.lcbit, buffer, offset, count);
					if (this.naoyn.CertificatePolicy == default(TlsCertificatePolicy))
					{
						throw new TlsException(zkaak.UnexpectedMessage);
					}
					this.clientCertificate = certificateMessage.niezj();
					this.clientVerifyPending = this.clientCertificate?.LeafCertificate != null;
					break;
				}
				case HandshakeType.ClientKeyExchange:
				{
					try
					{
						this.clientKeyExchange = (kcheo)message;
						this.owner.xrxmj(xrfpr.emqyu, rlccz.jjjzw, gpylt.lcbit, buffer, offset, count);
						// RequireClientCertificate fails here if no Certificate message came
						// before the key exchange.
						if (this.naoyn.CertificatePolicy == TlsCertificatePolicy.RequireClientCertificate && this.clientCertificate == null)
						{
							throw new TlsException(zkaak.CertificateUnknown);
						}

						gjswd secret = null;
						byte[] premasterSecret = null;
						TlsKeyExchangeAlgorithm keyExchange = this.cipher.KeyExchangeAlgorithm;
						// For ECDHE, ultht returns the raw shared secret, or null, in which case a
						// deriver-based secret (rbuoq) is used instead. Any failure in these calls
						// is caught and leaves premasterSecret null, which is replaced with random
						// bytes below, so a bad key exchange shows up as a Finished mismatch later
						// rather than as an error here.
						if (keyExchange != TlsKeyExchangeAlgorithm.RSA)
						{
							try
							{
								if (keyExchange == TlsKeyExchangeAlgorithm.ECDHE_RSA || keyExchange == TlsKeyExchangeAlgorithm.ECDHE_ECDSA)
								{
									byte[] clientPublicKey = this.clientKeyExchange.sozsw(true);
									premasterSecret = this.serverKeyExchangeKey.ultht(clientPublicKey);
									if (premasterSecret == null)
									{
										KeyMaterialDeriver deriver = this.serverKeyExchangeKey.GetKeyMaterialDeriver(clientPublicKey);
										secret = new rbuoq(deriver);
									}
								}
								else
								{
									byte[] clientPublicValue = this.clientKeyExchange.sozsw(false);
									premasterSecret = this.serverKeyExchangeKey.jlbhz(clientPublicValue);
								}
							}
							catch
							{
								premasterSecret = null;
							}
						}
						else
						{
							try
							{
								// RSA: the premaster secret is decrypted with the certificate key,
								// or with the temporary export key when a ServerKeyExchange was
								// sent.
								if (this.serverKeyExchange == null)
								{
									this.clientKeyExchange.wusxu(this.serverHello.hfotl, this.serverCertificate.LeafCertificate);
								}
								else
								{
									this.clientKeyExchange.mztvi(this.serverHello.hfotl, this.serverKeyExchangeKey);
									this.serverKeyExchangeKey.Dispose();
								}
								premasterSecret = this.clientKeyExchange.ttxno;
							}
							catch
							{
								premasterSecret = null;
							}

							// The decrypted value must be exactly 48 bytes. Unless
							// SkipRollbackDetection is set, its first two bytes must also equal
							// the ClientHello version: bytes 3 and 3 give (3 << 8) + 3 = 771. A
							// rejected value is cleared and then replaced by 48 random bytes.
							if (premasterSecret != null)
							{
								if (premasterSecret.Length != 48)
								{
									Array.Clear(premasterSecret, 0, premasterSecret.Length);
									premasterSecret = null;
								}
								else if ((this.naoyn.Options & TlsOptions.SkipRollbackDetection) == 0)
								{
									int version = (premasterSecret[0] << 8) + premasterSecret[1];
									if (version != this.clientHello.wczrd)
									{
										Array.Clear(premasterSecret, 0, premasterSecret.Length);
										premasterSecret = null;
									}
								}
							}
						}

						// secret is already set only when the ECDH deriver path was taken; every
						// other path, including a failed one, ends with a 48-byte or raw secret
						// here.
						if (secret == null)
						{
							if (premasterSecret == null)
							{
								premasterSecret = CryptoHelper.GetRandomBytes(48);
							}
							secret = new zrglh(premasterSecret);
						}

						this.cryptoState = new epmut(this.cipher, TlsConnectionEnd.Server, this.clientHello.lvxou, this.serverHello.naiih);
						// With extended master secret the key derivation gets the transcript,
						// which at this point already includes the ClientKeyExchange appended near
						// the top of this method.
						this.cryptoState.ejzey(secret, this.extendedMasterSecret ? this.messages : null);
						this.cryptoState.iccyl();
						this.yeewm = this.cryptoState.xqiez;
						this.nbvhf = this.cryptoState.ewqpt;
					}
					finally
					{
						if (this.serverKeyExchangeKey != null)
						{
							this.serverKeyExchangeKey.Dispose();
						}
						if (this.serverCertificate != null)
						{
							this.serverCertificate = this.serverCertificate.zntro();
						}
					}
					break;
				}
				case HandshakeType.CertificateVerify:
				{
					this.owner.xrxmj(xrfpr.xfhxd, rlccz.jjjzw, gpylt.lcbit, buffer, offset, count);
					slmmt certificateVerify = (slmmt)message;
					if (this.clientCertificate == null)
					{
						throw new TlsException(zkaak.BadCertificate);
					}
					// The signature is checked with the leaf of a copy of the client chain,
					// against the transcript captured before this message; only then is the chain
					// itself verified, with no expected name. The copy is disposed afterwards.
					using (CertificateChain chain = this.clientCertificate.zntro())
					{
						Certificate leaf = chain.LeafCertificate;
						this.cryptoState.xnpms(handshakeData, leaf, this.signatureAlgorithms, certificateVerify);
						this.VerifyCertificate(null, "client", chain);
						this.clientVerifyPending = false;
					}
					break;
				}
				case HandshakeType.Finished:
				{
					tdbkr finished = (tdbkr)message;
					this.owner.xrxmj(xrfpr.vbejp, rlccz.jjjzw, gpylt.lcbit, buffer, offset, count);
					if (this.clientVerifyPending)
					{
						throw new TlsException(zkaak.UnexpectedMessage);
					}
					// Same guard as on the client side: a Finished is accepted only after the
					// peer's ChangeCipherSpec has been processed.
					if (this.yeewm != null || ((object)this.lxivt == (object)giruj.clcrb))
					{
						throw new TlsException(zkaak.UnexpectedMessage, "Received Finished, but the preceding ChangeCipherSpec was missing.");
					}
					// The client's verify data is computed over the transcript without this
					// Finished, which was not appended above.
					byte[] verifyData = this.cryptoState.rdtpq(this.messages, TlsConnectionEnd.Client);
					this.clientVerifyData = verifyData;
					if (!qhuzd.bmqne((supgy<byte>)verifyData, (supgy<byte>)finished.xioak))
					{
						throw new TlsException(zkaak.DecryptError, "Invalid Finished verify data.");
					}
					// In a full handshake the server answers with its own ChangeCipherSpec and
					// Finished; the client Finished is appended first so that the server's verify
					// data covers it. In a resumption the server's flight was already sent.
					if (!this.isResumed)
					{
						zuork changeCipherSpec = zuork.rknbt;
						await cibgh.qxheh(this.SendMessage(changeCipherSpec), false);
						this.owner.vwzbv(xrfpr.uguqq, rlccz.pitsx, gpylt.lcbit, changeCipherSpec);
						await cibgh.qxheh(this.ikqlp(), false);

						this.AppendHandshakeMessage(buffer, offset, count);
						verifyData = this.cryptoState.rdtpq(this.messages, TlsConnectionEnd.Server);
						this.serverVerifyData = verifyData;
						finished = new tdbkr(verifyData);
						this.owner.vwzbv(xrfpr.vbejp, rlccz.pitsx, gpylt.lcbit, finished);
						await cibgh.qxheh(this.SendMessage(finished), false);
						await cibgh.qxheh(this.ikqlp(), false);
					}

					// The transcript is dropped, and the next handshake starts a new one.
					this.messages = null;
					// rudao is true only when DoNotInsertEmptyFragment is off, the cipher is CBC
					// and the version is at most 769.
					this.rudao = (this.naoyn.Options & TlsOptions.DoNotInsertEmptyFragment) == 0 && this.cipher.Cbc && this.serverHello.hfotl <= 769;
					// Only a newly negotiated session is cached, under the ServerHello session id,
					// replacing the null placeholder stored when the ClientHello was handled.
					if (!this.isResumed)
					{
						eqhfj cache = this.naoyn.yynwh();
						if (cache != null)
						{
							TlsSession newSession = new TlsSession(this.serverHello.huhae, this.cryptoState.gzxuc, this.serverCertificate, this.clientCertificate, this.extendedMasterSecret);
							cache.ujdqi(this.serverHello.huhae, newSession);
						}
					}
					// The completion flag is set before bxecf is awaited.
					this.hasCompletedHandshake = true;
					await cibgh.qxheh(this.bxecf(), false);
					break;
				}
				// Unrecognised handshake types are reported to the owner and otherwise ignored,
				// not rejected.
				default:
				{
					this.owner.xrxmj(xrfpr.eejos, rlccz.jjjzw, gpylt.udwzv, buffer, offset, count);
					break;
				}
			}
		}

		/// <summary>
		/// Client side: handles one message from the server. It relies on clientHello, which dwsyb
		/// sets before any server message can arrive.
		/// </summary>
		private async uasit ProcessServerMessage(byte[] buffer, int offset, int count, vudgp message)
		{
			if (message.wkppt == HandshakeType.ServerHello)
			{
				// The ServerHello is handed the ClientHello it answers before any other handling
				// of it.
				pzesp hello = (pzesp)message;
				hello.twhmk(this.clientHello);
			}
			dogar.turkl(ref this.yeuik, message, this.naoyn.Entity);
			switch (message.wkppt)
			{
				case HandshakeType.HelloRequest:
					break;
				case HandshakeType.Finished:
					break;
				default:
					this.AppendHandshakeMessage(buffer, offset, count);
					break;
			}

			switch (message.wkppt)
			{
				case HandshakeType.HelloRequest:
				{
					this.owner.xrxmj(xrfpr.qcfow, rlccz.jjjzw, gpylt.lcbit, buffer, offset, count);
					// The client refuses a HelloRequest with the same alert the server uses when
					// renegotiation is disabled, or when secure renegotiation is required but was
					// not negotiated; otherwise it starts a new handshake through dwsyb.
					if (this.hasCompletedHandshake && ((this.naoyn.Options & TlsOptions.DisableRenegotiation) != 0 || ((this.naoyn.Options & TlsOptions.RequireSecureRenegotiation) != 0 && !this.secureRenegotiation)))
					{
						await cibgh.qxheh(this.ztpsk(1, 100, true), false);
					}
					else
					{
						await cibgh.qxheh(this.dwsyb(), false);
					}
					break;
				}
				case HandshakeType.ClientHello:
				{
					this.owner.xrxmj(xrfpr.nmpzu, rlccz.jjjzw, gpylt.lcbit, buffer, offset, count);
					throw new TlsException(zkaak.UnexpectedMessage, buqhy.hzwmp("Received {0} from a server.", (object)"ClientHello"));
				}
				case HandshakeType.ServerHello:
				{
					this.serverHello = (pzesp)message;
					if (!this.naoyn.ocbdh)
					{
						this.owner.xrxmj(xrfpr.wmqzk, rlccz.jjjzw, gpylt.lcbit, buffer, offset, count);
						// A version different from the requested one is only logged here; the
						// cipher selection below gets the allowed versions from naoyn.abssb().
						if (this.serverHello.hfotl != this.clientHello.wczrd)
						{
							string requested = TlsCipher.myzzt((TlsProtocol)this.clientHello.wczrd);
							this.dkesd(LogLevel.Info, "Client requested {0}, server is asking for {1}.", requested, TlsCipher.myzzt((TlsProtocol)this.serverHello.hfotl));
						}
					}
					this.cipher = this.clientHello.dlmxz(this.serverHello, this.naoyn.abssb());
					this.dkesd(LogLevel.Info, "Negotiating {0}.", this.cipher);
					this.dgvjb = this.serverHello.hfotl;
					this.negotiatedProtocol = this.serverHello.svtey();
					if (this.renegotiationInfoOffered)
					{
						this.CheckRenegotiationInfo(TlsConnectionEnd.Client);
					}
					// plyvo must have a value here, as Value is read directly. When it is true,
					// the secret is taken from the client's stored session and the server's
					// ChangeCipherSpec and Finished come next.
					bool resumed = this.serverHello.plyvo.Value;
					if (this.extendedMasterSecretOffered)
					{
						this.CheckExtendedMasterSecret(TlsConnectionEnd.Client, resumed);
					}
					if (resumed)
					{
						this.owner.ypxbc(xrfpr.fjyxl, rlccz.femkq, gpylt.udwzv);
						this.serverCertificate = this.session.dgluz;
						this.cryptoState = new epmut(this.cipher, TlsConnectionEnd.Client, this.clientHello.lvxou, this.serverHello.naiih);
						this.cryptoState.gzxuc = this.session.eevby;
						this.cryptoState.iccyl();
						this.yeewm = this.cryptoState.xqiez;
						this.nbvhf = this.cryptoState.ewqpt;
						this.isResumed = true;
					}
					else
					{
						// Without resumption the session is cleared, so iotzt builds a new one
						// once the handshake is done.
						this.isResumed = false;
						this.session = null;
					}
					break;
				}
				case HandshakeType.Certificate:
				{
					qosju certificateMessage = (qosju)message;
					this.owner.xrxmj(xrfpr.jmfvt, rlccz.jjjzw, gpylt.lcbit, buffer, offset, count);
					this.serverCertificate = certificateMessage.niezj();
					Certificate leaf = this.serverCertificate.LeafCertificate;
					// The certificate key algorithm must match what the cipher expects
					// (cipher.kfshv). An EdDSA key is accepted only when the version is at least
					// 771 and the cipher expects ECDsa, in which case the cipher is replaced by
					// gemxx. An ECDSA key must also be on a curve that the ClientHello offered.
					Rebex.Security.Certificates.KeyAlgorithm keyAlgorithm = (this.serverCertificate != null) ? leaf.KeyAlgorithm : unchecked((Rebex.Security.Certificates.KeyAlgorithm)(-1));
					if (this.cipher.KeyExchangeAlgorithm == TlsKeyExchangeAlgorithm.DH_anon)
					{
						throw new TlsException(zkaak.UnexpectedMessage, "Received unexpected server certificate while negotiating anonymous cipher.");
					}
					if (keyAlgorithm == Rebex.Security.Certificates.KeyAlgorithm.EdDsa)
					{
						if (this.dgvjb < 771 || this.cipher.kfshv != Rebex.Security.Certificates.KeyAlgorithm.ECDsa)
						{
							throw new TlsException(zkaak.UnexpectedMessage, "Received unsuitable server certificate.");
						}
						this.cipher = this.cipher.gemxx(keyAlgorithm);
						break;
					}
					if ((int)keyAlgorithm == -1 || keyAlgorithm != this.cipher.kfshv)
					{
						throw new TlsException(zkaak.UnexpectedMessage, "Received unsuitable server certificate.");
					}
					if (keyAlgorithm != Rebex.Security.Certificates.KeyAlgorithm.ECDsa)
					{
						break;
					}
					rwwci curve = uvewq.wlhmf(leaf);
					if (curve != default(rwwci) && this.clientHello.wxkji(curve))
					{
						break;
					}
					throw new TlsException(zkaak.UnexpectedMessage, "Received unsuitable server certificate.");
				}
				case HandshakeType.CertificateStatus:
				{
					this.certificateStatus = (pzyzz)message;
					this.owner.xrxmj(xrfpr.tckks, rlccz.jjjzw, gpylt.lcbit, buffer, offset, count);
					// A CertificateStatus is accepted only when the client asked for OCSP stapling
					// and the ServerHello accepted it; it is kept for VerifyCertificate.
					if (this.naoyn.SendOcspStatusRequest && this.serverHello.frfcz())
					{
						break;
					}
					throw new TlsException(zkaak.UnexpectedMessage, buqhy.hzwmp("Received unexpected {0}.", (object)"CertificateStatus"));
				}
				case HandshakeType.ServerKeyExchange:
				{
					// ServerKeyExchange and CertificateRequest are only stored here; both are
					// acted on when ServerHelloDone arrives.
					this.serverKeyExchange = (pbrhu)message;
					this.owner.xrxmj(xrfpr.bakva, rlccz.jjjzw, gpylt.lcbit, buffer, offset, count);
					break;
				}
				case HandshakeType.CertificateRequest:
				{
					this.certificateRequest = (cuchn)message;
					this.owner.xrxmj(xrfpr.mjphs, rlccz.jjjzw, gpylt.lcbit, buffer, offset, count);
					break;
				}
				case HandshakeType.ServerHelloDone:
				{
					this.serverHelloDone = (twpmd)message;
					this.owner.xrxmj(xrfpr.tcxrw, rlccz.jjjzw, gpylt.lcbit, buffer, offset, count);
					TlsKeyExchangeAlgorithm keyExchange = this.cipher.KeyExchangeAlgorithm;
					// yeewm or nbvhf being set means keys from an earlier step have not yet been
					// taken into use, so a second ServerHelloDone is refused.
					if (this.yeewm != null || this.nbvhf != null)
					{
						throw new TlsException(zkaak.UnexpectedMessage, "Received ServerHelloDone, but another handshake is already pending.");
					}

					CertificateChain chain;
					Certificate leaf;
					bool ephemeral;
					// Only DH_anon may reach this point without a server certificate.
					if (this.serverCertificate == null)
					{
						if (keyExchange != TlsKeyExchangeAlgorithm.DH_anon)
						{
							throw new TlsException(zkaak.UnexpectedMessage, "Received ServerHelloDone, but the certificate was not received from the server.");
						}
						chain = null;
						leaf = null;
						ephemeral = true;
					}
					else
					{
						chain = this.serverCertificate.zntro();
						leaf = chain.LeafCertificate;
						// The server chain is verified against serverName before any key material
						// is used. A ServerKeyExchange is required for every non-RSA exchange, and
						// for exportable RSA when the certificate key exceeds cipher.claus; for
						// example a 1024-bit key with claus 512 needs one, while a 512-bit key
						// must not have one.
						this.VerifyCertificate(this.serverName, "server", chain);
						int keySize = leaf.GetKeySize();
						ephemeral = this.cipher.KeyExchangeAlgorithm != TlsKeyExchangeAlgorithm.RSA || (this.cipher.Exportable && keySize > this.cipher.claus);
					}

					AsymmetricKeyAlgorithm rsaKey = null;
					AsymmetricKeyAlgorithm ephemeralKey = null;
					byte[] sharedSecret = null;
					byte[] publicValue = null;
					bool isEcdh = false;
					gjswd secret = null;
					// Without a ServerKeyExchange the exchange must be plain RSA, and the
					// premaster secret is encrypted to the certificate's own RSA key.
					if (this.serverKeyExchange == null)
					{
						if (ephemeral)
						{
							throw new TlsException(zkaak.HandshakeFailure, "ServerKeyExchange message was not sent by the server.");
						}
						if (leaf.KeyAlgorithm != Rebex.Security.Certificates.KeyAlgorithm.RSA)
						{
							throw new TlsException(zkaak.BadCertificate);
						}
						rsaKey = new AsymmetricKeyAlgorithm();
						System.Security.Cryptography.RSAParameters rsa = leaf.GetRSAParameters();
						rsaKey.ImportKey(rsa);
					}
					else
					{
						if (!ephemeral)
						{
							throw new TlsException(zkaak.HandshakeFailure, buqhy.hzwmp("Received unexpected {0}.", (object)"ServerKeyExchange"));
						}
						// The signature covers both hello randoms and is checked with the
						// certificate leaf; an anonymous exchange has no leaf and nothing is
						// checked.
						if (leaf != null)
						{
							this.zbkjx(LogLevel.Debug, "Verifying server key exchange signature.");
							if (!this.serverKeyExchange.qhoxc(leaf, this.signatureAlgorithms, this.clientHello.lvxou, this.serverHello.naiih))
							{
								throw new TlsException(zkaak.DecryptError, "Unable to verify ServerKeyExchange signature.");
							}
						}
						if (keyExchange == TlsKeyExchangeAlgorithm.RSA)
						{
							rsaKey = new AsymmetricKeyAlgorithm();
							System.Security.Cryptography.RSAParameters rsa = this.serverKeyExchange.rnldz();
							// For an exportable cipher the temporary RSA modulus may not be larger
							// than cipher.claus bits.
							int modulusSize = sibwk.ognia(rsa.Modulus).wrpyk();
							if (this.cipher.Exportable && (modulusSize > this.cipher.claus))
							{
								throw new TlsException(zkaak.ExportRestriction, "Invalid key length for exportable cipher.");
							}
							rsaKey.ImportKey(rsa);
						}
						else if (keyExchange == TlsKeyExchangeAlgorithm.ECDHE_RSA || keyExchange == TlsKeyExchangeAlgorithm.ECDHE_ECDSA)
						{
							rwwci curve = this.serverKeyExchange.jdbwe();
							TlsEllipticCurve ellipticCurve;
							string curveId;
							string curveName;
							int curveSize;
							// The server's curve must be one uvewq.swren recognises and one the
							// ClientHello offered; a new local ECDH key on that curve then
							// produces the public value to send.
							if (!uvewq.swren(curve, out ellipticCurve, out curveId, out curveName, out curveSize))
							{
								throw new TlsException(zkaak.HandshakeFailure, "Unsupported curve.");
							}
							if (!this.clientHello.wxkji(curve))
							{
								throw new TlsException(zkaak.HandshakeFailure, "Server is trying to use a curve that is not supported by the client.");
							}
							this.dkesd(LogLevel.Debug, "Using ephemeral ECDH public key exchange with {0}.", curveName);
							byte[] serverPublicKey = this.serverKeyExchange.pfvcn();
							isEcdh = true;
							ephemeralKey = new AsymmetricKeyAlgorithm();
							ephemeralKey.nvsvr(AsymmetricKeyAlgorithmId.ECDH, curveId, 0);
							publicValue = ephemeralKey.tzarg();
							sharedSecret = ephemeralKey.ultht(serverPublicKey);
							if (sharedSecret == null)
							{
								KeyMaterialDeriver deriver = ephemeralKey.GetKeyMaterialDeriver(serverPublicKey);
								secret = new rbuoq(deriver);
							}
							else
							{
								secret = new zrglh(sharedSecret);
							}
						}
						else
						{
							ephemeralKey = new AsymmetricKeyAlgorithm();
							this.zbkjx(LogLevel.Debug, "Received ephemeral Diffie-Hellman prime.");
							DiffieHellmanParameters dh = this.serverKeyExchange.taoqe();
							byte[] serverPublicValue = dh.Y;
							ephemeralKey.ImportKey(dh);
							int primeSize = ephemeralKey.KeySize;
							// The prime must be at least the larger of MinimumDiffieHellmanKeySize
							// and xrlni.dcefh(). For example, with a minimum of 2048, a 1024-bit
							// prime fails the handshake.
							int minimumSize = Math.Max(this.naoyn.MinimumDiffieHellmanKeySize, xrlni.dcefh());
							this.dkesd(LogLevel.Debug, "Ephemeral Diffie-Hellman prime size is {0} bits (minimum allowed size is {1} bits).", primeSize, minimumSize);
							if (primeSize < minimumSize)
							{
								throw new TlsException(zkaak.HandshakeFailure, "Ephemeral Diffie-Hellman prime received from the server is considered weak.");
							}
							publicValue = this.GetPublicValue(ephemeralKey);
							sharedSecret = ephemeralKey.jlbhz(serverPublicValue);
							// With the Schannel padding workaround enabled, the computed shared
							// secret is passed through uvewq.mngjk before it is used.
							if ((this.naoyn.Options & TlsOptions.EnableWrongSchannelPaddingWorkaround) != 0)
							{
								sharedSecret = uvewq.mngjk(sharedSecret, ephemeralKey.KeySize, dh);
							}
							secret = new zrglh(sharedSecret);
						}
					}
					// The chain copied by zntro above is disposed once the server's key material
					// has been checked.
					if (chain != null)
					{
						chain.Dispose();
					}

					if (this.certificateRequest != null)
					{
						// The request handler is asked only when no certificate is known yet; a
						// resumed session may already have supplied one in dwsyb. A returned chain
						// without a leaf counts as no certificate.
						if (this.clientCertificate == null)
						{
							CertificateChain requested;
							try
							{
								this.zbkjx(LogLevel.Debug, "Client certificate authentication was requested.");
								requested = this.naoyn.CertificateRequestHandler.Request(this.owner.lhqhm, this.certificateRequest.okuig);
							}
							catch (Exception ex)
							{
								throw new TlsException("An exception occurred in certificate request handler.", ex);
							}
							if (requested != null && requested.LeafCertificate != null)
							{
								this.clientCertificate = requested;
							}
						}
						// Below version 769, having no certificate is signalled with a warning
						// NoCertificate alert. From 769 up a Certificate message is sent, and it
						// may be empty.
						if (this.clientCertificate == null && this.serverHello.hfotl < 769)
						{
							kikna alert = new kikna(zqxpk.Warning, zkaak.NoCertificate);
							await cibgh.qxheh(this.SendMessage(alert), false);
							this.dkesd(LogLevel.Debug, "{0} was sent.", alert);
							this.owner.vwzbv(xrfpr.vxgqe, rlccz.pitsx, gpylt.lcbit, alert);
						}
						else
						{
							if (this.clientCertificate == null)
							{
								this.zbkjx(LogLevel.Debug, "No suitable client certificate is available.");
							}
							else
							{
								this.dkesd(LogLevel.Debug, "Suitable client certificate is available ('{0}').", this.clientCertificate.LeafCertificate.GetSubjectName());
							}
							qosju certificateMessage = new qosju(this.clientCertificate, this.naoyn);
							await cibgh.qxheh(this.SendMessage(certificateMessage), false);
							this.owner.vwzbv(xrfpr.jmfvt, rlccz.pitsx, gpylt.lcbit, certificateMessage);
						}
						await cibgh.qxheh(this.ikqlp(), false);
					}

					// For RSA the ClientKeyExchange is built from the ClientHello version and
					// encrypted with rsaKey; its ttxno becomes the secret. Otherwise the message
					// carries the local ECDH or DH public value.
					if (rsaKey != null)
					{
						this.clientKeyExchange = new kcheo(this.clientHello.wczrd);
						this.clientKeyExchange.lftkg(this.serverHello.hfotl, rsaKey);
						secret = new zrglh(this.clientKeyExchange.ttxno);
						rsaKey.Dispose();
					}
					else
					{
						this.clientKeyExchange = new kcheo(publicValue, isEcdh);
					}
					await cibgh.qxheh(this.SendMessage(this.clientKeyExchange), false);
					this.owner.vwzbv(xrfpr.emqyu, rlccz.pitsx, gpylt.lcbit, this.clientKeyExchange);

					// By now SendMessage has appended the ClientKeyExchange, so an extended master
					// secret covers it.
					this.cryptoState = new epmut(this.cipher, TlsConnectionEnd.Client, this.clientHello.lvxou, this.serverHello.naiih);
					this.cryptoState.ejzey(secret, this.extendedMasterSecret ? this.messages : null);
					this.cryptoState.iccyl();
					if (ephemeralKey != null)
					{
						ephemeralKey.Dispose();
					}

					if (this.clientCertificate != null)
					{
						this.zbkjx(LogLevel.Info, "Performing client certificate authentication.");
						Certificate clientLeaf = this.clientCertificate.LeafCertificate;
						// CertificateVerify signs a copy of the transcript through the
						// ClientKeyExchange; it must be sent before ChangeCipherSpec.
						slmmt certificateVerify = this.cryptoState.amiwm(this.messages.ToArray(), clientLeaf, this.signatureAlgorithms, this.naoyn.PreferredHashAlgorithm, this.lgkvb);
						await cibgh.qxheh(this.SendMessage(certificateVerify), false);
						this.owner.vwzbv(xrfpr.xfhxd, rlccz.pitsx, gpylt.lcbit, certificateVerify);
					}

					// The new keys are staged before ChangeCipherSpec is sent.
					this.yeewm = this.cryptoState.xqiez;
					this.nbvhf = this.cryptoState.ewqpt;
					zuork changeCipherSpec = zuork.rknbt;
					await cibgh.qxheh(this.SendMessage(changeCipherSpec), false);
					this.owner.vwzbv(xrfpr.uguqq, rlccz.pitsx, gpylt.lcbit, changeCipherSpec);

					// The client Finished covers the transcript before itself; SendMessage then
					// appends it, so the server's Finished is later checked over a transcript that
					// includes it. In a full handshake this is the first Finished, so it also
					// becomes tlsUnique.
					byte[] verifyData = this.cryptoState.rdtpq(this.messages, TlsConnectionEnd.Client);
					this.clientVerifyData = verifyData;
					this.tlsUnique = verifyData;
					tdbkr finished = new tdbkr(verifyData);
					this.owner.vwzbv(xrfpr.vbejp, rlccz.pitsx, gpylt.lcbit, finished);
					await cibgh.qxheh(this.SendMessage(finished), false);
					await cibgh.qxheh(this.ikqlp(), false);
					break;
				}
				case HandshakeType.CertificateVerify:
				{
					this.owner.xrxmj(xrfpr.xfhxd, rlccz.jjjzw, gpylt.lcbit, buffer, offset, count);
					throw new TlsException(zkaak.UnexpectedMessage, buqhy.hzwmp("Received {0} from a server.", (object)"CertificateVerify"));
				}
				case HandshakeType.ClientKeyExchange:
				{
					this.owner.xrxmj(xrfpr.emqyu, rlccz.jjjzw, gpylt.lcbit, buffer, offset, count);
					throw new TlsException(zkaak.UnexpectedMessage, buqhy.hzwmp("Received {0} from a server.", (object)"ClientKeyExchange"));
				}
				case HandshakeType.Finished:
				{
					tdbkr finished = (tdbkr)message;
					this.owner.xrxmj(xrfpr.vbejp, rlccz.jjjzw, gpylt.lcbit, buffer, offset, count);
					if (this.yeewm != null || ((object)this.lxivt == (object)giruj.clcrb))
					{
						throw new TlsException(zkaak.UnexpectedMessage, "Received Finished, but the preceding ChangeCipherSpec was missing.");
					}
					// The server's verify data is computed over a transcript that does not yet
					// contain this Finished.
					byte[] verifyData = this.cryptoState.rdtpq(this.messages, TlsConnectionEnd.Server);
					this.serverVerifyData = verifyData;
					if (!qhuzd.bmqne((supgy<byte>)verifyData, (supgy<byte>)finished.xioak))
					{
						throw new TlsException(zkaak.DecryptError, "Invalid Finished verify data.");
					}
					// In a resumption the server's Finished came first, so it becomes tlsUnique.
					// It is appended before the client computes and sends its own ChangeCipherSpec
					// and Finished.
					if (this.isResumed)
					{
						this.tlsUnique = verifyData;
						this.AppendHandshakeMessage(buffer, offset, count);
						zuork changeCipherSpec = zuork.rknbt;
						await cibgh.qxheh(this.SendMessage(changeCipherSpec), false);
						this.owner.vwzbv(xrfpr.uguqq, rlccz.pitsx, gpylt.lcbit, changeCipherSpec);
						await cibgh.qxheh(this.ikqlp(), false);

						verifyData = this.cryptoState.rdtpq(this.messages, TlsConnectionEnd.Client);
						this.clientVerifyData = verifyData;
						finished = new tdbkr(verifyData);
						this.owner.vwzbv(xrfpr.vbejp, rlccz.pitsx, gpylt.lcbit, finished);
						await cibgh.qxheh(this.SendMessage(finished), false);
						await cibgh.qxheh(this.ikqlp(), false);
					}

					this.messages = null;
					this.rudao = (this.naoyn.Options & TlsOptions.DoNotInsertEmptyFragment) == 0 && this.cipher.Cbc && this.serverHello.hfotl <= 769;
					this.hasCompletedHandshake = true;
					await cibgh.qxheh(this.bxecf(), false);
					break;
				}
				default:
				{
					this.owner.xrxmj(xrfpr.eejos, rlccz.jjjzw, gpylt.udwzv, buffer, offset, count);
					break;
				}
			}
		}

		/// <summary>
		/// Pads the public value to the byte length of the key: (KeySize + 7) &gt;&gt; 3 gives 256
		/// for 2048 bits and 128 for 1023 bits; qhuzd.jmvje receives the value and that length.
		/// </summary>
		private byte[] GetPublicValue(AsymmetricKeyAlgorithm key)
		{
			byte[] value;
			int length;

			value = key.tzarg();
			length = key.KeySize + 7 >> 3;
			return qhuzd.jmvje(value, length);
		}

		/// <summary>
		/// The client checks the ServerHello and the server checks the ClientHello. The first byte
		/// of the info must equal the count of bytes after it, so a 13-byte value must start with
		/// 12. On the first secure handshake the info must be empty apart from that byte. Once
		/// secure renegotiation is active, the server expects the stored client verify data and the
		/// client expects the client data followed by the server data; with 12-byte values each,
		/// that is 12 or 24 bytes.
		/// </summary>
		private void CheckRenegotiationInfo(TlsConnectionEnd end)
		{
			bool isClient;
			string peer;
			byte[] info;
			int length;

			isClient = (end == TlsConnectionEnd.Client);
			peer = (isClient ? "server" : "client");
			info = (isClient ? this.serverHello.edvwa() : this.clientHello.cspke());
			// A peer that sends no info is tolerated only until secure renegotiation has been
			// established.
			if (info == null)
			{
				if (this.secureRenegotiation)
				{
					this.dkesd(LogLevel.Error, "The {0} did not provide renegotiation info.", peer);
					throw new TlsException(zqxpk.Fatal, zkaak.HandshakeFailure, "Secure renegotiation failure.", (Exception)null);
				}
				this.dkesd(LogLevel.Debug, "The {0} does not support secure renegotiation.", peer);
				return;
			}
			length = (info.Length - 1);
			if (length < 0 || info[0] != length)
			{
				this.dkesd(LogLevel.Error, "The {0} sent broken renegotiation info.", peer);
				throw new TlsException(zqxpk.Fatal, zkaak.DecodeError, "Secure renegotiation failure.", (Exception)null);
			}
			if (!this.secureRenegotiation)
			{
				// A peer that did not support secure renegotiation in a completed handshake may
				// not start claiming support in a renegotiation.
				if (this.hasCompletedHandshake)
				{
					this.dkesd(LogLevel.Error, "The {0} claims to support secure renegotiation despite previously claiming otherwise.", peer);
					throw new TlsException(zqxpk.Fatal, zkaak.HandshakeFailure, "Secure renegotiation failure.", (Exception)null);
				}
				this.secureRenegotiation = true;
				if ((length != 0))
				{
					this.dkesd(LogLevel.Error, "The {0} sent bad renegotiation info.", peer);
					throw new TlsException(zqxpk.Fatal, zkaak.HandshakeFailure, "Secure renegotiation failure.", (Exception)null);
				}
				this.dkesd(LogLevel.Debug, "The {0} supports secure renegotiation.", peer);
				return;
			}
			bool matches = false;
			// Every byte is compared instead of stopping at the first mismatch; a length mismatch
			// leaves matches false.
			if ((length == (this.clientVerifyData.Length + (isClient ? this.serverVerifyData.Length : 0))))
			{
				matches = true;
				int position = 1;
				for (int i = 0; i < this.clientVerifyData.Length; i++)
				{
					matches &= info[position] == this.clientVerifyData[i];
					position++;
				}
				if ((isClient))
				{
					for (int i = 0; i < this.serverVerifyData.Length; i++)
					{
						matches &= info[position] == this.serverVerifyData[i];
						position++;
					}
				}
			}
			if (!matches)
			{
				this.dkesd(LogLevel.Error, "The {0} sent wrong renegotiation info.", peer);
				throw new TlsException(zqxpk.Fatal, zkaak.HandshakeFailure, "Secure renegotiation failure.", (Exception)null);
			}
			this.zbkjx(LogLevel.Debug, "Performing secure renegotiation.");
		}

		/// <summary>
		/// The client checks the ServerHello and the server checks the ClientHello. A peer may
		/// switch the extension on only in a first full handshake, not in a renegotiation or
		/// resumption, and may never switch it off once it was on.
		/// </summary>
		private void CheckExtendedMasterSecret(TlsConnectionEnd end, bool resuming)
		{
			bool isClient;
			string peer;
			bool supported;

			isClient = (end == TlsConnectionEnd.Client);
			peer = (isClient ? "server" : "client");
			supported = (isClient ? this.serverHello.nyoqw() : this.clientHello.vwfju());
			if (supported)
			{
				if (!this.extendedMasterSecret)
				{
					if (this.hasCompletedHandshake || resuming)
					{
						this.dkesd(LogLevel.Error, "The {0} claims to support extended master secret despite previously claiming otherwise.", peer);
						throw new TlsException(zqxpk.Fatal, zkaak.HandshakeFailure, "Negotiation failure.", (Exception)null);
					}
					this.extendedMasterSecret = true;
				}
				this.zbkjx(LogLevel.Debug, "Extended master secret is enabled.");
				return;
			}
			if ((this.extendedMasterSecret))
			{
				this.dkesd(LogLevel.Error, "The {0} claims not to support extended master secret despite previously claiming otherwise.", peer);
				throw new TlsException(zqxpk.Fatal, zkaak.HandshakeFailure, "Negotiation failure.", (Exception)null);
			}
			this.dkesd(LogLevel.Debug, "The {0} does not support extended master secret.", peer);
		}

		protected override async uasit vphxf(byte[] buffer, int offset, int count)
		{
			// The alert record is read as two bytes starting at offset and is reported to the
			// owner before anything else.
			kikna alert = new kikna(buffer[offset], buffer[offset + 1]);
			this.dkesd(alert.rqunr ? LogLevel.Info : LogLevel.Debug, "{0} was received.", alert);
			this.owner.xrxmj(xrfpr.vxgqe, rlccz.jjjzw, gpylt.udwzv, buffer, offset, count);
			// Description 100 while qyjpi equals okker.ddnby becomes a rejected renegotiation. A
			// first byte of 2 throws for any description. Description 0 is answered with an alert
			// carrying the same description and first byte 1. Any other alert is only logged.
			if (alert.hldoa == 100 && this.qyjpi == okker.ddnby)
			{
				throw new TlsException(true, "Renegotiation rejected by the remote connection end.");
			}
			if (alert.aafrw == 2)
			{
				throw new TlsException(true, TlsException.sxfsb((zkaak)alert.hldoa, true));
			}
			if (alert.hldoa == 0)
			{
				await cibgh.qxheh(this.ztpsk(1, alert.hldoa, false), false);
			}
		}

		/// <summary>
		/// The transcript must be non-null, so this is only valid between the start of a handshake
		/// and its Finished.
		/// </summary>
		private void AppendHandshakeMessage(byte[] buffer, int offset, int count)
		{
			this.messages.Write(buffer, offset, count);
		}

		/// <summary>
		/// The message is serialised once. Kinds mxwhb and gsftt update the shared yeuik state, and
		/// only mxwhb messages other than dywei are appended to the transcript. All messages are
		/// then passed with their kind to hufze.
		/// </summary>
		private async uasit SendMessage(uoccf message)
		{
			byte[] data = message.hvfvf();
			bool skipTranscript = (message.xuhxf == hjlod.gsftt);
			if (message.xuhxf == hjlod.mxwhb || skipTranscript)
			{
				dogar.leaxs(ref this.yeuik, message, this.naoyn.Entity);
				if (!(message is dywei) && !skipTranscript)
				{
					this.AppendHandshakeMessage(data, 0, data.Length);
				}
			}
			await cibgh.qxheh(this.hufze(message.xuhxf, data, 0, data.Length), false);
		}

		/// <summary>
		/// Starts a handshake, or a renegotiation, for either end; if klxlt reports false, nothing
		/// is done.
		/// </summary>
		protected override async uasit dwsyb()
		{
			bool sentClientHello = false;
			bool started = await cibgh.gkcfi<bool>(this.klxlt(), false);
			if (!started)
			{
				return;
			}

			TlsParameters parameters = this.naoyn;
			// The current version and the offered-extension flags are passed in so that a
			// renegotiation keeps the protocol and the extension choices of the earlier handshake.
			axqls settings = ieqql.CreateHandshakeSettings(parameters, this.hasCompletedHandshake, this.dgvjb, this.renegotiationInfoOffered, this.extendedMasterSecretOffered, this.clientHello != null);
			if (!parameters.ocbdh)
			{
				this.dkesd(LogLevel.Debug, "Enabled cipher suites: 0x{0:X}.", parameters.uspzs());
				this.dkesd(LogLevel.Debug, "Applicable cipher suites: 0x{0:X}.", settings.puedt);
			}
			this.renegotiationInfoOffered = settings.juahv;
			this.extendedMasterSecretOffered = settings.tlwnp;

			if (parameters.Entity == TlsConnectionEnd.Client)
			{
				// The client starts a new transcript. A session id to resume is taken only for the
				// first handshake, while the client certificate and extended master secret flag
				// come from any configured session.
				this.messages = new MemoryStream();
				byte[] sessionId = null;
				this.session = parameters.Session;
				if (this.session != null)
				{
					if (!this.hasCompletedHandshake)
					{
						sessionId = this.session.fkooc;
					}
					this.clientCertificate = this.session.jmvse;
					this.extendedMasterSecretOffered = (this.extendedMasterSecret = this.session.dbtws);
				}
				// When ocbdh is set and cltee is not, the ClientHello comes from
				// parameters.mmpha.gjjdp instead of being built by kcwxg.
				if (parameters.ocbdh && !settings.cltee)
				{
					this.clientHello = npyqc.hlouz(parameters.mmpha.gjjdp);
				}
				else
				{
					this.clientHello = ieqql.kcwxg(parameters, settings, false, this.serverName, this.secureRenegotiation, this.clientVerifyData);
				}
				this.dgvjb = this.clientHello.wczrd;
				this.signatureAlgorithms = this.clientHello.tlvzr();
				if (sessionId != null)
				{
					this.zbkjx(LogLevel.Info, "Trying to resume session.");
					this.bkbtn(LogLevel.Verbose, "Session to resume: ", sessionId, 0, sessionId.Length);
				}
				await cibgh.qxheh(this.SendMessage(this.clientHello), false);
				sentClientHello = true;
			}
			else
			{
				// The server calls parameters.roylp, and on a renegotiation sends a dywei message;
				// it then waits for the client's ClientHello.
				parameters.roylp();
				if (this.hasCompletedHandshake)
				{
					await cibgh.qxheh(this.SendMessage(new dywei()), false);
				}
			}

			this.owner.ypxbc(xrfpr.hdpyj, rlccz.femkq, gpylt.udwzv);
			// The ClientHello is reported to the owner only when it was actually sent and ocbdh is
			// not set.
			sentClientHello = sentClientHello && !parameters.ocbdh;
			if (sentClientHello)
			{
				this.owner.vwzbv(xrfpr.nmpzu, rlccz.pitsx, gpylt.lcbit, this.clientHello);
			}
			await cibgh.qxheh(this.ikqlp(), false);
		}

		/// <summary>
		/// Settings for a first handshake with no earlier state, so version, suites and extension
		/// flags come only from parameters.
		/// </summary>
		internal static axqls nbger(TlsParameters parameters)
		{
			return ieqql.CreateHandshakeSettings(parameters, false, default(int?), false, false, false);
		}

		/// <summary>
		/// Chooses the highest enabled version and masks the enabled suites according to it; for
		/// example TLS11 together with TLS10 gives TLS11 and the same mask that TLS10 uses. No
		/// usable version or an empty suite set throws. A renegotiation keeps the current protocol,
		/// which must then be non-null, and the passed extension flags; a first handshake takes
		/// both extension flags from parameters.
		/// </summary>
		private static axqls CreateHandshakeSettings(TlsParameters parameters, bool renegotiating, int? currentProtocol, bool renegotiationInfo, bool extendedSecret, bool hasClientHello)
		{
			TlsProtocol protocol;
			TlsCipherSuite suites = parameters.uspzs();
			TlsVersion versions = parameters.abssb();

			if ((versions & TlsVersion.TLS12) != 0)
			{
				protocol = TlsProtocol.TLS12;
			}
			else if ((versions & TlsVersion.TLS11) != 0)
			{
				protocol = TlsProtocol.TLS11;
				suites &= (TlsCipherSuite)(-873694768238952449L);
			}
			else if ((versions & TlsVersion.TLS10) != 0)
			{
				protocol = TlsProtocol.TLS10;
				suites &= (TlsCipherSuite)(-873694768238952449L);
			}
			else if ((versions & TlsVersion.SSL30) != 0)
			{
				protocol = TlsProtocol.SSL30;
				suites &= (TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | TlsCipherSuite.RSA_WITH_RC4_128_MD5 | TlsCipherSuite.RSA_WITH_RC4_128_SHA | TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.RSA_WITH_DES_CBC_SHA | TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA);
			}
			else
			{
				// This message is chosen when Version is SSL30 but abssb() did not allow it.
				if ((parameters.Version == TlsVersion.SSL30))
				{
					throw new TlsException(zkaak.ProtocolVersion, "SSL 3.0 has been deprecated. Use AllowDeprecatedVersions option to enable it.");
				}
				throw new TlsException(zkaak.ProtocolVersion, "TLS/SSL protocol version not specified or not allowed.");
			}
			if ((suites == TlsCipherSuite.None))
			{
				throw new TlsException(zqxpk.Fatal, zkaak.HandshakeFailure, "All usable cipher suites have been disabled.", (Exception)null);
			}
			bool useRenegotiationInfo = renegotiationInfo;
			bool useExtendedSecret = extendedSecret;
			if ((renegotiating))
			{
				protocol = (TlsProtocol)(currentProtocol.Value);
			}
			else
			{
				useRenegotiationInfo = ((parameters.Options & TlsOptions.DisableRenegotiationExtension) == 0);
				useExtendedSecret = parameters.dfpsu();
			}
			return new axqls(suites, protocol, versions, useRenegotiationInfo, useExtendedSecret, hasClientHello);
		}

		/// <summary>
		/// Builds a ClientHello from the settings. Extended master secret is added from version 769
		/// up. Renegotiation support is sent as an extension unless legacy signalling is requested
		/// or the connection is neither secured nor at least 771; in that case the
		/// signalRenegotiation flag is passed to the hello instead. When minimal is true, the
		/// signature algorithm, ALPN and OCSP extensions are left out.
		/// </summary>
		internal static ltexi kcwxg(TlsParameters parameters, axqls settings, bool minimal, string hostName = null, bool renegotiationSecured = false, byte[] previousVerifyData = null)
		{
			hhquf extensions = new hhquf();
			TlsCipherSuite suites = settings.puedt;
			TlsProtocol protocol = settings.tzqfu;

			if (((settings.tlwnp) && ((int)protocol >= 769)))
			{
				uvewq.lzkub(extensions);
			}
			bool signalRenegotiation = false;
			if (settings.juahv)
			{
				bool useLegacySignaling = ((parameters.Options & TlsOptions.UseLegacyRenegotiationExtensionSignaling) != 0);
				if (!useLegacySignaling && (renegotiationSecured || ((int)protocol >= 771)))
				{
					uvewq.yvygz(extensions, previousVerifyData, null);
				}
				else
				{
					signalRenegotiation = true;
				}
			}
			// uvewq.erfzb is called only when at least one ECDHE suite is enabled; when it returns
			// false, the suites are masked with the constant below.
			if ((((suites & (TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256)) != 0) && (!uvewq.erfzb(extensions, settings.tzqfu, parameters))))
			{
				suites &= (TlsCipherSuite)(-296960497402511361L);
			}
			if (((!minimal) && (protocol == TlsProtocol.TLS12)))
			{
				uvewq.xwldh(extensions, parameters, suites);
			}
			string[] protocols = parameters.GetApplicationLayerProtocols();
			if (!minimal)
			{
				uvewq.bfgvh(extensions, protocols);
				if (((parameters.SendOcspStatusRequest) && ((int)protocol >= 771)))
				{
					uvewq.nyerv(extensions);
				}
			}
			// The server name is sent only when a host name is known and server name indication is
			// not disabled.
			string indicatedName = ((((hostName != null)) && ((parameters.Options & TlsOptions.DisableServerNameIndication) == 0))) ? hostName : null;
			byte[] sessionId = ieqql.GetSessionIdToResume(parameters);
			ltexi hello = new ltexi(protocol, suites, signalRenegotiation, parameters, sessionId, indicatedName, extensions.dwtxh(), minimal);
			return hello;
		}

		/// <summary>
		/// Returns null unless parameters.Session is set and its ljjso is false; otherwise returns
		/// that session's id.
		/// </summary>
		private static byte[] GetSessionIdToResume(TlsParameters parameters)
		{
			byte[] sessionId = null;
			TlsSession cached = parameters.Session;
			if (!(cached == null) && !(cached.ljjso)) sessionId = cached.fkooc;
			return sessionId;
		}

		public uybxl<int> qdilu()
		{
			return cibgh.gjkht<int>(this.yvehx);
		}

		public string gphmz
		{
			get
			{
				return HandshakeComponentName;
			}
		}
	}
}
