/*
 * Runs the handshake for one TLS-style connection in either the client or the server role, on top
 * of a base record layer. Incoming handshake records are parsed in ldxpc and sent by connection
 * end to HandleAsServer or HandleAsClient, while zitlw starts a handshake. Handshake messages,
 * sent and received, are written in wire order into the handshakeMessages transcript, which feeds
 * the Finished verify data, the CertificateVerify signatures and the extended master secret.
 * Secrets derived in a jpqvq are placed in yqacm and pbafl before a ChangeCipherSpec goes out.
 * handshakeCompleted then governs renegotiation checks, the exposed cipher and the session cache,
 * and the renegotiation-binding and extended-master-secret state carries over between handshakes
 * on the same connection.
 */
using System;
using System.IO;
using System.Threading.Tasks;
using Rebex.Net;
using KeyAlgorithm = Rebex.Security.Certificates.KeyAlgorithm;
using AsymmetricKeyAlgorithmId = Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId;

namespace briletia
{
	/// <summary>
	/// Holds the handshake state of a single connection; fields are reset per handshake at
	/// ClientHello (server) or in zitlw (client), while the verify-data and secure-renegotiation
	/// fields survive into later renegotiations.
	/// </summary>
	internal class qsuar : gavwy, paawz
	{
		private const string HandshakeSyncName = "TlsHandshakeSync";

		private utbnc owner;
		/// <summary>
		/// Transcript of handshake bytes in wire order. It is created fresh at a received
		/// ClientHello (server) or in zitlw (client) and dropped once Finished processing ends;
		/// AppendHandshakeMessage assumes it exists.
		/// </summary>
		private MemoryStream handshakeMessages;
		/// <summary>
		/// Key derivation state, built after the key exchange or on resumption; its tncii value is
		/// what gets stored in cached sessions and restored from them.
		/// </summary>
		private jpqvq secrets;
		private bool resumed;
		/// <summary>
		/// On the server this is the session found in the cache or built lazily by seldy; on the
		/// client it is taken from itgxe.nhiqs in zitlw.
		/// </summary>
		private gecmk cachedSession;
		private bool handshakeCompleted;
		/// <summary>
		/// Whether the extended-master-secret option is on; useExtendedMasterSecret records whether
		/// it was actually agreed for this handshake or inherited from a cached session.
		/// </summary>
		private bool extendedMasterSecretEnabled;
		private bool useExtendedMasterSecret;
		/// <summary>
		/// Set only before the first handshake, in zitlw. secureRenegotiation turns true once the
		/// peer sends a valid empty renegotiation field, and no shown code sets it back to false.
		/// </summary>
		private bool renegotiationInfoEnabled;
		private bool secureRenegotiation;
		/// <summary>
		/// Verify data of the last Finished messages in each direction; CheckRenegotiationInfo
		/// compares the next handshake's renegotiation field against them.
		/// </summary>
		private byte[] clientVerifyData;
		private byte[] serverVerifyData;
		/// <summary>
		/// Client role only: the verify data of the first Finished in the handshake. That is the
		/// client's own on a full handshake and the server's on a resumed one.
		/// </summary>
		private byte[] firstFinished;
		private rxucm clientHello;
		private piyxy serverHello;
		private fewdl serverCertificates;
		private xxonc serverKeyExchange;
		private qhesr certificateRequest;
		private afyrw serverHelloDone;
		private fewdl clientCertificates;
		/// <summary>
		/// Set on the server when a client Certificate carries a leaf; while it is set, a Finished
		/// is refused until a CertificateVerify has been checked.
		/// </summary>
		private bool clientVerifyPending;
		private cfhtr clientKeyExchange;
		private ekhih<byte> signatureAlgorithms;
		/// <summary>
		/// The server's temporary key for DH, ECDH or export RSA; it is disposed in the finally
		/// block of ClientKeyExchange handling.
		/// </summary>
		private hkvvq ephemeralKey;
		private jwdwl cipher;
		private string applicationProtocol;
		private string serverName;

		public byte[] wqboh
		{
			get
			{
				return this.serverHello.pwlwi;
			}
		}

		/// <summary>
		/// Returns null until a cipher is chosen and the ServerHello carried a non-empty session
		/// id; otherwise gecmk.psaby is applied to that id.
		/// </summary>
		public string kwxsi
		{
			get
			{
				if (this.cipher == null)
				{
					return null;
				}
				if (this.serverHello == null)
				{
					return null;
				}
				if (this.serverHello.pwlwi.Length == 0)
				{
					return null;
				}
				return gecmk.psaby(this.serverHello.pwlwi);
			}
		}

		/// <summary>
		/// Uses the same guards as kwxsi. The session snapshot is built once and kept in
		/// cachedSession, so repeated calls return the same object; on a server-side resumption the
		/// cache's own session is returned.
		/// </summary>
		public gecmk seldy()
		{
			if (this.cipher == null)
			{
				return null;
			}
			if (this.serverHello == null)
			{
				return null;
			}
			if (this.serverHello.pwlwi.Length == 0)
			{
				return null;
			}
			if (this.cachedSession == null)
			{
				this.cachedSession = new gecmk(this.serverHello.pwlwi, this.secrets.tncii, this.serverCertificates, this.clientCertificates, this.useExtendedMasterSecret);
			}
			return this.cachedSession;
		}

		public byte[] jyhuc
		{
			get
			{
				return this.firstFinished;
			}
		}

		/// <summary>
		/// Stays null until Finished processing sets handshakeCompleted, so callers never see a
		/// cipher that is only half negotiated.
		/// </summary>
		public jwdwl kzsef
		{
			get
			{
				if (!this.handshakeCompleted)
				{
					return null;
				}
				return this.cipher;
			}
		}

		public string hhndd
		{
			get
			{
				return this.applicationProtocol;
			}
		}

		public fewdl agijl
		{
			get
			{
				return this.serverCertificates;
			}
		}

		public fewdl vtfjp
		{
			get
			{
				return this.clientCertificates;
			}
		}

		/// <summary>
		/// A non-null parameters.dqnnj overrides the serverName argument; the client uses the
		/// result when matching the server certificate's name.
		/// </summary>
		public qsuar(utbnc owner, kepqt socket, ivqfr parameters, string serverName) : base(owner, socket, parameters)
		{
			this.owner = owner;
			this.serverName = parameters.dqnnj ?? serverName;
		}

		/// <summary>
		/// Logs the leaf subject when the chain is non-empty and asks itgxe.zdspk.qhegf for a
		/// verdict. A thrown exception is wrapped in cfdgn. A non-default verdict becomes a cfdgn
		/// whose alert depends on the ServerHello version, so serverHello must already be set.
		/// expectedName is null for client certificates.
		/// </summary>
		private void ValidateCertificate(string expectedName, string peer, fewdl chain)
		{
			hgtqf result;
			try
			{
				int count = chain.kaawp;
				if (count > 0)
				{
					this.sgyfb(jgygo.Debug, global::fb.fq(46448), new object[]
					{
						peer,
						chain[0].whipq()
					});
				}
				result = itgxe.zdspk.qhegf(this.owner.wfdoh, expectedName, chain);
			}
			catch (Exception ex)
			{
				this.sgyfb(jgygo.Debug, global::fb.fq(46429), new object[]
				{
					ex
				});
				throw new cfdgn(global::fb.fq(46392), ex);
			}
			this.sgyfb(jgygo.Debug, global::fb.fq(46345), new object[]
			{
				result
			});
			// default(hgtqf) is the only verdict treated as acceptance.
			if (result != default(hgtqf))
			{
				string text = qphvn.popdk(result, peer, chain, expectedName);
				throw new cfdgn(qphvn.mtjwb(result, (tathe)this.serverHello.pdgny), text);
			}
		}

		/// <summary>
		/// Parsing depends on the current version laqxx and cipher. A null result means the bytes
		/// are not a recognizable handshake message and fails with UnexpectedMessage.
		/// </summary>
		protected override void ldxpc(byte[] buffer, int offset, int count)
		{
			nuazu message = nuazu.dfukz(buffer, offset, count, this.laqxx, this.cipher);
			if (message == null)
			{
				throw new cfdgn(thays.UnexpectedMessage, global::fb.fq(47367));
			}
			if (this.itgxe.rikjm == TlsConnectionEnd.Client)
			{
				this.HandleAsClient(buffer, offset, count, message);
				return;
			}
			this.HandleAsServer(buffer, offset, count, message);
		}

		/// <summary>
		/// The first switch only maintains the transcript; the second switch acts on the message,
		/// so every case sees the transcript with this message already appended, except where
		/// noted.
		/// </summary>
		private void HandleAsServer(byte[] buffer, int offset, int count, nuazu message)
		{
			byte[] messagesBeforeVerify = null;
			plpsh type = message.jxgth;
			switch (type)
			{
				// Hello requests never enter the transcript. A client Finished is appended later,
				// after the client verify data has been computed over the messages that precede
				// it.
				case plpsh.wptil:
				case plpsh.xltje:
					break;
				// Each ClientHello, including a renegotiating one, starts a new transcript, so
				// nothing from an earlier handshake feeds this one.
				case plpsh.kmxcg:
					this.handshakeMessages = new MemoryStream();
					this.AppendHandshakeMessage(buffer, offset, count);
					break;
				// Copies the transcript before CertificateVerify is appended, because the client's
				// signature covers only the messages before it.
				case plpsh.soikd:
					messagesBeforeVerify = this.handshakeMessages.ToArray();
					this.AppendHandshakeMessage(buffer, offset, count);
					break;
				default:
					this.AppendHandshakeMessage(buffer, offset, count);
					break;
			}

			switch (type)
			{
				case plpsh.wptil:
				{
					this.owner.ogojr(TlsDebugEventType.HelloRequest, wnenj.skfea, cnvhp.bistz, buffer, offset, count);
					return;
				}
				case plpsh.kmxcg:
				{
					if (!this.itgxe.dxhjf)
					{
						this.owner.ogojr(TlsDebugEventType.ClientHello, wnenj.skfea, cnvhp.bistz, buffer, offset, count);
					}
					// A ClientHello after completion is a renegotiation attempt.
					if (this.handshakeCompleted)
					{
						// A renegotiating ClientHello is refused with a warning alert (level 1,
						// code 100) when options forbid renegotiation or require
						// it to be secure and it is not.
						if ((this.itgxe.zykxl & pnwca.jdquy) != 0 || ((this.itgxe.zykxl & pnwca.dsark) == 0 && !this.furiz || (this.itgxe.zykxl & pnwca.ulvwi) != 0 && !this.secureRenegotiation))
						{
							this.setwb(1, 100, true);
							return;
						}
					}
					this.clientHello = (rxucm)message;
					yqgxe cache = this.itgxe.vdcpf();
					byte[] sessionId = null;
					// Per-handshake state is cleared so that a renegotiation does not inherit
					// resumption or pending verification from the last handshake.
					this.cachedSession = null;
					this.resumed = false;
					this.clientVerifyPending = false;
					// Resumption is tried only when a cache exists and the client offered a
					// non-empty session id, which is used as the lookup key.
					if (cache != null && this.clientHello.vuohc.Length != 0)
					{
						gecmk session = cache.hmbuc(this.clientHello.vuohc);
						if (session != null)
						{
							this.cachedSession = session;
							this.resumed = true;
							// Extended-master-secret use is taken from the cached session, so
							// CheckExtendedMasterSecret below fails if the client's hello
							// disagrees with it.
							this.extendedMasterSecretEnabled = this.useExtendedMasterSecret = session.gdvpp;
							sessionId = this.cachedSession.reguz;
							this.owner.lephr(TlsDebugEventType.ResumingCachedSession, wnenj.uvpvm, cnvhp.ammxv);
						}
					}
					// For a full handshake a random 32-byte id is made and registered with a null
					// session; the real session replaces it once the client's Finished has been
					// verified.
					if (sessionId == null)
					{
						sessionId = new byte[32];
						bfnni.zgiys(sessionId, 0, 32);
						if (cache != null)
						{
							cache.exblo(sessionId, null);
						}
					}
					eduit extensions = new eduit();
					// On a secure connection the reply echoes the stored clientVerifyData and
					// serverVerifyData from the previous handshake.
					if (this.renegotiationInfoEnabled)
					{
						this.CheckRenegotiationInfo(TlsConnectionEnd.Server);
						if (this.secureRenegotiation)
						{
							pdpcj.hwkvy(extensions, this.clientVerifyData, this.serverVerifyData);
						}
					}
					// 769 is the version written as bytes 3,1; clients offering anything older
					// never get the extension.
					if (this.extendedMasterSecretEnabled && this.clientHello.uztxh >= 769)
					{
						this.CheckExtendedMasterSecret(TlsConnectionEnd.Server, this.resumed);
						if (this.useExtendedMasterSecret)
						{
							pdpcj.gebhl(extensions);
						}
					}
					string hostName = this.clientHello.qawcx();
					aqyoe<string> protocols = this.clientHello.anqtg();
					// The host name and offered protocols go into a yahtb that itgxe processes
					// before the ServerHello is built; its wgbxj becomes the protocol echoed back
					// and reported by hhndd.
					yahtb selection = new yahtb(hostName, protocols, (ekhih<fewdl>)this.itgxe.mfrzo, true);
					this.itgxe.bouby(selection);
					this.itgxe.yfuvp(selection.qotwo);
					this.applicationProtocol = selection.wgbxj;
					pdpcj.lqxwf(extensions, this.applicationProtocol);
					fewdl certificates;
					// The piyxy constructor picks the cipher and the certificate chain, returned
					// through the out parameters.
					this.serverHello = new piyxy(this.itgxe, selection, this.clientHello, sessionId, extensions.lxffa(), out this.cipher, out certificates);
					this.tmslb = this.serverHello.pdgny;
					// Signature algorithm preferences are used only from version 771 on; older
					// versions get the empty list ekhih<byte>.zutdb.
					if (this.tmslb >= 771)
					{
						this.signatureAlgorithms = this.clientHello.dszmo();
					}
					else
					{
						this.signatureAlgorithms = ekhih<byte>.zutdb;
					}
					this.SendMessage(this.serverHello);
					this.owner.obgao(TlsDebugEventType.ServerHello, wnenj.yryab, cnvhp.bistz, this.serverHello);
					this.fecdo();
					// Resumed handshake: the server restores the master secret from the cache and
					// at once sends ChangeCipherSpec and Finished; the client's Finished is
					// checked later in the Finished case.
					if (this.resumed)
					{
						this.serverCertificates = this.cachedSession.hwwnh;
						this.clientCertificates = this.cachedSession.mvcbe;
						this.secrets = new jpqvq(this.cipher, TlsConnectionEnd.Server, this.clientHello.qrbgk, this.serverHello.mazat);
						this.secrets.tncii = this.cachedSession.enfpk;
						this.secrets.colav();
						this.yqacm = this.secrets.sygmk;
						this.pbafl = this.secrets.rvwrw;
						qjpug changeCipherSpec = new qjpug();
						this.SendMessage(changeCipherSpec);
						this.owner.obgao(TlsDebugEventType.ChangeCipherSpec, wnenj.yryab, cnvhp.bistz, changeCipherSpec);
						this.fecdo();
						// The server verify data covers the transcript up to the ServerHello it
						// just sent, because SendMessage appended that message.
						byte[] verifyData = this.secrets.brcda(this.handshakeMessages, TlsConnectionEnd.Server);
						this.serverVerifyData = verifyData;
						pwfut finished = new pwfut(verifyData);
						this.owner.obgao(TlsDebugEventType.Finished, wnenj.yryab, cnvhp.bistz, finished);
						this.SendMessage(finished);
						this.fecdo();
						return;
					}
					ginkm keyExchange = this.cipher.fovkz;
					// For ginkm.tqywu no Certificate is sent, and the DH parameters below go out
					// unsigned.
					if (keyExchange != ginkm.tqywu)
					{
						this.serverCertificates = certificates;
						ixfax certificateMessage = new ixfax(certificates, this.itgxe);
						this.SendMessage(certificateMessage);
						this.owner.obgao(TlsDebugEventType.Certificate, wnenj.yryab, cnvhp.bistz, certificateMessage);
						this.fecdo();
					}
					this.ephemeralKey = null;
					if (keyExchange == ginkm.zzvvl)
					{
						// Export RSA: when the certificate key is larger than ozjyy (for example
						// 2048 bits against a 512-bit limit), a temporary RSA key of itgxe.wvyhb
						// is made and its parameters are signed into ServerKeyExchange; otherwise
						// no ServerKeyExchange is sent for RSA.
						if (this.cipher.zinbm && certificates[0].vzbct() > this.cipher.ozjyy)
						{
							this.ephemeralKey = new hkvvq();
							this.ephemeralKey.adbiy(this.itgxe.wvyhb);
							System.Security.Cryptography.RSAParameters rsaParameters = this.ephemeralKey.qvbmo().vgsfo();
							this.serverKeyExchange = new xxonc(certificates[0], rsaParameters, this.clientHello.qrbgk, this.serverHello.mazat, this.laqxx);
						}
					}
					else if (keyExchange == ginkm.opism || keyExchange == ginkm.ykodh)
					{
						rjzoy? curveId = this.serverHello.ildxq;
						rjzoy curve = curveId.GetValueOrDefault();
						// A missing or default curve in the ServerHello means no curve was agreed,
						// which is treated as an internal error.
						if (curve == default(rjzoy))
						{
							throw new cfdgn(thays.InternalError, global::fb.fq(42409));
						}
						lirjy curveOid;
						string curveName;
						string curveDisplayName;
						int curveBits;
						pdpcj.sfjua(curve, out curveOid, out curveName, out curveDisplayName, out curveBits);
						this.sgyfb(jgygo.Debug, global::fb.fq(48003), new object[]
						{
							curveDisplayName
						});
						this.ephemeralKey = new hkvvq();
						this.ephemeralKey.lllcf(AsymmetricKeyAlgorithmId.ECDH, curveName);
						this.serverKeyExchange = new xxonc(certificates[0], this.signatureAlgorithms, curve, this.ephemeralKey.ccnlq(), this.clientHello.qrbgk, this.serverHello.mazat, this.laqxx);
					}
					else
					{
						this.ephemeralKey = new hkvvq();
						bcpzj dhParameters = default(bcpzj);
						// The prime and generator are cloned so that the ephemeral key never
						// shares arrays with the configured itgxe.bjuaw.
						dhParameters.jqfya = (byte[])this.itgxe.bjuaw.jqfya.Clone();
						dhParameters.epoqf = (byte[])this.itgxe.bjuaw.epoqf.Clone();
						this.ephemeralKey.ljnki(dhParameters);
						dhParameters.poxrk = this.GetPublicKey(this.ephemeralKey);
						if (this.cipher.fovkz != ginkm.tqywu)
						{
							this.serverKeyExchange = new xxonc(certificates[0], this.signatureAlgorithms, dhParameters, this.clientHello.qrbgk, this.serverHello.mazat, this.laqxx);
						}
						else
						{
							this.serverKeyExchange = new xxonc(dhParameters);
						}
					}
					if (this.serverKeyExchange != null)
					{
						this.SendMessage(this.serverKeyExchange);
						this.owner.obgao(TlsDebugEventType.ServerKeyExchange, wnenj.yryab, cnvhp.bistz, this.serverKeyExchange);
						this.fecdo();
					}
					// A CertificateRequest is sent whenever client authentication is configured,
					// that is, whenever xbqmt is not its default.
					if (this.itgxe.xbqmt != default(mwzzp))
					{
						qhesr request = new qhesr(this.itgxe.vgtvz(), this.laqxx);
						this.SendMessage(request);
						this.owner.obgao(TlsDebugEventType.CertificateRequest, wnenj.yryab, cnvhp.bistz, request);
						this.fecdo();
					}
					this.serverHelloDone = new afyrw();
					this.SendMessage(this.serverHelloDone);
					this.owner.obgao(TlsDebugEventType.ServerHelloDone, wnenj.yryab, cnvhp.bistz, this.serverHelloDone);
					this.fecdo();
					return;
				}
				case plpsh.clupg:
				{
					this.owner.ogojr(TlsDebugEventType.ServerHello, wnenj.skfea, cnvhp.bistz, buffer, offset, count);
					throw new cfdgn(thays.UnexpectedMessage, abihk.qarlp(global::fb.fq(48732), global::fb.fq(43178)));
				}
				case plpsh.xkkcb:
				{
					ixfax certificateMessage = (ixfax)message;
					this.owner.ogojr(TlsDebugEventType.Certificate, wnenj.skfea, cnvhp.bistz, buffer, offset, count);
					// A client Certificate is accepted only if one was requested.
					if (this.itgxe.xbqmt == default(mwzzp))
					{
						throw new cfdgn(thays.UnexpectedMessage);
					}
					this.clientCertificates = certificateMessage.zeihi();
					// Only a chain with a leaf makes a CertificateVerify mandatory; an empty
					// Certificate message leaves it optional.
					this.clientVerifyPending = this.clientCertificates is not null && this.clientCertificates.dyvsm is not null;
					return;
				}
				case plpsh.xormq:
				{
					try
					{
						this.clientKeyExchange = (cfhtr)message;
						this.owner.ogojr(TlsDebugEventType.ClientKeyExchange, wnenj.skfea, cnvhp.bistz, buffer, offset, count);
						// In mode fxejq a client certificate is required, and a ClientKeyExchange
						// without one is refused.
						if (this.itgxe.xbqmt == mwzzp.fxejq && this.clientCertificates is null)
						{
							throw new cfdgn(thays.CertificateUnknown);
						}
						nelxz premaster = null;
						byte[] secret = null;
						ginkm keyExchange = this.cipher.fovkz;
						// DH and ECDH: the shared secret is computed from the client's public
						// value. When ybmcz returns null, the ieeca result is wrapped in fujcp
						// instead. Any failure leaves secret null, and it is replaced by random
						// bytes below.
						if (keyExchange != ginkm.zzvvl)
						{
							try
							{
								if (keyExchange == ginkm.opism || keyExchange == ginkm.ykodh)
								{
									byte[] publicKey = this.clientKeyExchange.ubnls(true);
									secret = this.ephemeralKey.ybmcz(publicKey);
									if (secret == null)
									{
										premaster = new fujcp(this.ephemeralKey.ieeca(publicKey));
									}
								}
								else
								{
									byte[] publicKey = this.clientKeyExchange.ubnls(false);
									secret = this.ephemeralKey.vtgxe(publicKey);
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
								// RSA: the premaster is decrypted with the certificate key unless
								// an export ServerKeyExchange was sent, in which case the
								// temporary key is used.
								if (this.serverKeyExchange == null)
								{
									this.clientKeyExchange.jvgzk(this.serverHello.pdgny, this.serverCertificates.dyvsm);
								}
								else
								{
									this.clientKeyExchange.qzkhx(this.serverHello.pdgny, this.ephemeralKey);
									this.ephemeralKey.Dispose();
								}
								secret = this.clientKeyExchange.ilacp;
							}
							catch
							{
								secret = null;
							}
							if (secret != null)
							{
								// A decrypted premaster of the wrong length, or one whose first
								// two bytes do not match the offered version, is discarded. For
								// version 771 the first bytes must be 3 and 3 (3 << 8 + 3 = 771).
								if (secret != null && secret.Length != 48)
								{
									Array.Clear(secret, 0, secret.Length);
									secret = null;
								}
								else if ((this.itgxe.zykxl & pnwca.rmtpt) != 0 && (secret[0] << 8) + secret[1] != this.clientHello.uztxh)
								{
									Array.Clear(secret, 0, secret.Length);
									secret = null;
								}
							}
						}
						// A missing or rejected premaster is replaced by 48 random bytes, so the
						// key exchange itself does not fail; the mismatch only shows up when the
						// client's Finished cannot be verified.
						if (premaster == null)
						{
							if (secret == null)
							{
								secret = new byte[48];
								bfnni.zgiys(secret, 0, 48);
							}
							premaster = new axpgg(secret);
						}
						this.secrets = new jpqvq(this.cipher, TlsConnectionEnd.Server, this.clientHello.qrbgk, this.serverHello.mazat);
						// With the extended master secret, the transcript up to and including
						// ClientKeyExchange is passed in; otherwise null.
						this.secrets.xekdf(premaster, this.useExtendedMasterSecret ? this.handshakeMessages : null);
						this.secrets.colav();
						this.yqacm = this.secrets.sygmk;
						this.pbafl = this.secrets.rvwrw;
					}
					finally
					{
						if (this.ephemeralKey is not null)
						{
							this.ephemeralKey.Dispose();
						}
						if (this.serverCertificates is not null)
						{
							this.serverCertificates = this.serverCertificates.ofunv();
						}
					}
					return;
				}
				case plpsh.soikd:
				{
					this.owner.ogojr(TlsDebugEventType.CertificateVerify, wnenj.skfea, cnvhp.bistz, buffer, offset, count);
					svrjm certificateVerify = (svrjm)message;
					// A CertificateVerify with no client certificate on record fails with
					// BadCertificate.
					if (this.clientCertificates is null)
					{
						throw new cfdgn(thays.BadCertificate);
					}
					// The signature is checked against the transcript copy taken before this
					// message, and only then is the chain validated, with no expected name.
					using (fewdl chain = this.clientCertificates.ofunv())
					{
						wtlvl certificate = chain.dyvsm;
						this.secrets.bwvuh(messagesBeforeVerify, certificate, this.signatureAlgorithms, certificateVerify);
						this.ValidateCertificate(null, global::fb.fq(23771), chain);
						this.clientVerifyPending = false;
					}
					return;
				}
				case plpsh.xltje:
				{
					pwfut finished = (pwfut)message;
					this.owner.ogojr(TlsDebugEventType.Finished, wnenj.skfea, cnvhp.bistz, buffer, offset, count);
					if (this.clientVerifyPending)
					{
						throw new cfdgn(thays.UnexpectedMessage);
					}
					if (this.yqacm != null || ReferenceEquals(this.vullh, disqu.mupwz))
					{
						throw new cfdgn(thays.UnexpectedMessage, global::fb.fq(48531));
					}
					// The client verify data is computed before this Finished enters the
					// transcript, matching what the client signed.
					byte[] verifyData = this.secrets.brcda(this.handshakeMessages, TlsConnectionEnd.Client);
					this.clientVerifyData = verifyData;
					if (!bfnni.ljfih(verifyData, finished.hpkwv))
					{
						throw new cfdgn(thays.DecryptError, global::fb.fq(43726));
					}
					// On a full handshake the server answers only after checking the client's
					// Finished. The client Finished is appended first, so the server verify data
					// covers it.
					if (!this.resumed)
					{
						qjpug changeCipherSpec = new qjpug();
						this.SendMessage(changeCipherSpec);
						this.owner.obgao(TlsDebugEventType.ChangeCipherSpec, wnenj.yryab, cnvhp.bistz, changeCipherSpec);
						this.fecdo();
						this.AppendHandshakeMessage(buffer, offset, count);
						verifyData = this.secrets.brcda(this.handshakeMessages, TlsConnectionEnd.Server);
						this.serverVerifyData = verifyData;
						finished = new pwfut(verifyData);
						this.owner.obgao(TlsDebugEventType.Finished, wnenj.yryab, cnvhp.bistz, finished);
						this.SendMessage(finished);
						this.fecdo();
					}
					this.handshakeMessages = null;
					// wtzcd is set only when option hogkp is off, the cipher's xipal holds, and
					// the version is at most 769.
					this.wtzcd = (this.itgxe.zykxl & pnwca.hogkp) == 0 && this.cipher.xipal && !(this.serverHello.pdgny > 769);
					// After a full handshake the session is stored under the ServerHello's id,
					// replacing the null placeholder registered at ClientHello.
					if (!this.resumed)
					{
						yqgxe cache = this.itgxe.vdcpf();
						if (cache != null)
						{
							gecmk session = new gecmk(this.serverHello.pwlwi, this.secrets.tncii, this.serverCertificates, this.clientCertificates, this.useExtendedMasterSecret);
							cache.exblo(this.serverHello.pwlwi, session);
						}
					}
					this.handshakeCompleted = true;
					this.brxyf();
					return;
				}
				default:
				{
					this.owner.ogojr(TlsDebugEventType.UnknownHandshakeMessage, wnenj.skfea, cnvhp.ammxv, buffer, offset, count);
					return;
				}
			}
		}

		/// <summary>
		/// On the client, every message except hello requests and Finished is appended on receipt,
		/// before it is handled.
		/// </summary>
		private void HandleAsClient(byte[] buffer, int offset, int count, nuazu message)
		{
			plpsh type = message.jxgth;
			if (type != plpsh.wptil && type != plpsh.xltje)
			{
				this.AppendHandshakeMessage(buffer, offset, count);
			}

			switch (type)
			{
				case plpsh.wptil:
				{
					this.owner.ogojr(TlsDebugEventType.HelloRequest, wnenj.skfea, cnvhp.bistz, buffer, offset, count);
					if (this.handshakeCompleted)
					{
						// Unlike the server check, no condition on dsark or furiz is applied here.
						if ((this.itgxe.zykxl & pnwca.jdquy) != 0 || (this.itgxe.zykxl & pnwca.ulvwi) != 0 && !this.secureRenegotiation)
						{
							this.setwb(1, 100, true);
							return;
						}
					}
					// An accepted hello request starts a new handshake by sending a fresh
					// ClientHello.
					this.zitlw();
					return;
				}
				case plpsh.kmxcg:
				{
					this.owner.ogojr(TlsDebugEventType.ClientHello, wnenj.skfea, cnvhp.bistz, buffer, offset, count);
					throw new cfdgn(thays.UnexpectedMessage, abihk.qarlp(global::fb.fq(47587), global::fb.fq(42768)));
				}
				case plpsh.clupg:
				{
					this.serverHello = (piyxy)message;
					if (!this.itgxe.dxhjf)
					{
						this.owner.ogojr(TlsDebugEventType.ServerHello, wnenj.skfea, cnvhp.bistz, buffer, offset, count);
					}
					// A version lower than offered is only logged; when dxhjf is set, 772 is
					// logged as the offered version.
					if (this.serverHello.pdgny != this.clientHello.uztxh)
					{
						string text = jwdwl.dhqvg((tathe)(this.itgxe.dxhjf ? 772 : this.clientHello.uztxh));
						this.sgyfb(jgygo.Info, global::fb.fq(47559), new object[]
						{
							text,
							jwdwl.dhqvg((tathe)this.serverHello.pdgny)
						});
					}
					// The cipher is resolved from the server's choice, checked against the
					// client's offer and the allowed versions.
					this.cipher = this.clientHello.jdvhe(this.serverHello, this.itgxe.tcmax());
					this.sgyfb(jgygo.Info, global::fb.fq(47511), new object[]
					{
						this.cipher
					});
					this.tmslb = this.serverHello.pdgny;
					this.applicationProtocol = this.serverHello.bhbtx();
					if (this.renegotiationInfoEnabled)
					{
						this.CheckRenegotiationInfo(TlsConnectionEnd.Client);
					}
					// The server resumed only if it echoed the client's non-empty session id. That
					// flag lets CheckExtendedMasterSecret refuse to switch on the extension during
					// resumption.
					bool sessionResumed = this.clientHello.vuohc.Length != 0 && bfnni.ljfih(this.clientHello.vuohc, this.serverHello.pwlwi);
					if (this.extendedMasterSecretEnabled)
					{
						this.CheckExtendedMasterSecret(TlsConnectionEnd.Client, sessionResumed);
					}
					// Resumed: secrets come from the cached session, and the client certificates
					// were already restored in zitlw. The server's ChangeCipherSpec and Finished
					// come next.
					if (sessionResumed)
					{
						this.owner.lephr(TlsDebugEventType.ResumingCachedSession, wnenj.uvpvm, cnvhp.ammxv);
						this.serverCertificates = this.cachedSession.hwwnh;
						this.secrets = new jpqvq(this.cipher, TlsConnectionEnd.Client, this.clientHello.qrbgk, this.serverHello.mazat);
						this.secrets.tncii = this.cachedSession.enfpk;
						this.secrets.colav();
						this.yqacm = this.secrets.sygmk;
						this.pbafl = this.secrets.rvwrw;
						this.resumed = true;
						return;
					}
					// The server started a new session, so the offered cached one is dropped.
					this.resumed = false;
					this.cachedSession = null;
					return;
				}
				case plpsh.xkkcb:
				{
					ixfax certificateMessage = (ixfax)message;
					this.owner.ogojr(TlsDebugEventType.Certificate, wnenj.skfea, cnvhp.bistz, buffer, offset, count);
					this.serverCertificates = certificateMessage.zeihi();
					wtlvl certificate = this.serverCertificates.dyvsm;
					// The leaf key algorithm must match the cipher's yicoy, except that an ED25519
					// key is accepted with an ECDsa cipher from version 771 on.
					KeyAlgorithm? keyAlgorithm = this.serverCertificates is not null ? certificate.finru : (KeyAlgorithm?)null;
					if (this.cipher.fovkz == ginkm.tqywu)
					{
						throw new cfdgn(thays.UnexpectedMessage, global::fb.fq(47494));
					}
					if (keyAlgorithm == KeyAlgorithm.ED25519)
					{
						if (this.tmslb >= 771 && this.cipher.yicoy == KeyAlgorithm.ECDsa)
						{
							return;
						}
						throw new cfdgn(thays.UnexpectedMessage, global::fb.fq(47691));
					}
					if (keyAlgorithm == null || keyAlgorithm != this.cipher.yicoy)
					{
						throw new cfdgn(thays.UnexpectedMessage, global::fb.fq(47691));
					}
					if (keyAlgorithm != KeyAlgorithm.ECDsa)
					{
						return;
					}
					// For ECDsa the certificate's curve must be one the ClientHello offered; an
					// unknown (default) curve is refused.
					rjzoy curve = pdpcj.wabfv(certificate);
					if (curve != default(rjzoy) && this.clientHello.gmoxz(curve))
					{
						return;
					}
					throw new cfdgn(thays.UnexpectedMessage, global::fb.fq(47494));
				}
				// Kept until ServerHelloDone, where the whole client flight is built.
				case plpsh.rraqx:
				{
					this.serverKeyExchange = (xxonc)message;
					this.owner.ogojr(TlsDebugEventType.ServerKeyExchange, wnenj.skfea, cnvhp.bistz, buffer, offset, count);
					return;
				}
				case plpsh.ysizm:
				{
					this.certificateRequest = (qhesr)message;
					this.owner.ogojr(TlsDebugEventType.CertificateRequest, wnenj.skfea, cnvhp.bistz, buffer, offset, count);
					return;
				}
				case plpsh.ynfmd:
				{
					this.serverHelloDone = (afyrw)message;
					this.owner.ogojr(TlsDebugEventType.ServerHelloDone, wnenj.skfea, cnvhp.bistz, buffer, offset, count);
					ginkm keyExchange = this.cipher.fovkz;
					// Pending keys already being present means keys were installed before the
					// flight was complete.
					if (this.yqacm != null || this.pbafl != null)
					{
						throw new cfdgn(thays.UnexpectedMessage, global::fb.fq(47635));
					}
					fewdl chain;
					wtlvl certificate;
					bool needsKeyExchange;
					// A missing server certificate is allowed only for ginkm.tqywu.
					if (this.serverCertificates is null)
					{
						if (keyExchange != ginkm.tqywu)
						{
							throw new cfdgn(thays.UnexpectedMessage, global::fb.fq(47839));
						}
						chain = null;
						certificate = null;
						needsKeyExchange = true;
					}
					else
					{
						// The chain is validated against serverName. needsKeyExchange holds for
						// every non-RSA exchange, and for export RSA when the certificate key
						// exceeds ozjyy, e.g. 1024 bits against 512.
						chain = this.serverCertificates.ofunv();
						certificate = chain.dyvsm;
						this.ValidateCertificate(this.serverName, global::fb.fq(21125), chain);
						int keySize = chain.dyvsm.vzbct();
						needsKeyExchange = this.cipher.fovkz != ginkm.zzvvl || this.cipher.zinbm && keySize > this.cipher.ozjyy;
					}
					hkvvq rsaKey = null;
					hkvvq agreementKey = null;
					byte[] sharedSecret = null;
					byte[] publicKey = null;
					bool ellipticCurve = false;
					nelxz premaster = null;
					// Whether a ServerKeyExchange arrived must match needsKeyExchange exactly;
					// plain RSA then encrypts the premaster to the certificate's RSA key.
					if (this.serverKeyExchange == null)
					{
						if (needsKeyExchange)
						{
							throw new cfdgn(thays.HandshakeFailure, global::fb.fq(47759));
						}
						if (certificate.finru != KeyAlgorithm.RSA)
						{
							throw new cfdgn(thays.BadCertificate);
						}
						rsaKey = new hkvvq();
						System.Security.Cryptography.RSAParameters rsaParameters = certificate.qiypy();
						rsaKey.adbiy(rsaParameters);
					}
					else
					{
						if (!needsKeyExchange)
						{
							throw new cfdgn(thays.HandshakeFailure, global::fb.fq(44976));
						}
						// The signature over both randoms is checked whenever a certificate
						// exists; for tqywu there is nothing to check it against.
						if (certificate is not null)
						{
							this.govql(jgygo.Debug, global::fb.fq(47941));
							if (!this.serverKeyExchange.nfexp(certificate, this.signatureAlgorithms, this.clientHello.qrbgk, this.serverHello.mazat))
							{
								throw new cfdgn(thays.DecryptError, global::fb.fq(47916));
							}
						}
						if (keyExchange == ginkm.zzvvl)
						{
							rsaKey = new hkvvq();
							System.Security.Cryptography.RSAParameters rsaParameters = this.serverKeyExchange.slmzk();
							// The temporary modulus size, bfnni.ycoab(Modulus) times 8 bits, must
							// stay within ozjyy: 64 bytes gives 512 bits and passes a 512 limit,
							// while 65 bytes gives 520 and fails.
							if (this.cipher.zinbm && bfnni.ycoab(rsaParameters.Modulus) * 8 > this.cipher.ozjyy)
							{
								throw new cfdgn(thays.ExportRestriction, global::fb.fq(48114));
							}
							rsaKey.adbiy(rsaParameters);
						}
						else if (keyExchange == ginkm.opism || keyExchange == ginkm.ykodh)
						{
							lirjy curveOid;
							string curveName;
							string curveDisplayName;
							int curveBits;
							rjzoy curve = this.serverKeyExchange.qgomo();
							// The curve must be known locally and must also have been offered in
							// the ClientHello.
							if (!pdpcj.sfjua(curve, out curveOid, out curveName, out curveDisplayName, out curveBits))
							{
								throw new cfdgn(thays.HandshakeFailure, global::fb.fq(32662));
							}
							if (!this.clientHello.gmoxz(curve))
							{
								throw new cfdgn(thays.HandshakeFailure, global::fb.fq(48068));
							}
							this.sgyfb(jgygo.Debug, global::fb.fq(48003), new object[]
							{
								curveDisplayName
							});
							byte[] serverPublicKey = this.serverKeyExchange.idtws();
							ellipticCurve = true;
							agreementKey = new hkvvq();
							// A new client ECDH key is made; its public value goes into
							// ClientKeyExchange. When ybmcz returns null, the premaster wraps
							// ieeca's result in fujcp.
							agreementKey.ufmlp(AsymmetricKeyAlgorithmId.ECDH, curveName, 0);
							publicKey = agreementKey.ccnlq();
							sharedSecret = agreementKey.ybmcz(serverPublicKey);
							if (sharedSecret == null)
							{
								premaster = new fujcp(agreementKey.ieeca(serverPublicKey));
							}
							else
							{
								premaster = new axpgg(sharedSecret);
							}
						}
						else
						{
							agreementKey = new hkvvq();
							this.govql(jgygo.Debug, global::fb.fq(48220));
							bcpzj dhParameters = this.serverKeyExchange.fkyus();
							byte[] serverPublicKey = dhParameters.poxrk;
							agreementKey.ljnki(dhParameters);
							int keySize = agreementKey.yfjyg;
							int minimumKeySize = this.itgxe.sgwys;
							this.sgyfb(jgygo.Debug, global::fb.fq(48167), new object[]
							{
								keySize,
								minimumKeySize
							});
							// The server's DH group size yfjyg must reach itgxe.sgwys, or the
							// handshake fails before any secret is sent.
							if (keySize < minimumKeySize)
							{
								throw new cfdgn(thays.HandshakeFailure, global::fb.fq(48339));
							}
							publicKey = this.GetPublicKey(agreementKey);
							sharedSecret = agreementKey.vtgxe(serverPublicKey);
							// With option kmtcf, the shared secret is passed through pdpcj.kqjft
							// before it is used as the premaster.
							if ((this.itgxe.zykxl & pnwca.kmtcf) != 0)
							{
								sharedSecret = pdpcj.kqjft(sharedSecret, agreementKey.yfjyg, dhParameters);
							}
							premaster = new axpgg(sharedSecret);
						}
					}
					// The chain copy is released once its keys have been read.
					if (chain is not null)
					{
						chain.Dispose();
					}
					if (this.certificateRequest != null)
					{
						// Selection through gopch.shdob runs only if no certificates are already
						// on record, for example from a cached session; its exceptions are
						// wrapped.
						if (this.clientCertificates is null)
						{
							fewdl selected;
							try
							{
								this.govql(jgygo.Debug, global::fb.fq(48263));
								selected = this.itgxe.gopch.shdob(this.owner.wfdoh, this.certificateRequest.gsyce);
							}
							catch (Exception inner)
							{
								throw new cfdgn(global::fb.fq(48470), inner);
							}
							if (selected is not null && selected.dyvsm is not null)
							{
								this.clientCertificates = selected;
							}
						}
						// From version 769 on, a Certificate message is sent even when it is
						// empty; below that, a warning NoCertificate alert is sent instead.
						if (this.clientCertificates is not null || this.serverHello.pdgny >= 769)
						{
							if (this.clientCertificates is null)
							{
								this.govql(jgygo.Debug, global::fb.fq(48428));
							}
							else
							{
								this.sgyfb(jgygo.Debug, global::fb.fq(48627), new object[]
								{
									this.clientCertificates.dyvsm.whipq()
								});
							}
							ixfax certificateMessage = new ixfax(this.clientCertificates, this.itgxe);
							this.SendMessage(certificateMessage);
							this.owner.obgao(TlsDebugEventType.Certificate, wnenj.yryab, cnvhp.bistz, certificateMessage);
						}
						else
						{
							dnifl alert = new dnifl(btfdc.Warning, thays.NoCertificate);
							this.SendMessage(alert);
							this.sgyfb(jgygo.Debug, global::fb.fq(45140), new object[]
							{
								alert
							});
							this.owner.obgao(TlsDebugEventType.Alert, wnenj.yryab, cnvhp.bistz, alert);
						}
						this.fecdo();
					}
					if (rsaKey is not null)
					{
						// The client's offered version goes into the RSA premaster; it is the
						// value the server compares when option rmtpt is set. ilacp exposes the
						// plain premaster for key derivation.
						this.clientKeyExchange = new cfhtr(this.clientHello.uztxh);
						this.clientKeyExchange.csndq(this.serverHello.pdgny, rsaKey);
						premaster = new axpgg(this.clientKeyExchange.ilacp);
						rsaKey.Dispose();
					}
					else
					{
						this.clientKeyExchange = new cfhtr(publicKey, ellipticCurve);
					}
					this.SendMessage(this.clientKeyExchange);
					this.owner.obgao(TlsDebugEventType.ClientKeyExchange, wnenj.yryab, cnvhp.bistz, this.clientKeyExchange);
					// Secrets are derived only after ClientKeyExchange was sent, because
					// SendMessage has appended it and the extended master secret needs it.
					this.secrets = new jpqvq(this.cipher, TlsConnectionEnd.Client, this.clientHello.qrbgk, this.serverHello.mazat);
					this.secrets.xekdf(premaster, this.useExtendedMasterSecret ? this.handshakeMessages : null);
					this.secrets.colav();
					if (agreementKey is not null)
					{
						agreementKey.Dispose();
					}
					if (this.clientCertificates is not null)
					{
						this.govql(jgygo.Info, global::fb.fq(48589));
						wtlvl clientCertificate = this.clientCertificates.dyvsm;
						// CertificateVerify signs the transcript through ClientKeyExchange, and it
						// goes out before ChangeCipherSpec.
						svrjm certificateVerify = this.secrets.vfmdv(this.handshakeMessages.ToArray(), clientCertificate, this.signatureAlgorithms, this.itgxe.yogdv, this.laqxx);
						this.SendMessage(certificateVerify);
						this.owner.obgao(TlsDebugEventType.CertificateVerify, wnenj.yryab, cnvhp.bistz, certificateVerify);
					}
					// The pending keys must be set before ChangeCipherSpec is sent.
					this.yqacm = this.secrets.sygmk;
					this.pbafl = this.secrets.rvwrw;
					qjpug changeCipherSpec = new qjpug();
					this.SendMessage(changeCipherSpec);
					this.owner.obgao(TlsDebugEventType.ChangeCipherSpec, wnenj.yryab, cnvhp.bistz, changeCipherSpec);
					// The client verify data covers everything through CertificateVerify. Sending
					// Finished appends it, so the server's Finished later covers it too.
					byte[] verifyData = this.secrets.brcda(this.handshakeMessages, TlsConnectionEnd.Client);
					this.clientVerifyData = verifyData;
					this.firstFinished = verifyData;
					pwfut finished = new pwfut(verifyData);
					this.owner.obgao(TlsDebugEventType.Finished, wnenj.yryab, cnvhp.bistz, finished);
					this.SendMessage(finished);
					this.fecdo();
					return;
				}
				// Only a server receives CertificateVerify or ClientKeyExchange, so a client fails
				// on them.
				case plpsh.soikd:
				{
					this.owner.ogojr(TlsDebugEventType.CertificateVerify, wnenj.skfea, cnvhp.bistz, buffer, offset, count);
					throw new cfdgn(thays.UnexpectedMessage, abihk.qarlp(global::fb.fq(47587), global::fb.fq(43487)));
				}
				case plpsh.xormq:
				{
					this.owner.ogojr(TlsDebugEventType.ClientKeyExchange, wnenj.skfea, cnvhp.bistz, buffer, offset, count);
					throw new cfdgn(thays.UnexpectedMessage, abihk.qarlp(global::fb.fq(47587), global::fb.fq(44418)));
				}
				case plpsh.xltje:
				{
					pwfut finished = (pwfut)message;
					this.owner.ogojr(TlsDebugEventType.Finished, wnenj.skfea, cnvhp.bistz, buffer, offset, count);
					if (this.yqacm != null || ReferenceEquals(this.vullh, disqu.mupwz))
					{
						throw new cfdgn(thays.UnexpectedMessage, global::fb.fq(48531));
					}
					// The server verify data is computed before this Finished enters the
					// transcript.
					byte[] verifyData = this.secrets.brcda(this.handshakeMessages, TlsConnectionEnd.Server);
					this.serverVerifyData = verifyData;
					if (!bfnni.ljfih(verifyData, finished.hpkwv))
					{
						throw new cfdgn(thays.DecryptError, global::fb.fq(43726));
					}
					// Resumed: the client answers now, appending the server's Finished first, so
					// firstFinished holds the server's verify data. On a full handshake the client
					// has already sent its flight.
					if (this.resumed)
					{
						this.firstFinished = verifyData;
						this.AppendHandshakeMessage(buffer, offset, count);
						qjpug changeCipherSpec = new qjpug();
						this.SendMessage(changeCipherSpec);
						this.owner.obgao(TlsDebugEventType.ChangeCipherSpec, wnenj.yryab, cnvhp.bistz, changeCipherSpec);
						this.fecdo();
						verifyData = this.secrets.brcda(this.handshakeMessages, TlsConnectionEnd.Client);
						this.clientVerifyData = verifyData;
						finished = new pwfut(verifyData);
						this.owner.obgao(TlsDebugEventType.Finished, wnenj.yryab, cnvhp.bistz, finished);
						this.SendMessage(finished);
						this.fecdo();
					}
					this.handshakeMessages = null;
					this.wtzcd = (this.itgxe.zykxl & pnwca.hogkp) == 0 && this.cipher.xipal && !(this.serverHello.pdgny > 769);
					this.handshakeCompleted = true;
					this.brxyf();
					return;
				}
				default:
				{
					this.owner.ogojr(TlsDebugEventType.UnknownHandshakeMessage, wnenj.skfea, cnvhp.ammxv, buffer, offset, count);
					return;
				}
			}
		}

		/// <summary>
		/// The public value is sized to the key's byte length, (bits + 7) &gt;&gt; 3: 2048 bits
		/// gives 256 bytes and 2049 bits gives 257.
		/// </summary>
		private byte[] GetPublicKey(hkvvq keyPair)
		{
			byte[] array = keyPair.ccnlq();
			int num = keyPair.yfjyg + 7 >> 3;
			return ncsej.zuftt(array, num);
		}

		/// <summary>
		/// The client checks the ServerHello's field and the server checks the ClientHello's. The
		/// field is a length byte followed by verify data; on the first handshake it must be empty,
		/// and on a renegotiation it must carry the stored verify data.
		/// </summary>
		private void CheckRenegotiationInfo(TlsConnectionEnd side)
		{
			bool isClient = side == TlsConnectionEnd.Client;
			string peer;
			if (isClient)
			{
				peer = global::fb.fq(21125);
			}
			else
			{
				peer = global::fb.fq(23771);
			}
			byte[] data = isClient ? this.serverHello.wvlau() : this.clientHello.unwkq();
			// An absent field is tolerated only while secure renegotiation has not been agreed.
			if (data == null)
			{
				if (this.secureRenegotiation)
				{
					this.sgyfb(jgygo.Error, global::fb.fq(46548), new object[]
					{
						peer
					});
					throw new cfdgn(btfdc.Fatal, thays.HandshakeFailure, global::fb.fq(46520), (Exception)null);
				}
				this.sgyfb(jgygo.Debug, global::fb.fq(46494), new object[]
				{
					peer
				});
				return;
			}
			int length = data.Length - 1;
			// The first byte must equal the remaining length, e.g. 13 bytes of data need data[0]
			// == 12; an empty array gives length -1 and also fails.
			if (length < 0 || data[0] != length)
			{
				this.sgyfb(jgygo.Error, global::fb.fq(46703), new object[]
				{
					peer
				});
				throw new cfdgn(btfdc.Fatal, thays.DecodeError, global::fb.fq(46520), (Exception)null);
			}
			if (!this.secureRenegotiation)
			{
				// A peer that first sends the field on a renegotiation is refused.
				if (this.handshakeCompleted)
				{
					this.sgyfb(jgygo.Error, global::fb.fq(46647), new object[]
					{
						peer
					});
					throw new cfdgn(btfdc.Fatal, thays.HandshakeFailure, global::fb.fq(46520), (Exception)null);
				}
				this.secureRenegotiation = true;
				// secureRenegotiation is already set when a non-empty first field throws.
				if (length != 0)
				{
					this.sgyfb(jgygo.Error, global::fb.fq(46829), new object[]
					{
						peer
					});
					throw new cfdgn(btfdc.Fatal, thays.HandshakeFailure, global::fb.fq(46520), (Exception)null);
				}
				this.sgyfb(jgygo.Debug, global::fb.fq(46792), new object[]
				{
					peer
				});
				return;
			}
			bool matches = false;
			// The server expects only the client verify data; the client expects client then
			// server data. With 12-byte verify data these are lengths 12 and 24. Every byte is
			// compared without stopping at the first mismatch.
			if (length == this.clientVerifyData.Length + (isClient ? this.serverVerifyData.Length : 0))
			{
				matches = true;
				int position = 1;
				for (int i = 0; i < this.clientVerifyData.Length; i++)
				{
					matches &= data[position] == this.clientVerifyData[i];
					position++;
				}
				if (isClient)
				{
					for (int i = 0; i < this.serverVerifyData.Length; i++)
					{
						matches &= data[position] == this.serverVerifyData[i];
						position++;
					}
				}
			}
			if (!matches)
			{
				this.sgyfb(jgygo.Error, global::fb.fq(46737), new object[]
				{
					peer
				});
				throw new cfdgn(btfdc.Fatal, thays.HandshakeFailure, global::fb.fq(46520), (Exception)null);
			}
			this.govql(jgygo.Debug, global::fb.fq(46974));
		}

		/// <summary>
		/// Compares whether the peer's hello carries the extension with whether it is already in
		/// use.
		/// </summary>
		private void CheckExtendedMasterSecret(TlsConnectionEnd side, bool sessionResumed)
		{
			bool isClient = side == TlsConnectionEnd.Client;
			string peer = side == TlsConnectionEnd.Client ? global::fb.fq(21125) : global::fb.fq(23771);
			bool present;
			if (isClient)
			{
				present = this.serverHello.vvcga();
			}
			else
			{
				present = this.clientHello.rcpuz();
			}
			if (present)
			{
				if (!this.useExtendedMasterSecret)
				{
					// The extension can be switched on only in a first, non-resumed handshake;
					// appearing on a renegotiation or resumption is fatal.
					if (this.handshakeCompleted | sessionResumed)
					{
						this.sgyfb(jgygo.Error, global::fb.fq(46937), new object[]
						{
							peer
						});
						throw new cfdgn(btfdc.Fatal, thays.HandshakeFailure, global::fb.fq(47089), (Exception)null);
					}
					this.useExtendedMasterSecret = true;
				}
				this.govql(jgygo.Debug, global::fb.fq(47084));
				return;
			}
			// Dropping the extension once it is in use, whether from a cached session or an
			// earlier handshake, is fatal.
			if (this.useExtendedMasterSecret)
			{
				this.sgyfb(jgygo.Error, global::fb.fq(47049), new object[]
				{
					peer
				});
				throw new cfdgn(btfdc.Fatal, thays.HandshakeFailure, global::fb.fq(47089), (Exception)null);
			}
			this.sgyfb(jgygo.Debug, global::fb.fq(47213), new object[]
			{
				peer
			});
		}

		protected override void pfsrg(byte[] buffer, int offset, int count)
		{
			// Byte 0 of the alert record is the level and byte 1 the description.
			dnifl alert = new dnifl(buffer[offset], buffer[offset + 1]);
			jgygo level = alert.xmcab ? jgygo.Info : jgygo.Debug;
			string fmt = global::fb.fq(47454);
			object[] args = new object[]
			{
				alert
			};
			this.sgyfb(level, fmt, args);
			this.owner.ogojr(TlsDebugEventType.Alert, wnenj.skfea, cnvhp.bistz, buffer, offset, count);
			// Description 100 while eahji is mlfyw ends the connection with its own message.
			if (alert.alozn == 100 && this.eahji == gqhew.mlfyw)
			{
				throw new cfdgn(true, global::fb.fq(47432));
			}
			// Level 2 is fatal, and the description is mapped to a cfdgn. A description of 0 is
			// answered with a warning of the same code through setwb.
			if (alert.jdedp == 2)
			{
				throw new cfdgn(true, cfdgn.rlvdb((thays)alert.alozn, true));
			}
			if (alert.alozn == 0)
			{
				this.setwb(1, alert.alozn, false);
			}
		}

		private void AppendHandshakeMessage(byte[] buffer, int offset, int count)
		{
			this.handshakeMessages.Write(buffer, offset, count);
		}

		/// <summary>
		/// Handshake-type messages are appended before they are written, keeping the transcript in
		/// send order. rflif is the only handshake message kept out of it.
		/// </summary>
		private void SendMessage(tsgzg message)
		{
			byte[] bytes = message.lgcwq();
			if (message.dyzdl == jelew.Handshake && !(message is rflif))
			{
				this.AppendHandshakeMessage(bytes, 0, bytes.Length);
			}
			this.jenpq(message.dyzdl, bytes, 0, bytes.Length);
		}

		protected override void zitlw()
		{
			bool sendHello = false;
			// uprmn returning false means no handshake is started.
			if (!this.uprmn())
			{
				return;
			}
			fvzbg options = this.itgxe.xetjf();
			this.ffwjt(jgygo.Debug, () => abihk.qarlp(global::fb.fq(47311), options));
			lkwtk versions = this.itgxe.tcmax();
			tathe version;
			// The first enabled version in the order xcifo, pbmci, euijd, oudwt is chosen, and the
			// options are masked to those usable with that version.
			if ((versions & lkwtk.xcifo) != 0)
			{
				version = tathe.eepuf;
			}
			else if ((versions & lkwtk.pbmci) != 0)
			{
				version = tathe.wzswe;
				options &= (fvzbg)(-873694768238952449L);
			}
			else if ((versions & lkwtk.euijd) != 0)
			{
				version = tathe.eppxz;
				options &= (fvzbg)(-873694768238952449L);
			}
			else if ((versions & lkwtk.oudwt) != 0)
			{
				version = tathe.wxihk;
				options &= (fvzbg.crvia | fvzbg.kyhcc | fvzbg.ilceu | fvzbg.kvhgf | fvzbg.okohy | fvzbg.daabb | fvzbg.wwwkv | fvzbg.pcqir | fvzbg.nkypv | fvzbg.mifab | fvzbg.lxxae | fvzbg.rohui);
			}
			else
			{
				throw new cfdgn(thays.ProtocolVersion, global::fb.fq(47164));
			}
			this.ffwjt(jgygo.Debug, () => abihk.qarlp(global::fb.fq(47279), options));
			// If masking leaves no options at all, no hello can be built.
			if (options == 0)
			{
				throw new cfdgn(btfdc.Fatal, thays.HandshakeFailure, global::fb.fq(47349), (Exception)null);
			}
			// A renegotiation keeps the negotiated version; only a first handshake reads the
			// renegotiation-info and extended-master-secret settings.
			if (this.handshakeCompleted)
			{
				version = (tathe)this.tmslb;
			}
			else
			{
				this.renegotiationInfoEnabled = (this.itgxe.zykxl & pnwca.snexl) == 0;
				this.extendedMasterSecretEnabled = this.itgxe.jcecq();
			}
			if (this.itgxe.rikjm == TlsConnectionEnd.Client)
			{
				this.handshakeMessages = new MemoryStream();
				byte[] sessionId = null;
				// A cached session supplies its id only on the first handshake. Its client
				// certificates and extended-master-secret flag are copied even on renegotiation.
				this.cachedSession = this.itgxe.nhiqs;
				if (this.cachedSession != null)
				{
					if (!this.handshakeCompleted)
					{
						sessionId = this.cachedSession.reguz;
					}
					this.clientCertificates = this.cachedSession.mvcbe;
					this.extendedMasterSecretEnabled = this.useExtendedMasterSecret = this.cachedSession.gdvpp;
				}
				eduit extensions = new eduit();
				if (this.extendedMasterSecretEnabled && (int)version >= 769)
				{
					pdpcj.gebhl(extensions);
				}
				bool legacyRenegotiation = false;
				if (this.renegotiationInfoEnabled)
				{
					// The renegotiation field is sent when secure renegotiation is already agreed
					// or the version is 771 or higher; it carries clientVerifyData, which is null
					// before the first Finished. Otherwise the legacy flag is passed to rxucm.
					if (this.secureRenegotiation || (int)version >= 771)
					{
						pdpcj.hwkvy(extensions, this.clientVerifyData, null);
					}
					else
					{
						legacyRenegotiation = true;
					}
				}
				// If any of these option bits are set but pdpcj.mzthu returns false, those bits
				// are cleared from the offer.
				if ((options & (fvzbg.jsmkn | fvzbg.oywyh | fvzbg.bohjh | fvzbg.hvxdm | fvzbg.ltugf | fvzbg.maelm | fvzbg.mdeud | fvzbg.uqrla | fvzbg.rlorm | fvzbg.vlecr | fvzbg.ebjgz | fvzbg.sikwr | fvzbg.txrgc | fvzbg.pwbcp | fvzbg.dangf | fvzbg.xczbq | fvzbg.trtuu | fvzbg.dnkkh)) != 0 && !pdpcj.mzthu(extensions, version, this.itgxe))
				{
					options &= (fvzbg)(-296960497402511361L);
				}
				if (version == tathe.eepuf)
				{
					pdpcj.hwhuy(extensions, this.itgxe, options);
				}
				string[] protocols = this.itgxe.zgbcz();
				pdpcj.luuzo(extensions, protocols);
				// The host name is left out when option cyfcg is set.
				string hostName = (this.itgxe.zykxl & pnwca.cyfcg) == 0 ? this.serverName : null;
				this.clientHello = new rxucm(version, options, legacyRenegotiation, this.itgxe, sessionId, hostName, extensions.lxffa(), this.itgxe.mbtbe);
				// tmslb holds the offered version until a ServerHello replaces it.
				this.tmslb = this.clientHello.uztxh;
				this.signatureAlgorithms = this.clientHello.dszmo();
				if (sessionId != null)
				{
					this.govql(jgygo.Info, global::fb.fq(47240));
					this.benfx(jgygo.Verbose, global::fb.fq(47458), sessionId, 0, sessionId.Length);
				}
				this.SendMessage(this.clientHello);
				sendHello = true;
			}
			else
			{
				// The server waits for a ClientHello; after a completed handshake it first sends
				// an rflif, which stays out of the transcript.
				this.itgxe.pdsnw();
				if (this.handshakeCompleted)
				{
					this.SendMessage(new rflif());
				}
			}
			this.owner.lephr(TlsDebugEventType.Negotiating, wnenj.uvpvm, cnvhp.ammxv);
			// The ClientHello debug event fires only in the client role and only when dxhjf is not
			// set.
			sendHello = sendHello && !this.itgxe.dxhjf;
			if (sendHello)
			{
				this.owner.obgao(TlsDebugEventType.ClientHello, wnenj.yryab, cnvhp.bistz, this.clientHello);
			}
			this.fecdo();
		}

		public Task<int> xeokk()
		{
			return tehwv.gerkv<int>(this.tivst);
		}

		public string xdjyr
		{
			get
			{
				return global::fb.fq(48688);
			}
		}
	}
}
