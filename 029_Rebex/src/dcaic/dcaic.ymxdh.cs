/*
 * Runs both ends of a TLS handshake for protocol versions 768 to 771 (SSL 3.0 through TLS 1.2) on
 * top of the record layer in the base class: it builds, sends and parses handshake messages,
 * derives key material and prepares the new cipher state. Incoming handshake records reach gdiwh,
 * which parses them and routes them to processServerMessage or processClientMessage depending on
 * which end this connection plays; buhhg starts a handshake or a renegotiation. Each handshake
 * message sent or received is written, in wire order, into the handshakeMessages transcript,
 * except HelloRequest, xgscn and Finished, which follow their own rules. Finished verify data,
 * CertificateVerify hashes and the extended master secret are computed from that transcript.
 * Renegotiation-info and extended-master-secret state outlives a single handshake and ties a
 * renegotiation to the one before it, while session resumption reuses a cached master secret
 * instead of running a key exchange.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Threading.Tasks;

namespace dcaic
{
	/// <summary>
	/// Per-connection handshake state. Hello messages, certificates, keys and the transcript are
	/// replaced on each handshake, while handshakeDone, secureRenegotiation, extendedMasterSecret
	/// and the two verify-data arrays carry over into later handshakes on the same connection.
	/// </summary>
	internal class ymxdh : dsqhy, bvlkb
	{
		private const string SyncObjectName = "TlsHandshakeSync";

		private wkhqb owner;
		/// <summary>
		/// Transcript of raw handshake message bytes. The client creates it in buhhg and the server
		/// creates it on ClientHello, and both set it to null once Finished has been handled, so
		/// every append needs a hello earlier in the same handshake.
		/// </summary>
		private MemoryStream handshakeMessages;
		private wwyyk cipherState;
		/// <summary>
		/// True when the current handshake reuses a cached session, which skips the Certificate and
		/// key exchange messages and reverses the order of the two Finished messages.
		/// </summary>
		private bool isResuming;
		private lyake session;
		/// <summary>
		/// Set after the first completed handshake and never cleared in this class, so any later
		/// hello is treated as a renegotiation.
		/// </summary>
		private bool handshakeDone;
		/// <summary>
		/// useExtendedMasterSecret records whether this side offers or accepts the extension;
		/// extendedMasterSecret records whether it was actually negotiated, and it must stay the
		/// same across renegotiations and resumptions.
		/// </summary>
		private bool useExtendedMasterSecret;
		private bool extendedMasterSecret;
		private bool useRenegotiationInfo;
		/// <summary>
		/// Becomes true once the peer has sent a valid empty renegotiation-info extension. From
		/// then on every hello has to carry the previous handshake's verify data.
		/// </summary>
		private bool secureRenegotiation;
		private byte[] clientVerifyData;
		private byte[] serverVerifyData;
		/// <summary>
		/// Set only on the client path, to the verify data of whichever Finished comes first in the
		/// handshake: the client's own in a full handshake, the server's in a resumed one.
		/// </summary>
		private byte[] channelBindingData;
		private lyyrc clientHello;
		private xmyqt serverHello;
		private iejli serverCertificate;
		private uyroz serverKeyExchange;
		private yfxng certificateRequest;
		private eebcl serverHelloDone;
		private iejli clientCertificate;
		/// <summary>
		/// Server side: true after a client Certificate that carries a key, and false again once
		/// its CertificateVerify has been checked. While it is true, a Finished from the client is
		/// rejected.
		/// </summary>
		private bool clientVerifyPending;
		private xdwtk clientKeyExchange;
		/// <summary>
		/// Signature and hash pairs taken from ClientHello. On the server these are used only when
		/// the negotiated version is at least 771; for older versions the list is empty.
		/// </summary>
		private djcwl<byte> signatureAlgorithms;
		/// <summary>
		/// Temporary server key (RSA, elliptic curve or finite-field) created for ServerKeyExchange
		/// and disposed after ClientKeyExchange has been processed.
		/// </summary>
		private nznsy ephemeralKey;
		private iafcw connectionInfo;
		private string applicationProtocol;
		/// <summary>
		/// Host name used for SNI and for checking the server certificate. An explicit wionq
		/// parameter takes priority over the constructor argument.
		/// </summary>
		private string serverName;

		public byte[] kziug
		{
			get
			{
				// Returns the session ID from ServerHello, the same value used as the
				// session-cache key, so serverHello has to be set before this is read.
				return this.serverHello.qnbvx;
			}
		}

		public string vfkuk
		{
			get
			{
				// Returns null until a handshake has completed, because connectionInfo is only
				// assigned while the final Finished is handled, and also when the server gave an
				// empty session ID.
				if (this.connectionInfo == null)
				{
					return null;
				}
				if (this.serverHello == null)
				{
					return null;
				}
				if (this.serverHello.qnbvx.Length == 0)
				{
					return null;
				}
				return lyake.dyktf(this.serverHello.qnbvx);
			}
		}

		/// <summary>
		/// Builds the session object lazily from the current master secret and certificates and
		/// caches it, so repeated calls return the same instance. On a resumed server handshake the
		/// cached session is returned as it is.
		/// </summary>
		public lyake pktee()
		{
			if (this.connectionInfo == null)
			{
				return null;
			}
			if (this.serverHello == null)
			{
				return null;
			}
			if (this.serverHello.qnbvx.Length == 0)
			{
				return null;
			}
			if (this.session == null)
			{
				this.session = new lyake(this.serverHello.qnbvx, this.cipherState.bvftw, this.serverCertificate, this.clientCertificate, this.extendedMasterSecret);
			}
			return this.session;
		}

		public byte[] lebap
		{
			get
			{
				return this.channelBindingData;
			}
		}

		public iafcw shltk
		{
			get
			{
				return this.connectionInfo;
			}
		}

		public string ekbmi
		{
			get
			{
				return this.applicationProtocol;
			}
		}
		public iejli kxdmi
		{
			get
			{
				return this.serverCertificate;
			}
		}

		public iejli baujp
		{
			get
			{
				return this.clientCertificate;
			}
		}

		public ymxdh(wkhqb owner, lxvbt socket, zmwam parameters, string serverName) : base(owner, socket, parameters)
		{
			this.owner = owner;
			this.serverName = (parameters.wionq ?? serverName);
		}
		/// <summary>
		/// Passes the chain to the configured verifier. Any exception the verifier throws is logged
		/// and wrapped in iaqea. A result other than zero becomes an iaqea that carries a detailed
		/// description. Client certificates are checked with a null commonName.
		/// </summary>
		private void validateCertificate(string commonName, string side, iejli chain)
		{
			sobys result;
			try
			{
				if (chain.kyhyz > 0)
				{
					bkpwx(ddrdo.Debug, global::ex.fm(43547), new object[]
					{
						side,
						chain[0].pbkoc()
					});
				}
				result = this.hxaye.gwgvv.ibxuv(this.owner.rkvsq, commonName, chain);
			}
			catch (Exception ex)
			{
				bkpwx(ddrdo.Debug, global::ex.fm(43512), new object[]
				{
					ex
				});
				throw new iaqea(global::ex.fm(43459), ex);
			}
			bkpwx(ddrdo.Debug, global::ex.fm(43412), new object[]
			{
				result
			});
			if (result != 0)
			{
				string details = bolla.ehbdg(result, side, chain, commonName);
				throw new iaqea(bolla.drbly(result, (qaafn)this.serverHello.dpbgt), details);
			}
		}

		/// <summary>
		/// The parser needs the cipher suite once ServerHello is known, because message formats
		/// depend on it. A null parse result aborts with UnexpectedMessage.
		/// </summary>
		protected override void gdiwh(byte[] buffer, int offset, int count)
		{
			wkyzs message = wkyzs.mmwfx(buffer, offset, count, this.dsnkn, (this.serverHello != null) ? this.serverHello.vmuxw : null);
			if (message == null)
			{
				throw new iaqea(pjdwm.UnexpectedMessage, global::ex.fm(44338));
			}
			if (this.hxaye.ysipf == Rebex.Net.TlsConnectionEnd.Client)
			{
				this.processClientMessage(buffer, offset, count, message);
				return;
			}
			this.processServerMessage(buffer, offset, count, message);
		}

		/// <summary>
		/// Server side of the state machine. ClientHello triggers the whole server flight
		/// (ServerHello through ServerHelloDone, or ServerHello, ChangeCipherSpec and Finished on
		/// resumption), and the client's Finished completes the handshake.
		/// </summary>
		private void processServerMessage(byte[] buffer, int offset, int count, wkyzs message)
		{
			// Snapshot of the transcript taken just before CertificateVerify, because the client's
			// signature covers every earlier message but not the CertificateVerify message itself.
			MemoryStream verifyTranscript = null;
			// First pass updates only the transcript. ClientHello starts a fresh stream, and
			// Finished is left out here because the client's verify data must be computed without
			// it; it is appended later, just before the server computes its own Finished.
			switch (message.nfude)
			{
			case hnyox.egxeq:
			case hnyox.theis:
				break;
			case hnyox.nypxy:
				this.handshakeMessages = new MemoryStream();
				this.appendHandshakeMessage(buffer, offset, count);
				break;
			case hnyox.zcgzb:
				// A read-only view over the stream's current buffer that is limited to its present
				// length. Later appends write past that length or into a new buffer, so the view
				// keeps the pre-CertificateVerify bytes without copying them.
				verifyTranscript = new MemoryStream(this.handshakeMessages.GetBuffer(), 0, (int)this.handshakeMessages.Length, false, true);
				this.appendHandshakeMessage(buffer, offset, count);
				break;
			default:
				this.appendHandshakeMessage(buffer, offset, count);
				break;
			}

			switch (message.nfude)
			{
			case hnyox.egxeq:
				this.owner.eeyhm(Rebex.Net.TlsDebugEventType.HelloRequest, syrbm.utqwh, bfkpp.vfejn, buffer, offset, count);
				return;
			case hnyox.nypxy:
			{
				this.clientHello = (lyyrc)(object)message;
				if (!this.hxaye.pnnzj)
				{
					this.owner.eeyhm(Rebex.Net.TlsDebugEventType.ClientHello, syrbm.utqwh, bfkpp.vfejn, buffer, offset, count);
				}
				// A null cache turns off resumption. Resumption is only attempted when the client
				// offered a non-empty session ID and the cache returns a session for it.
				anxxu sessionCache = this.hxaye.vount();
				byte[] random = null;
				// Resets the per-handshake flags before the lookup, because a renegotiating
				// ClientHello arrives on a connection that already holds the previous handshake's
				// state.
				this.session = null;
				this.isResuming = false;
				this.clientVerifyPending = false;
				if (sessionCache != null && this.clientHello.kaxks.Length != 0)
				{
					lyake cachedSession = sessionCache.qyzkr(this.clientHello.kaxks);
					if (cachedSession != null)
					{
						this.session = cachedSession;
						this.isResuming = true;
						// Takes the extended-master-secret state from the cached session, so
						// checkExtendedMasterSecret rejects a resumption whose ClientHello differs
						// on this extension.
						this.useExtendedMasterSecret = (this.extendedMasterSecret = cachedSession.cnqbv);
						random = this.session.dyhus;
						this.owner.atjno(Rebex.Net.TlsDebugEventType.ResumingCachedSession, syrbm.awfic, bfkpp.rbepl);
					}
				}
				if (random == null)
				{
					random = new byte[32];
					yfnex.hiwhi(random, 0, 32);
					if (sessionCache != null)
					{
						sessionCache.qiygl(random, null);
					}
				}
				kfgkd extensions = new kfgkd();
				if (this.useRenegotiationInfo)
				{
					this.checkRenegotiationInfo(Rebex.Net.TlsConnectionEnd.Server);
					if (this.secureRenegotiation)
					{
						ymxdh.addRenegotiationInfo(extensions, this.clientVerifyData, this.serverVerifyData);
					}
				}
				// Extended master secret is only considered when the client offered version 769 or
				// higher.
				if (this.useExtendedMasterSecret && this.clientHello.raduh >= 769)
				{
					this.checkExtendedMasterSecret(Rebex.Net.TlsConnectionEnd.Server, this.isResuming);
					if (this.extendedMasterSecret)
					{
						ymxdh.addExtendedMasterSecret(extensions);
					}
				}
				string requestedHostName = this.clientHello.yrala();
				kixtg<string> requestedProtocols = this.clientHello.zlsqa();
				// The selection object carries the requested host name, the ALPN list and the
				// configured certificate chains. nvdwy and qmqma receive it, after which a chain
				// with a non-null key is taken from its candidates and the chosen application
				// protocol is read from it.
				dvgst selection = new dvgst(requestedHostName, requestedProtocols, (djcwl<iejli>)this.hxaye.zpqee, true);
				this.hxaye.nvdwy(selection);
				this.hxaye.qmqma(selection.fdrev);
				djcwl<iejli> candidates = selection.fdrev;
				iejli certificateChain = candidates.qeiky((iejli candidate) => candidate != null && candidate.bhgru != null);
				this.applicationProtocol = selection.tuiut;
				this.addSelectedApplicationProtocol(extensions, this.applicationProtocol);
				// ServerHello is built from the chosen chain's key, the ClientHello, the session
				// ID and the encoded extensions. Its version (dpbgt) becomes the connection's
				// negotiated version.
				this.serverHello = new xmyqt(this.hxaye, certificateChain.bhgru, this.clientHello, random, extensions.uspvq());
				this.awbfg = this.serverHello.dpbgt;
				// Version 771 carries the client's signature_algorithms list; for older versions
				// the list is empty.
				if (this.awbfg >= 771)
				{
					this.signatureAlgorithms = this.clientHello.hpmie();
				}
				else
				{
					this.signatureAlgorithms = djcwl<byte>.zzfmy;
				}
				this.sendMessage(this.serverHello);
				this.owner.lppzz(Rebex.Net.TlsDebugEventType.ServerHello, syrbm.fjuyk, bfkpp.vfejn, this.serverHello);
				this.khoqh();
				// Resumed handshake: the master secret comes from the session, keys are derived
				// right away, and the server sends ChangeCipherSpec and its Finished before the
				// client's, then waits for the client's ChangeCipherSpec and Finished.
				if (this.isResuming)
				{
					this.serverCertificate = this.session.dtbol;
					this.clientCertificate = this.session.khndh;
					this.cipherState = new wwyyk(this.serverHello.vmuxw, Rebex.Net.TlsConnectionEnd.Server, this.clientHello.eedkg, this.serverHello.bqmxq);
					this.cipherState.bvftw = this.session.yxypp;
					this.cipherState.wpabx();
					// Hands the new cipher states to the base class. The Finished handlers reject
					// a Finished while xnvfh is still non-null.
					this.xnvfh = this.cipherState.howyu;
					this.uuezh = this.cipherState.rklya;
					efbka changeCipherSpec = new efbka();
					this.sendMessage(changeCipherSpec);
					this.owner.lppzz(Rebex.Net.TlsDebugEventType.ChangeCipherSpec, syrbm.fjuyk, bfkpp.vfejn, changeCipherSpec);
					this.khoqh();
					// Verify data covers the transcript through ServerHello. The Finished message
					// is added to the transcript by sendMessage only after this.
					byte[] verifyData = this.cipherState.gqfsy(this.handshakeMessages, Rebex.Net.TlsConnectionEnd.Server);
					this.serverVerifyData = verifyData;
					zmfio finished = new zmfio(verifyData);
					this.owner.lppzz(Rebex.Net.TlsDebugEventType.Finished, syrbm.fjuyk, bfkpp.vfejn, finished);
					this.sendMessage(finished);
					this.khoqh();
					return;
				}
				// skxev suites send no Certificate and an unsigned ServerKeyExchange. xdkqd is RSA
				// key transport, and wucpr and vkfib use elliptic-curve keys.
				ocnnn exchangeType = this.serverHello.vmuxw.mptfj;
				if (exchangeType != ocnnn.skxev)
				{
					this.serverCertificate = certificateChain;
					lbise certificateMessage = new lbise(certificateChain, this.hxaye);
					this.sendMessage(certificateMessage);
					this.owner.lppzz(Rebex.Net.TlsDebugEventType.Certificate, syrbm.fjuyk, bfkpp.vfejn, certificateMessage);
					this.khoqh();
				}
				this.ephemeralKey = null;
				if (exchangeType == ocnnn.xdkqd)
				{
					// RSA: only when the suite's atbni flag is set and the certificate key exceeds
					// mendc bits is a temporary RSA key generated and signed into
					// ServerKeyExchange. Otherwise serverKeyExchange stays null and the client
					// encrypts to the certificate key.
					if (this.serverHello.vmuxw.atbni && certificateChain[0].yxmmb() > this.serverHello.vmuxw.mendc)
					{
						this.ephemeralKey = new nznsy();
						this.ephemeralKey.gppii(this.hxaye.yleyb);
						RSAParameters rsaParameters = this.ephemeralKey.xbsgv().khxog();
						this.serverKeyExchange = new uyroz(certificateChain[0], rsaParameters, this.clientHello.eedkg, this.serverHello.bqmxq, this.dsnkn);
					}
				}
				else if (exchangeType == ocnnn.wucpr || exchangeType == ocnnn.vkfib)
				{
					otsng? requestedGroup = this.serverHello.uvpns;
					otsng group = requestedGroup.GetValueOrDefault();
					// The elliptic-curve group comes from ServerHello. A missing value (0 via
					// GetValueOrDefault) is treated as an internal error.
					if (group == 0)
					{
						throw new iaqea(pjdwm.InternalError, global::ex.fm(24279));
					}
					bcafp curve;
					string curveName;
					string description;
					int keyBits;
					this.hxaye.yzjfl(group, out curve, out curveName, out description, out keyBits);
					this.bkpwx(ddrdo.Debug, global::ex.fm(45536), new object[]
					{
						description
					});
					this.ephemeralKey = new nznsy();
					this.ephemeralKey.yjsma((Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId)6, curveName);
					this.serverKeyExchange = new uyroz(certificateChain[0], this.signatureAlgorithms, group, this.ephemeralKey.ekgua(), this.clientHello.eedkg, this.serverHello.bqmxq, this.dsnkn);
				}
				else
				{
					// Finite-field branch. The configured group values are cloned so the message
					// does not share arrays with the parameters, and the public value is
					// left-padded to the full group size.
					this.ephemeralKey = new nznsy();
					gmavq groupParameters = default(gmavq);
					groupParameters.icdcx = (byte[])this.hxaye.gasqx.icdcx.Clone();
					groupParameters.spfbc = (byte[])this.hxaye.gasqx.spfbc.Clone();
					this.ephemeralKey.tughq(groupParameters);
					groupParameters.zjevv = this.getPaddedPublicKey(this.ephemeralKey);
					// Anonymous suites send the group and public value without a signature; every
					// other suite signs them with the certificate key.
					if (this.serverHello.vmuxw.mptfj != ocnnn.skxev)
					{
						this.serverKeyExchange = new uyroz(certificateChain[0], this.signatureAlgorithms, groupParameters, this.clientHello.eedkg, this.serverHello.bqmxq, this.dsnkn);
					}
					else
					{
						this.serverKeyExchange = new uyroz(groupParameters);
					}
				}
				if (this.serverKeyExchange != null)
				{
					this.sendMessage(this.serverKeyExchange);
					this.owner.lppzz(Rebex.Net.TlsDebugEventType.ServerKeyExchange, syrbm.fjuyk, bfkpp.vfejn, this.serverKeyExchange);
					this.khoqh();
				}
				if (this.hxaye.soqgh != 0)
				{
					yfxng request = new yfxng(this.hxaye.wmlww, this.dsnkn);
					this.sendMessage(request);
					this.owner.lppzz(Rebex.Net.TlsDebugEventType.CertificateRequest, syrbm.fjuyk, bfkpp.vfejn, request);
					this.khoqh();
				}
				this.serverHelloDone = new eebcl();
				this.sendMessage(this.serverHelloDone);
				this.owner.lppzz(Rebex.Net.TlsDebugEventType.ServerHelloDone, syrbm.fjuyk, bfkpp.vfejn, this.serverHelloDone);
				this.khoqh();
				return;
			}
			case hnyox.qtkru:
				this.owner.eeyhm(Rebex.Net.TlsDebugEventType.ServerHello, syrbm.utqwh, bfkpp.vfejn, buffer, offset, count);
				throw new iaqea(pjdwm.UnexpectedMessage, tzldw.krumr(global::ex.fm(47037), global::ex.fm(23850)));
			case hnyox.ikudy:
			{
				lbise certificateMessage = (lbise)(object)message;
				this.owner.eeyhm(Rebex.Net.TlsDebugEventType.Certificate, syrbm.utqwh, bfkpp.vfejn, buffer, offset, count);
				// A client Certificate is accepted only if one was requested. A chain with a key
				// sets clientVerifyPending, so Finished stays blocked until CertificateVerify has
				// been checked.
				if (this.hxaye.soqgh == 0)
				{
					throw new iaqea(pjdwm.UnexpectedMessage);
				}
				this.clientCertificate = certificateMessage.lchwo();
				this.clientVerifyPending = this.clientCertificate != null && this.clientCertificate.bhgru != null;
				return;
			}
			case hnyox.acybu:
				try
				{
					this.clientKeyExchange = (xdwtk)(object)message;
					this.owner.eeyhm(Rebex.Net.TlsDebugEventType.ClientKeyExchange, syrbm.utqwh, bfkpp.vfejn, buffer, offset, count);
					// When a certificate is required and none was received, the handshake fails
					// before any key work is done.
					if (this.hxaye.soqgh == nddwo.amdtu && this.clientCertificate == null)
					{
						throw new iaqea(pjdwm.CertificateUnknown);
					}
					hvayv secret = null;
					byte[] premasterSecret = null;
					ocnnn exchangeType = this.serverHello.vmuxw.mptfj;
					if (exchangeType != ocnnn.xdkqd)
					{
						try
						{
							if (exchangeType == ocnnn.wucpr || exchangeType == ocnnn.vkfib)
							{
								byte[] peerPublicKey = this.clientKeyExchange.jzegv(true);
								premasterSecret = this.ephemeralKey.aryrg(peerPublicKey);
								if (premasterSecret == null)
								{
									// When the key returns no raw secret bytes, jpcww's result is
									// wrapped in sypfq in place of a byte-array premaster.
									secret = new sypfq(this.ephemeralKey.jpcww(peerPublicKey));
								}
							}
							else
							{
								byte[] peerPublicKey = this.clientKeyExchange.jzegv(false);
								premasterSecret = this.deriveSharedSecret(this.ephemeralKey, null, peerPublicKey);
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
							// Without a ServerKeyExchange the client encrypted to the certificate
							// key; otherwise it encrypted to the temporary RSA key, which is no
							// longer needed after decryption.
							if (this.serverKeyExchange == null)
							{
								this.clientKeyExchange.melxn(this.serverHello.dpbgt, this.serverCertificate.bhgru);
							}
							else
							{
								this.clientKeyExchange.rguap(this.serverHello.dpbgt, this.ephemeralKey);
								this.ephemeralKey.Dispose();
							}
							premasterSecret = this.clientKeyExchange.wqayd;
						}
						catch
						{
							premasterSecret = null;
						}
						if (premasterSecret != null)
						{
							// An RSA premaster secret must be exactly 48 bytes; if the version
							// check flag is set its first two bytes must also equal the version
							// the client offered, for example 0x03 0x03 for 771.
							if (premasterSecret.Length != 48)
							{
								Array.Clear(premasterSecret, 0, premasterSecret.Length);
								premasterSecret = null;
							}
							else if ((this.hxaye.yvggb & lzgsa.arzhb) != 0 && (premasterSecret[0] << 8) + premasterSecret[1] != this.clientHello.raduh)
							{
								Array.Clear(premasterSecret, 0, premasterSecret.Length);
								premasterSecret = null;
							}
						}
					}
					// Example: a decrypted secret of 47 bytes or a wrong version prefix leaves
					// premasterSecret null here, so 48 random bytes are used and the client's
					// Finished cannot match.
					if (secret == null)
					{
						if (premasterSecret == null)
						{
							premasterSecret = new byte[48];
							yfnex.hiwhi(premasterSecret, 0, 48);
						}
						secret = new wnlvw(premasterSecret);
					}
					this.cipherState = new wwyyk(this.serverHello.vmuxw, Rebex.Net.TlsConnectionEnd.Server, this.clientHello.eedkg, this.serverHello.bqmxq);
					// With extended master secret the transcript through ClientKeyExchange is
					// passed into the derivation; null selects derivation that does not use the
					// transcript.
					this.cipherState.iypbz(secret, this.extendedMasterSecret ? this.handshakeMessages : null);
					this.cipherState.wpabx();
					this.xnvfh = this.cipherState.howyu;
					this.uuezh = this.cipherState.rklya;
				}
				finally
				{
					// Runs on success and on failure, so the temporary key never outlives
					// ClientKeyExchange processing.
					if (this.ephemeralKey != null)
					{
						this.ephemeralKey.Dispose();
					}
					if (this.serverCertificate != null)
					{
						this.serverCertificate = this.serverCertificate.mrsje();
					}
				}
				return;
			case hnyox.zcgzb:
			{
				this.owner.eeyhm(Rebex.Net.TlsDebugEventType.CertificateVerify, syrbm.utqwh, bfkpp.vfejn, buffer, offset, count);
				vuvtn certificateVerify = (vuvtn)(object)message;
				// A CertificateVerify with no earlier client Certificate is rejected.
				if (this.clientCertificate == null)
				{
					throw new iaqea(pjdwm.BadCertificate);
				}
				using (iejli chain = this.clientCertificate.mrsje())
				{
					lvyeo publicKey = chain.bhgru;
					Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm;
					Rebex.Security.Certificates.SignatureHashAlgorithm signatureAlgorithm;
					// Reads the hash and signature algorithms from the message for the key type,
					// then requires the pair to appear in signatureAlgorithms, which for version
					// 771 is the list from ClientHello.
					certificateVerify.dfxnm(publicKey.boumg, out hashAlgorithm, out signatureAlgorithm);
					if (!wkyzs.zfkjw(this.signatureAlgorithms, publicKey.boumg, signatureAlgorithm))
					{
						throw new iaqea(pjdwm.InternalError, global::ex.fm(24279));
					}
					// Hashes the snapshot taken in the first switch, not the live transcript,
					// which already contains this message.
					byte[] hash = this.cipherState.rurah(verifyTranscript, hashAlgorithm);
					if (!publicKey.bvxpb(hash, signatureAlgorithm, certificateVerify.otxlw))
					{
						throw new iaqea(pjdwm.BadCertificate);
					}
					// The chain is validated only after its signature has been verified;
					// clientVerifyPending is cleared only when both succeed.
					this.validateCertificate(null, global::ex.fm(21298), chain);
					this.clientVerifyPending = false;
				}
				return;
			}
			case hnyox.theis:
			{
				zmfio finished = (zmfio)(object)message;
				this.owner.eeyhm(Rebex.Net.TlsDebugEventType.Finished, syrbm.utqwh, bfkpp.vfejn, buffer, offset, count);
				// A Finished is refused while a required CertificateVerify is still pending, and
				// also while the new cipher state has not yet been taken up (xnvfh non-null) or
				// mcdox equals mawjs.
				if (this.clientVerifyPending)
				{
					throw new iaqea(pjdwm.UnexpectedMessage);
				}
				if (this.xnvfh != null || this.mcdox == brryn.mawjs)
				{
					throw new iaqea(pjdwm.UnexpectedMessage, global::ex.fm(47088));
				}
				// The client's verify data is computed over a transcript that does not yet include
				// its own Finished.
				byte[] verifyData = this.cipherState.gqfsy(this.handshakeMessages, Rebex.Net.TlsConnectionEnd.Client);
				this.clientVerifyData = verifyData;
				if (!yfnex.ispom(verifyData, finished.elrbu))
				{
					throw new iaqea(pjdwm.DecryptError, global::ex.fm(41764));
				}
				// Full handshake: the server answers with ChangeCipherSpec and Finished only now.
				// The client's Finished is appended first because the server's verify data has to
				// cover it.
				if (!this.isResuming)
				{
					efbka changeCipherSpec = new efbka();
					this.sendMessage(changeCipherSpec);
					this.owner.lppzz(Rebex.Net.TlsDebugEventType.ChangeCipherSpec, syrbm.fjuyk, bfkpp.vfejn, changeCipherSpec);
					this.khoqh();
					this.appendHandshakeMessage(buffer, offset, count);
					verifyData = this.cipherState.gqfsy(this.handshakeMessages, Rebex.Net.TlsConnectionEnd.Server);
					this.serverVerifyData = verifyData;
					finished = new zmfio(verifyData);
					this.owner.lppzz(Rebex.Net.TlsDebugEventType.Finished, syrbm.fjuyk, bfkpp.vfejn, finished);
					this.sendMessage(finished);
					this.khoqh();
				}
				this.handshakeMessages = null;
				this.connectionInfo = this.cipherState.cysoh;
				// hmgxu is true only if the uhtdm flag is off, the connection info reports xonst,
				// and the negotiated version is at most 769.
				this.hmgxu = ((this.hxaye.yvggb & lzgsa.uhtdm) == 0 && this.cipherState.cysoh.xonst && this.serverHello.dpbgt <= 769);
				// Stores the completed session under the session ID chosen at ClientHello,
				// replacing the null placeholder. A resumed session is already in the cache.
				if (!this.isResuming)
				{
					anxxu sessionCache = this.hxaye.vount();
					if (sessionCache != null)
					{
						lyake newSession = new lyake(this.serverHello.qnbvx, this.cipherState.bvftw, this.serverCertificate, this.clientCertificate, this.extendedMasterSecret);
						sessionCache.qiygl(this.serverHello.qnbvx, newSession);
					}
				}
				break;
			}
			default:
				this.owner.eeyhm(Rebex.Net.TlsDebugEventType.UnknownHandshakeMessage, syrbm.utqwh, bfkpp.rbepl, buffer, offset, count);
				return;
			}
			// Reached only by the Finished cases, through break; every other message returns
			// earlier, so a handshake counts as done only after both Finished messages.
			this.handshakeDone = true;
			this.vvfuq();
		}
		/// <summary>
		/// Client side of the state machine. ServerHelloDone triggers the whole client flight, and
		/// the server's Finished completes the handshake.
		/// </summary>
		private void processClientMessage(byte[] buffer, int offset, int count, wkyzs message)
		{
			hnyox messageType = message.nfude;
			// HelloRequest belongs to no transcript. Finished is appended later, and only on
			// resumption, after the server's verify data has been checked against the transcript
			// without it.
			if (messageType != hnyox.egxeq && messageType != hnyox.theis)
			{
				this.appendHandshakeMessage(buffer, offset, count);
			}
			switch (messageType)
			{
			case hnyox.egxeq:
				this.owner.eeyhm(Rebex.Net.TlsDebugEventType.HelloRequest, syrbm.utqwh, bfkpp.vfejn, buffer, offset, count);
				// A HelloRequest from the server starts a renegotiation through buhhg.
				this.buhhg();
				return;
			case hnyox.nypxy:
				this.owner.eeyhm(Rebex.Net.TlsDebugEventType.ClientHello, syrbm.utqwh, bfkpp.vfejn, buffer, offset, count);
				throw new iaqea(pjdwm.UnexpectedMessage, tzldw.krumr(global::ex.fm(44318), global::ex.fm(24212)));
			case hnyox.qtkru:
			{
				this.serverHello = (xmyqt)(object)message;
				if (!this.hxaye.pnnzj)
				{
					this.owner.eeyhm(Rebex.Net.TlsDebugEventType.ServerHello, syrbm.utqwh, bfkpp.vfejn, buffer, offset, count);
				}
				// Version checks run only when the server picked a version other than the one
				// offered. When pnnzj is set, the offered version is logged as 772.
				if (this.serverHello.dpbgt == this.clientHello.raduh)
				{
					this.bkpwx(ddrdo.Info, global::ex.fm(44274), new object[]
					{
						this.serverHello.vmuxw
					});
				}
				else
				{
					string offeredVersion = iafcw.sewtb((qaafn)(this.hxaye.pnnzj ? 772 : this.clientHello.raduh));
					this.bkpwx(ddrdo.Info, global::ex.fm(44257), new object[]
					{
						offeredVersion,
						iafcw.sewtb((qaafn)this.serverHello.dpbgt)
					});
					// A server version above the offered one is fatal; a lower one has to be
					// enabled in the configured version set, and versions outside 768 to 771 are
					// rejected.
					if (this.serverHello.dpbgt > this.clientHello.raduh)
					{
						throw new iaqea(roxzy.Fatal, pjdwm.ProtocolVersion, global::ex.fm(44209), (Exception)null);
					}
					iknhe versions = this.hxaye.wuani();
					bool allowed = false;
					switch (this.serverHello.dpbgt)
					{
					case 768:
						if ((versions & iknhe.nomdv) != 0)
						{
							allowed = true;
						}
						break;
					case 769:
						if ((versions & iknhe.cvamn) != 0)
						{
							allowed = true;
						}
						break;
					case 770:
						if ((versions & iknhe.zpkla) != 0)
						{
							allowed = true;
						}
						break;
					case 771:
						if ((versions & iknhe.kynzv) != 0)
						{
							allowed = true;
						}
						break;
					default:
						throw new iaqea(roxzy.Fatal, pjdwm.ProtocolVersion, global::ex.fm(44114), (Exception)null);
					}
					if (!allowed)
					{
						throw new iaqea(roxzy.Fatal, pjdwm.ProtocolVersion, global::ex.fm(46071), (Exception)null);
					}
					this.awbfg = this.serverHello.dpbgt;
				}
				this.applicationProtocol = this.serverHello.dghel();
				if (this.useRenegotiationInfo)
				{
					this.checkRenegotiationInfo(Rebex.Net.TlsConnectionEnd.Client);
				}
				// Resumption requires a non-empty offered session ID that the server echoed byte
				// for byte. Example: with an empty offered ID, even an empty server ID does not
				// count as resumption.
				bool resumed = this.clientHello.kaxks.Length != 0 && yfnex.ispom(this.clientHello.kaxks, this.serverHello.qnbvx);
				if (this.useExtendedMasterSecret)
				{
					this.checkExtendedMasterSecret(Rebex.Net.TlsConnectionEnd.Client, resumed);
				}
				if (resumed)
				{
					this.owner.atjno(Rebex.Net.TlsDebugEventType.ResumingCachedSession, syrbm.awfic, bfkpp.rbepl);
					// Uses the session loaded in buhhg. Keys are derived at once because no key
					// exchange follows; the next messages expected are the server's
					// ChangeCipherSpec and Finished.
					this.serverCertificate = this.session.dtbol;
					this.cipherState = new wwyyk(this.serverHello.vmuxw, Rebex.Net.TlsConnectionEnd.Client, this.clientHello.eedkg, this.serverHello.bqmxq);
					this.cipherState.bvftw = this.session.yxypp;
					this.cipherState.wpabx();
					this.xnvfh = this.cipherState.howyu;
					this.uuezh = this.cipherState.rklya;
					this.isResuming = true;
					return;
				}
				this.isResuming = false;
				// Clears the offered session so that pktee later builds a new one from the new
				// master secret.
				this.session = null;
				return;
			}
			case hnyox.ikudy:
			{
				lbise certificateMessage = (lbise)(object)message;
				this.owner.eeyhm(Rebex.Net.TlsDebugEventType.Certificate, syrbm.utqwh, bfkpp.vfejn, buffer, offset, count);
				this.serverCertificate = certificateMessage.lchwo();
				// -1 serves as the marker for a missing certificate. The certificate key's
				// algorithm has to equal the one the cipher suite requires (ppkoh).
				Rebex.Security.Certificates.KeyAlgorithm keyAlgorithm = (this.serverCertificate != null) ? this.serverCertificate.bhgru.boumg : unchecked((Rebex.Security.Certificates.KeyAlgorithm)(-1));
				if ((int)keyAlgorithm == -1 || keyAlgorithm != this.serverHello.vmuxw.ppkoh)
				{
					throw new iaqea(pjdwm.UnexpectedMessage, global::ex.fm(45998));
				}
				if (this.serverHello.vmuxw.mptfj == ocnnn.skxev)
				{
					throw new iaqea(pjdwm.UnexpectedMessage, global::ex.fm(45942));
				}
				return;
			}
			case hnyox.pvttz:
				this.serverKeyExchange = (uyroz)(object)message;
				this.owner.eeyhm(Rebex.Net.TlsDebugEventType.ServerKeyExchange, syrbm.utqwh, bfkpp.vfejn, buffer, offset, count);
				return;
			case hnyox.syoox:
				this.certificateRequest = (yfxng)(object)message;
				this.owner.eeyhm(Rebex.Net.TlsDebugEventType.CertificateRequest, syrbm.utqwh, bfkpp.vfejn, buffer, offset, count);
				return;
			case hnyox.jfgvx:
			{
				this.serverHelloDone = (eebcl)(object)message;
				this.owner.eeyhm(Rebex.Net.TlsDebugEventType.ServerHelloDone, syrbm.utqwh, bfkpp.vfejn, buffer, offset, count);
				ocnnn exchangeType = this.serverHello.vmuxw.mptfj;
				// ServerHelloDone after keys are already prepared, for example in a resumed
				// handshake, is out of order.
				if (this.xnvfh != null || this.uuezh != null)
				{
					throw new iaqea(pjdwm.UnexpectedMessage, global::ex.fm(45883));
				}
				iejli certificateChain;
				lvyeo serverKey;
				bool keyExchangeExpected;
				// A missing server certificate is allowed only for anonymous suites, and those
				// always need a ServerKeyExchange.
				if (this.serverCertificate == null)
				{
					if (exchangeType != ocnnn.skxev)
					{
						throw new iaqea(pjdwm.UnexpectedMessage, global::ex.fm(45799));
					}
					certificateChain = null;
					serverKey = null;
					keyExchangeExpected = true;
				}
				else
				{
					certificateChain = this.serverCertificate.mrsje();
					serverKey = certificateChain.bhgru;
					this.validateCertificate(this.serverName, global::ex.fm(18699), certificateChain);
					int keySize = certificateChain.bhgru.yxmmb();
					// Non-RSA suites always expect ServerKeyExchange. RSA expects one only when
					// atbni is set and the certificate key exceeds mendc bits: with mendc 512, a
					// 1024-bit key expects one and a 512-bit key does not.
					keyExchangeExpected = this.serverHello.vmuxw.mptfj != ocnnn.xdkqd || (this.serverHello.vmuxw.atbni && keySize > this.serverHello.vmuxw.mendc);
				}
				nznsy rsaKey = null;
				nznsy agreementKey = null;
				byte[] premasterSecret = null;
				byte[] publicKey = null;
				bool isEllipticCurve = false;
				hvayv secret = null;
				// No ServerKeyExchange means RSA key transport to the certificate's own RSA key.
				// Any other key type fails.
				if (this.serverKeyExchange == null)
				{
					if (keyExchangeExpected)
					{
						throw new iaqea(pjdwm.HandshakeFailure, global::ex.fm(45719));
					}
					if (serverKey.boumg != Rebex.Security.Certificates.KeyAlgorithm.RSA)
					{
						throw new iaqea(pjdwm.BadCertificate);
					}
					rsaKey = new nznsy();
					RSAParameters rsaParameters = serverKey.mmexb();
					rsaKey.gppii(rsaParameters);
				}
				else
				{
					if (!keyExchangeExpected)
					{
						throw new iaqea(pjdwm.HandshakeFailure, global::ex.fm(42783));
					}
					// Anonymous suites have no key to verify with; for all other suites the
					// signature over the parameters and both hello randoms has to verify.
					if (serverKey != null)
					{
						this.fhfil(ddrdo.Debug, global::ex.fm(45665));
						if (!this.serverKeyExchange.rywzm(serverKey, this.signatureAlgorithms, this.clientHello.eedkg, this.serverHello.bqmxq))
						{
							throw new iaqea(pjdwm.DecryptError, global::ex.fm(45640));
						}
					}
					if (exchangeType == ocnnn.xdkqd)
					{
						rsaKey = new nznsy();
						RSAParameters rsaParameters = this.serverKeyExchange.nmadv();
						// Modulus length in bytes times 8 is compared with the limit. Example: a
						// 128-byte modulus is 1024 bits, which exceeds a 512-bit limit.
						if (this.serverHello.vmuxw.atbni && yfnex.woukj(rsaParameters.Modulus) * 8 > this.serverHello.vmuxw.mendc)
						{
							throw new iaqea(pjdwm.ExportRestriction, global::ex.fm(45594));
						}
						rsaKey.gppii(rsaParameters);
					}
					else if (exchangeType == ocnnn.wucpr || exchangeType == ocnnn.vkfib)
					{
						byte[] serverPublicKey = this.serverKeyExchange.gooto();
						isEllipticCurve = true;
						bcafp curve;
						string curveName;
						string description;
						int keyBits;
						if (!this.hxaye.yzjfl(this.serverKeyExchange.ebjmy(), out curve, out curveName, out description, out keyBits))
						{
							throw new iaqea(pjdwm.HandshakeFailure, global::ex.fm(31559));
						}
						this.bkpwx(ddrdo.Debug, global::ex.fm(45536), new object[]
						{
							description
						});
						agreementKey = new nznsy();
						agreementKey.xqtfg((Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId)6, curveName, 0);
						publicKey = agreementKey.ekgua();
						premasterSecret = agreementKey.aryrg(serverPublicKey);
						// Same split as on the server: when no raw premaster bytes come back,
						// jpcww's result is wrapped in sypfq.
						if (premasterSecret == null)
						{
							secret = new sypfq(agreementKey.jpcww(serverPublicKey));
						}
						else
						{
							secret = new wnlvw(premasterSecret);
						}
					}
					else
					{
						agreementKey = new nznsy();
						this.fhfil(ddrdo.Debug, global::ex.fm(45501));
						gmavq groupParameters = this.serverKeyExchange.xdwrp();
						byte[] serverPublicKey = groupParameters.zjevv;
						agreementKey.tughq(groupParameters);
						int keySize = agreementKey.crwfv;
						int minimumKeySize = this.hxaye.irlli;
						this.bkpwx(ddrdo.Debug, global::ex.fm(45444), new object[]
						{
							keySize,
							minimumKeySize
						});
						// Rejects finite-field groups smaller than the configured minimum size,
						// irlli bits.
						if (keySize < minimumKeySize)
						{
							throw new iaqea(pjdwm.HandshakeFailure, global::ex.fm(45360));
						}
						publicKey = this.getPaddedPublicKey(agreementKey);
						premasterSecret = this.deriveSharedSecret(agreementKey, groupParameters, serverPublicKey);
						secret = new wnlvw(premasterSecret);
					}
				}
				if (certificateChain != null)
				{
					certificateChain.Dispose();
				}
				// When the server asked for a certificate and none is set, one is chosen from the
				// server's accepted list (hhlgx). A selector exception aborts the handshake, and a
				// result without a key is ignored.
				if (this.certificateRequest != null)
				{
					if (this.clientCertificate == null)
					{
						iejli chosenCertificate;
						try
						{
							this.fhfil(ddrdo.Debug, global::ex.fm(45284));
							chosenCertificate = this.hxaye.rppux.jcjiw(this.owner.rkvsq, this.certificateRequest.hhlgx);
						}
						catch (Exception ex)
						{
							throw new iaqea(global::ex.fm(45235), ex);
						}
						if (chosenCertificate != null && chosenCertificate.bhgru != null)
						{
							this.clientCertificate = chosenCertificate;
						}
					}
					// From version 769 on, a Certificate message is sent even when empty. At 768
					// with no certificate, a warning alert NoCertificate is sent instead.
					if (this.clientCertificate != null || this.serverHello.dpbgt >= 769)
					{
						if (this.clientCertificate == null)
						{
							this.fhfil(ddrdo.Debug, global::ex.fm(45197));
						}
						else
						{
							this.bkpwx(ddrdo.Debug, global::ex.fm(45136), new object[]
							{
								this.clientCertificate.bhgru.pbkoc()
							});
						}
						lbise certificateMessage = new lbise(this.clientCertificate, this.hxaye);
						this.sendMessage(certificateMessage);
						this.owner.lppzz(Rebex.Net.TlsDebugEventType.Certificate, syrbm.fjuyk, bfkpp.vfejn, certificateMessage);
					}
					else
					{
						mingy alert = new mingy(roxzy.Warning, pjdwm.NoCertificate);
						this.sendMessage(alert);
						this.bkpwx(ddrdo.Debug, global::ex.fm(42675), new object[]
						{
							alert
						});
						this.owner.lppzz(Rebex.Net.TlsDebugEventType.Alert, syrbm.fjuyk, bfkpp.vfejn, alert);
					}
					this.khoqh();
				}
				// RSA: the premaster secret is built with the client's offered version, which is
				// the value the server checks in its first two bytes, and encrypted to rsaKey; the
				// resulting plaintext becomes the secret.
				if (rsaKey != null)
				{
					this.clientKeyExchange = new xdwtk(this.clientHello.raduh);
					this.clientKeyExchange.rshqh(this.serverHello.dpbgt, rsaKey);
					secret = new wnlvw(this.clientKeyExchange.wqayd);
					rsaKey.Dispose();
				}
				else
				{
					this.clientKeyExchange = new xdwtk(publicKey, isEllipticCurve);
				}
				this.sendMessage(this.clientKeyExchange);
				this.owner.lppzz(Rebex.Net.TlsDebugEventType.ClientKeyExchange, syrbm.fjuyk, bfkpp.vfejn, this.clientKeyExchange);
				this.cipherState = new wwyyk(this.serverHello.vmuxw, Rebex.Net.TlsConnectionEnd.Client, this.clientHello.eedkg, this.serverHello.bqmxq);
				// The transcript at this point ends with ClientKeyExchange, which is what extended
				// master secret derivation needs.
				this.cipherState.iypbz(secret, this.extendedMasterSecret ? this.handshakeMessages : null);
				this.cipherState.wpabx();
				if (agreementKey != null)
				{
					agreementKey.Dispose();
				}
				// CertificateVerify signs a hash of the transcript through ClientKeyExchange. It
				// has to be computed before sendMessage appends the CertificateVerify itself.
				if (this.clientCertificate != null)
				{
					this.fhfil(ddrdo.Info, global::ex.fm(45102));
					lvyeo clientKey = this.clientCertificate.bhgru;
					Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm;
					Rebex.Security.Certificates.SignatureHashAlgorithm signatureAlgorithm;
					this.cipherState.iehgy(clientKey.boumg, this.hxaye.wilkh, this.signatureAlgorithms, out signatureAlgorithm, out hashAlgorithm);
					byte[] hash = this.cipherState.rurah(this.handshakeMessages, hashAlgorithm);
					byte[] signature = clientKey.ubomq(hash, signatureAlgorithm, false);
					vuvtn certificateVerify = new vuvtn(signatureAlgorithm, clientKey.boumg, signature, this.dsnkn);
					this.sendMessage(certificateVerify);
					this.owner.lppzz(Rebex.Net.TlsDebugEventType.CertificateVerify, syrbm.fjuyk, bfkpp.vfejn, certificateVerify);
				}
				this.xnvfh = this.cipherState.howyu;
				this.uuezh = this.cipherState.rklya;
				efbka changeCipherSpec = new efbka();
				this.sendMessage(changeCipherSpec);
				this.owner.lppzz(Rebex.Net.TlsDebugEventType.ChangeCipherSpec, syrbm.fjuyk, bfkpp.vfejn, changeCipherSpec);
				// Client verify data covers everything through CertificateVerify. The Finished is
				// appended after being computed, so the server's verify data covers it.
				byte[] verifyData = this.cipherState.gqfsy(this.handshakeMessages, Rebex.Net.TlsConnectionEnd.Client);
				this.clientVerifyData = verifyData;
				this.channelBindingData = verifyData;
				zmfio finished = new zmfio(verifyData);
				this.owner.lppzz(Rebex.Net.TlsDebugEventType.Finished, syrbm.fjuyk, bfkpp.vfejn, finished);
				this.sendMessage(finished);
				this.khoqh();
				return;
			}
			case hnyox.zcgzb:
				this.owner.eeyhm(Rebex.Net.TlsDebugEventType.CertificateVerify, syrbm.utqwh, bfkpp.vfejn, buffer, offset, count);
				throw new iaqea(pjdwm.UnexpectedMessage, tzldw.krumr(global::ex.fm(44318), global::ex.fm(23605)));
			case hnyox.acybu:
				this.owner.eeyhm(Rebex.Net.TlsDebugEventType.ClientKeyExchange, syrbm.utqwh, bfkpp.vfejn, buffer, offset, count);
				throw new iaqea(pjdwm.UnexpectedMessage, tzldw.krumr(global::ex.fm(44318), global::ex.fm(41166)));
			case hnyox.theis:
			{
				zmfio finished = (zmfio)(object)message;
				this.owner.eeyhm(Rebex.Net.TlsDebugEventType.Finished, syrbm.utqwh, bfkpp.vfejn, buffer, offset, count);
				if (this.xnvfh != null || this.mcdox == brryn.mawjs)
				{
					throw new iaqea(pjdwm.UnexpectedMessage, global::ex.fm(47088));
				}
				// The server's verify data is computed without its Finished, which is not yet in
				// the transcript.
				byte[] verifyData = this.cipherState.gqfsy(this.handshakeMessages, Rebex.Net.TlsConnectionEnd.Server);
				this.serverVerifyData = verifyData;
				if (!yfnex.ispom(verifyData, finished.elrbu))
				{
					throw new iaqea(pjdwm.DecryptError, global::ex.fm(41764));
				}
				// Resumption: the server finished first, so the client now appends that Finished
				// and sends its own ChangeCipherSpec and Finished. In a full handshake the client
				// had already sent them at ServerHelloDone.
				if (this.isResuming)
				{
					this.channelBindingData = verifyData;
					this.appendHandshakeMessage(buffer, offset, count);
					efbka changeCipherSpec = new efbka();
					this.sendMessage(changeCipherSpec);
					this.owner.lppzz(Rebex.Net.TlsDebugEventType.ChangeCipherSpec, syrbm.fjuyk, bfkpp.vfejn, changeCipherSpec);
					this.khoqh();
					verifyData = this.cipherState.gqfsy(this.handshakeMessages, Rebex.Net.TlsConnectionEnd.Client);
					this.clientVerifyData = verifyData;
					finished = new zmfio(verifyData);
					this.owner.lppzz(Rebex.Net.TlsDebugEventType.Finished, syrbm.fjuyk, bfkpp.vfejn, finished);
					this.sendMessage(finished);
					this.khoqh();
				}
				this.handshakeMessages = null;
				this.connectionInfo = this.cipherState.cysoh;
				this.hmgxu = ((this.hxaye.yvggb & lzgsa.uhtdm) == 0 && this.cipherState.cysoh.xonst && this.serverHello.dpbgt <= 769);
				break;
			}
			default:
				this.owner.eeyhm(Rebex.Net.TlsDebugEventType.UnknownHandshakeMessage, syrbm.utqwh, bfkpp.rbepl, buffer, offset, count);
				return;
			}
			this.handshakeDone = true;
			this.vvfuq();
		}

		/// <summary>
		/// gjfkc can return fewer bytes than the group size when the secret has leading zero bytes.
		/// Padding is applied only for groups that pass hasStandardGroupPrefix; the server passes
		/// null groups, so its result is never padded here. Example: 2048-bit group, 255-byte
		/// result, padded to 256.
		/// </summary>
		private byte[] deriveSharedSecret(nznsy key, gmavq? groupParameters, byte[] peerPublicKey)
		{
			byte[] array = key.gjfkc(peerPublicKey);
			int keySize = key.crwfv;
			if (array.Length * 8 < keySize && ymxdh.hasStandardGroupPrefix(groupParameters))
			{
				ymxdh.padLeft(ref array, key.crwfv);
				this.fhfil(ddrdo.Debug, global::ex.fm(43391));
			}
			return array;
		}

		/// <summary>
		/// Unlike deriveSharedSecret, this always left-pads the public value to the key size crwfv,
		/// whatever the group.
		/// </summary>
		private byte[] getPaddedPublicKey(nznsy key)
		{
			byte[] array = key.ekgua();
			if (ymxdh.padLeft(ref array, key.crwfv))
			{
				this.fhfil(ddrdo.Debug, global::ex.fm(43314));
			}
			return array;
		}

		/// <summary>
		/// Left-pads with zero bytes up to ceil(bits/8) and returns true only if it grew the array.
		/// Example: bits 2048 gives 256 bytes, and a 255-byte input lands at offset 1; bits 1025
		/// gives 129 bytes. Longer inputs stay unchanged.
		/// </summary>
		private static bool padLeft(ref byte[] data, int bits)
		{
			int num = data.Length * 8;
			if (num >= bits)
			{
				return false;
			}
			byte[] array = new byte[bits + 7 >> 3];
			data.CopyTo(array, array.Length - data.Length);
			data = array;
			return true;
		}

		/// <summary>
		/// True only when both arrays have the same length, more than 8 bytes, the first 8 bytes of
		/// icdcx are all 0xFF and the first 8 of spfbc are all zero. Null parameters give false.
		/// </summary>
		private static bool hasStandardGroupPrefix(gmavq? groupParameters)
		{
			bool flag = false;
			if (groupParameters != null)
			{
				byte[] icdcx = groupParameters.Value.icdcx;
				byte[] spfbc = groupParameters.Value.spfbc;
				if (icdcx.Length == spfbc.Length && icdcx.Length > 8)
				{
					flag = true;
					for (int i = 0; i < 8; i++)
					{
						if (spfbc[i] != 0 || icdcx[i] != 255)
						{
							flag = false;
							break;
						}
					}
				}
			}
			return flag;
		}

		/// <summary>
		/// Checks the peer's renegotiation-info data. The body is one length byte followed by
		/// verify data: empty on the first handshake, and after that the client's verify data, plus
		/// the server's when checked by the client.
		/// </summary>
		private void checkRenegotiationInfo(Rebex.Net.TlsConnectionEnd end)
		{
			bool isClient = end == Rebex.Net.TlsConnectionEnd.Client;
			string side = isClient ? global::ex.fm(18699) : global::ex.fm(21298);
			byte[] info = isClient ? this.serverHello.ikytq() : this.clientHello.cijcv();
			if (info == null)
			{
				// A missing extension is fatal only after secure renegotiation has been
				// established; otherwise it is just logged.
				if (this.secureRenegotiation)
				{
					this.bkpwx(ddrdo.Error, global::ex.fm(43267), new object[]
					{
						side
					});
					throw new iaqea(roxzy.Fatal, pjdwm.HandshakeFailure, global::ex.fm(43223), (Exception)null);
				}
				this.bkpwx(ddrdo.Debug, global::ex.fm(43209), new object[]
				{
					side
				});
				return;
			}
			// The first byte has to equal the remaining length. Example: a 13-byte body must start
			// with 12, and an empty array gives length -1 and fails.
			int length = info.Length - 1;
			if (length < 0 || info[0] != length)
			{
				this.bkpwx(ddrdo.Error, global::ex.fm(43162), new object[]
				{
					side
				});
				throw new iaqea(roxzy.Fatal, pjdwm.DecodeError, global::ex.fm(43223), (Exception)null);
			}
			// Secure renegotiation can only be switched on during the first handshake, and its
			// first extension must be empty.
			if (!this.secureRenegotiation)
			{
				if (this.handshakeDone)
				{
					this.bkpwx(ddrdo.Error, global::ex.fm(43106), new object[]
					{
						side
					});
					throw new iaqea(roxzy.Fatal, pjdwm.HandshakeFailure, global::ex.fm(43223), (Exception)null);
				}
				this.secureRenegotiation = true;
				if (length != 0)
				{
					this.bkpwx(ddrdo.Error, global::ex.fm(43036), new object[]
					{
						side
					});
					throw new iaqea(roxzy.Fatal, pjdwm.HandshakeFailure, global::ex.fm(43223), (Exception)null);
				}
				this.bkpwx(ddrdo.Debug, global::ex.fm(45031), new object[]
				{
					side
				});
				return;
			}
			bool matches = false;
			// Example with 12-byte verify data: the server expects 12 bytes after the length byte
			// and the client expects 24. Every byte is compared before the result is used, with no
			// early exit.
			if (length == this.clientVerifyData.Length + (isClient ? this.serverVerifyData.Length : 0))
			{
				matches = true;
				int index = 1;
				for (int i = 0; i < this.clientVerifyData.Length; i++)
				{
					matches &= (info[index] == this.clientVerifyData[i]);
					index++;
				}
				if (isClient)
				{
					for (int j = 0; j < this.serverVerifyData.Length; j++)
					{
						matches &= (info[index] == this.serverVerifyData[j]);
						index++;
					}
				}
			}
			if (!matches)
			{
				this.bkpwx(ddrdo.Error, global::ex.fm(44992), new object[]
				{
					side
				});
				throw new iaqea(roxzy.Fatal, pjdwm.HandshakeFailure, global::ex.fm(43223), (Exception)null);
			}
			this.fhfil(ddrdo.Debug, global::ex.fm(44969));
		}

		/// <summary>
		/// The extension cannot be switched on during a renegotiation or a resumption, and once
		/// negotiated it must not disappear; either change is fatal.
		/// </summary>
		private void checkExtendedMasterSecret(Rebex.Net.TlsConnectionEnd end, bool resuming)
		{
			bool isClient = end == Rebex.Net.TlsConnectionEnd.Client;
			string side = (end == Rebex.Net.TlsConnectionEnd.Client) ? global::ex.fm(18699) : global::ex.fm(21298);
			bool present = isClient ? this.serverHello.aeezr() : this.clientHello.bhiuk();
			if (present)
			{
				if (!this.extendedMasterSecret)
				{
					if (this.handshakeDone || resuming)
					{
						this.bkpwx(ddrdo.Error, global::ex.fm(44936), new object[]
						{
							side
						});
						throw new iaqea(roxzy.Fatal, pjdwm.HandshakeFailure, global::ex.fm(44832), (Exception)null);
					}
					this.extendedMasterSecret = true;
				}
				this.fhfil(ddrdo.Debug, global::ex.fm(44827));
				return;
			}
			if (this.extendedMasterSecret)
			{
				this.bkpwx(ddrdo.Error, global::ex.fm(44792), new object[]
				{
					side
				});
				throw new iaqea(roxzy.Fatal, pjdwm.HandshakeFailure, global::ex.fm(44832), (Exception)null);
			}
			this.bkpwx(ddrdo.Debug, global::ex.fm(44700), new object[]
			{
				side
			});
		}

		/// <summary>
		/// The alert's two bytes are level then description. Description 100 (no_renegotiation in
		/// TLS) is fatal when gnfvp equals zssuz, level 2 (fatal) always throws, and description 0
		/// (close_notify) is passed to vtdyo.
		/// </summary>
		protected override void lirqr(byte[] buffer, int offset, int count)
		{
			mingy alert = new mingy(buffer[offset], buffer[offset + 1]);
			ddrdo level = alert.gtmfc ? ddrdo.Info : ddrdo.Debug;
			string format = global::ex.fm(44425);
			object[] args = new object[]{ alert };
			this.bkpwx(level, format, args);
			this.owner.eeyhm((Rebex.Net.TlsDebugEventType)131073, (syrbm)2, (bfkpp)2, buffer, offset, count);
			if (alert.burvp == 100)
			{
				if (this.gnfvp == hetmh.zssuz)
				{
					throw new iaqea(true, global::ex.fm(44391));
				}
			}
			if (alert.pwggf == 2)
			{
				throw new iaqea(true, iaqea.qvnzh((pjdwm)alert.burvp, true));
			}
			if (alert.burvp == 0)
			{
				this.vtdyo(1, alert.burvp, false);
			}
		}

		/// <summary>
		/// Writes raw handshake bytes in arrival or send order. It depends on handshakeMessages
		/// having been created by the hello that started this handshake.
		/// </summary>
		private void appendHandshakeMessage(byte[] buffer, int offset, int count)
		{
			this.handshakeMessages.Write(buffer, offset, count);
		}

		/// <summary>
		/// Serializes once. Handshake-type messages, except xgscn, go into the transcript before
		/// being written, so the transcript order matches the wire.
		/// </summary>
		private void sendMessage(yxljh message)
		{
			byte[] data = message.vncnk();
			upnht contentType = message.fglrr;
			if (contentType == upnht.Handshake && !(message is xgscn))
			{
				this.appendHandshakeMessage(data, 0, data.Length);
			}
			this.ndsdt(message.fglrr, data, 0, data.Length);
		}

		/// <summary>
		/// Starts a handshake. Nothing happens when budyo returns false. The highest enabled
		/// version is offered; lower versions also restrict the cipher-suite set through the masks
		/// shown.
		/// </summary>
		protected override void buhhg()
		{
			if (!this.budyo())
			{
				return;
			}
			nckic cipherSuites = this.hxaye.wsmgv();
			this.fbpno(ddrdo.Debug, () => tzldw.krumr(global::ex.fm(44538), cipherSuites));
			bool helloSent = false;
			iknhe versions = this.hxaye.wuani();
			qaafn version;
			if ((versions & iknhe.kynzv) != 0)
			{
				version = qaafn.ryjjm;
			}
			else if ((versions & iknhe.zpkla) != 0)
			{
				version = qaafn.kczsz;
				cipherSuites &= unchecked((nckic)(-873694768238952449L));
			}
			else if ((versions & iknhe.cvamn) != 0)
			{
				version = qaafn.ruvxk;
				cipherSuites &= unchecked((nckic)(-873694768238952449L));
			}
			else if ((versions & iknhe.nomdv) != 0)
			{
				version = qaafn.erfxc;
				cipherSuites &= (nckic.ckjkl | nckic.mwuty | nckic.gpdsi | nckic.giuxb | nckic.jjzlx | nckic.jczhh | nckic.rnlgt | nckic.kydje | nckic.iwakg | nckic.awjzi | nckic.mvnhw | nckic.pjygd);
			}
			else
			{
				throw new iaqea(pjdwm.ProtocolVersion, global::ex.fm(44651));
			}
			// If masking leaves no cipher suite, the handshake cannot start.
			if (cipherSuites == 0)
			{
				throw new iaqea(roxzy.Fatal, pjdwm.HandshakeFailure, global::ex.fm(44580), (Exception)null);
			}
			// A renegotiation keeps the negotiated version. The renegotiation-info and
			// extended-master-secret policy is read from the parameters only before the first
			// handshake.
			if (this.handshakeDone)
			{
				version = (qaafn)this.awbfg;
			}
			else
			{
				this.useRenegotiationInfo = ((this.hxaye.yvggb & lzgsa.culvz) == 0);
				this.useExtendedMasterSecret = this.hxaye.zusod();
			}
			if (this.hxaye.ysipf == Rebex.Net.TlsConnectionEnd.Client)
			{
				this.handshakeMessages = new MemoryStream();
				byte[] sessionId = null;
				// A configured session supplies the client certificate and extended-master-secret
				// state, but its ID is offered only on the first handshake, so renegotiations
				// never resume.
				this.session = this.hxaye.fphey;
				if (this.session != null)
				{
					if (!this.handshakeDone)
					{
						sessionId = this.session.dyhus;
					}
					this.clientCertificate = this.session.khndh;
					this.useExtendedMasterSecret = (this.extendedMasterSecret = this.session.cnqbv);
				}
				kfgkd extensions = new kfgkd();
				// When any of the listed suites is enabled but no supported group can be offered,
				// the second mask removes those suites.
				if ((cipherSuites & (nckic.blisb | nckic.zfsme | nckic.qadfs | nckic.pdhba | nckic.urwit | nckic.ommcn | nckic.kcrte | nckic.wnnfp | nckic.awpza | nckic.vmfty | nckic.tvxgu | nckic.epmxj | nckic.mwern | nckic.gaucf | nckic.hcvgq | nckic.ydopa | nckic.fahcn | nckic.yxsop)) != 0 && !ymxdh.addSupportedGroups(extensions, version, this.hxaye))
				{
					cipherSuites &= unchecked((nckic)(-296960497402511361L));
				}
				// The signature_algorithms extension is added only in the branch taken when
				// version flag kynzv is enabled.
				if (version == qaafn.ryjjm)
				{
					ymxdh.addSignatureAlgorithms(extensions, this.hxaye.ivxcl);
				}
				// Before secure renegotiation exists, the request goes to lyyrc through a flag;
				// after it, the extension carries the previous client verify data.
				bool requestRenegotiationInfo = false;
				if (this.useRenegotiationInfo)
				{
					if (this.secureRenegotiation)
					{
						ymxdh.addRenegotiationInfo(extensions, this.clientVerifyData, null);
					}
					else
					{
						requestRenegotiationInfo = true;
					}
				}
				if (this.useExtendedMasterSecret && (int)version >= 769)
				{
					ymxdh.addExtendedMasterSecret(extensions);
				}
				this.addApplicationProtocols(extensions);
				this.fbpno(ddrdo.Debug, () => tzldw.krumr(global::ex.fm(44506), cipherSuites));
				// The flag ofkfu turns off sending the host name.
				string hostName = ((this.hxaye.yvggb & lzgsa.ofkfu) == 0) ? this.serverName : null;
				this.clientHello = new lyyrc(version, cipherSuites, requestRenegotiationInfo, this.hxaye, sessionId, hostName, extensions.uspvq());
				// Until ServerHello arrives, the offered version acts as the negotiated version.
				this.awbfg = this.clientHello.raduh;
				this.signatureAlgorithms = this.clientHello.hpmie();
				if (sessionId != null)
				{
					this.fhfil(ddrdo.Info, global::ex.fm(44455));
					this.xvdiq(ddrdo.Verbose, global::ex.fm(44445), sessionId, 0, sessionId.Length);
				}
				this.sendMessage(this.clientHello);
				helloSent = true;
			}
			else
			{
				// The server side only calls zlmts; on renegotiation it sends xgscn, which
				// sendMessage keeps out of the transcript, and waits for a ClientHello.
				this.hxaye.zlmts();
				if (this.handshakeDone)
				{
					this.sendMessage(new xgscn());
				}
			}
			this.owner.atjno(Rebex.Net.TlsDebugEventType.Negotiating, syrbm.awfic, bfkpp.rbepl);
			// As with the received hellos, pnnzj suppresses the ClientHello debug event.
			if (helloSent && !this.hxaye.pnnzj)
			{
				this.owner.lppzz(Rebex.Net.TlsDebugEventType.ClientHello, syrbm.fjuyk, bfkpp.vfejn, this.clientHello);
			}
			this.khoqh();
		}

		private void addApplicationProtocols(kfgkd extensions)
		{
			string[] array = this.hxaye.mttvz();
			if (array != null && array.Length != 0)
			{
				qzjfy.prppq(extensions, array);
			}
		}

		private void addSelectedApplicationProtocol(kfgkd extensions, string protocol)
		{
			if (protocol != null && protocol.Length > 0)
			{
				qzjfy.mcnfa(extensions, protocol);
			}
		}

		/// <summary>
		/// Writes extension type 23 with a zero length, an extension with an empty body.
		/// </summary>
		private static void addExtendedMasterSecret(kfgkd extensions)
		{
			extensions.ofcul(23);
			extensions.ofcul(0);
		}

		/// <summary>
		/// Writes type 0xFF01, then extension length = data + 1, then a one-byte data length.
		/// Example: 12 + 12 verify bytes give 25 then 24. A null array counts as zero length.
		/// </summary>
		private static void addRenegotiationInfo(kfgkd extensions, byte[] clientData, byte[] serverData)
		{
			int num = (clientData != null) ? clientData.Length : 0;
			int num2 = num + ((serverData != null) ? serverData.Length : 0);
			extensions.ofcul(65281);
			extensions.ofcul((ushort)(num2 + 1));
			extensions.ehhwt((byte)num2);
			if (clientData != null)
			{
				extensions.xitle(clientData);
			}
			if (serverData != null)
			{
				extensions.xitle(serverData);
			}
		}

		/// <summary>
		/// Writes type 13, reserves four bytes as a placeholder, appends one 16-bit scheme (hash
		/// byte high, signature byte low) per enabled flag, then goes back to fill both lengths.
		/// Example: three schemes give 8 and 6.
		/// </summary>
		private static void addSignatureAlgorithms(kfgkd extensions, qkagv algorithms)
		{
			extensions.ofcul(13);
			int lengthPosition = extensions.pahll;
			extensions.woahp(0u);
			int count = 0;
			// SHA-2 pairs are offered only when itthz.wipcl reports the hash as available; the
			// pairs after the SHA-512 block are not subject to that check.
			if (itthz.wipcl(Rebex.Security.Cryptography.HashingAlgorithmId.SHA256))
			{
				if ((algorithms & qkagv.rloqr) != 0)
				{
					extensions.ofcul(1025);
					count++;
				}
				if ((algorithms & qkagv.ttlmm) != 0)
				{
					extensions.ofcul(1027);
					count++;
				}
			}
			if (itthz.wipcl(Rebex.Security.Cryptography.HashingAlgorithmId.SHA384))
			{
				if ((algorithms & qkagv.cnuhy) != 0)
				{
					extensions.ofcul(1281);
					count++;
				}
				if ((algorithms & qkagv.cfqol) != 0)
				{
					extensions.ofcul(1283);
					count++;
				}
			}
			if (itthz.wipcl(Rebex.Security.Cryptography.HashingAlgorithmId.SHA512))
			{
				if ((algorithms & qkagv.beewn) != 0)
				{
					extensions.ofcul(1537);
					count++;
				}
				if ((algorithms & qkagv.nifpl) != 0)
				{
					extensions.ofcul(1539);
					count++;
				}
			}
			if ((algorithms & qkagv.nbfux) != 0)
			{
				extensions.ofcul(513);
				count++;
			}
			if ((algorithms & qkagv.sahrt) != 0)
			{
				extensions.ofcul(515);
				count++;
			}
			if ((algorithms & qkagv.sjaxq) != 0)
			{
				extensions.ofcul(514);
				count++;
			}
			int endPosition = extensions.pahll;
			extensions.pahll = lengthPosition;
			extensions.ofcul((ushort)(count * 2 + 2));
			extensions.ofcul((ushort)(count * 2));
			extensions.pahll = endPosition;
		}

		/// <summary>
		/// Same placeholder and back-patch scheme as addSignatureAlgorithms, with groups kept in
		/// array order. With no supported group, pbjje is reset to start to drop the extension and
		/// false is returned.
		/// </summary>
		private static bool addSupportedGroups(kfgkd extensions, qaafn version, zmwam parameters)
		{
			int start = extensions.pahll;
			extensions.ofcul(10);
			int lengthPosition = extensions.pahll;
			extensions.woahp(0u);
			int count = 0;
			otsng[] array = new otsng[]
			{
				otsng.jvrdr,
				otsng.pcnyn,
				otsng.yuttw,
				otsng.qfzjm,
				otsng.vtwxm,
				otsng.nnaaz,
				otsng.nipdh
			};
			foreach (otsng group in array)
			{
				if (parameters.wekwd(group, version))
				{
					extensions.ofcul((ushort)group);
					count++;
				}
			}
			int endPosition = extensions.pahll;
			extensions.pahll = lengthPosition;
			extensions.ofcul((ushort)(count * 2 + 2));
			extensions.ofcul((ushort)(count * 2));
			extensions.pahll = endPosition;
			if (count == 0)
			{
				extensions.pbjje = start;
				return false;
			}
			// When groups were written, also appends extension 11 with length 2, a one-byte list
			// length of 1 and the single value 0.
			extensions.ofcul(11);
			extensions.ofcul(2);
			extensions.ehhwt(1);
			extensions.ehhwt(0);
			return true;
		}

		public Task<int> kgnwt()
		{
			return ydjgr.igjyg<int>(new Func<int>(this.ofkud));
		}

		public string ewvbb
		{
			get
			{
				return global::ex.fm(46993);
			}
		}
	}
}
