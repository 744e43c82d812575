/*
 * Runs both ends of a TLS handshake on top of a record layer from the base class. izmrv parses
 * each incoming handshake record and sends it to the client or server handler. fuobj opens a
 * negotiation, and CreateOptions and eakud choose the offered version, cipher suites and
 * extensions. The handshake bytes sent and received collect in _handshakeMessages, so Finished
 * verify data, the extended master secret and CertificateVerify signatures cover one transcript on
 * both ends. Fields such as _clientHello, _serverHello, _cipher and _securityParameters are set as
 * messages arrive and read by later ones, so the peer's messages must come in handshake order. On
 * a good Finished the connection is marked negotiated, and its verify data is kept for
 * renegotiation checks.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace axqwa
{
	internal class ctube : ahqwf, iijso
	{
		/// <summary>
		/// Returned unchanged by kosia.
		/// </summary>
		private const string HandshakeName = "TlsHandshake";

		/// <summary>
		/// Integer wire versions compared with the version fields of hello messages. 0x0301 is TLS
		/// 1.0 and 0x0303 is TLS 1.2, so a test such as "&gt;= Tls12Version" also admits any higher
		/// number.
		/// </summary>
		private const int Tls10Version = 0x0301;
		private const int Tls12Version = 0x0303;

		/// <summary>
		/// Marker used when the server sends no leaf certificate, so the key-algorithm match in the
		/// Certificate handler cannot succeed and the certificate is rejected.
		/// </summary>
		private const KeyAlgorithm UnknownKeyAlgorithm = unchecked((KeyAlgorithm)(-1));

		/// <summary>
		/// Raw 64-bit masks combined with &amp; into a suite set. CreateOptions applies the first
		/// when the best enabled version is TLS 1.1 or 1.0, and eakud applies the second when
		/// xikcl.pdkyh returns false. Changing what they keep means recomputing the number.
		/// </summary>
		private const TlsCipherSuite Tls12OnlySuitesRemoved = unchecked((TlsCipherSuite)(-873694768238952449L));
		private const TlsCipherSuite EcdheSuitesRemoved = unchecked((TlsCipherSuite)(-296960497402511361L));

		/// <summary>
		/// Keep-mask applied in CreateOptions when SSL 3.0 is the highest enabled version. Suites
		/// outside this list are dropped from the offer.
		/// </summary>
		private const TlsCipherSuite Ssl30Suites =
			TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | TlsCipherSuite.RSA_WITH_RC4_128_MD5 | TlsCipherSuite.RSA_WITH_RC4_128_SHA |
			TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.RSA_WITH_DES_CBC_SHA |
			TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA |
			TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;

		/// <summary>
		/// Tested against the offered suites in eakud. Only when at least one of these is present
		/// is xikcl.pdkyh consulted, and it can strip them again.
		/// </summary>
		private const TlsCipherSuite EcdheSuites =
			TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 |
			TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA |
			TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 |
			TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA |
			TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
			TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;

		/// <summary>
		/// Used only in fuobj, to log a debug hint when any of these suites is among the applicable
		/// ones.
		/// </summary>
		private const TlsCipherSuite EphemeralDiffieHellmanSuites =
			TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA |
			TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA |
			TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA | TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA |
			TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA |
			TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 |
			TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
			TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 |
			TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA |
			TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA | TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256 |
			TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA | TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;

		/// <summary>
		/// Used only in fuobj for a similar debug hint about AES/GCM suites.
		/// </summary>
		private const TlsCipherSuite GcmSuites =
			TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 |
			TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 |
			TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
			TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384;

		/// <summary>
		/// Kept alongside the base class so debug events (fcuhs, cxpny, uqlli) can be raised and
		/// hcvmz can be handed to the certificate verifier and the request handler.
		/// </summary>
		private ihvjf _channel;

		/// <summary>
		/// In-progress handshake data
		/// </summary>
		private MemoryStream _handshakeMessages;

		/// <summary>
		/// Created on the server when ClientKeyExchange arrives, on the client at ServerHelloDone,
		/// and on either side when a session is resumed. esvhf on it computes every Finished verify
		/// data.
		/// </summary>
		private yaxbe _securityParameters;
		/// <summary>
		/// Set per hello. In a resumed handshake the server sends ChangeCipherSpec and Finished
		/// right after ServerHello and the client answers. In a full handshake the client's
		/// Finished comes first.
		/// </summary>
		private bool _resuming;
		/// <summary>
		/// On the server it holds the cached session being resumed, or null. On the client it
		/// starts as TlsParameters.Session and is dropped when the server declines resumption.
		/// bunok fills it lazily.
		/// </summary>
		private TlsSession _session;

		/// <summary>
		/// Indicates that a negotiation has already completed.
		/// </summary>
		private bool _negotiated;

		/// <summary>
		/// The first flag says the extended master secret extension is offered and checked. The
		/// second says it is in force. Once it is in force, a later hello without it fails in
		/// CheckExtendedMasterSecret.
		/// </summary>
		private bool _offerExtendedMasterSecret;
		private bool _extendedMasterSecret;
		/// <summary>
		/// Copied from the options in fuobj. When false, CheckRenegotiationInfo is not called for
		/// the hellos.
		/// </summary>
		private bool _offerSecureRenegotiation;

		/// <summary>
		/// Indicates that secure renegotiation is supported by the peer.
		/// </summary>
		private bool _secureRenegotiation;

		/// <summary>
		/// Verify data of the latest Finished in each direction. CheckRenegotiationInfo expects
		/// them back in the next hello's renegotiation info, and xikcl.benuv writes them into the
		/// server's reply.
		/// </summary>
		private byte[] _clientVerifyData;
		private byte[] _serverVerifyData;
		/// <summary>
		/// Set only on the client, to the first Finished verify data of the handshake: the client's
		/// own in a full handshake, the server's when resuming.
		/// </summary>
		private byte[] _channelBinding;
		private jckqu _clientHello;
		private jcugx _serverHello;
		private CertificateChain _serverCertificates;
		private wwwjm _serverKeyExchange;
		private zxblc _certificateRequest;
		private zxzir _serverHelloDone;
		private CertificateChain _clientCertificates;
		/// <summary>
		/// Server side. It is raised when the client sends a certificate with a leaf, cleared by a
		/// verified CertificateVerify, and a client Finished while it is still set is rejected.
		/// </summary>
		private bool _clientVerifyPending;
		private hhfwk _clientKeyExchange;
		/// <summary>
		/// Taken from ClientHello when the negotiated version is TLS 1.2 or higher, otherwise
		/// cvgth&lt;byte&gt;.ikpqp. Used to sign or check ServerKeyExchange and CertificateVerify.
		/// </summary>
		private cvgth<byte> _signatureAlgorithms;
		/// <summary>
		/// Server-side key behind ServerKeyExchange: a temporary RSA key, an ECDH key or a DH key.
		/// It is disposed in the finally block of the ClientKeyExchange handler.
		/// </summary>
		private AsymmetricKeyAlgorithm _ephemeralKey;
		private TlsCipher _cipher;
		private string _applicationProtocol;
		private string _serverName;

		/// <summary>
		/// OCSP stapling response.
		/// </summary>
		private igzxf _certificateStatus;

		/// <summary>
		/// Reads _serverHello directly, so it needs a ServerHello to have been sent or received
		/// first.
		/// </summary>
		public byte[] dlicd
		{
			get { return _serverHello.ivcve; }
		}

		/// <summary>
		/// Returns null until a cipher is chosen and the ServerHello carries a non-empty session
		/// id. After that it returns TlsSession.akibj of that id.
		/// </summary>
		public string bozat
		{
			get
			{
				if (_cipher == null)
					return null;
				if (_serverHello == null)
					return null;
				if (_serverHello.ivcve.Length == 0)
					return null;
				return TlsSession.akibj(_serverHello.ivcve);
			}
		}

		/// <summary>
		/// Uses the same guards as bozat, then builds the TlsSession once from the session id,
		/// _securityParameters.tffzq, both chains and the extended master secret flag. Repeated
		/// calls return the same object until a new hello resets _session.
		/// </summary>
		public TlsSession bunok()
		{
			if (_cipher == null)
				return null;
			if (_serverHello == null)
				return null;
			if (_serverHello.ivcve.Length == 0)
				return null;
			if (_session == null)
				_session = new TlsSession(_serverHello.ivcve, _securityParameters.tffzq, _serverCertificates, _clientCertificates, _extendedMasterSecret);
			return _session;
		}

		/// <summary>
		/// Null on the server side, which never assigns it.
		/// </summary>
		public byte[] btqbb
		{
			get { return _channelBinding; }
		}

		/// <summary>
		/// Null until the first negotiation completes. After that it returns _cipher as it stands,
		/// and a renegotiating hello replaces that value.
		/// </summary>
		public TlsCipher jerys
		{
			get
			{
				if (!_negotiated)
					return null;
				return _cipher;
			}
		}

		public string qlhxj
		{
			get { return _applicationProtocol; }
		}

		public CertificateChain ntkpt
		{
			get { return _serverCertificates; }
		}

		public CertificateChain xpmjz
		{
			get { return _clientCertificates; }
		}

		public string kosia
		{
			get { return HandshakeName; }
		}

		/// <summary>
		/// A CommonName in the parameters overrides serverName, both for server certificate
		/// verification and for the SNI name in ClientHello.
		/// </summary>
		public ctube(ihvjf channel, ldqbu transport, TlsParameters parameters, string serverName) : base(channel, transport, parameters)
		{
			_channel = channel;
			_serverName = parameters.CommonName ?? serverName;
		}

		/// <summary>
		/// Passes the chain and any stapled OCSP status to xikcl.gmsgd, then asks the configured
		/// verifier. Any exception from either is wrapped in a TlsException. Any result other than
		/// Accept throws with text from CertificateVerifier. commonName is null when client
		/// certificates are checked.
		/// </summary>
		private void VerifyCertificate(string commonName, string side, CertificateChain chain)
		{
			TlsCertificateAcceptance acceptance;
			try
			{
				if (chain.Count > 0)
					nadxi(LogLevel.Debug, "Verifying {0} certificate ('{1}').", new object[] { side, chain[0].GetSubjectName() });
				xikcl.gmsgd(chain, _certificateStatus);
				acceptance = isdga.CertificateVerifier.Verify(_channel.hcvmz, commonName, chain);
			}
			catch (Exception ex)
			{
				nadxi(LogLevel.Debug, "Certificate verification failed: {0}", new object[] { ex });
				throw new TlsException("An exception occurred in certificate verifier.", ex);
			}

			nadxi(LogLevel.Debug, "Certificate verification result: {0}", new object[] { acceptance });
			if (acceptance != TlsCertificateAcceptance.Accept)
			{
				string detail = CertificateVerifier.ubgqi(acceptance, side, chain, commonName);
				throw new TlsException(CertificateVerifier.caivc(acceptance, (TlsProtocol)_serverHello.bopcf), detail);
			}
		}

		/// <summary>
		/// Parses with wzkba and the current cipher. A null result means an unknown message type
		/// and fails with UnexpectedMessage. Otherwise the message goes to the handler for the
		/// local end.
		/// </summary>
		protected override async Task izmrv(byte[] buffer, int offset, int count)
		{
			dckum message = dckum.ghtoy(buffer, offset, count, wzkba, _cipher);
			if (message == null)
				throw new TlsException(hlvnv.UnexpectedMessage, "Received unknown handshake message.");

			if (isdga.Entity == TlsConnectionEnd.Client)
				await HandleAsClientAsync(buffer, offset, count, message).ConfigureAwait(false);
			else
				await HandleAsServerAsync(buffer, offset, count, message).ConfigureAwait(false);
		}

		/// <summary>
		/// Works in two passes: the first switch decides how the raw bytes enter the transcript,
		/// and the second acts on the message.
		/// </summary>
		private async Task HandleAsServerAsync(byte[] buffer, int offset, int count, dckum message)
		{
			byte[] handshakeData = null;

			// Called before the transcript is touched, so if it throws, the message is neither
			// recorded nor handled.
			qwwmd.rhcrd(ref hccpk, message, isdga.Entity);
			switch (message.ugmhm)
			{
				// The snapshot is taken before appending because the client's signature covers the
				// messages up to, but not including, CertificateVerify itself. It is checked at
				// the qprlb call below.
				case HandshakeType.CertificateVerify:
					handshakeData = _handshakeMessages.ToArray();
					AppendHandshakeData(buffer, offset, count);
					break;
				// Each ClientHello starts a fresh transcript, so a renegotiation does not carry
				// the bytes of earlier handshakes.
				case HandshakeType.ClientHello:
					_handshakeMessages = new MemoryStream();
					AppendHandshakeData(buffer, offset, count);
					break;
				// HelloRequest never enters the transcript. The client's Finished is appended
				// later, after its own verify data is checked, because the server's Finished must
				// cover it.
				case HandshakeType.HelloRequest:
				case HandshakeType.Finished:
					break;
				default:
					AppendHandshakeData(buffer, offset, count);
					break;
			}

			switch (message.ugmhm)
			{
				case HandshakeType.HelloRequest:
					_channel.fcuhs(TlsDebugEventType.HelloRequest, vzcmt.wjuhi, sbgpy.trhtj, buffer, offset, count);
					break;

				case HandshakeType.ClientHello:
				{
					if (!isdga.hdsey)
						_channel.fcuhs(TlsDebugEventType.ClientHello, vzcmt.wjuhi, sbgpy.trhtj, buffer, offset, count);

					// Refuses a renegotiating ClientHello when renegotiation is disabled, when
					// client renegotiation is not allowed and bifyc is false, or when secure
					// renegotiation is required but not established. In those cases the hello is
					// dropped.
					if (_negotiated
						&& ((isdga.Options & TlsOptions.DisableRenegotiation) != 0
							|| ((isdga.Options & TlsOptions.AllowClientRenegotiation) == 0 && !bifyc)
							|| ((isdga.Options & TlsOptions.RequireSecureRenegotiation) != 0 && !_secureRenegotiation)))
					{
						// 100 is the same alert code that nwnmr treats as a rejected
						// renegotiation.
						await irjxp(1, 100, true).ConfigureAwait(false);
						break;
					}

					// Per-hello state is reset here so nothing from a previous handshake leaks
					// into this one.
					_clientHello = (jckqu)message;
					uctcp sessionCache = isdga.ewvbu();
					byte[] sessionId = null;
					_session = null;
					_resuming = false;
					_clientVerifyPending = false;
					// A cache lookup happens only when a cache exists and the client offered a
					// non-empty session id. On a miss the handshake continues as a full one.
					if (sessionCache != null && _clientHello.stfqk.Length != 0)
					{
						TlsSession cached = sessionCache.qorxy(_clientHello.stfqk);
						if (cached != null)
						{
							_session = cached;
							_resuming = true;
							// A resumed session keeps the extended master secret setting it was
							// created with, and CheckExtendedMasterSecret then enforces it.
							_offerExtendedMasterSecret = _extendedMasterSecret = cached.wvnve;
							sessionId = _session.jlfxr;
							_channel.uqlli(TlsDebugEventType.ResumingCachedSession, vzcmt.wwlgw, sbgpy.hokro);
						}
					}

					// A new 32-byte random id is registered with a null session. The Finished
					// handler replaces that entry with the real session once the full handshake
					// completes.
					if (sessionId == null)
					{
						sessionId = CryptoHelper.GetRandomBytes(32);
						if (sessionCache != null)
							sessionCache.hdbce(sessionId, null);
					}

					ahifc extensions = new ahifc();
					// On renegotiation, CheckRenegotiationInfo throws if the client's info is
					// missing or wrong. If secure renegotiation is in force, the reply carries
					// both verify data values.
					if (_offerSecureRenegotiation)
					{
						CheckRenegotiationInfo(TlsConnectionEnd.Server);
						if (_secureRenegotiation)
							xikcl.benuv(extensions, _clientVerifyData, _serverVerifyData);
					}

					// The extension is answered only when the client's version is at least 0x0301,
					// so SSL 3.0 hellos skip it.
					if (_offerExtendedMasterSecret && _clientHello.qxarx >= Tls10Version)
					{
						CheckExtendedMasterSecret(TlsConnectionEnd.Server, _resuming);
						if (_extendedMasterSecret)
							xikcl.itjjz(extensions);
					}

					// The requested host name, the ALPN list and the configured chains go to
					// drayx, which fills the selection. The selection then supplies ssdxv for
					// ddrvc and wdmot as the chosen application protocol.
					string requestedServerName = _clientHello.xcdvb();
					agoon<string> protocols = _clientHello.ivnyu();
					vhqmg selection = new vhqmg(requestedServerName, protocols, (cvgth<CertificateChain>)isdga.txdug, true);
					isdga.drayx(selection);
					isdga.ddrvc(selection.ssdxv);
					_applicationProtocol = selection.wdmot;
					xikcl.eckqq(extensions, _applicationProtocol);

					CertificateChain serverChain;
					// The ServerHello constructor picks both the cipher and the server chain as
					// out values. The rest of this case reads them.
					_serverHello = new jcugx(isdga, selection, _clientHello, sessionId, extensions.ethvf(), out _cipher, out serverChain);
					uirgi = _serverHello.bopcf;
					// Example: a ServerHello at 0x0303 uses the client's signature algorithm list,
					// while one at 0x0301 falls back to ikpqp.
					if (uirgi >= Tls12Version)
						_signatureAlgorithms = _clientHello.pmxpx();
					else
						_signatureAlgorithms = cvgth<byte>.ikpqp;

					await SendMessageAsync(_serverHello).ConfigureAwait(false);
					_channel.cxpny(TlsDebugEventType.ServerHello, vzcmt.qabxl, sbgpy.trhtj, _serverHello);
					await inlei().ConfigureAwait(false);

					// Abbreviated handshake: no certificate or key exchange is sent. Keys come
					// from the cached session's tffzq. The server sends ChangeCipherSpec and
					// Finished at once, and the client's Finished is checked later without another
					// reply.
					if (_resuming)
					{
						_serverCertificates = _session.lggwb;
						_clientCertificates = _session.yqdct;
						_securityParameters = new yaxbe(_cipher, TlsConnectionEnd.Server, _clientHello.deybm, _serverHello.cxewx);
						_securityParameters.tffzq = _session.nterk;
						_securityParameters.aohbp();
						abacr = _securityParameters.qpooe;
						efoil = _securityParameters.mjgel;

						ksstb changeCipherSpec = ksstb.opqgu;
						await SendMessageAsync(changeCipherSpec).ConfigureAwait(false);
						_channel.cxpny(TlsDebugEventType.ChangeCipherSpec, vzcmt.qabxl, sbgpy.trhtj, changeCipherSpec);
						await inlei().ConfigureAwait(false);

						// Covers only ClientHello and ServerHello here, since nothing else has
						// been appended in a resumed handshake.
						byte[] serverVerifyData = _securityParameters.esvhf(_handshakeMessages, TlsConnectionEnd.Server);
						_serverVerifyData = serverVerifyData;
						ndmat finished = new ndmat(serverVerifyData);
						_channel.cxpny(TlsDebugEventType.Finished, vzcmt.qabxl, sbgpy.trhtj, finished);
						await SendMessageAsync(finished).ConfigureAwait(false);
						await inlei().ConfigureAwait(false);
						break;
					}

					TlsKeyExchangeAlgorithm keyExchange = _cipher.KeyExchangeAlgorithm;
					// Anonymous DH sends no Certificate message. serverChain is not read on that
					// path.
					if (keyExchange != TlsKeyExchangeAlgorithm.DH_anon)
					{
						_serverCertificates = serverChain;
						yvotd certificateMessage = new yvotd(serverChain, isdga);
						await SendMessageAsync(certificateMessage).ConfigureAwait(false);
						_channel.cxpny(TlsDebugEventType.Certificate, vzcmt.qabxl, sbgpy.trhtj, certificateMessage);
						await inlei().ConfigureAwait(false);
					}

					_ephemeralKey = null;
					// Plain RSA needs a ServerKeyExchange only for an exportable cipher whose
					// certificate key exceeds wbkws. For example, if wbkws were 512, a 2048-bit
					// certificate would force the temporary key from TemporaryRSAParameters.
					if (keyExchange == TlsKeyExchangeAlgorithm.RSA)
					{
						if (_cipher.Exportable && serverChain[0].GetKeySize() > _cipher.wbkws)
						{
							_ephemeralKey = new AsymmetricKeyAlgorithm();
							_ephemeralKey.ImportKey(isdga.TemporaryRSAParameters);
							System.Security.Cryptography.RSAParameters temporaryKey = _ephemeralKey.GetPublicKey().GetRSAParameters();
							_serverKeyExchange = new wwwjm(serverChain[0], temporaryKey, _clientHello.deybm, _serverHello.cxewx, wzkba);
						}
					}
					else if (keyExchange == TlsKeyExchangeAlgorithm.ECDHE_RSA || keyExchange == TlsKeyExchangeAlgorithm.ECDHE_ECDSA)
					{
						// A default curve value means no curve was agreed in ServerHello, so the
						// handshake fails.
						qzwrk curve = _serverHello.udbmy.GetValueOrDefault();
						if (curve == default(qzwrk))
							throw new TlsException(hlvnv.HandshakeFailure, "Unexpected algorithm.");

						TlsEllipticCurve ellipticCurve;
						string curveId;
						string curveName;
						int curveSize;
						xikcl.uybnm(curve, out ellipticCurve, out curveId, out curveName, out curveSize);
						nadxi(LogLevel.Debug, "Using ephemeral ECDH public key exchange with {0}.", new object[] { curveName });
						_ephemeralKey = new AsymmetricKeyAlgorithm();
						_ephemeralKey.GenerateKey(AsymmetricKeyAlgorithmId.ECDH, curveId);
						_serverKeyExchange = new wwwjm(serverChain[0], _signatureAlgorithms, curve, _ephemeralKey.fwqyr(), _clientHello.deybm, _serverHello.cxewx, wzkba);
					}
					else
					{
						// DHE and DH_anon both land here. P and G are cloned so the message and
						// key get their own arrays, not the ones in the parameters. Y comes from
						// GetPublicValue, so it has the prime's byte length.
						_ephemeralKey = new AsymmetricKeyAlgorithm();
						DiffieHellmanParameters dhParameters = default(DiffieHellmanParameters);
						dhParameters.P = (byte[])isdga.EphemeralDiffieHellmanParameters.P.Clone();
						dhParameters.G = (byte[])isdga.EphemeralDiffieHellmanParameters.G.Clone();
						_ephemeralKey.ImportKey(dhParameters);
						dhParameters.Y = GetPublicValue(_ephemeralKey);
						if (_cipher.KeyExchangeAlgorithm != TlsKeyExchangeAlgorithm.DH_anon)
							_serverKeyExchange = new wwwjm(serverChain[0], _signatureAlgorithms, dhParameters, _clientHello.deybm, _serverHello.cxewx, wzkba);
						else
							_serverKeyExchange = new wwwjm(dhParameters);
					}

					// This stays unassigned here in the RSA case without a temporary key. In that
					// case no ServerKeyExchange is sent.
					if (_serverKeyExchange != null)
					{
						await SendMessageAsync(_serverKeyExchange).ConfigureAwait(false);
						_channel.cxpny(TlsDebugEventType.ServerKeyExchange, vzcmt.qabxl, sbgpy.trhtj, _serverKeyExchange);
						await inlei().ConfigureAwait(false);
					}

					// A CertificateRequest goes out for any non-default certificate policy. A
					// later client Certificate is accepted only under the same condition.
					if (isdga.CertificatePolicy != default(TlsCertificatePolicy))
					{
						zxblc request = new zxblc(isdga.lfogp(), wzkba);
						await SendMessageAsync(request).ConfigureAwait(false);
						_channel.cxpny(TlsDebugEventType.CertificateRequest, vzcmt.qabxl, sbgpy.trhtj, request);
						await inlei().ConfigureAwait(false);
					}

					// Ends the server's flight. The next expected messages are the client's
					// Certificate, ClientKeyExchange, CertificateVerify and Finished.
					_serverHelloDone = new zxzir();
					await SendMessageAsync(_serverHelloDone).ConfigureAwait(false);
					_channel.cxpny(TlsDebugEventType.ServerHelloDone, vzcmt.qabxl, sbgpy.trhtj, _serverHelloDone);
					await inlei().ConfigureAwait(false);
					break;
				}

				// Only servers send ServerHello, so receiving one here is a protocol error.
				case HandshakeType.ServerHello:
					_channel.fcuhs(TlsDebugEventType.ServerHello, vzcmt.wjuhi, sbgpy.trhtj, buffer, offset, count);
					throw new TlsException(hlvnv.UnexpectedMessage, kmhqr.zqksg("Received {0} from a client.", "ServerHello"));

				case HandshakeType.Certificate:
				{
					yvotd certificateMessage = (yvotd)message;
					_channel.fcuhs(TlsDebugEventType.Certificate, vzcmt.wjuhi, sbgpy.trhtj, buffer, offset, count);
					// A client certificate without a prior request is refused with
					// UnexpectedMessage.
					if (isdga.CertificatePolicy == default(TlsCertificatePolicy))
						throw new TlsException(hlvnv.UnexpectedMessage);
					_clientCertificates = certificateMessage.dalxs();
					// A verify is owed only when a leaf certificate is present. An empty
					// Certificate message leaves it false.
					_clientVerifyPending = _clientCertificates != null && _clientCertificates.LeafCertificate != null;
					break;
				}

				case HandshakeType.ClientKeyExchange:
				{
					try
					{
						_clientKeyExchange = (hhfwk)message;
						_channel.fcuhs(TlsDebugEventType.ClientKeyExchange, vzcmt.wjuhi, sbgpy.trhtj, buffer, offset, count);
						// Under RequireClientCertificate, reaching key exchange with no client
						// chain fails here, before any secret work.
						if (isdga.CertificatePolicy == TlsCertificatePolicy.RequireClientCertificate && _clientCertificates == null)
							throw new TlsException(hlvnv.CertificateUnknown);

						xaupr premasterSecret = null;
						byte[] secret = null;
						TlsKeyExchangeAlgorithm keyExchange = _cipher.KeyExchangeAlgorithm;
						// For ECDHE, a null result from vgnpa means the shared secret is obtained
						// through a key material deriver instead of raw bytes. Any exception
						// leaves secret null, and the random fallback below takes over.
						if (keyExchange != TlsKeyExchangeAlgorithm.RSA)
						{
							try
							{
								if (keyExchange == TlsKeyExchangeAlgorithm.ECDHE_RSA || keyExchange == TlsKeyExchangeAlgorithm.ECDHE_ECDSA)
								{
									byte[] clientPublicKey = _clientKeyExchange.eledl(true);
									secret = _ephemeralKey.vgnpa(clientPublicKey);
									if (secret == null)
										premasterSecret = new uxewa(_ephemeralKey.GetKeyMaterialDeriver(clientPublicKey));
								}
								else
								{
									byte[] clientPublicValue = _clientKeyExchange.eledl(false);
									secret = _ephemeralKey.kdkza(clientPublicValue);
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
								// Without a ServerKeyExchange the premaster secret is decrypted
								// with the certificate key. Otherwise it is decrypted with the
								// temporary RSA key, which is then disposed.
								if (_serverKeyExchange == null)
								{
									_clientKeyExchange.paxwe(_serverHello.bopcf, _serverCertificates.LeafCertificate);
								}
								else
								{
									_clientKeyExchange.vqpve(_serverHello.bopcf, _ephemeralKey);
									_ephemeralKey.Dispose();
								}
								secret = _clientKeyExchange.jygvl;
							}
							catch
							{
								secret = null;
							}

							if (secret != null)
							{
								// A valid RSA premaster secret is exactly 48 bytes, and its first
								// two bytes must equal the client's offered protocol version unless
								// rollback detection is skipped. Any failure is not reported; the
								// secret is wiped and replaced further down by 48 random bytes, so
								// the handshake fails later at Finished instead of revealing which
								// check failed.
								if (secret.Length != 48)
								{
									Array.Clear(secret, 0, secret.Length);
									secret = null;
								}
								else if ((isdga.Options & TlsOptions.SkipRollbackDetection) == 0 && (secret[0] << 8) + secret[1] != _clientHello.qxarx)
								{
									// Example: a ClientHello at 0x0303 needs secret[0] = 0x03 and
									// secret[1] = 0x03, since (3 << 8) + 3 = 0x0303. A secret
									// starting 0x03, 0x01 is wiped here.
									Array.Clear(secret, 0, secret.Length);
									secret = null;
								}
							}
						}

						// Only the ECDHE deriver path sets premasterSecret already. Every other
						// path, including failures, reaches this point with raw bytes or null.
						if (premasterSecret == null)
						{
							if (secret == null)
								secret = CryptoHelper.GetRandomBytes(48);
							premasterSecret = new tvaha(secret);
						}

						// With the extended master secret in force, the transcript handed over
						// already includes this ClientKeyExchange, because the first switch
						// appended it.
						_securityParameters = new yaxbe(_cipher, TlsConnectionEnd.Server, _clientHello.deybm, _serverHello.cxewx);
						_securityParameters.pfaxv(premasterSecret, _extendedMasterSecret ? _handshakeMessages : null);
						_securityParameters.aohbp();
						abacr = _securityParameters.qpooe;
						efoil = _securityParameters.mjgel;
					}
					finally
					{
						// Runs whether derivation succeeded or threw. The ephemeral key is
						// released once its secret has been used.
						if (_ephemeralKey != null)
							_ephemeralKey.Dispose();
						if (_serverCertificates != null)
							_serverCertificates = _serverCertificates.azmus();
					}
					break;
				}

				// Checks the client's signature over the snapshot taken in the first switch, then
				// verifies the chain with no name to match. _clientVerifyPending stays set if
				// either check throws.
				case HandshakeType.CertificateVerify:
				{
					_channel.fcuhs(TlsDebugEventType.CertificateVerify, vzcmt.wjuhi, sbgpy.trhtj, buffer, offset, count);
					sifas certificateVerify = (sifas)message;
					if (_clientCertificates == null)
						throw new TlsException(hlvnv.BadCertificate);

					// Whether the checks pass or throw, the chain from azmus is disposed in the
					// finally block. _clientCertificates itself is not disposed here.
					CertificateChain chain = _clientCertificates.azmus();
					try
					{
						Certificate leaf = chain.LeafCertificate;
						_securityParameters.qprlb(handshakeData, leaf, _signatureAlgorithms, certificateVerify);
						VerifyCertificate(null, "client", chain);
						_clientVerifyPending = false;
					}
					finally
					{
						if (chain != null)
							chain.Dispose();
					}
					break;
				}

				case HandshakeType.Finished:
				{
					ndmat finished = (ndmat)message;
					_channel.fcuhs(TlsDebugEventType.Finished, vzcmt.wjuhi, sbgpy.trhtj, buffer, offset, count);
					if (_clientVerifyPending)
						throw new TlsException(hlvnv.UnexpectedMessage);
					// Finished is refused while abacr is still set or qceuz is jdkpp.mwjuc. The
					// error text treats both states as a missing ChangeCipherSpec.
					if (abacr != null || ReferenceEquals(qceuz, jdkpp.mwjuc))
						throw new TlsException(hlvnv.UnexpectedMessage, "Received Finished, but the preceding ChangeCipherSpec was missing.");

					// Computed before the client's Finished is appended, because the client's
					// verify data covers the messages before it.
					byte[] verifyData = _securityParameters.esvhf(_handshakeMessages, TlsConnectionEnd.Client);
					_clientVerifyData = verifyData;
					if (!vetxa.xxypx((cvgth<byte>)verifyData, (cvgth<byte>)finished.ikqqp))
						throw new TlsException(hlvnv.DecryptError, "Invalid Finished verify data.");

					// In a full handshake the server answers now. When resuming, the server
					// already sent its ChangeCipherSpec and Finished after ServerHello.
					if (!_resuming)
					{
						ksstb changeCipherSpec = ksstb.opqgu;
						await SendMessageAsync(changeCipherSpec).ConfigureAwait(false);
						_channel.cxpny(TlsDebugEventType.ChangeCipherSpec, vzcmt.qabxl, sbgpy.trhtj, changeCipherSpec);
						await inlei().ConfigureAwait(false);

						// Appended first so the server's Finished covers the client's Finished.
						AppendHandshakeData(buffer, offset, count);
						byte[] serverVerifyData = _securityParameters.esvhf(_handshakeMessages, TlsConnectionEnd.Server);
						_serverVerifyData = serverVerifyData;
						ndmat serverFinished = new ndmat(serverVerifyData);
						_channel.cxpny(TlsDebugEventType.Finished, vzcmt.qabxl, sbgpy.trhtj, serverFinished);
						await SendMessageAsync(serverFinished).ConfigureAwait(false);
						await inlei().ConfigureAwait(false);
					}

					// The transcript is dropped. The next ClientHello creates a new one.
					_handshakeMessages = null;
					// True only when the option is not set, the cipher is CBC and the version is
					// at most 0x0301. Example: TLS 1.0 with a CBC suite gives true, and TLS 1.2
					// gives false.
					lagif = (isdga.Options & TlsOptions.DoNotInsertEmptyFragment) == 0 && _cipher.Cbc && !(_serverHello.bopcf > Tls10Version);
					// A full handshake stores its session under the ServerHello session id. This
					// replaces the null entry registered when that id was created.
					if (!_resuming)
					{
						uctcp sessionCache = isdga.ewvbu();
						if (sessionCache != null)
						{
							TlsSession session = new TlsSession(_serverHello.ivcve, _securityParameters.tffzq, _serverCertificates, _clientCertificates, _extendedMasterSecret);
							sessionCache.hdbce(_serverHello.ivcve, session);
						}
					}

					// Set before wnjec runs, so jerys and the renegotiation checks treat the
					// connection as negotiated from here on.
					_negotiated = true;
					await wnjec().ConfigureAwait(false);
					break;
				}

				default:
					_channel.fcuhs(TlsDebugEventType.UnknownHandshakeMessage, vzcmt.wjuhi, sbgpy.hokro, buffer, offset, count);
					break;
			}
		}

		/// <summary>
		/// The client does the same as the server, with one difference: ServerHello is first passed
		/// to nfuif with the ClientHello it answers, before anything is recorded.
		/// </summary>
		private async Task HandleAsClientAsync(byte[] buffer, int offset, int count, dckum message)
		{
			if (message.ugmhm == HandshakeType.ServerHello)
				((jcugx)message).nfuif(_clientHello);

			qwwmd.rhcrd(ref hccpk, message, isdga.Entity);
			switch (message.ugmhm)
			{
				// Received Finished is appended later only when resuming, because the client's
				// Finished must then cover it. In a full handshake the transcript is dropped right
				// after.
				case HandshakeType.HelloRequest:
				case HandshakeType.Finished:
					break;
				default:
					AppendHandshakeData(buffer, offset, count);
					break;
			}

			switch (message.ugmhm)
			{
				case HandshakeType.HelloRequest:
					_channel.fcuhs(TlsDebugEventType.HelloRequest, vzcmt.wjuhi, sbgpy.trhtj, buffer, offset, count);
					// A HelloRequest starts a handshake when none has completed yet. Otherwise it
					// needs renegotiation to be enabled and, if secure renegotiation is required,
					// already established. Anything else gets the code-100 refusal.
					if (!_negotiated
						|| ((isdga.Options & TlsOptions.DisableRenegotiation) == 0
							&& ((isdga.Options & TlsOptions.RequireSecureRenegotiation) == 0 || _secureRenegotiation)))
					{
						await fuobj().ConfigureAwait(false);
					}
					else
					{
						await irjxp(1, 100, true).ConfigureAwait(false);
					}
					break;

				case HandshakeType.ClientHello:
					_channel.fcuhs(TlsDebugEventType.ClientHello, vzcmt.wjuhi, sbgpy.trhtj, buffer, offset, count);
					throw new TlsException(hlvnv.UnexpectedMessage, kmhqr.zqksg("Received {0} from a server.", "ClientHello"));

				case HandshakeType.ServerHello:
				{
					_serverHello = (jcugx)message;
					if (!isdga.hdsey)
					{
						_channel.fcuhs(TlsDebugEventType.ServerHello, vzcmt.wjuhi, sbgpy.trhtj, buffer, offset, count);
						// A version mismatch is only logged here. Whether the version is
						// acceptable is decided by jwued against the enabled versions.
						if (_serverHello.bopcf != _clientHello.qxarx)
						{
							string requested = TlsCipher.ivmdw((TlsProtocol)_clientHello.qxarx);
							nadxi(LogLevel.Info, "Client requested {0}, server is asking for {1}.", new object[] { requested, TlsCipher.ivmdw((TlsProtocol)_serverHello.bopcf) });
						}
					}

					_cipher = _clientHello.jwued(_serverHello, isdga.ojcft());
					nadxi(LogLevel.Info, "Negotiating {0}.", new object[] { _cipher });
					uirgi = _serverHello.bopcf;
					_applicationProtocol = _serverHello.lugcr();
					if (_offerSecureRenegotiation)
						CheckRenegotiationInfo(TlsConnectionEnd.Client);

					// ihzyz is read through Value, so a ServerHello without that value throws
					// here.
					bool resumed = _serverHello.ihzyz.Value;
					if (_offerExtendedMasterSecret)
						CheckExtendedMasterSecret(TlsConnectionEnd.Client, resumed);

					// The server accepted resumption. Keys come from the cached session, and the
					// client now waits for the server's ChangeCipherSpec and Finished.
					if (resumed)
					{
						_channel.uqlli(TlsDebugEventType.ResumingCachedSession, vzcmt.wwlgw, sbgpy.hokro);
						_serverCertificates = _session.lggwb;
						_securityParameters = new yaxbe(_cipher, TlsConnectionEnd.Client, _clientHello.deybm, _serverHello.cxewx);
						_securityParameters.tffzq = _session.nterk;
						_securityParameters.aohbp();
						abacr = _securityParameters.qpooe;
						efoil = _securityParameters.mjgel;
						_resuming = true;
					}
					else
					{
						// A full handshake discards the offered session, so bunok builds a new one
						// later.
						_resuming = false;
						_session = null;
					}
					break;
				}

				case HandshakeType.Certificate:
				{
					yvotd certificateMessage = (yvotd)message;
					_channel.fcuhs(TlsDebugEventType.Certificate, vzcmt.wjuhi, sbgpy.trhtj, buffer, offset, count);
					_serverCertificates = certificateMessage.dalxs();
					Certificate leaf = _serverCertificates != null ? _serverCertificates.LeafCertificate : null;
					// A missing chain or leaf gives the marker value, which the checks below
					// reject.
					KeyAlgorithm keyAlgorithm = leaf != null ? leaf.KeyAlgorithm : UnknownKeyAlgorithm;
					if (_cipher.KeyExchangeAlgorithm == TlsKeyExchangeAlgorithm.DH_anon)
						throw new TlsException(hlvnv.UnexpectedMessage, "Received unexpected server certificate while negotiating anonymous cipher.");

					// An EdDSA leaf is accepted only at TLS 1.2 or higher with an ECDSA suite. The
					// cipher is swapped for its baqgb variant, and the checks below are skipped.
					if (keyAlgorithm == KeyAlgorithm.EdDsa)
					{
						if (uirgi < Tls12Version || _cipher.aqbop != KeyAlgorithm.ECDsa)
							throw new TlsException(hlvnv.UnexpectedMessage, "Received unsuitable server certificate.");
						_cipher = _cipher.baqgb(keyAlgorithm);
						break;
					}

					// Otherwise the leaf's key algorithm must equal the one the cipher expects.
					// Example: an RSA leaf under an ECDSA suite fails here.
					if (keyAlgorithm == UnknownKeyAlgorithm || keyAlgorithm != _cipher.aqbop)
						throw new TlsException(hlvnv.UnexpectedMessage, "Received unsuitable server certificate.");

					// For ECDSA, the leaf key's curve must be one the ClientHello offered.
					if (keyAlgorithm == KeyAlgorithm.ECDsa)
					{
						qzwrk curve = xikcl.rbnpn(leaf);
						if (curve == default(qzwrk) || !_clientHello.cxvfe(curve))
							throw new TlsException(hlvnv.UnexpectedMessage, "Received unexpected server certificate while negotiating anonymous cipher.");
					}
					break;
				}

				case HandshakeType.CertificateStatus:
					// Stored before the check. The check refuses the message unless the client
					// asked for stapling and ytvya on ServerHello holds. VerifyCertificate later
					// reads the stored response.
					_certificateStatus = (igzxf)message;
					_channel.fcuhs(TlsDebugEventType.CertificateStatus, vzcmt.wjuhi, sbgpy.trhtj, buffer, offset, count);
					if (!isdga.SendOcspStatusRequest || !_serverHello.ytvya())
						throw new TlsException(hlvnv.UnexpectedMessage, kmhqr.zqksg("Received unexpected {0}.", "CertificateStatus"));
					break;

				case HandshakeType.ServerKeyExchange:
					// Only stored here. Its signature and values are checked at ServerHelloDone,
					// once the certificate is verified.
					_serverKeyExchange = (wwwjm)message;
					_channel.fcuhs(TlsDebugEventType.ServerKeyExchange, vzcmt.wjuhi, sbgpy.trhtj, buffer, offset, count);
					break;

				case HandshakeType.CertificateRequest:
					_certificateRequest = (zxblc)message;
					_channel.fcuhs(TlsDebugEventType.CertificateRequest, vzcmt.wjuhi, sbgpy.trhtj, buffer, offset, count);
					break;

				case HandshakeType.ServerHelloDone:
				{
					_serverHelloDone = (zxzir)message;
					_channel.fcuhs(TlsDebugEventType.ServerHelloDone, vzcmt.wjuhi, sbgpy.trhtj, buffer, offset, count);
					TlsKeyExchangeAlgorithm keyExchange = _cipher.KeyExchangeAlgorithm;
					// Leftover values in abacr or efoil mean an earlier key setup was not consumed
					// yet, so a second flight is refused.
					if (abacr != null || efoil != null)
						throw new TlsException(hlvnv.UnexpectedMessage, "Received ServerHelloDone, but another handshake is already pending.");

					CertificateChain chain;
					Certificate leaf;
					bool keyExchangeRequired;
					// No certificate is allowed only for DH_anon. Then a key exchange message is
					// mandatory.
					if (_serverCertificates == null)
					{
						if (keyExchange != TlsKeyExchangeAlgorithm.DH_anon)
							throw new TlsException(hlvnv.UnexpectedMessage, "Received ServerHelloDone, but the certificate was not received from the server.");
						chain = null;
						leaf = null;
						keyExchangeRequired = true;
					}
					else
					{
						// Verification waits until ServerHelloDone, so a CertificateStatus that
						// arrives after Certificate is already stored when the verifier runs.
						chain = _serverCertificates.azmus();
						leaf = chain.LeafCertificate;
						VerifyCertificate(_serverName, "server", chain);
						int keySize = leaf.GetKeySize();
						// Example: non-export RSA gives false. Any DHE or ECDHE suite gives true.
						// An exportable RSA suite with a certificate key larger than wbkws also
						// gives true.
						keyExchangeRequired = _cipher.KeyExchangeAlgorithm != TlsKeyExchangeAlgorithm.RSA || _cipher.Exportable && keySize > _cipher.wbkws;
					}

					AsymmetricKeyAlgorithm serverKey = null;
					AsymmetricKeyAlgorithm ephemeralKey = null;
					byte[] sharedSecret = null;
					byte[] publicValue = null;
					bool isEllipticCurve = false;
					xaupr premasterSecret = null;

					if (_serverKeyExchange == null)
					{
						if (keyExchangeRequired)
							throw new TlsException(hlvnv.HandshakeFailure, "ServerKeyExchange message was not sent by the server.");
						// leaf cannot be null here: a missing chain sets keyExchangeRequired, and
						// the check above has already thrown.
						if (leaf.KeyAlgorithm != KeyAlgorithm.RSA)
							throw new TlsException(hlvnv.BadCertificate);

						serverKey = new AsymmetricKeyAlgorithm();
						System.Security.Cryptography.RSAParameters rsaParameters = leaf.GetRSAParameters();
						serverKey.ImportKey(rsaParameters);
					}
					else
					{
						if (!keyExchangeRequired)
							throw new TlsException(hlvnv.HandshakeFailure, kmhqr.zqksg("Received unexpected {0}.", "ServerKeyExchange"));

						// The signature is checked against the leaf and both hello randoms.
						// DH_anon has no leaf and skips this check.
						if (leaf != null)
						{
							grjue(LogLevel.Debug, "Verifying server key exchange signature.");
							if (!_serverKeyExchange.zhfxc(leaf, _signatureAlgorithms, _clientHello.deybm, _serverHello.cxewx))
								throw new TlsException(hlvnv.DecryptError, "Unable to verify ServerKeyExchange signature.");
						}

						if (keyExchange == TlsKeyExchangeAlgorithm.RSA)
						{
							serverKey = new AsymmetricKeyAlgorithm();
							System.Security.Cryptography.RSAParameters rsaParameters = _serverKeyExchange.suvyi();
							// For an exportable cipher, the temporary RSA modulus must not exceed
							// wbkws.
							int modulusSize = lkybl.stzta(rsaParameters.Modulus).oilkh();
							if (_cipher.Exportable && modulusSize > _cipher.wbkws)
								throw new TlsException(hlvnv.ExportRestriction, "Invalid key length for exportable cipher.");
							serverKey.ImportKey(rsaParameters);
						}
						else if (keyExchange == TlsKeyExchangeAlgorithm.ECDHE_RSA || keyExchange == TlsKeyExchangeAlgorithm.ECDHE_ECDSA)
						{
							// The curve must be both known to uybnm and among the curves the
							// ClientHello offered. Otherwise the handshake fails.
							qzwrk curve = _serverKeyExchange.svxrm();
							TlsEllipticCurve ellipticCurve;
							string curveId;
							string curveName;
							int curveSize;
							if (!xikcl.uybnm(curve, out ellipticCurve, out curveId, out curveName, out curveSize))
								throw new TlsException(hlvnv.HandshakeFailure, "Unsupported curve.");
							if (!_clientHello.cxvfe(curve))
								throw new TlsException(hlvnv.HandshakeFailure, "Server is trying to use a curve that is not supported by the client.");

							nadxi(LogLevel.Debug, "Using ephemeral ECDH public key exchange with {0}.", new object[] { curveName });
							byte[] serverPublicKey = _serverKeyExchange.gwdvu();
							isEllipticCurve = true;
							ephemeralKey = new AsymmetricKeyAlgorithm();
							ephemeralKey.buwjm(AsymmetricKeyAlgorithmId.ECDH, curveId, 0);
							publicValue = ephemeralKey.fwqyr();
							// A null from vgnpa means the shared secret is available only through
							// a key material deriver, so that deriver backs the premaster secret
							// instead.
							sharedSecret = ephemeralKey.vgnpa(serverPublicKey);
							if (sharedSecret == null)
							{
								KeyMaterialDeriver deriver = ephemeralKey.GetKeyMaterialDeriver(serverPublicKey);
								premasterSecret = new uxewa(deriver);
							}
							else
							{
								premasterSecret = new tvaha(sharedSecret);
							}
						}
						else
						{
							ephemeralKey = new AsymmetricKeyAlgorithm();
							grjue(LogLevel.Debug, "Received ephemeral Diffie-Hellman prime.");
							DiffieHellmanParameters dhParameters = _serverKeyExchange.qzrql();
							byte[] serverPublicValue = dhParameters.Y;
							ephemeralKey.ImportKey(dhParameters);
							int primeSize = ephemeralKey.KeySize;
							// Example: with a configured minimum of 2048 and a larger fgdhn
							// result, the larger one wins, and a 1024-bit prime from the server
							// fails.
							int minimumSize = Math.Max(isdga.MinimumDiffieHellmanKeySize, omfvi.fgdhn());
							nadxi(LogLevel.Debug, "Ephemeral Diffie-Hellman prime size is {0} bits (minimum allowed size is {1} bits).", new object[] { primeSize, minimumSize });
							if (primeSize < minimumSize)
								throw new TlsException(hlvnv.HandshakeFailure, "Ephemeral Diffie-Hellman prime received from the server is considered weak.");

							publicValue = GetPublicValue(ephemeralKey);
							sharedSecret = ephemeralKey.kdkza(serverPublicValue);
							// Only with this option set is the shared secret passed through
							// xikcl.iawsp before it becomes the premaster secret.
							if ((isdga.Options & TlsOptions.EnableWrongSchannelPaddingWorkaround) != 0)
								sharedSecret = xikcl.iawsp(sharedSecret, ephemeralKey.KeySize, dhParameters);
							premasterSecret = new tvaha(sharedSecret);
						}
					}

					// The chain from azmus is no longer needed once the signature and certificate
					// checks are done.
					if (chain != null)
						chain.Dispose();

					if (_certificateRequest != null)
					{
						// The handler is asked only when no chain is known yet, for example from a
						// resumed session. Its answer is used only if it has a leaf.
						if (_clientCertificates == null)
						{
							CertificateChain requested;
							try
							{
								grjue(LogLevel.Debug, "Client certificate authentication was requested.");
								requested = isdga.CertificateRequestHandler.Request(_channel.hcvmz, _certificateRequest.dmzwl);
							}
							catch (Exception ex)
							{
								throw new TlsException("An exception occurred in certificate request handler.", ex);
							}

							if (requested != null && requested.LeafCertificate != null)
								_clientCertificates = requested;
						}

						// Below 0x0301 a missing certificate is signalled by a warning
						// NoCertificate alert. Otherwise a Certificate message is sent, empty if
						// there is no chain.
						if (_clientCertificates == null && _serverHello.bopcf < Tls10Version)
						{
							sstas alert = new sstas(byvqi.Warning, hlvnv.NoCertificate);
							await SendMessageAsync(alert).ConfigureAwait(false);
							nadxi(LogLevel.Debug, "{0} was sent.", new object[] { alert });
							_channel.cxpny(TlsDebugEventType.Alert, vzcmt.qabxl, sbgpy.trhtj, alert);
						}
						else
						{
							if (_clientCertificates == null)
								grjue(LogLevel.Debug, "No suitable client certificate is available.");
							else
								nadxi(LogLevel.Debug, "Suitable client certificate is available ('{0}').", new object[] { _clientCertificates.LeafCertificate.GetSubjectName() });

							yvotd certificateMessage = new yvotd(_clientCertificates, isdga);
							await SendMessageAsync(certificateMessage).ConfigureAwait(false);
							_channel.cxpny(TlsDebugEventType.Certificate, vzcmt.qabxl, sbgpy.trhtj, certificateMessage);
						}

						await inlei().ConfigureAwait(false);
					}

					// In RSA key exchange, the client builds the premaster secret with its hello
					// version and encrypts it to serverKey. In other exchanges only the ephemeral
					// public value is sent.
					if (serverKey != null)
					{
						_clientKeyExchange = new hhfwk(_clientHello.qxarx);
						_clientKeyExchange.jyssn(_serverHello.bopcf, serverKey);
						premasterSecret = new tvaha(_clientKeyExchange.jygvl);
						serverKey.Dispose();
					}
					else
					{
						_clientKeyExchange = new hhfwk(publicValue, isEllipticCurve);
					}

					await SendMessageAsync(_clientKeyExchange).ConfigureAwait(false);
					_channel.cxpny(TlsDebugEventType.ClientKeyExchange, vzcmt.qabxl, sbgpy.trhtj, _clientKeyExchange);
					// By now the ClientKeyExchange has been appended, so an extended master secret
					// covers it.
					_securityParameters = new yaxbe(_cipher, TlsConnectionEnd.Client, _clientHello.deybm, _serverHello.cxewx);
					_securityParameters.pfaxv(premasterSecret, _extendedMasterSecret ? _handshakeMessages : null);
					_securityParameters.aohbp();
					if (ephemeralKey != null)
						ephemeralKey.Dispose();

					if (_clientCertificates != null)
					{
						grjue(LogLevel.Info, "Performing client certificate authentication.");
						Certificate clientLeaf = _clientCertificates.LeafCertificate;
						// Signs the transcript up to ClientKeyExchange. Sending it afterwards
						// appends it, so Finished covers it.
						sifas certificateVerify = _securityParameters.qmryq(_handshakeMessages.ToArray(), clientLeaf, _signatureAlgorithms, isdga.ufndt, wzkba);
						await SendMessageAsync(certificateVerify).ConfigureAwait(false);
						_channel.cxpny(TlsDebugEventType.CertificateVerify, vzcmt.qabxl, sbgpy.trhtj, certificateVerify);
					}

					// Set only after CertificateVerify has gone out, just before ChangeCipherSpec
					// is sent.
					abacr = _securityParameters.qpooe;
					efoil = _securityParameters.mjgel;
					ksstb changeCipherSpec = ksstb.opqgu;
					await SendMessageAsync(changeCipherSpec).ConfigureAwait(false);
					_channel.cxpny(TlsDebugEventType.ChangeCipherSpec, vzcmt.qabxl, sbgpy.trhtj, changeCipherSpec);

					// Covers the whole flight including CertificateVerify. Sending it appends it,
					// so the server's expected Finished covers it too.
					byte[] verifyData = _securityParameters.esvhf(_handshakeMessages, TlsConnectionEnd.Client);
					_clientVerifyData = verifyData;
					_channelBinding = verifyData;
					ndmat finished = new ndmat(verifyData);
					_channel.cxpny(TlsDebugEventType.Finished, vzcmt.qabxl, sbgpy.trhtj, finished);
					await SendMessageAsync(finished).ConfigureAwait(false);
					await inlei().ConfigureAwait(false);
					break;
				}

				case HandshakeType.CertificateVerify:
					_channel.fcuhs(TlsDebugEventType.CertificateVerify, vzcmt.wjuhi, sbgpy.trhtj, buffer, offset, count);
					throw new TlsException(hlvnv.UnexpectedMessage, kmhqr.zqksg("Received {0} from a server.", "CertificateVerify"));

				case HandshakeType.ClientKeyExchange:
					_channel.fcuhs(TlsDebugEventType.ClientKeyExchange, vzcmt.wjuhi, sbgpy.trhtj, buffer, offset, count);
					throw new TlsException(hlvnv.UnexpectedMessage, kmhqr.zqksg("Received {0} from a server.", "ClientKeyExchange"));

				case HandshakeType.Finished:
				{
					ndmat finished = (ndmat)message;
					_channel.fcuhs(TlsDebugEventType.Finished, vzcmt.wjuhi, sbgpy.trhtj, buffer, offset, count);
					if (abacr != null || ReferenceEquals(qceuz, jdkpp.mwjuc))
						throw new TlsException(hlvnv.UnexpectedMessage, "Received Finished, but the preceding ChangeCipherSpec was missing.");

					// In a full handshake this covers the client's own Finished. In a resumed one
					// it covers only the two hellos.
					byte[] verifyData = _securityParameters.esvhf(_handshakeMessages, TlsConnectionEnd.Server);
					_serverVerifyData = verifyData;
					if (!vetxa.xxypx((cvgth<byte>)verifyData, (cvgth<byte>)finished.ikqqp))
						throw new TlsException(hlvnv.DecryptError, "Invalid Finished verify data.");

					// When resuming, the client answers the server's Finished. It appends that
					// Finished first so its own verify data covers it, and it keeps the server's
					// verify data as the channel binding.
					if (_resuming)
					{
						_channelBinding = verifyData;
						AppendHandshakeData(buffer, offset, count);
						ksstb changeCipherSpec = ksstb.opqgu;
						await SendMessageAsync(changeCipherSpec).ConfigureAwait(false);
						_channel.cxpny(TlsDebugEventType.ChangeCipherSpec, vzcmt.qabxl, sbgpy.trhtj, changeCipherSpec);
						await inlei().ConfigureAwait(false);

						byte[] clientVerifyData = _securityParameters.esvhf(_handshakeMessages, TlsConnectionEnd.Client);
						_clientVerifyData = clientVerifyData;
						ndmat clientFinished = new ndmat(clientVerifyData);
						_channel.cxpny(TlsDebugEventType.Finished, vzcmt.qabxl, sbgpy.trhtj, clientFinished);
						await SendMessageAsync(clientFinished).ConfigureAwait(false);
						await inlei().ConfigureAwait(false);
					}

					_handshakeMessages = null;
					lagif = (isdga.Options & TlsOptions.DoNotInsertEmptyFragment) == 0 && _cipher.Cbc && !(_serverHello.bopcf > Tls10Version);
					_negotiated = true;
					await wnjec().ConfigureAwait(false);
					break;
				}

				default:
					_channel.fcuhs(TlsDebugEventType.UnknownHandshakeMessage, vzcmt.wjuhi, sbgpy.hokro, buffer, offset, count);
					break;
			}
		}

		/// <summary>
		/// The length handed to vetxa.numha is the key size rounded up to whole bytes. Example:
		/// KeySize 2047 or 2048 gives 256, and 2049 gives 257.
		/// </summary>
		private byte[] GetPublicValue(AsymmetricKeyAlgorithm key)
		{
			byte[] value = key.fwqyr();
			int length = key.KeySize + 7 >> 3;
			return vetxa.numha(value, length);
		}

		/// <summary>
		/// The info is the extension body: a length byte followed by that many bytes. In the first
		/// handshake it must be empty. On renegotiation the server expects the client's previous
		/// verify data, and the client expects both previous verify data values. Once established,
		/// it must never disappear.
		/// </summary>
		private void CheckRenegotiationInfo(TlsConnectionEnd localEnd)
		{
			bool isClient = localEnd == TlsConnectionEnd.Client;
			string peer = isClient ? "server" : "client";
			byte[] info = isClient ? _serverHello.xlmkv() : _clientHello.uwtic();
			if (info == null)
			{
				if (_secureRenegotiation)
				{
					nadxi(LogLevel.Error, "The {0} did not provide renegotiation info.", new object[] { peer });
					throw new TlsException(byvqi.Fatal, hlvnv.HandshakeFailure, "Secure renegotiation failure.", (Exception)null);
				}

				nadxi(LogLevel.Debug, "The {0} does not support secure renegotiation.", new object[] { peer });
				return;
			}

			// Example: info { 0 } gives length 0 and passes. Info { 5, 1 } fails, because the
			// first byte must equal the count of bytes that follow.
			int length = info.Length - 1;
			if (length < 0 || info[0] != length)
			{
				nadxi(LogLevel.Error, "The {0} sent broken renegotiation info.", new object[] { peer });
				throw new TlsException(byvqi.Fatal, hlvnv.DecodeError, "Secure renegotiation failure.", (Exception)null);
			}

			if (!_secureRenegotiation)
			{
				// A peer that omitted the extension in the completed handshake cannot start
				// claiming it now.
				if (_negotiated)
				{
					nadxi(LogLevel.Error, "The {0} claims to support secure renegotiation despite previously claiming otherwise.", new object[] { peer });
					throw new TlsException(byvqi.Fatal, hlvnv.HandshakeFailure, "Secure renegotiation failure.", (Exception)null);
				}

				_secureRenegotiation = true;
				if (length != 0)
				{
					nadxi(LogLevel.Error, "The {0} sent bad renegotiation info.", new object[] { peer });
					throw new TlsException(byvqi.Fatal, hlvnv.HandshakeFailure, "Secure renegotiation failure.", (Exception)null);
				}

				nadxi(LogLevel.Debug, "The {0} supports secure renegotiation.", new object[] { peer });
				return;
			}

			bool matches = false;
			// Example with 12-byte verify data: the client expects 25 bytes with info[0] = 24, and
			// the server expects 13 bytes with info[0] = 12.
			if (length == _clientVerifyData.Length + (isClient ? _serverVerifyData.Length : 0))
			{
				matches = true;
				int position = 1;
				// Every byte is compared with no early exit. A mismatch anywhere clears matches.
				for (int i = 0; i < _clientVerifyData.Length; i++)
				{
					matches &= info[position] == _clientVerifyData[i];
					position++;
				}

				if (isClient)
				{
					for (int i = 0; i < _serverVerifyData.Length; i++)
					{
						matches &= info[position] == _serverVerifyData[i];
						position++;
					}
				}
			}

			if (!matches)
			{
				nadxi(LogLevel.Error, "The {0} sent wrong renegotiation info.", new object[] { peer });
				throw new TlsException(byvqi.Fatal, hlvnv.HandshakeFailure, "Secure renegotiation failure.", (Exception)null);
			}

			grjue(LogLevel.Debug, "Performing secure renegotiation.");
		}

		/// <summary>
		/// Enables the extended master secret when the peer signals it in the first full handshake.
		/// It fails if the peer adds it on renegotiation or on a resumed session that lacked it, or
		/// drops it once it is in force.
		/// </summary>
		private void CheckExtendedMasterSecret(TlsConnectionEnd localEnd, bool resuming)
		{
			bool isClient = localEnd == TlsConnectionEnd.Client;
			string peer = localEnd == TlsConnectionEnd.Client ? "server" : "client";
			if (isClient ? _serverHello.hiivu() : _clientHello.qmptd())
			{
				if (!_extendedMasterSecret)
				{
					if (_negotiated || resuming)
					{
						nadxi(LogLevel.Error, "The {0} claims to support extended master secret despite previously claiming otherwise.", new object[] { peer });
						throw new TlsException(byvqi.Fatal, hlvnv.HandshakeFailure, "Negotiation failure.", (Exception)null);
					}

					_extendedMasterSecret = true;
				}

				grjue(LogLevel.Debug, "Extended master secret is enabled.");
				return;
			}

			if (_extendedMasterSecret)
			{
				nadxi(LogLevel.Error, "The {0} claims not to support extended master secret despite previously claiming otherwise.", new object[] { peer });
				throw new TlsException(byvqi.Fatal, hlvnv.HandshakeFailure, "Negotiation failure.", (Exception)null);
			}

			nadxi(LogLevel.Debug, "The {0} does not support extended master secret.", new object[] { peer });
		}

		protected override async Task nwnmr(byte[] buffer, int offset, int count)
		{
			// Alert bytes are read as level then description, matching the order used when sstas
			// is built for sending.
			sstas alert = new sstas(buffer[offset], buffer[offset + 1]);
			nadxi(alert.gempz ? LogLevel.Info : LogLevel.Debug, "{0} was received.", new object[] { alert });
			_channel.fcuhs(TlsDebugEventType.Alert, vzcmt.wjuhi, sbgpy.hokro, buffer, offset, count);

			// Description 100 is treated as rejected renegotiation only while mdvie equals
			// txhkp.uviqd. Otherwise it falls through to the checks below.
			if (alert.kiouc == 100 && mdvie == txhkp.uviqd)
				throw new TlsException(true, "Renegotiation rejected by the remote connection end.");

			// Level 2 is fatal in TLS, so a fatal alert ends the connection with a TlsException
			// built from its description.
			if (alert.vcprr == 2)
				throw new TlsException(true, TlsException.dnpzf((hlvnv)alert.kiouc, true));

			// Description 0 (close_notify in TLS) is answered through irjxp with the same code.
			// Other warnings are only logged.
			if (alert.kiouc == 0)
				await irjxp(1, alert.kiouc, false).ConfigureAwait(false);
		}

		/// <summary>
		/// Needs a live transcript. The ClientHello handler on the server and fuobj on the client
		/// create it, and a completed Finished clears it.
		/// </summary>
		private void AppendHandshakeData(byte[] buffer, int offset, int count)
		{
			_handshakeMessages.Write(buffer, offset, count);
		}

		/// <summary>
		/// Serializes once. Messages marked acgxo or zfxxx go to qwwmd.rmhhu, and those other than
		/// ChangeCipherSpec and ruszu are appended before sending. So verify data computed after
		/// this call includes the message.
		/// </summary>
		private async Task SendMessageAsync(wgybr message)
		{
			byte[] data = message.qlmak();
			bool isChangeCipherSpec = message.dhgft == zvdqa.zfxxx;
			if (message.dhgft == zvdqa.acgxo || isChangeCipherSpec)
			{
				qwwmd.rmhhu(ref hccpk, message, isdga.Entity);
				if (!(message is ruszu) && !isChangeCipherSpec)
					AppendHandshakeData(data, 0, data.Length);
			}

			await anxaw(message.dhgft, data, 0, data.Length).ConfigureAwait(false);
		}

		protected override async Task fuobj()
		{
			bool clientHelloSent = false;
			// When zxzpx returns false, nothing is sent and no state changes.
			if (!await zxzpx().ConfigureAwait(false))
				return;

			TlsParameters parameters = isdga;
			// _negotiated decides whether this is a renegotiation. If it is, the version stays at
			// uirgi, and the offer flags are carried over from the previous handshake.
			nawln options = CreateOptions(parameters, _negotiated, uirgi, _offerSecureRenegotiation, _offerExtendedMasterSecret, _clientHello != null);
			if (!parameters.hdsey)
			{
				nadxi(LogLevel.Debug, "Enabled cipher suites: 0x{0:X}.", new object[] { parameters.plolc() });
				nadxi(LogLevel.Debug, "Applicable cipher suites: 0x{0:X}.", new object[] { options.bcscg });
				if ((options.bcscg & EphemeralDiffieHellmanSuites) != 0)
					grjue(LogLevel.Debug, "Some ephemeral Diffie-Hellman ciphers are enabled. These might be slow on legacy platforms.");
				if ((options.bcscg & GcmSuites) != 0)
					grjue(LogLevel.Debug, "Some AES/GCM ciphers are enabled. These might be slow on legacy platforms.");
			}

			_offerSecureRenegotiation = options.fxyka;
			_offerExtendedMasterSecret = options.basig;

			if (parameters.Entity == TlsConnectionEnd.Client)
			{
				_handshakeMessages = new MemoryStream();
				byte[] sessionId = null;
				_session = parameters.Session;
				if (_session != null)
				{
					// A cached session id is offered only on the first negotiation. Client
					// certificates and the extended master secret setting still come from the
					// session on renegotiation.
					if (!_negotiated)
						sessionId = _session.jlfxr;
					_clientCertificates = _session.yqdct;
					_offerExtendedMasterSecret = _extendedMasterSecret = _session.wvnve;
				}

				// When hdsey is set and uxoqk is not, a stored hello from vhnrn is reused instead
				// of building a new one.
				if (parameters.hdsey && !options.uxoqk)
					_clientHello = vjjgd.dpgpu(parameters.vhnrn.zpxjq);
				else
					_clientHello = eakud(parameters, options, false, _serverName, _secureRenegotiation, _clientVerifyData);

				uirgi = _clientHello.qxarx;
				_signatureAlgorithms = _clientHello.pmxpx();
				if (sessionId != null)
				{
					grjue(LogLevel.Info, "Trying to resume session.");
					aacbg(LogLevel.Verbose, "Session to resume: ", sessionId, 0, sessionId.Length);
				}

				await SendMessageAsync(_clientHello).ConfigureAwait(false);
				clientHelloSent = true;
			}
			else
			{
				// On the server, tomww runs first. A ruszu message is sent only when
				// renegotiating, and SendMessageAsync keeps it out of the transcript.
				parameters.tomww();
				if (_negotiated)
					await SendMessageAsync(new ruszu()).ConfigureAwait(false);
			}

			_channel.uqlli(TlsDebugEventType.Negotiating, vzcmt.wwlgw, sbgpy.hokro);
			// The ClientHello debug event is raised only for a hello that was sent and not reused
			// through hdsey.
			clientHelloSent = clientHelloSent && !parameters.hdsey;
			if (clientHelloSent)
				_channel.cxpny(TlsDebugEventType.ClientHello, vzcmt.qabxl, sbgpy.trhtj, _clientHello);

			await inlei().ConfigureAwait(false);
		}

		/// <summary>
		/// Options for a first negotiation: no renegotiation, no previous version or hello, and
		/// offer flags taken from the parameters.
		/// </summary>
		internal static nawln kgssv(TlsParameters parameters)
		{
			return CreateOptions(parameters, false, default(int?), false, false, false);
		}

		/// <summary>
		/// The highest enabled version picks the protocol and the suite mask. Example: TLS 1.1 plus
		/// TLS 1.0 gives TLS 1.1 with Tls12OnlySuitesRemoved applied. If no enabled version remains
		/// and Version was SSL 3.0, the error names the deprecation.
		/// </summary>
		private static nawln CreateOptions(TlsParameters parameters, bool renegotiating, int? protocolVersion, bool offerSecureRenegotiation, bool offerExtendedMasterSecret, bool hasPreviousHello)
		{
			TlsProtocol protocol;
			TlsCipherSuite suites = parameters.plolc();
			TlsVersion versions = parameters.ojcft();
			if ((versions & TlsVersion.TLS12) != 0)
			{
				protocol = TlsProtocol.TLS12;
			}
			else if ((versions & TlsVersion.TLS11) != 0)
			{
				protocol = TlsProtocol.TLS11;
				suites &= Tls12OnlySuitesRemoved;
			}
			else if ((versions & TlsVersion.TLS10) != 0)
			{
				protocol = TlsProtocol.TLS10;
				suites &= Tls12OnlySuitesRemoved;
			}
			else if ((versions & TlsVersion.SSL30) != 0)
			{
				protocol = TlsProtocol.SSL30;
				suites &= Ssl30Suites;
			}
			else
			{
				if (parameters.Version == TlsVersion.SSL30)
					throw new TlsException(hlvnv.ProtocolVersion, "SSL 3.0 has been deprecated. Use AllowDeprecatedVersions option to enable it.");
				throw new TlsException(hlvnv.ProtocolVersion, "TLS/SSL protocol version not specified or not allowed.");
			}

			// Fails when the version mask leaves no suite, not just when none were enabled.
			if (suites == 0)
				throw new TlsException(byvqi.Fatal, hlvnv.HandshakeFailure, "All usable cipher suites have been disabled.", (Exception)null);

			bool secureRenegotiation = offerSecureRenegotiation;
			bool extendedMasterSecret = offerExtendedMasterSecret;
			if (renegotiating)
			{
				// A renegotiation stays at the version of the previous handshake. In that case
				// protocolVersion must have a value.
				protocol = (TlsProtocol)protocolVersion.Value;
			}
			else
			{
				secureRenegotiation = (parameters.Options & TlsOptions.DisableRenegotiationExtension) == 0;
				extendedMasterSecret = parameters.utjwt();
			}

			return new nawln(suites, protocol, versions, secureRenegotiation, extendedMasterSecret, hasPreviousHello);
		}

		/// <summary>
		/// Builds a ClientHello from the options. reducedExtensions leaves out the signature
		/// algorithm, ALPN and OCSP extensions, but still adds the extended master secret and
		/// renegotiation signals.
		/// </summary>
		internal static jckqu eakud(TlsParameters parameters, nawln options, bool reducedExtensions, string serverName = null, bool secureRenegotiation = false, byte[] clientVerifyData = null)
		{
			ahifc extensions = new ahifc();
			TlsCipherSuite suites = options.bcscg;
			TlsProtocol protocol = options.fmupk;
			if (options.basig && protocol >= TlsProtocol.TLS10)
				xikcl.itjjz(extensions);

			bool signalRenegotiationWithSuite = false;
			if (options.fxyka)
			{
				// The extension carries clientVerifyData when secure renegotiation is already in
				// force or at TLS 1.2, unless legacy signalling is chosen. In every other case the
				// hello signals through a cipher suite instead.
				if ((parameters.Options & TlsOptions.UseLegacyRenegotiationExtensionSignaling) == 0
					&& (secureRenegotiation || protocol >= TlsProtocol.TLS12))
				{
					xikcl.benuv(extensions, clientVerifyData, null);
				}
				else
				{
					signalRenegotiationWithSuite = true;
				}
			}

			// ECDHE suites stay offered only if pdkyh accepts them for this version and these
			// parameters.
			if ((suites & EcdheSuites) != 0 && !xikcl.pdkyh(extensions, options.fmupk, parameters))
				suites &= EcdheSuitesRemoved;

			if (!reducedExtensions && protocol == TlsProtocol.TLS12)
				xikcl.ejbim(extensions, parameters, suites);

			string[] protocols = parameters.GetApplicationLayerProtocols();
			if (!reducedExtensions)
			{
				xikcl.raunt(extensions, protocols);
				if (parameters.SendOcspStatusRequest && protocol >= TlsProtocol.TLS12)
					xikcl.kkcgv(extensions);
			}

			// SNI is sent only for a known name and when DisableServerNameIndication is not set.
			string hostName = serverName != null && (parameters.Options & TlsOptions.DisableServerNameIndication) == 0 ? serverName : null;
			byte[] sessionId = GetSessionId(parameters);
			return new jckqu(protocol, suites, signalRenegotiationWithSuite, parameters, sessionId, hostName, extensions.ethvf(), reducedExtensions);
		}

		/// <summary>
		/// Returns null when there is no session or its bsrjz flag is set, so a new session is
		/// negotiated.
		/// </summary>
		private static byte[] GetSessionId(TlsParameters parameters)
		{
			byte[] sessionId = null;
			TlsSession session = parameters.Session;
			if (session != null && !session.bsrjz)
				sessionId = session.jlfxr;
			return sessionId;
		}

		public Task<int> apqaz()
		{
			return srqwm.dvyxt<int>(dniwx);
		}
	}
}
