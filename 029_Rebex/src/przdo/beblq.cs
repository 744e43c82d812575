/*
 * Runs the TLS handshake up to the Finished messages for either end of a connection, on top of an
 * inherited record layer. Each handshake message arrives through wwixi, is parsed, and goes to
 * ProcessAsClient or ProcessAsServer according to the configured connection end; alerts arrive
 * through wunzl. Both sides copy the raw handshake messages they receive and send into the
 * handshakeMessages stream, which then feeds the extended master secret, CertificateVerify and
 * Finished computations. nxrfk starts or restarts a negotiation. Verify data, renegotiation-info
 * state and extended-master-secret state stay on the object across handshakes, and later
 * renegotiations are checked against them. Derived keys come from lizpt instances and are stored
 * into the inherited laqyw and weezv fields before ChangeCipherSpec is sent.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using System.Threading.Tasks;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex;

namespace przdo {
	internal class beblq: vimpv, pxbco {
		private const string ComponentName = "TlsHandshake";

		/// <summary>
		/// Owner passed to the constructor; receives every debug event and supplies the ddqjh
		/// context for certificate validation and client certificate selection.
		/// </summary>
		private tzgda socket;

		/// <summary>
		/// Running transcript of raw handshake messages. The client creates it in nxrfk and the
		/// server creates it on each ClientHello; both set it to null after Finished. A fresh
		/// stream must therefore exist before AppendHandshakeMessage is called again.
		/// </summary>
		private MemoryStream handshakeMessages;

		/// <summary>
		/// Key derivation state for the current handshake; replaced on every ServerHello
		/// resumption, ServerHelloDone (client) or ClientKeyExchange (server).
		/// </summary>
		private lizpt keyMaterial;

		/// <summary>
		/// True while an abbreviated handshake is in progress. It changes which side sends its
		/// Finished first and whether a new session is cached.
		/// </summary>
		private bool isResuming;

		/// <summary>
		/// Session being resumed (from settings on the client, from the cache on the server), or
		/// the one built lazily by xbrgh; cleared when a fresh session is negotiated.
		/// </summary>
		private uurjx session;

		/// <summary>
		/// Set after the Finished exchange completes; from then on a hello counts as renegotiation
		/// and is subject to the refusal and consistency checks.
		/// </summary>
		private bool handshakeDone;

		/// <summary>
		/// Whether this side's hello carried, or was allowed to carry, the extended master secret
		/// extension; it decides whether CheckExtendedMasterSecret runs.
		/// </summary>
		private bool extendedMasterSecretOffered;

		/// <summary>
		/// Once true, stays true for later handshakes on this object; CheckExtendedMasterSecret
		/// rejects a peer that stops offering it.
		/// </summary>
		private bool useExtendedMasterSecret;

		/// <summary>
		/// Whether renegotiation-info checking is active; taken from the hello parameters in nxrfk.
		/// </summary>
		private bool renegotiationInfoOffered;

		/// <summary>
		/// Becomes true after the first hello exchange that carried a valid empty
		/// renegotiation-info value; later hellos must then echo the saved verify data.
		/// </summary>
		private bool secureRenegotiation;

		/// <summary>
		/// Verify data of the most recent client Finished; embedded in and compared against
		/// renegotiation-info during renegotiation.
		/// </summary>
		private byte[] clientVerifyData;

		/// <summary>
		/// Verify data of the most recent server Finished; only the client includes it in the
		/// renegotiation-info comparison.
		/// </summary>
		private byte[] serverVerifyData;

		/// <summary>
		/// Set on the client to the verify data of whichever Finished comes first in the exchange:
		/// its own on a full handshake, the server's on resumption.
		/// </summary>
		private byte[] uniqueBinding;

		private naqzj clientHello;

		private cxzgx serverHello;

		private oclel serverCertificates;

		private iaqjg serverKeyExchange;

		private xafff certificateRequest;

		private vdgpo serverHelloDone;

		private oclel clientCertificates;

		/// <summary>
		/// Server-side flag raised when the client sends a certificate chain with a leaf; a
		/// Finished is refused until a CertificateVerify has cleared it.
		/// </summary>
		private bool clientVerifyPending;

		private uqepg clientKeyExchange;

		/// <summary>
		/// Signature algorithm list taken from the ClientHello; the server leaves it empty when the
		/// negotiated version is below 771.
		/// </summary>
		private ArrayView<byte> signatureAlgorithms;

		/// <summary>
		/// Server's ephemeral or temporary key created while answering a ClientHello; disposed in
		/// the ClientKeyExchange finally block whether or not key derivation succeeds.
		/// </summary>
		private ltfaq serverKey;

		private thhxc cipher;

		private string serverName;

		/// <summary>
		/// Host name used for server certificate validation; the rodjx setting overrides the
		/// constructor argument when it is not null.
		/// </summary>
		private string targetHost;

		/// <summary>
		/// Stapled status received in a CertificateStatus message; passed to yiing.ldted together
		/// with the chain before validation.
		/// </summary>
		private nefrf certificateStatus;

		/// <summary>
		/// Reads xtbkg from the ServerHello; the server also uses xtbkg as the key when it caches a
		/// finished session.
		/// </summary>
		public byte[] zgnxz {
			get {
				return serverHello.xtbkg;
			}
		}

		/// <summary>
		/// Returns null until a cipher is chosen or when the ServerHello carries an empty xtbkg;
		/// otherwise returns the text uurjx.ebndm produces from it.
		/// </summary>
		public string bxoft {
			get {
				if (cipher == null) {
					return null;
				}
				if (serverHello == null || serverHello.xtbkg.Length == 0) {
					return null;
				}
				return uurjx.ebndm(serverHello.xtbkg);
			}
		}

		/// <summary>
		/// Builds the session object once, from xtbkg, the xpqsg secret in keyMaterial, both
		/// certificate chains and the extended-master-secret flag, and then returns the same
		/// instance. It is reset to null when a ServerHello does not resume.
		/// </summary>
		public uurjx xbrgh() {
			if (cipher == null) {
				return null;
			}
			if (serverHello == null || serverHello.xtbkg.Length == 0) {
				return null;
			}
			if (session == null) {
				session = new uurjx(serverHello.xtbkg, keyMaterial.xpqsg, serverCertificates, clientCertificates, useExtendedMasterSecret);
			}
			return session;
		}

		public byte[] pdgrz {
			get {
				return uniqueBinding;
			}
		}

		/// <summary>
		/// Exposes the negotiated cipher only after the handshake is done, so callers never see one
		/// chosen by a handshake that has not yet completed.
		/// </summary>
		public thhxc enqlm {
			get {
				if (!handshakeDone) {
					return null;
				}
				return cipher;
			}
		}

		public string zsdxm {
			get {
				return serverName;
			}
		}

		public oclel nsdxw {
			get {
				return serverCertificates;
			}
		}

		public oclel alekd {
			get {
				return clientCertificates;
			}
		}

		/// <summary>
		/// Keeps the owner twice: as the base class owner and as the socket used for events and
		/// validation.
		/// </summary>
		public beblq(tzgda owner, eqafg channel, pkoeo settings, string hostName)
			: base(owner, channel, settings) {
			socket = owner;
			targetHost = settings.rodjx ?? hostName;
		}

		/// <summary>
		/// Logs the leaf, applies any stapled status, then validates the chain with the given host
		/// name (null for client chains). Any exception from these steps becomes an rgezs that
		/// wraps it. A non-default result is turned into an rgezs whose code nmqlw.qucvc derives
		/// from the result and the negotiated version, so serverHello must already be set.
		/// </summary>
		private void ValidateCertificateChain(string hostName, string side, oclel chain) {
			waaeh result;
			try {
				if (chain.rhjxh > 0) {
					wfpwv(jvmqm.bgcbw, global::gp.he (50067), new object[2] { side, chain[0].gpzmn () });
				}
				yiing.ldted(chain, certificateStatus);
				result = jdbea.mrjsm.skwdi(socket.ddqjh, hostName, chain);
			}
			catch (Exception ex) {
				wfpwv(jvmqm.bgcbw, global::gp.he (50126), new object[1] { ex });
				throw new rgezs(global::gp.he (49963), ex);
			}
			wfpwv(jvmqm.bgcbw, global::gp.he (49946), new object[1] { result });
			if (result != default(waaeh)) {
				string message = nmqlw.nzrwg(result, side, chain, hostName);
				throw new rgezs(nmqlw.qucvc(result, (gmdab)serverHello.oofyx), message);
			}
		}

		/// <summary>
		/// Parses one complete handshake message with the current cipher and mupum; a buffer that
		/// does not parse is rejected with zxrln before any state changes.
		/// </summary>
		protected override async Task wwixi(byte[] buffer, int offset, int count) {
			uzhry message = uzhry.vzxgq(buffer, offset, count, mupum, cipher);
			if (message == null) {
				throw new rgezs(qgxwh.zxrln, global::gp.he (50944));
			}
			if (jdbea.itxch == TlsConnectionEnd.Client) {
				await ProcessAsClient(buffer, offset, count, message).ConfigureAwait(false);
			}
			else {
				await ProcessAsServer(buffer, offset, count, message).ConfigureAwait(false);
			}
		}

		/// <summary>
		/// Handles one message received by the client. The server's messages must arrive in order:
		/// ServerHello, optional Certificate, CertificateStatus, ServerKeyExchange and
		/// CertificateRequest, then ServerHelloDone and Finished. On resumption only ServerHello
		/// and Finished arrive.
		/// </summary>
		private async Task ProcessAsClient(byte[] buffer, int offset, int count, uzhry message) {
			// The ServerHello is given the ClientHello through wgong before it is checked or
			// recorded, so later accessors on it can rely on what was offered.
			if (message.vrxds == HandshakeType.ServerHello) {
				((cxzgx)message).wgong(clientHello);
			}
			// Every incoming message passes through vpnru.yyptf with the iwjgk state, by
			// reference, before handling, so whatever ordering that state tracks covers all
			// message types.
			vpnru.yyptf(ref iwjgk, message, jdbea.itxch);
			// The received Finished is left out here because the expected server verify data must
			// be computed over the messages before it; on resumption it is appended later, just
			// before the client computes its own Finished.
			if (message.vrxds != HandshakeType.HelloRequest && message.vrxds != HandshakeType.Finished) {
				AppendHandshakeMessage(buffer, offset, count);
			}
			switch (message.vrxds) {
			case HandshakeType.HelloRequest:
				socket.rcvpm(TlsDebugEventType.HelloRequest, jhofo.bkevw, colsb.nfgtd, buffer, offset, count);
				// A HelloRequest after a completed handshake is answered through ayqpm(1, 100,
				// true) instead of a new ClientHello when flag tnumy is set, or when flag zysow is
				// set and renegotiation is not secure.
				if (handshakeDone && ((jdbea.yfhae & tuagy.tnumy) != 0 || ((jdbea.yfhae & tuagy.zysow) != 0 && !secureRenegotiation))) {
					await ayqpm(1, 100, true).ConfigureAwait(false);
				}
				else {
					await nxrfk().ConfigureAwait(false);
				}
				break;
			case HandshakeType.ClientHello:
				socket.rcvpm(TlsDebugEventType.ClientHello, jhofo.bkevw, colsb.nfgtd, buffer, offset, count);
				// A client never expects a ClientHello, so one arriving here is rejected as
				// unexpected.
				throw new rgezs(qgxwh.zxrln, roihn.ihwnc(global::gp.he (51068)
					, global::gp.he (53667)));
			case HandshakeType.ServerHello:
			{
				serverHello = (cxzgx)message;
				if (!jdbea.nlfkp) {
					socket.rcvpm(TlsDebugEventType.ServerHello, jhofo.bkevw, colsb.nfgtd, buffer
						, offset, count);
				}
				// A version different from the one offered is only logged here; when nlfkp is set,
				// 772 is logged as the offered version.
				if (serverHello.oofyx != clientHello.wdybh) {
					string offeredVersion = thhxc.gsoju((gmdab)(jdbea.nlfkp ? 772 : clientHello.wdybh));
					wfpwv(jvmqm.rxngg, global::gp.he (51008), new object[2] { offeredVersion, thhxc.gsoju (
							(gmdab)serverHello.oofyx) });
				}
				// The cipher is selected from the ClientHello's suites given the ServerHello and
				// the protocols allowed in settings; bgstp then records the negotiated version for
				// later checks and renegotiation.
				cipher = clientHello.gwwny(serverHello, jdbea.aihnm());
				wfpwv(jvmqm.rxngg, global::gp.he (50352), new object[1] { cipher });
				bgstp = serverHello.oofyx;
				serverName = serverHello.gfovd();
				if (renegotiationInfoOffered) {
					CheckRenegotiationInfo(TlsConnectionEnd.Client);
				}
				// ienzc tells whether the server accepted the offered session. The
				// extended-master-secret check needs this value, because a resumed handshake may
				// not switch the extension on.
				bool resumed = serverHello.ienzc.Value;
				if (extendedMasterSecretOffered) {
					CheckExtendedMasterSecret(TlsConnectionEnd.Client, resumed);
				}
				// On resumption no key exchange happens: keys are derived directly from the cached
				// session's secret and both hello randoms. laqyw and weezv are set now, before the
				// server's Finished.
				if (resumed) {
					socket.qnhjx(TlsDebugEventType.ResumingCachedSession, jhofo.ubgif, colsb.qgxsj);
					serverCertificates = session.ynutz;
					keyMaterial = new lizpt(cipher, TlsConnectionEnd.Client, clientHello.krtyf
						, serverHello.yxbep);
					keyMaterial.xpqsg = session.gqryn;
					keyMaterial.ijoxa();
					laqyw = keyMaterial.flqgd;
					weezv = keyMaterial.mbgdb;
					isResuming = true;
				}
				else {
					isResuming = false;
					// Dropping the previous session makes xbrgh build a new one from this
					// handshake's values.
					session = null;
				}
				break;
			}
			case HandshakeType.Certificate:
			{
				orklf certificateMessage = (orklf)message;
				socket.rcvpm(TlsDebugEventType.Certificate, jhofo.bkevw, colsb.nfgtd, buffer, offset
					, count);
				serverCertificates = certificateMessage.jvhqb();
				vvfjp publicKey = serverCertificates.ahoxv;
				KeyAlgorithm keyAlgorithm = serverCertificates != null ? publicKey.voalp : (KeyAlgorithm)(-1);

				// Suites of key exchange type gferr carry no server certificate, so receiving one
				// is rejected.
				if (cipher.zzngt == hwufu.gferr) {
					throw new rgezs(qgxwh.zxrln, global::gp.he (50305));
				}
				// An ED25519 key is accepted only when the negotiated version is at least 771 and
				// the suite expects an ECDsa key; in every other case it is rejected as
				// unsuitable.
				if (keyAlgorithm == KeyAlgorithm.ED25519) {
					if (bgstp >= 771 && cipher.wdixe == KeyAlgorithm.ECDsa) {
						break;
					}
					throw new rgezs(qgxwh.zxrln, global::gp.he (50388));
				}
				// Otherwise the certificate key algorithm must equal the one the suite names; -1
				// marks a missing chain.
				if ((int)keyAlgorithm == -1 || keyAlgorithm != cipher.wdixe) {
					throw new rgezs(qgxwh.zxrln, global::gp.he (50388));
				}
				// For ECDsa keys, the certificate's curve must be recognised by yiing.wthxu and
				// must also be one the ClientHello offered.
				if (keyAlgorithm != KeyAlgorithm.ECDsa) {
					break;
				}
				ttpmd curveOid = yiing.wthxu(publicKey);
				if (curveOid != default(ttpmd) && clientHello.nfdwk(curveOid)) {
					break;
				}
				throw new rgezs(qgxwh.zxrln, global::gp.he (50305));
			}
			case HandshakeType.CertificateStatus:
				certificateStatus = (nefrf)message;
				socket.rcvpm(TlsDebugEventType.CertificateStatus, jhofo.bkevw, colsb.nfgtd, buffer
					, offset, count);
				// A CertificateStatus is accepted only when the uzsfg setting is on and the
				// ServerHello reports, through yrxie, that status was agreed.
				if (!jdbea.uzsfg || !serverHello.yrxie()) {
					throw new rgezs(qgxwh.zxrln, roihn.ihwnc(global::gp.he (54637)
						, global::gp.he (51423)));
				}
				break;
			case HandshakeType.ServerKeyExchange:
				serverKeyExchange = (iaqjg)message;
				socket.rcvpm(TlsDebugEventType.ServerKeyExchange, jhofo.bkevw, colsb.nfgtd, buffer
					, offset, count);
				break;
			case HandshakeType.CertificateRequest:
				certificateRequest = (xafff)message;
				socket.rcvpm(TlsDebugEventType.CertificateRequest, jhofo.bkevw, colsb.nfgtd, buffer
					, offset, count);
				break;
			// At ServerHelloDone the client validates the server, finishes the key exchange and
			// then sends its whole flight: an optional Certificate, ClientKeyExchange, an optional
			// CertificateVerify, ChangeCipherSpec and Finished.
			case HandshakeType.ServerHelloDone:
			{
				serverHelloDone = (vdgpo)message;
				socket.rcvpm(TlsDebugEventType.ServerHelloDone, jhofo.bkevw, colsb.nfgtd, buffer
					, offset, count);
				hwufu kexType = cipher.zzngt;
				// Keys already set here mean a resumed session reached ServerHelloDone, which is
				// not a valid sequence.
				if (laqyw != null || weezv != null) {
					throw new rgezs(qgxwh.zxrln, global::gp.he (50188));
				}
				oclel chain;
				vvfjp publicKey;
				bool needsKeyExchange;
				// A missing certificate is allowed only for the gferr key exchange, which then
				// always needs a ServerKeyExchange.
				if (serverCertificates == null) {
					if (kexType != hwufu.gferr) {
						throw new rgezs(qgxwh.zxrln, global::gp.he (50248));
					}
					chain = null;
					publicKey = null;
					needsKeyExchange = true;
				}
				else {
					// The chain from iaqnv is validated against targetHost and disposed once key
					// exchange setup is finished.
					chain = serverCertificates.iaqnv();
					publicKey = chain.ahoxv;
					ValidateCertificateChain(targetHost, global::gp.he (11434), chain);
					int keySize = publicKey.gbeoe();
					// Any key exchange other than dxlgn needs a ServerKeyExchange. dxlgn needs one
					// only when gsdsc is set and the certificate key is longer than bwyon; for
					// example, with bwyon 512 and a 1024-bit key, a temporary RSA key must follow.
					needsKeyExchange = cipher.zzngt != hwufu.dxlgn || cipher.gsdsc && keySize > cipher.bwyon;
				}
				ltfaq rsaKey = null;
				ltfaq agreementKey = null;
				byte[] sharedSecret = null;
				byte[] publicValue = null;
				bool isEllipticCurve = false;
				hqddn preMasterSecret = null;
				// With no ServerKeyExchange, the premaster secret is encrypted to the RSA key in
				// the server certificate; any other key type is rejected.
				if (serverKeyExchange == null) {
					if (needsKeyExchange) {
						throw new rgezs(qgxwh.bdaka, global::gp.he (50584));
					}
					if (publicKey.voalp != KeyAlgorithm.RSA) {
						throw new rgezs(qgxwh.zxxwj);
					}
					rsaKey = new ltfaq();
					RSAParameters rSAParameters = publicKey.icouu();
					rsaKey.fxqeb(rSAParameters);
				}
				else {
					// An unneeded ServerKeyExchange is rejected, just as a missing one that was
					// needed is.
					if (!needsKeyExchange) {
						throw new rgezs(qgxwh.bdaka, global::gp.he (54637));
					}
					if (publicKey != null) {
						vgzpd(jvmqm.bgcbw, global::gp.he (50630));
						// The parameters' signature is checked with the certificate key, the
						// offered signature algorithms and both randoms; for gferr there is no
						// certificate key and no check.
						if (!serverKeyExchange.vsigc(publicKey, signatureAlgorithms, clientHello.krtyf, serverHello.yxbep)) {
							throw new rgezs(qgxwh.zxlsm, global::gp.he (50495));
						}
					}
					if (kexType == hwufu.dxlgn) {
						rsaKey = new ltfaq();
						RSAParameters rSAParameters2 = serverKeyExchange.sstqk();
						int keySize = fxedy.hrjwz(rSAParameters2.Modulus).yszdh();
						// A temporary RSA key is subject to the same bwyon limit that made it
						// necessary.
						if (cipher.gsdsc && keySize > cipher.bwyon) {
							throw new rgezs(qgxwh.wtpxf, global::gp.he (50541));
						}
						rsaKey.fxqeb(rSAParameters2);
					}
					else if (kexType == hwufu.xbeaj || kexType == hwufu.erwro) {
						ttpmd curve = serverKeyExchange.kegth();
						if (!yiing.gglzo(curve, out offvj _, out string curveName, out string curveDisplayName, out int _)) {
							throw new rgezs(qgxwh.bdaka, global::gp.he (14342));
						}
						if (!clientHello.nfdwk(curve)) {
							throw new rgezs(qgxwh.bdaka, global::gp.he (50503));
						}
						wfpwv(jvmqm.bgcbw, global::gp.he (64156), new object[1] { curveDisplayName });
						byte[] serverPublicValue = serverKeyExchange.sqvkg();
						isEllipticCurve = true;
						agreementKey = new ltfaq();
						agreementKey.dxdrp(AsymmetricKeyAlgorithmId.ECDH, curveName, 0);
						publicValue = agreementKey.lfyyc();
						sharedSecret = agreementKey.xpxas(serverPublicValue);
						// When xpxas yields no shared secret, the agreed point from ahugt is
						// wrapped in vhtyi instead, and that becomes the premaster secret.
						if (sharedSecret == null) {
							xlyvk point = agreementKey.ahugt(serverPublicValue);
							preMasterSecret = new vhtyi(point);
						}
						else {
							preMasterSecret = new fqifm(sharedSecret);
						}
					}
					else {
						// Finite-field DH: the key is built from the server's parameters, and its
						// size must reach jdbea.nkgsa. For example, a 1024-bit group is refused
						// when the minimum is 2048.
						agreementKey = new ltfaq();
						vgzpd(jvmqm.bgcbw, global::gp.he (64207));
						qqbse dh = serverKeyExchange.miena();
						byte[] serverPublicValue = dh.arrca;
						agreementKey.pdztk(dh);
						int keySize = agreementKey.nkvpg;
						int minimumKeySize = jdbea.nkgsa;
						wfpwv(jvmqm.bgcbw, global::gp.he (64032), new object[2] { keySize, minimumKeySize });
						if (keySize < minimumKeySize) {
							throw new rgezs(qgxwh.bdaka, global::gp.he (64076));
						}
						publicValue = GetPublicValue(agreementKey);
						sharedSecret = agreementKey.nttnk(serverPublicValue);
						// Flag uwnqo makes yiing.puwgg rework the raw shared secret, given the key
						// size and group, before it becomes the premaster secret.
						if ((jdbea.yfhae & tuagy.uwnqo) != 0) {
							sharedSecret = yiing.puwgg(sharedSecret, agreementKey.nkvpg, dh);
						}
						preMasterSecret = new fqifm(sharedSecret);
					}
				}
				if (chain != null) {
					chain.Dispose();
				}
				// The client certificate is selected only if none is already held, for example
				// from a cached session. A selection whose chain has no leaf counts as no
				// certificate.
				if (certificateRequest != null) {
					if (clientCertificates == null) {
						try {
							vgzpd(jvmqm.bgcbw, global::gp.he (64384));
							clientCertificates = jdbea.egusr.hbcky(socket.ddqjh, certificateRequest.snryd);
						}
						catch (Exception ex) {
							throw new rgezs(global::gp.he (64497), ex);
						}
						if (clientCertificates != null && clientCertificates.ahoxv == null) {
							clientCertificates = null;
						}
					}
					// Either a Certificate is sent, which may be empty when none is available and
					// the version is at least 769, or, for versions below 769 without a
					// certificate, a warning alert with code zxkeq is sent instead.
					if (clientCertificates != null || serverHello.oofyx >= 769) {
						if (clientCertificates == null) {
							vgzpd(jvmqm.bgcbw, global::gp.he (64319));
						}
						else {
							wfpwv(jvmqm.bgcbw, global::gp.he (64364), new object[1] { clientCertificates
									.ahoxv.gpzmn() });
						}
						orklf certificateMessage = new orklf(clientCertificates, jdbea);
						await SendMessage(certificateMessage).ConfigureAwait(false);
						socket.vvare(TlsDebugEventType.Certificate, jhofo.njair, colsb.nfgtd, certificateMessage);
					}
					else {
						lxlsj alert = new lxlsj(xyjpo.Warning, qgxwh.zxkeq);
						await SendMessage(alert).ConfigureAwait(false);
						wfpwv(jvmqm.bgcbw, global::gp.he (52983), new object[1] { alert });
						socket.vvare(TlsDebugEventType.Alert, jhofo.njair, colsb.nfgtd, alert);
					}
					await ynjaq().ConfigureAwait(false);
				}
				// For RSA, the ClientKeyExchange is built with the version the client offered,
				// then encrypted with glxrp for the negotiated version. Its jqpjx bytes become the
				// premaster secret, and the temporary key is then disposed.
				if (rsaKey != null) {
					clientKeyExchange = new uqepg(clientHello.wdybh);
					clientKeyExchange.glxrp(serverHello.oofyx, rsaKey);
					preMasterSecret = new fqifm(clientKeyExchange.jqpjx);
					rsaKey.Dispose();
				}
				else {
					clientKeyExchange = new uqepg(publicValue, isEllipticCurve);
				}
				await SendMessage(clientKeyExchange).ConfigureAwait(false);
				socket.vvare(TlsDebugEventType.ClientKeyExchange, jhofo.njair, colsb.nfgtd, clientKeyExchange);
				// Derivation has to follow the ClientKeyExchange send, which appends that message
				// to the transcript, so an extended master secret covers everything up to and
				// including it.
				keyMaterial = new lizpt(cipher, TlsConnectionEnd.Client, clientHello.krtyf, serverHello
					.yxbep);
				keyMaterial.autmh(preMasterSecret, useExtendedMasterSecret ? handshakeMessages : null);
				keyMaterial.ijoxa();
				if (agreementKey != null) {
					agreementKey.Dispose();
				}
				if (clientCertificates != null) {
					vgzpd(jvmqm.rxngg, global::gp.he (64350));
					vvfjp privateKey = clientCertificates.ahoxv;
					// The CertificateVerify signature covers a snapshot of the transcript taken at
					// this point, before the CertificateVerify itself is appended, and uses the
					// leaf of the client chain with the negotiated algorithms.
					dbahw certificateVerify = keyMaterial.sutba(handshakeMessages.ToArray(), privateKey, signatureAlgorithms, jdbea.nkdex, mupum);
					await SendMessage(certificateVerify).ConfigureAwait(false);
					socket.vvare(TlsDebugEventType.CertificateVerify, jhofo.njair, colsb.nfgtd
						, certificateVerify);
				}
				// laqyw and weezv must be set before ChangeCipherSpec is sent. The ServerHelloDone
				// and Finished handlers test laqyw, which inherited code must clear before the
				// peer's Finished is accepted.
				laqyw = keyMaterial.flqgd;
				weezv = keyMaterial.mbgdb;
				hilnq changeCipherSpec = hilnq.zzvvx;
				await SendMessage(changeCipherSpec).ConfigureAwait(false);
				socket.vvare(TlsDebugEventType.ChangeCipherSpec, jhofo.njair, colsb.nfgtd, changeCipherSpec);
				// The client's verify data covers every message sent so far, including
				// CertificateVerify. It is kept for renegotiation-info and as uniqueBinding.
				byte[] verifyData = keyMaterial.bkkjk(handshakeMessages, TlsConnectionEnd.Client);
				clientVerifyData = verifyData;
				uniqueBinding = verifyData;
				apbaq finished = new apbaq(verifyData);
				socket.vvare(TlsDebugEventType.Finished, jhofo.njair, colsb.nfgtd, finished);
				await SendMessage(finished).ConfigureAwait(false);
				await ynjaq().ConfigureAwait(false);
				break;
			}
			case HandshakeType.CertificateVerify:
				socket.rcvpm(TlsDebugEventType.CertificateVerify, jhofo.bkevw, colsb.nfgtd, buffer
					, offset, count);
				throw new rgezs(qgxwh.zxrln, roihn.ihwnc(global::gp.he (51068), global::gp.he (55288)));
			case HandshakeType.ClientKeyExchange:
				socket.rcvpm(TlsDebugEventType.ClientKeyExchange, jhofo.bkevw, colsb.nfgtd, buffer
					, offset, count);
				throw new rgezs(qgxwh.zxrln, roihn.ihwnc(global::gp.he (51068), global::gp.he (51337)));
			case HandshakeType.Finished:
			{
				apbaq finished = (apbaq)message;
				socket.rcvpm(TlsDebugEventType.Finished, jhofo.bkevw, colsb.nfgtd, buffer, offset, count);
				// A Finished is rejected while laqyw is still set or while ngwog equals
				// boshj.eidom.
				if (laqyw != null || ngwog == boshj.eidom) {
					throw new rgezs(qgxwh.zxrln, global::gp.he (63628));
				}
				byte[] verifyData = keyMaterial.bkkjk(handshakeMessages, TlsConnectionEnd.Server);
				serverVerifyData = verifyData;
				// The received verify data is compared with the locally computed value through
				// mzwzo.jyfup; a mismatch fails with zxlsm.
				if (!mzwzo.jyfup(verifyData, finished.eeqzm)) {
					throw new rgezs(qgxwh.zxlsm, global::gp.he (54473));
				}
				// On resumption the server's Finished comes first, so it is appended before the
				// client computes and sends its own ChangeCipherSpec and Finished.
				if (isResuming) {
					uniqueBinding = verifyData;
					AppendHandshakeMessage(buffer, offset, count);
					hilnq changeCipherSpec = hilnq.zzvvx;
					await SendMessage(changeCipherSpec).ConfigureAwait(false);
					socket.vvare(TlsDebugEventType.ChangeCipherSpec, jhofo.njair, colsb.nfgtd, changeCipherSpec);
					await ynjaq().ConfigureAwait(false);
					verifyData = keyMaterial.bkkjk(handshakeMessages, TlsConnectionEnd.Client);
					clientVerifyData = verifyData;
					finished = new apbaq(verifyData);
					socket.vvare(TlsDebugEventType.Finished, jhofo.njair, colsb.nfgtd, finished);
					await SendMessage(finished).ConfigureAwait(false);
					await ynjaq().ConfigureAwait(false);
				}
				handshakeMessages = null;
				// lqiys is set only when flag dorzu is clear, the cipher reports zgjef, and the
				// version is 769 or lower.
				lqiys = (jdbea.yfhae & tuagy.dorzu) == 0 && cipher.zgjef && serverHello.oofyx <= 769;
				handshakeDone = true;
				await gmpty().ConfigureAwait(false);
				break;
			}
			default:
				socket.rcvpm(TlsDebugEventType.UnknownHandshakeMessage, jhofo.bkevw, colsb.qgxsj
					, buffer, offset, count);
				break;
			}
		}

		/// <summary>
		/// Handles one message received by the server, answering a ClientHello with the server's
		/// whole flight, or with ChangeCipherSpec and Finished when resuming, and then checking the
		/// client's key exchange, optional certificate and verify messages, and Finished.
		/// </summary>
		private async Task ProcessAsServer(byte[] buffer, int offset, int count, uzhry message) {
			byte[] messagesBeforeVerify = null;
			vpnru.yyptf(ref iwjgk, message, jdbea.itxch);
			switch (message.vrxds) {
			case HandshakeType.CertificateVerify:
				// The snapshot must be taken before CertificateVerify is appended, because the
				// client's signature covers only the messages before it.
				messagesBeforeVerify = handshakeMessages.ToArray();
				break;
			case HandshakeType.ClientHello:
				// Each ClientHello, including one that renegotiates, starts a new transcript.
				handshakeMessages = new MemoryStream();
				break;
			}
			if (message.vrxds != HandshakeType.HelloRequest && message.vrxds != HandshakeType.Finished) {
				AppendHandshakeMessage(buffer, offset, count);
			}
			switch (message.vrxds) {
			case HandshakeType.HelloRequest:
				socket.rcvpm(TlsDebugEventType.HelloRequest, jhofo.bkevw, colsb.nfgtd, buffer, offset, count);
				break;
			case HandshakeType.ClientHello:
			{
				if (!jdbea.nlfkp) {
					socket.rcvpm(TlsDebugEventType.ClientHello, jhofo.bkevw, colsb.nfgtd, buffer, offset, count);
				}
				// Renegotiation is refused through ayqpm(1, 100, true) when flag tnumy is set,
				// when flag cgqvm is clear and jwaji is false, or when flag zysow is set without
				// secure renegotiation.
				if (handshakeDone && ((jdbea.yfhae & tuagy.tnumy) != 0 || ((jdbea.yfhae & tuagy.cgqvm) == 0 && !jwaji) || ((jdbea.yfhae & tuagy.zysow) != 0 && !secureRenegotiation))) {
					await ayqpm(1, 100, true).ConfigureAwait(false);
					break;
				}
				clientHello = (naqzj)message;
				vgexg sessionCache = jdbea.qmvtr();
				byte[] sessionId = null;
				session = null;
				isResuming = false;
				clientVerifyPending = false;
				// A non-empty offered session id that hits the cache resumes that session, echoing
				// its id and adopting its extended-master-secret state. Otherwise 32 random bytes
				// become the new id and are registered in the cache with a null entry.
				if (sessionCache != null && clientHello.piqzr.Length != 0) {
					uurjx cachedSession = sessionCache.uyyrf(clientHello.piqzr);
					if (cachedSession != null) {
						session = cachedSession;
						isResuming = true;
						extendedMasterSecretOffered = useExtendedMasterSecret = cachedSession.fsamh;
						sessionId = session.bevgg;
						socket.qnhjx(TlsDebugEventType.ResumingCachedSession, jhofo.ubgif, colsb.qgxsj);
					}
				}
				if (sessionId == null) {
					sessionId = nlgdm.gpdqm(32);
					sessionCache?.zriyx(sessionId, null);
				}
				snwfy extensions = new snwfy();
				// When renegotiation-info is active, the ClientHello is checked first, and the
				// reply carries the saved client and server verify data once renegotiation is
				// secure.
				if (renegotiationInfoOffered) {
					CheckRenegotiationInfo(TlsConnectionEnd.Server);
					if (secureRenegotiation) {
						yiing.wnjlq(extensions, clientVerifyData, serverVerifyData);
					}
				}
				// The extended master secret is considered only when the client offered version
				// 769 or higher.
				if (extendedMasterSecretOffered && clientHello.wdybh >= 769) {
					CheckExtendedMasterSecret(TlsConnectionEnd.Server, isResuming);
					if (useExtendedMasterSecret) {
						yiing.ssxpb(extensions);
					}
				}
				string requestedName = clientHello.ojzab();
				vtjyj<string> protocols = clientHello.tzomx();
				// The requested name and protocol list are resolved in lqldb and passed to jdbea
				// through kavee and yyfhw before the ServerHello is built, so the chosen name
				// finwj is what goes into the extensions.
				lqldb selection = new lqldb(requestedName, protocols, jdbea.irrac, true);
				jdbea.kavee(selection);
				jdbea.yyfhw(selection.vbbdn);
				serverName = selection.finwj;
				yiing.vbshr(extensions, serverName);
				// Building the ServerHello also chooses the cipher and the server chain, both
				// returned through out parameters.
				serverHello = new cxzgx(jdbea, selection, clientHello, sessionId, extensions.xneiw()
					, out cipher, out oclel serverChain);
				bgstp = serverHello.oofyx;
				if (bgstp >= 771) {
					signatureAlgorithms = clientHello.vozez();
				}
				else {
					signatureAlgorithms = ArrayView<byte>.Empty;
				}
				await SendMessage(serverHello).ConfigureAwait(false);
				socket.vvare(TlsDebugEventType.ServerHello, jhofo.njair, colsb.nfgtd, serverHello);
				await ynjaq().ConfigureAwait(false);
				// On resumption the server sends ChangeCipherSpec and Finished straight after the
				// ServerHello, with keys derived from the cached session's secret. The client's
				// Finished then ends the handshake.
				if (isResuming)
				{
					serverCertificates = session.ynutz;
					clientCertificates = session.jhlao;
					keyMaterial = new lizpt(cipher, TlsConnectionEnd.Server, clientHello.krtyf
						, serverHello.yxbep);
					keyMaterial.xpqsg = session.gqryn;
					keyMaterial.ijoxa();
					laqyw = keyMaterial.flqgd;
					weezv = keyMaterial.mbgdb;
					hilnq changeCipherSpec = hilnq.zzvvx;
					await SendMessage(changeCipherSpec).ConfigureAwait(false);
					socket.vvare(TlsDebugEventType.ChangeCipherSpec, jhofo.njair, colsb.nfgtd, changeCipherSpec);
					await ynjaq().ConfigureAwait(false);
					byte[] verifyData = keyMaterial.bkkjk(handshakeMessages, TlsConnectionEnd.Server);
					serverVerifyData = verifyData;
					apbaq finished = new apbaq(verifyData);
					socket.vvare(TlsDebugEventType.Finished, jhofo.njair, colsb.nfgtd, finished);
					await SendMessage(finished).ConfigureAwait(false);
					await ynjaq().ConfigureAwait(false);
					break;
				}
				hwufu kexType = cipher.zzngt;
				// Every key exchange except gferr sends the certificate chain chosen with the
				// ServerHello.
				if (kexType != hwufu.gferr)
				{
					serverCertificates = serverChain;
					orklf certificateMessage = new orklf(serverChain, jdbea);
					await SendMessage(certificateMessage).ConfigureAwait(false);
					socket.vvare(TlsDebugEventType.Certificate, jhofo.njair, colsb.nfgtd, certificateMessage);
					await ynjaq().ConfigureAwait(false);
				}
				serverKey = null;
				// For dxlgn, a signed temporary RSA key from jdbea.wgexs is sent only when gsdsc
				// is set and the certificate key is longer than bwyon. Otherwise no
				// ServerKeyExchange is sent, and the client encrypts to the certificate key.
				if (kexType == hwufu.dxlgn)
				{
					if (cipher.gsdsc && serverChain[0].gbeoe() > cipher.bwyon)
					{
						serverKey = new ltfaq();
						serverKey.fxqeb(jdbea.wgexs);
						RSAParameters rsaParameters = serverKey.fkiib().obmsl();
						serverKeyExchange = new iaqjg(serverChain[0], rsaParameters, clientHello.krtyf, serverHello.yxbep
							, mupum);
					}
				}
				else if (kexType == hwufu.xbeaj || kexType == hwufu.erwro)
				{
					ttpmd curve = serverHello.aarmn.GetValueOrDefault();
					// A default curve means the hello exchange agreed on none, which is fatal for
					// the ECDH types.
					if (curve == default(ttpmd))
					{
						throw new rgezs(qgxwh.bdaka, global::gp.he (54058));
					}
					yiing.gglzo(curve, out offvj _, out string curveName, out string curveDisplayName, out int _);
					wfpwv(jvmqm.bgcbw, global::gp.he (64156), new object[1] { curveDisplayName });
					serverKey = new ltfaq();
					serverKey.teqfy(AsymmetricKeyAlgorithmId.ECDH, curveName);
					serverKeyExchange = new iaqjg(serverChain[0], signatureAlgorithms, curve
						, serverKey.lfyyc(), clientHello.krtyf, serverHello.yxbep, mupum);
				}
				else
				{
					serverKey = new ltfaq();
					qqbse dh = default(qqbse);
					// The group values are cloned, so the key and the message own their own copies
					// of the settings' arrays.
					dh.sgnxr = (byte[])jdbea.mitgg.sgnxr.Clone();
					dh.bsits = (byte[])jdbea.mitgg.bsits.Clone();
					serverKey.pdztk(dh);
					dh.arrca = GetPublicValue(serverKey);
					// Only gferr sends unsigned DH parameters; the other DH types sign them with
					// the leaf certificate.
					if (cipher.zzngt != hwufu.gferr)
					{
						serverKeyExchange = new iaqjg(serverChain[0], signatureAlgorithms, dh, clientHello.krtyf, serverHello
							.yxbep, mupum);
					}
					else
					{
						serverKeyExchange = new iaqjg(dh);
					}
				}
				if (serverKeyExchange != null)
				{
					await SendMessage(serverKeyExchange).ConfigureAwait(false);
					socket.vvare(TlsDebugEventType.ServerKeyExchange, jhofo.njair, colsb.nfgtd, serverKeyExchange);
					await ynjaq().ConfigureAwait(false);
				}
				// A CertificateRequest is sent only when bptli is not its default value; the
				// Certificate and ClientKeyExchange handlers enforce the same setting.
				if (jdbea.bptli != default(latwq))
				{
					xafff request = new xafff(jdbea.mnrtk(), mupum);
					await SendMessage(request).ConfigureAwait(false);
					socket.vvare(TlsDebugEventType.CertificateRequest, jhofo.njair, colsb.nfgtd, request);
					await ynjaq().ConfigureAwait(false);
				}
				serverHelloDone = new vdgpo();
				await SendMessage(serverHelloDone).ConfigureAwait(false);
				socket.vvare(TlsDebugEventType.ServerHelloDone, jhofo.njair, colsb.nfgtd, serverHelloDone);
				await ynjaq().ConfigureAwait(false);
				break;
			}
			case HandshakeType.ServerHello:
				socket.rcvpm(TlsDebugEventType.ServerHello, jhofo.bkevw, colsb.nfgtd, buffer, offset, count);
				throw new rgezs(qgxwh.zxrln, roihn.ihwnc(global::gp.he (63695), global::gp.he (54821)));
			case HandshakeType.Certificate:
			{
				orklf certificateMessage = (orklf)message;
				socket.rcvpm(TlsDebugEventType.Certificate, jhofo.bkevw, colsb.nfgtd, buffer, offset, count);
				if (jdbea.bptli == default(latwq))
				{
					throw new rgezs(qgxwh.zxrln);
				}
				clientCertificates = certificateMessage.jvhqb();
				// An empty client Certificate is allowed and needs no CertificateVerify; a chain
				// with a leaf makes one mandatory.
				clientVerifyPending = clientCertificates?.ahoxv != null;
				break;
			}
			case HandshakeType.ClientKeyExchange:
			{
				try
				{
					clientKeyExchange = (uqepg)message;
					socket.rcvpm(TlsDebugEventType.ClientKeyExchange, jhofo.bkevw, colsb.nfgtd, buffer, offset, count);
					// With bptli set to byuka, a client that sent no certificate is rejected at
					// ClientKeyExchange.
					if (jdbea.bptli == latwq.byuka && clientCertificates == null)
					{
						throw new rgezs(qgxwh.zxwhl);
					}
					hqddn preMasterSecret = null;
					byte[] secret = null;
					hwufu kexType = cipher.zzngt;
					// Any failure while computing the agreed secret leaves secret null, which
					// later becomes a random premaster secret. The handshake then fails at
					// Finished rather than at this point.
					if (kexType != hwufu.dxlgn)
					{
						try
						{
							if (kexType == hwufu.xbeaj || kexType == hwufu.erwro)
							{
								byte[] clientPublicValue = clientKeyExchange.qayfj(true);
								secret = serverKey.xpxas(clientPublicValue);
								if (secret == null)
								{
									preMasterSecret = new vhtyi(serverKey.ahugt(clientPublicValue));
								}
							}
							else
							{
								byte[] clientPublicValue = clientKeyExchange.qayfj(false);
								secret = serverKey.nttnk(clientPublicValue);
							}
						}
						catch
						{
							secret = null;
						}
					}
					else
					{
						try
						{
							// With no ServerKeyExchange, the RSA premaster secret is decrypted
							// with the certificate key; otherwise it is decrypted with the
							// temporary key.
							if (serverKeyExchange == null)
							{
								clientKeyExchange.afzqp(serverHello.oofyx, serverCertificates.ahoxv);
							}
							else
							{
								clientKeyExchange.nnozk(serverHello.oofyx, serverKey);
								serverKey.Dispose();
							}
							secret = clientKeyExchange.jqpjx;
						}
						catch
						{
							secret = null;
						}
						if (secret != null)
						{
							// An RSA premaster secret has to be 48 bytes, and optionally start
							// with the client's offered version, e.g. 0x03 0x03 for 771. If not, a
							// random one is used so there is no error that reveals the difference.
							if (secret != null && secret.Length != 48)
							{
								Array.Clear(secret, 0, secret.Length);
								secret = null;
							}
							else if ((jdbea.yfhae & tuagy.umsfm) != 0 && (secret[0] << 8) + secret[1] != clientHello.wdybh)
							{
								Array.Clear(secret, 0, secret.Length);
								secret = null;
							}
						}
					}
					// The ECDH point path already set preMasterSecret and skips this step; any
					// other missing secret is replaced by 48 random bytes.
					if (preMasterSecret == null)
					{
						if (secret == null)
						{
							secret = nlgdm.gpdqm(48);
						}
						preMasterSecret = new fqifm(secret);
					}
					keyMaterial = new lizpt(cipher, TlsConnectionEnd.Server, clientHello.krtyf, serverHello.yxbep);
					keyMaterial.autmh(preMasterSecret, useExtendedMasterSecret ? handshakeMessages : null);
					keyMaterial.ijoxa();
					laqyw = keyMaterial.flqgd;
					weezv = keyMaterial.mbgdb;
				}
				finally
				{
					// Runs whether derivation succeeded or threw. The server key is disposed, and
					// serverCertificates is replaced with the result of iaqnv, the same call the
					// client uses to get a chain it later disposes.
					if (serverKey != null)
					{
						serverKey.Dispose();
					}
					if (serverCertificates != null)
					{
						serverCertificates = serverCertificates.iaqnv();
					}
				}
				break;
			}
			case HandshakeType.CertificateVerify:
			{
				socket.rcvpm(TlsDebugEventType.CertificateVerify, jhofo.bkevw, colsb.nfgtd, buffer
					, offset, count);
				dbahw certificateVerify = (dbahw)message;
				// A CertificateVerify with no client certificates fails with zxxwj.
				if (clientCertificates == null)
				{
					throw new rgezs(qgxwh.zxxwj);
				}
				oclel chain = clientCertificates.iaqnv();
				try
				{
					vvfjp publicKey = chain.ahoxv;
					// The signature over the snapshot is checked first; only then is the chain
					// validated, with no host name, before the pending flag is cleared.
					keyMaterial.rfdkt(messagesBeforeVerify, publicKey, signatureAlgorithms, certificateVerify);
					ValidateCertificateChain(null, global::gp.he (55980), chain);
					clientVerifyPending = false;
				}
				finally
				{
					if (chain != null)
					{
						((IDisposable)chain).Dispose();
					}
				}
				break;
			}
			case HandshakeType.Finished:
			{
				apbaq finished = (apbaq)message;
				socket.rcvpm(TlsDebugEventType.Finished, jhofo.bkevw, colsb.nfgtd, buffer, offset, count);
				// A client that sent a certificate with a leaf must prove it with
				// CertificateVerify before its Finished is accepted.
				if (clientVerifyPending)
				{
					throw new rgezs(qgxwh.zxrln);
				}
				if (laqyw != null || ngwog == boshj.eidom)
				{
					throw new rgezs(qgxwh.zxrln, global::gp.he (63628));
				}
				// The client's verify data is computed over the messages before its Finished and
				// saved for renegotiation-info.
				byte[] verifyData = (clientVerifyData = keyMaterial.bkkjk(handshakeMessages, TlsConnectionEnd.Client));
				if (!mzwzo.jyfup(verifyData, finished.eeqzm))
				{
					throw new rgezs(qgxwh.zxlsm, global::gp.he (54473));
				}
				// On a full handshake the server answers after the client's Finished: it appends
				// that Finished, then sends ChangeCipherSpec and its own Finished computed over
				// the longer transcript.
				if (!isResuming)
				{
					hilnq changeCipherSpec = hilnq.zzvvx;
					await SendMessage(changeCipherSpec).ConfigureAwait(false);
					socket.vvare(TlsDebugEventType.ChangeCipherSpec, jhofo.njair, colsb.nfgtd, changeCipherSpec);
					await ynjaq().ConfigureAwait(false);
					AppendHandshakeMessage(buffer, offset, count);
					verifyData = (serverVerifyData = keyMaterial.bkkjk(handshakeMessages, TlsConnectionEnd.Server));
					finished = new apbaq(verifyData);
					socket.vvare(TlsDebugEventType.Finished, jhofo.njair, colsb.nfgtd, finished);
					await SendMessage(finished).ConfigureAwait(false);
					await ynjaq().ConfigureAwait(false);
				}
				handshakeMessages = null;
				lqiys = (jdbea.yfhae & tuagy.dorzu) == 0 && cipher.zgjef && serverHello.oofyx <= 769;
				// Only full handshakes add a session to the cache, keyed by xtbkg, with the secret
				// and both chains.
				if (!isResuming)
				{
					vgexg sessionCache = jdbea.qmvtr();
					if (sessionCache != null)
					{
						uurjx newSession = new uurjx(serverHello.xtbkg, keyMaterial.xpqsg, serverCertificates, clientCertificates
							, useExtendedMasterSecret);
						sessionCache.zriyx(serverHello.xtbkg, newSession);
					}
				}
				handshakeDone = true;
				await gmpty().ConfigureAwait(false);
				break;
			}
			default:
				socket.rcvpm(TlsDebugEventType.UnknownHandshakeMessage, jhofo.bkevw, colsb.qgxsj, buffer, offset, count);
				break;
			}
		}

		/// <summary>
		/// The public value is passed through mzwzo.xnrdn with a byte length of (bits + 7) &gt;&gt;
		/// 3; for example, a 2048-bit key gives 256 and a 1023-bit key gives 128.
		/// </summary>
		private byte[] GetPublicValue(ltfaq key) {
			byte[] array = key.lfyyc();
			int num = key.nkvpg + 7 >> 3;
			return mzwzo.xnrdn(array, num);
		}

		/// <summary>
		/// Checks the renegotiation-info value in the peer's hello. The value's first byte must
		/// equal the number of bytes after it. On the first handshake the value must be empty; this
		/// also switches secure renegotiation on. Once secure, the value must hold the saved client
		/// verify data, followed on the client by the server verify data. For example, with 12-byte
		/// verify data the client expects 25 bytes with a first byte of 24, and the server expects
		/// 13 with 12. Every byte is compared without stopping early.
		/// </summary>
		private void CheckRenegotiationInfo(TlsConnectionEnd end) {
			bool isClient = end == TlsConnectionEnd.Client;
			string side = (isClient ? global::gp.he (11434) : global::gp.he (55980));
			byte[] info = (isClient ? serverHello.xtecm() : clientHello.cuxyq());
			// A missing value is fatal only once renegotiation has already been made secure;
			// otherwise it is only logged.
			if (info == null) {
				if (secureRenegotiation) {
					wfpwv(jvmqm.rxwii, global::gp.he (50039), new object[1] { side });
					throw new rgezs(xyjpo.mvoxh, qgxwh.bdaka, global::gp.he (49323), null);
				}
				wfpwv(jvmqm.bgcbw, global::gp.he (49289), new object[1] { side });
			}
			else {
				int length = info.Length - 1;
				if (length < 0 || info[0] != length) {
					wfpwv(jvmqm.rxwii, global::gp.he (49400), new object[1] { side });
					throw new rgezs(xyjpo.mvoxh, qgxwh.clopf, global::gp.he (49323), null);
				}
				if (!secureRenegotiation) {
					if (handshakeDone) {
						wfpwv(jvmqm.rxwii, global::gp.he (49360), new object[1] { side });
						throw new rgezs(xyjpo.mvoxh, qgxwh.bdaka, global::gp.he (49323), null);
					}
					secureRenegotiation = true;
					if (length != 0) {
						wfpwv(jvmqm.rxwii, global::gp.he (49278), new object[1] { side });
						throw new rgezs(xyjpo.mvoxh, qgxwh.bdaka, global::gp.he (49323), null);
					}
					wfpwv(jvmqm.bgcbw, global::gp.he (49243), new object[1] { side });
				}
				else {
					bool matches = false;
					if (length == clientVerifyData.Length + (isClient ? serverVerifyData.Length : 0)) {
						matches = true;
						int position = 1;
						for (int i = 0; i < clientVerifyData.Length; i++) {
							matches &= info[position] == clientVerifyData[i];
							position++;
						}
						if (isClient) {
							for (int i = 0; i < serverVerifyData.Length; i++) {
								matches &= info[position] == serverVerifyData[i];
								position++;
							}
						}
					}
					if (!matches) {
						wfpwv(jvmqm.rxwii, global::gp.he (49586), new object[1] { side });
						throw new rgezs(xyjpo.mvoxh, qgxwh.bdaka, global::gp.he (49323), null);
					}
					vgzpd(jvmqm.bgcbw, global::gp.he (49641));
				}
			}
		}

		/// <summary>
		/// Checks whether the peer's hello supports the extended master secret. Losing it after it
		/// was in use is fatal. Gaining it is allowed only on a first, non-resumed handshake, after
		/// which useExtendedMasterSecret stays true.
		/// </summary>
		private void CheckExtendedMasterSecret(TlsConnectionEnd end, bool resuming) {
			bool isClient = end == TlsConnectionEnd.Client;
			string side = (isClient ? global::gp.he (11434) : global::gp.he (55980));
			bool supported = isClient ? serverHello.ulpey() : clientHello.ddqxu();
			if (!supported) {
				if (useExtendedMasterSecret) {
					wfpwv(jvmqm.rxwii, global::gp.he (49498), new object[1] { side });
					throw new rgezs(xyjpo.mvoxh, qgxwh.bdaka, global::gp.he (49426), null);
				}
				wfpwv(jvmqm.bgcbw, global::gp.he (50942), new object[1] { side });
				return;
			}
			if (!useExtendedMasterSecret) {
				if (handshakeDone || resuming) {
					wfpwv(jvmqm.rxwii, global::gp.he (49610), new object[1] { side });
					throw new rgezs(xyjpo.mvoxh, qgxwh.bdaka, global::gp.he (49426), null);
				}
				useExtendedMasterSecret = true;
			}
			vgzpd(jvmqm.bgcbw, global::gp.he (49535));
		}

		protected override async Task wunzl(byte[] buffer, int offset, int count) {
			// An alert record is two bytes, read here from offset and offset + 1.
			lxlsj alert = new lxlsj(buffer[offset], buffer[offset + 1]);
			wfpwv(alert.bjinm ? jvmqm.rxngg : jvmqm.bgcbw, global::gp.he (51145), new object[1] { alert });
			socket.rcvpm(TlsDebugEventType.Alert, jhofo.bkevw, colsb.qgxsj, buffer, offset, count);
			// An alert with description 100 is fatal while kzwlf equals oqbte, and any alert with
			// level 2 is fatal. A description of 0 is answered through ayqpm(1, 0, false); other
			// warnings are only logged.
			if (alert.ilkuz == 100 && kzwlf == ewlhv.oqbte) {
				throw new rgezs(true, global::gp.he (51163));
			}
			if (alert.btaol == 2) {
				throw new rgezs(true, rgezs.qlixc((qgxwh)alert.ilkuz, true));
			}
			if (alert.ilkuz == 0) {
				await ayqpm(1, alert.ilkuz, false).ConfigureAwait(false);
			}
		}

		private void AppendHandshakeMessage(byte[] buffer, int offset, int count) {
			handshakeMessages.Write(buffer, offset, count);
		}

		/// <summary>
		/// Serializes the message and sends it as a record of its own hplbl type. Messages of type
		/// vtlsm or sbcci are first passed through vpnru.ccvlg. Only vtlsm messages other than
		/// wejnm are appended to the transcript, so a sent Finished is recorded before the peer's
		/// Finished is checked.
		/// </summary>
		private async Task SendMessage(acrum message) {
			byte[] data = message.lqled();
			bool flag = message.hplbl == ssyyk.sbcci;
			if (message.hplbl == ssyyk.vtlsm || flag) {
				vpnru.ccvlg(ref iwjgk, message, jdbea.itxch);
				if (!(message is wejnm) && !flag) {
					AppendHandshakeMessage(data, 0, data.Length);
				}
			}
			await zdezi(message.hplbl, data, 0, data.Length).ConfigureAwait(false);
		}

		/// <summary>
		/// Starts a negotiation once zllfa agrees. The client builds a fresh transcript and hello
		/// from settings and any cached session. The server prepares settings through xbnqv and, if
		/// a handshake is already done, sends a wejnm message to prompt the peer.
		/// Renegotiation-info and extended-master-secret flags come from the computed parameters.
		/// </summary>
		protected override async Task nxrfk() {
			bool clientHelloSent = false;
			if (!await zllfa().ConfigureAwait(false)) {
				return;
			}
			qluwu parameters = CreateHelloParameters(jdbea, handshakeDone, bgstp, renegotiationInfoOffered, extendedMasterSecretOffered, clientHello != null);
			wfpwv(jvmqm.bgcbw, global::gp.he (50776), new object[1] { jdbea.bcsnm() });
			wfpwv(jvmqm.bgcbw, global::gp.he (51128), new object[1] { parameters.brujf });
			renegotiationInfoOffered = parameters.cixij;
			extendedMasterSecretOffered = parameters.rnugn;
			if (jdbea.itxch == TlsConnectionEnd.Client) {
				handshakeMessages = new MemoryStream();
				byte[] sessionId = null;
				session = jdbea.ujtpk;
				// A cached session supplies client certificates and the extended-master-secret
				// flag even when renegotiating. The local sessionId only decides what is logged;
				// the id put into the hello comes from GetResumableSessionId inside ppktg.
				if (session != null) {
					if (!handshakeDone) {
						sessionId = session.bevgg;
					}
					clientCertificates = session.jhlao;
					extendedMasterSecretOffered = useExtendedMasterSecret = session.fsamh;
				}
				clientHello = ppktg(jdbea, false, parameters, targetHost, secureRenegotiation, extendedMasterSecretOffered, clientVerifyData);
				bgstp = clientHello.wdybh;
				signatureAlgorithms = clientHello.vozez();
				if (sessionId != null) {
					vgzpd(jvmqm.rxngg, global::gp.he (51099));
					yiqcu(jvmqm.Verbose, global::gp.he (51197), sessionId, 0, sessionId.Length);
				}
				await SendMessage(clientHello).ConfigureAwait(false);
				clientHelloSent = true;
			}
			else {
				jdbea.xbnqv();
				if (handshakeDone) {
					await SendMessage(new wejnm()).ConfigureAwait(false);
				}
			}
			socket.qnhjx(TlsDebugEventType.Negotiating, jhofo.ubgif, colsb.qgxsj);
			// The ClientHello debug event is suppressed when nlfkp is set.
			clientHelloSent = clientHelloSent && !jdbea.nlfkp;
			if (clientHelloSent) {
				socket.vvare(TlsDebugEventType.ClientHello, jhofo.njair, colsb.nfgtd, clientHello);
			}
			await ynjaq().ConfigureAwait(false);
		}

		/// <summary>
		/// Takes the highest version allowed by the protocol flags, checked in a fixed order, and
		/// narrows the suite set with the mask belonging to that version. An empty suite set is
		/// fatal. When renegotiating, the version is pinned to the negotiated one and the passed
		/// flags are kept. Otherwise renegotiation-info follows flag jidfn and the extended master
		/// secret follows epito.
		/// </summary>
		private static qluwu CreateHelloParameters(pkoeo settings, bool renegotiating, int? negotiatedVersion, bool renegotiationInfo, bool extendedMasterSecret, bool hasClientHello) {
			hbwcn suites = settings.bcsnm();
			srecq protocols = settings.aihnm();
			gmdab version;
			if (((int)protocols & 8) != 0) {
				version = gmdab.ypjjo;
			}
			else if ((protocols & srecq.brdlu) != 0) {
				version = gmdab.vzybz;
				suites &= (hbwcn)(-873694768238952449L);
			}
			else if ((protocols & srecq.urlqo) != 0) {
				version = gmdab.zdati;
				suites &= (hbwcn)(-873694768238952449L);
			}
			else if ((protocols & srecq.tnvsb) != 0) {
				version = gmdab.lhopm;
				suites &= hbwcn.xyzaf | hbwcn.nrgnd | hbwcn.epfzk | hbwcn.tehse | hbwcn.jbmlu | hbwcn.yzual | hbwcn.yokff | hbwcn.vckfw | hbwcn.gmwec | hbwcn.vdogb | hbwcn.uyoto | hbwcn.fxhwf;
			}
			else {
				throw new rgezs(qgxwh.ProtocolVersion, global::gp.he (50735));
			}
			if ((long)suites == 0L) {
				throw new rgezs(xyjpo.mvoxh, qgxwh.bdaka, global::gp.he (50710), null);
			}
			if (renegotiating) {
				// negotiatedVersion must have a value when renegotiating, because Value is read
				// without a check.
				version = (gmdab)negotiatedVersion.Value;
			}
			else {
				renegotiationInfo = (settings.yfhae & tuagy.jidfn) == 0;
				extendedMasterSecret = settings.epito();
			}
			return new qluwu(suites, version, protocols, renegotiationInfo, extendedMasterSecret, hasClientHello);
		}

		/// <summary>
		/// Builds a ClientHello from settings. When nlfkp is set and the parameters lack ehvuw, the
		/// hello comes from rcjor.ruife instead. Only non-renegotiating hellos get the yiing.eywdw
		/// protocol extension, the status request extension, and the hrafq extensions for version
		/// ypjjo.
		/// </summary>
		internal static naqzj ppktg(pkoeo settings, bool renegotiating, qluwu parameters = null, string hostName = null, bool secureRenegotiation = false, bool extendedMasterSecret = false, byte[] verifyData = null) {
			if (settings.nlfkp && parameters != null && !parameters.ehvuw) {
				return rcjor.ruife(settings.bcnjb.zcagx);
			}
			if (parameters == null) {
				parameters = CreateHelloParameters(settings, false, null, false, false, false);
			}
			snwfy extensions = new snwfy();
			hbwcn suites = parameters.brujf;
			gmdab version = parameters.wmhtx;
			if (parameters.rnugn && (int)version >= 769) {
				yiing.ssxpb(extensions);
			}
			bool signalRenegotiation = false;
			// Renegotiation-info is sent as an extension carrying the verify data when flag nocvl
			// is clear and either renegotiation is secure or the version is at least 771.
			// Otherwise it is only signalled through the hello constructor.
			if (parameters.cixij) {
				if ((settings.yfhae & tuagy.nocvl) == 0 && (secureRenegotiation || (int)version >= 771)) {
					yiing.wnjlq(extensions, verifyData, null);
				}
				else {
					signalRenegotiation = true;
				}
			}
			// If the listed suite group is offered but yiing.ulhhu cannot add its extension, the
			// mask removes those suites from the offer.
			if ((suites & (hbwcn.hovtv | hbwcn.yfyan | hbwcn.zmkxi | hbwcn.djniz | hbwcn.swytu | hbwcn.cbdxy | hbwcn.ovqnw | hbwcn.uxeos | hbwcn.batcj | hbwcn.pjyha | hbwcn.fqjma | hbwcn.tknri | hbwcn.sooxr | hbwcn.anccl | hbwcn.ywnck | hbwcn.zhlwr | hbwcn.tuzib | hbwcn.alctz)) != 0 && !yiing.ulhhu(extensions, parameters.wmhtx, settings)) {
				suites &= (hbwcn)(-296960497402511361L);
			}
			if (!renegotiating && version == gmdab.ypjjo) {
				yiing.hrafq(extensions, settings, suites);
			}
			string[] protocols = settings.zmysf();
			if (!renegotiating) {
				yiing.eywdw(extensions, protocols);
				if (settings.uzsfg && (int)version >= 771) {
					yiing.uzfsa(extensions);
				}
			}
			// Flag dewhu suppresses the host name in the hello.
			string requestedName = (hostName == null || (settings.yfhae & tuagy.dewhu) != 0) ? null : hostName;
			byte[] sessionId = GetResumableSessionId(settings);
			return new naqzj(version, suites, signalRenegotiation, settings, sessionId, requestedName, extensions.xneiw(), renegotiating);
		}

		/// <summary>
		/// Offers the cached session's id unless the session reports kbaak; with no cached session
		/// nothing is offered.
		/// </summary>
		private static byte[] GetResumableSessionId(pkoeo settings) {
			uurjx cachedSession = settings.ujtpk;
			if (cachedSession == null || cachedSession.kbaak) {
				return null;
			}
			return cachedSession.bevgg;
		}

		public Task<int> jdkju() {
			return bakru.gsndt<int>(nqmgi);
		}

		public string eyheb => global::gp.he (50763);
	}
}
