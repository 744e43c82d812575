/*
 * Turns a pre-master secret and the two hello randoms into a master secret, expands it into
 * per-direction MAC keys, cipher keys and IVs, and builds the write and read record states for
 * this end of the connection. The constructor stores both orderings of the randoms. mimco, or the
 * buwqx setter, must supply the master secret before fksff picks a derivation for the protocol
 * version. That derivation then hands off to one of three state builders. The master secret also
 * keys gnxqo's Finished data and the wnwrk signature hash, while wecjs and fiuvo choose and check
 * handshake signature algorithms.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace uvvnq {
	internal class polou {
		/// <summary>
		/// Numeric algorithm ids are cast once here so the cipher and hash constructors below can
		/// use names; Md5Legacy is used only for the MD5 half of the MD5SHA1 signature hash.
		/// </summary>
		private const SymmetricKeyAlgorithmId Aes = (SymmetricKeyAlgorithmId)0;
		private const SymmetricKeyAlgorithmId TripleDes = (SymmetricKeyAlgorithmId)1;
		private const SymmetricKeyAlgorithmId Des = (SymmetricKeyAlgorithmId)3;
		private const SymmetricKeyAlgorithmId Rc2 = (SymmetricKeyAlgorithmId)4;
		private const SymmetricKeyAlgorithmId Rc4 = (SymmetricKeyAlgorithmId)5;
		private const HashingAlgorithmId Md5Legacy = (HashingAlgorithmId)0x10007;

		/// <summary>
		/// Every key, IV, block and tag length used below comes from this suite, and the protocol
		/// version is read from it in the constructor.
		/// </summary>
		private readonly ntkxi cipherSuite;
		private readonly ynysf protocolVersion;
		private readonly Rebex.Net.TlsConnectionEnd connectionEnd;

		/// <summary>
		/// Client random followed by server random (64 bytes); it seeds the master secret and, in
		/// both derivations, the per-key and IV expansions.
		/// </summary>
		private readonly byte[] clientServerRandom;
		/// <summary>
		/// Server random first; it seeds the main key block, so swapping the two arrays would yield
		/// keys that differ from the peer's.
		/// </summary>
		private readonly byte[] serverClientRandom;

		private byte[] masterSecret;
		/// <summary>
		/// Both states stay null until fksff runs, and each fksff call replaces them.
		/// </summary>
		private cfguw writeState;
		private cfguw readState;

		public cfguw kzfdz => writeState;
		public cfguw sulkz => readState;

		private class MacFactory {
			private readonly HashingAlgorithmId algorithm;
			private readonly byte[] key;

			/// <summary>
			/// An unknown MAC id throws NotSupportedException, which is why DeriveTlsKeys builds no
			/// factory for AEAD suites.
			/// </summary>
			public MacFactory(xfzrq macAlgorithm, byte[] macKey) {
				switch (macAlgorithm) {
					case xfzrq.wrzbp: algorithm = HashingAlgorithmId.MD5; break;
					case xfzrq.xnlhz: algorithm = HashingAlgorithmId.SHA1; break;
					case xfzrq.uhqyd: algorithm = HashingAlgorithmId.SHA256; break;
					case xfzrq.pymtn: algorithm = HashingAlgorithmId.SHA384; break;
					default: throw new NotSupportedException(ex.fm(721));
				}
				this.key = macKey;
			}

			/// <summary>
			/// Each call returns a new MAC object, so the write and read states do not share one;
			/// wnwrk gets mzxqr, and other versions get an HMAC keyed through fdxan before qskbp
			/// produces it.
			/// </summary>
			public ofmiz CreateMac(ynysf version) {
				if (version == ynysf.wnwrk) {
					return new mzxqr(algorithm, key, smyaz.dpocv);
				} else {
					var hash = new iretr(algorithm) { vjzhh = vfbpa.Hmac };
					hash.fdxan(key);
					return hash.qskbp();
				}
			}
		}

		/// <summary>
		/// Lets a caller read the master secret or install one directly, so fksff can run without
		/// mimco.
		/// </summary>
		public byte[] buwqx { get => masterSecret; set => masterSecret = value; }

		public polou(ntkxi suite, Rebex.Net.TlsConnectionEnd end, byte[] clientRandom, byte[] serverRandom) {
			this.cipherSuite = suite;
			this.connectionEnd = end;
			this.protocolVersion = suite.sfaup;

			// Only the first 32 bytes of each random are copied; a shorter array makes Array.Copy
			// throw ArgumentException.
			clientServerRandom = new byte[64];
			Array.Copy(clientRandom, 0, clientServerRandom, 0, 32);
			Array.Copy(serverRandom, 0, clientServerRandom, 32, 32);

			serverClientRandom = new byte[64];
			Array.Copy(serverRandom, 0, serverClientRandom, 0, 32);
			Array.Copy(clientRandom, 0, serverClientRandom, 32, 32);
		}

		/// <summary>
		/// Fills masterSecret from the pre-master secret; fksff depends on it being called first.
		/// </summary>
		public void mimco(rnpsq preMasterSecret, MemoryStream handshakeMessages) {
			byte[] seed;
			string label;
			// With a transcript, the seed becomes its hash and a different label is used.
			// HashHandshakeMessages throws for wnwrk, so that version must pass null.
			if (handshakeMessages != null) {
				seed = HashHandshakeMessages(handshakeMessages);
				label = ex.fm(639);
			} else {
				seed = clientServerRandom;
				label = ex.fm(905);
			}

			switch (protocolVersion) {
				case ynysf.wnwrk:
					// wnwrk ignores the chosen seed and label and takes 48 bytes from the
					// pre-master value and the client-first randoms.
					var generator = new juxsn(((dalbk)(object)preMasterSecret).muxnk, clientServerRandom);
					masterSecret = generator.GetBytes(48);
					break;
				case ynysf.fowxp:
				case ynysf.zmrtp:
				case ynysf.dbihn:
					masterSecret = preMasterSecret.vlzoe(protocolVersion, label, cipherSuite.kbxnc, seed);
					break;
				default: throw new NotSupportedException(ex.fm(612));
			}

			// The pre-master secret is disposed once derivation succeeds, so callers must not use
			// it afterwards.
			preMasterSecret.Dispose();
		}

		/// <summary>
		/// fowxp and zmrtp use the combined MD5SHA1 PRF, while dbihn uses the suite's own PRF hash.
		/// </summary>
		public void fksff() {
			switch (protocolVersion) {
				case ynysf.fowxp:
				case ynysf.zmrtp: DeriveTlsKeys(SignatureHashAlgorithm.MD5SHA1); break;
				case ynysf.dbihn: DeriveTlsKeys(cipherSuite.kbxnc); break;
				case ynysf.wnwrk: DeriveSsl3Keys(); break;
				default: throw new NotSupportedException(ex.fm(612));
			}
		}

		private void DeriveTlsKeys(SignatureHashAlgorithm prfAlgorithm) {
			// The key block is read sequentially, so the order of GetBytes calls defines its
			// layout. With a 20-byte MAC key, a 16-byte key and a 16-byte IV, bytes 0–19 are the
			// client MAC key, 20–39 the server MAC key, 40–55 the client key, 56–71 the server
			// key, 72–87 the client IV and 88–103 the server IV.
			var keyBlock = new vnqia(prfAlgorithm, masterSecret, ex.fm(578), serverClientRandom);
			byte[] clientMacKey = null;
			byte[] serverMacKey = null;
			// AEAD suites take no MAC keys, so for them the block starts with the cipher keys.
			if (cipherSuite.jsewp != wjygb.iqvou) {
				clientMacKey = keyBlock.GetBytes(cipherSuite.hffet);
				serverMacKey = keyBlock.GetBytes(cipherSuite.hffet);
			}

			byte[] clientKey = keyBlock.GetBytes(cipherSuite.vavwl);
			byte[] serverKey = keyBlock.GetBytes(cipherSuite.vavwl);

			byte[] clientIv = null;
			byte[] serverIv = null;
			// Here the key-block bytes are only pre-keys. Each is expanded by its own labelled PRF
			// over the client-first randoms to jhbcm bytes. IVs come from a PRF with an empty
			// secret, so they depend only on the randoms.
			if (cipherSuite.fexsp) {
				var clientKeyPrf = new vnqia(prfAlgorithm, clientKey, ex.fm(560), clientServerRandom);
				clientKey = clientKeyPrf.GetBytes(cipherSuite.jhbcm);
				clientKeyPrf.sklpa();

				var serverKeyPrf = new vnqia(prfAlgorithm, serverKey, ex.fm(547), clientServerRandom);
				serverKey = serverKeyPrf.GetBytes(cipherSuite.jhbcm);
				serverKeyPrf.sklpa();

				if (cipherSuite.unodh) {
					var ivPrf = new vnqia(prfAlgorithm, new byte[0], ex.fm(530), clientServerRandom);
					clientIv = ivPrf.GetBytes(cipherSuite.weirp);
					serverIv = ivPrf.GetBytes(cipherSuite.weirp);
					ivPrf.sklpa();
				}
			} else if (cipherSuite.jsewp != wjygb.uyvqv) {
				clientIv = keyBlock.GetBytes(cipherSuite.weirp);
				serverIv = keyBlock.GetBytes(cipherSuite.weirp);
			}

			// Released only after the last read from the key block.
			keyBlock.sklpa();

			MacFactory clientMac = null;
			MacFactory serverMac = null;
			if (cipherSuite.jsewp != wjygb.iqvou) {
				clientMac = new MacFactory(cipherSuite.svlwl, clientMacKey);
				serverMac = new MacFactory(cipherSuite.svlwl, serverMacKey);
			}

			switch (cipherSuite.jsewp) {
				case wjygb.nmfdr: CreateBlockCipherStates(clientMac, serverMac, clientKey, serverKey, clientIv, serverIv); break;
				case wjygb.uyvqv: CreateStreamCipherStates(clientMac, serverMac, clientKey, serverKey); break;
				case wjygb.iqvou: CreateAeadStates(clientKey, serverKey, clientIv, serverIv); break;
				default: throw new NotSupportedException(ex.fm(3653));
			}
		}

		/// <summary>
		/// Uses the same read order as DeriveTlsKeys, but MAC keys are always taken and there is no
		/// AEAD case, so an iqvou suite reaches the default throw.
		/// </summary>
		private void DeriveSsl3Keys() {
			var keyBlock = new juxsn(masterSecret, serverClientRandom);
			byte[] clientMacKey = keyBlock.GetBytes(cipherSuite.hffet);
			byte[] serverMacKey = keyBlock.GetBytes(cipherSuite.hffet);
			byte[] clientKey = keyBlock.GetBytes(cipherSuite.vavwl);
			byte[] serverKey = keyBlock.GetBytes(cipherSuite.vavwl);
			byte[] clientIv = null;
			byte[] serverIv = null;

			// Each expanded value is an MD5 digest truncated by Array.Copy, which throws if jhbcm
			// or pmtjr exceeds the digest length. The client key is hashed with the client-first
			// randoms and the server key with the server-first randoms, so the two differ even for
			// equal pre-keys.
			if (cipherSuite.fexsp) {
				var md5 = new iretr(HashingAlgorithmId.MD5).qskbp();
				md5.zqoev();
				md5.toxyy(clientKey, 0, clientKey.Length);
				md5.toxyy(clientServerRandom, 0, clientServerRandom.Length);
				clientKey = new byte[cipherSuite.jhbcm];
				Array.Copy(md5.roiux(), clientKey, cipherSuite.jhbcm);

				md5.zqoev();
				md5.toxyy(serverKey, 0, serverKey.Length);
				md5.toxyy(serverClientRandom, 0, serverClientRandom.Length);
				serverKey = new byte[cipherSuite.jhbcm];
				Array.Copy(md5.roiux(), serverKey, cipherSuite.jhbcm);

				if (cipherSuite.unodh) {
					md5.zqoev();
					md5.toxyy(clientServerRandom, 0, clientServerRandom.Length);
					clientIv = new byte[cipherSuite.pmtjr];
					Array.Copy(md5.roiux(), clientIv, cipherSuite.pmtjr);

					md5.zqoev();
					md5.toxyy(serverClientRandom, 0, serverClientRandom.Length);
					serverIv = new byte[cipherSuite.pmtjr];
					Array.Copy(md5.roiux(), serverIv, cipherSuite.pmtjr);
				}
			} else if (cipherSuite.unodh) {
				clientIv = keyBlock.GetBytes(cipherSuite.pmtjr);
				serverIv = keyBlock.GetBytes(cipherSuite.pmtjr);
			}

			var clientMac = new MacFactory(cipherSuite.svlwl, clientMacKey);
			var serverMac = new MacFactory(cipherSuite.svlwl, serverMacKey);

			switch (cipherSuite.jsewp) {
				case wjygb.nmfdr: CreateBlockCipherStates(clientMac, serverMac, clientKey, serverKey, clientIv, serverIv); break;
				case wjygb.uyvqv: CreateStreamCipherStates(clientMac, serverMac, clientKey, serverKey); break;
				default: throw new NotSupportedException(ex.fm(3653));
			}
		}

		/// <summary>
		/// A single zvpxb serves both directions. It is keyed and given an IV, its encryptor is
		/// taken, and then it is rekeyed for the decryptor. Taking each transform before the next
		/// vkixr call keeps the directions apart.
		/// </summary>
		private void CreateBlockCipherStates(MacFactory clientMac, MacFactory serverMac, byte[] clientKey, byte[] serverKey, byte[] clientIv, byte[] serverIv) {
			zvpxb cipher;
			switch (cipherSuite.umeug) {
				case mwoqq.uqohx: cipher = new zvpxb(Rc2); break;
				case mwoqq.sohqd: cipher = new zvpxb(Des); break;
				case mwoqq.shtwg: cipher = new zvpxb(TripleDes); break;
				case mwoqq.gtwuf: cipher = new zvpxb(Aes); break;
				default: throw new NotSupportedException(ex.fm(3653));
			}

			// The block size is converted from bytes to bits, so pmtjr 16 gives 128. With no
			// padding mode, the transform adds no padding of its own.
			cipher.rsdfc = cipherSuite.pmtjr * 8;
			cipher.lntms = PaddingMode.None;
			// A client encrypts with the client key and decrypts with the server key, and a server
			// does the reverse, so the two ends pair up.
			switch (connectionEnd) {
				case Rebex.Net.TlsConnectionEnd.Client:
					cipher.vkixr(clientKey); cipher.czern(clientIv);
					writeState = new oychf(clientMac.CreateMac(protocolVersion), cipher.ksqvr(), cipherSuite.unodh, protocolVersion);
					cipher.vkixr(serverKey); cipher.czern(serverIv);
					readState = new upbbm(serverMac.CreateMac(protocolVersion), cipher.pbfac(), cipherSuite.unodh, protocolVersion);
					break;
				case Rebex.Net.TlsConnectionEnd.Server:
					cipher.vkixr(serverKey); cipher.czern(serverIv);
					writeState = new oychf(serverMac.CreateMac(protocolVersion), cipher.ksqvr(), cipherSuite.unodh, protocolVersion);
					cipher.vkixr(clientKey); cipher.czern(clientIv);
					readState = new upbbm(clientMac.CreateMac(protocolVersion), cipher.pbfac(), cipherSuite.unodh, protocolVersion);
					break;
				default: throw new NotSupportedException(ex.fm(517));
			}
		}

		/// <summary>
		/// AEAD states need no MAC factories; the per-direction IV is handed to the state together
		/// with its encryptor or decryptor.
		/// </summary>
		private void CreateAeadStates(byte[] clientKey, byte[] serverKey, byte[] clientIv, byte[] serverIv) {
			byte[] writeKey, writeIv, readKey, readIv;
			switch (connectionEnd) {
				case Rebex.Net.TlsConnectionEnd.Client: writeKey = clientKey; writeIv = clientIv; readKey = serverKey; readIv = serverIv; break;
				case Rebex.Net.TlsConnectionEnd.Server: writeKey = serverKey; writeIv = serverIv; readKey = clientKey; readIv = clientIv; break;
				default: throw new NotSupportedException(ex.fm(517));
			}

			switch (cipherSuite.umeug) {
				case mwoqq.gtwuf:
					// Both factories receive the nonce length from pmtjr and the tag length from
					// bkinc.
					int nonceLength = cipherSuite.pmtjr;
					int tagLength = cipherSuite.bkinc;
					var gcmEncryptor = skevm.dlirw(writeKey, nonceLength, tagLength);
					var gcmDecryptor = skevm.pqjbl(readKey, nonceLength, tagLength);
					writeState = new otkjx(gcmEncryptor, writeIv);
					readState = new rtpmu(gcmDecryptor, readIv);
					break;
				case mwoqq.tkfyf:
					var encryptor = new vozkf(writeKey);
					var decryptor = new vzqup(readKey);
					writeState = new hscqf(encryptor, writeIv);
					readState = new rnmgj(decryptor, readIv);
					break;
				default: throw new NotSupportedException(ex.fm(3653));
			}
		}

		/// <summary>
		/// Only nkbxp is accepted, and it maps to the Rc4 id. No IV is used, and the same
		/// single-object rekeying order as in the block case applies.
		/// </summary>
		private void CreateStreamCipherStates(MacFactory clientMac, MacFactory serverMac, byte[] clientKey, byte[] serverKey) {
			switch (cipherSuite.umeug) {
				case mwoqq.nkbxp:
					var cipher = new zvpxb(Rc4);
					switch (connectionEnd) {
						case Rebex.Net.TlsConnectionEnd.Client:
							cipher.vkixr(clientKey);
							writeState = new oychf(clientMac.CreateMac(protocolVersion), cipher.ksqvr(), cipherSuite.unodh, protocolVersion);
							cipher.vkixr(serverKey);
							readState = new upbbm(serverMac.CreateMac(protocolVersion), cipher.pbfac(), cipherSuite.unodh, protocolVersion);
							break;
						case Rebex.Net.TlsConnectionEnd.Server:
							cipher.vkixr(serverKey);
							writeState = new oychf(serverMac.CreateMac(protocolVersion), cipher.ksqvr(), cipherSuite.unodh, protocolVersion);
							cipher.vkixr(clientKey);
							readState = new upbbm(clientMac.CreateMac(protocolVersion), cipher.pbfac(), cipherSuite.unodh, protocolVersion);
							break;
						default: throw new NotSupportedException(ex.fm(517));
					}
					break;
				default: throw new NotSupportedException(ex.fm(3653));
			}
		}

		/// <summary>
		/// A DSA key is limited to SHA1. Every other key, ED25519 included, gets MD5SHA1 before
		/// dbihn, or a negotiated pair on dbihn.
		/// </summary>
		private void GetSignatureAlgorithms(KeyAlgorithm keyAlgorithm, SignatureHashAlgorithm preferredAlgorithm, dsoeu<byte> supportedAlgorithms, out SignatureHashAlgorithm signatureAlgorithm, out HashingAlgorithmId hashAlgorithm) {
			switch (keyAlgorithm) {
				case KeyAlgorithm.DSA:
					// The comparison relies on the numeric ordering of ynysf values. It passes for
					// older versions or when the peer lists SHA1 with DSA, and otherwise raises
					// HandshakeFailure.
					if (protocolVersion < ynysf.dbihn || ozueu.kaxul(supportedAlgorithms, keyAlgorithm, SignatureHashAlgorithm.SHA1)) {
						hashAlgorithm = HashingAlgorithmId.SHA1; signatureAlgorithm = SignatureHashAlgorithm.SHA1;
					} else {
						throw new jeftc(fiukh.HandshakeFailure, ex.fm(810));
					}
					break;
				default:
					switch (protocolVersion) {
						case ynysf.wnwrk:
						case ynysf.zmrtp:
						case ynysf.fowxp:
							hashAlgorithm = HashingAlgorithmId.MD5SHA1;
							signatureAlgorithm = SignatureHashAlgorithm.MD5SHA1;
							break;
						case ynysf.dbihn:
							signatureAlgorithm = ozueu.breho(supportedAlgorithms, keyAlgorithm, preferredAlgorithm);
							// A value of -1 means no entry in the peer's list matched this key
							// algorithm.
							if (signatureAlgorithm == (SignatureHashAlgorithm)(-1)) {
								throw new jeftc(fiukh.HandshakeFailure, ex.fm(810));
							} else {
								hashAlgorithm = qrqwq.sgogh(signatureAlgorithm);
							}
							break;
						default: throw new NotSupportedException(ex.fm(612));
					}
					break;
			}
		}

		/// <summary>
		/// For wnwrk, the master secret is mixed into the digest through fqkdv, whatever hash was
		/// chosen.
		/// </summary>
		private byte[] HashForSignature(byte[] data, HashingAlgorithmId hashAlgorithm) {
			if (protocolVersion == ynysf.wnwrk) {
				using (var hash = new etoid(SignatureHashAlgorithm.MD5SHA1)) {
					hash.toxyy(data, 0, data.Length);
					return hash.fqkdv(masterSecret);
				}
			}

			// MD5SHA1 is computed as two separate digests, which are then combined by lfeuo.kijjy.
			if (hashAlgorithm == HashingAlgorithmId.MD5SHA1) {
				byte[] md5Hash;
				using (var md5 = new iretr(Md5Legacy)) {
					md5Hash = md5.vqjcm(data, 0, data.Length);
				}

				byte[] sha1Hash;
				using (var sha1 = new iretr(HashingAlgorithmId.SHA1)) {
					sha1Hash = sha1.vqjcm(data, 0, data.Length);
				}

				return lfeuo.kijjy(md5Hash, sha1Hash);
			} else {
				using (var hash = new iretr(hashAlgorithm).qskbp()) {
					hash.toxyy(data, 0, data.Length);
					return hash.roiux();
				}
			}
		}

		/// <summary>
		/// ED25519 signs the raw data, while other keys sign the digest from HashForSignature. The
		/// result records both algorithms so the peer can check them.
		/// </summary>
		public abhjw wecjs(byte[] data, axphn key, dsoeu<byte> supportedAlgorithms, SignatureHashAlgorithm preferredAlgorithm, ynysf version) {
			var keyAlgorithm = key.trdkj;
			this.GetSignatureAlgorithms(keyAlgorithm, preferredAlgorithm, supportedAlgorithms, out var signatureAlgorithm, out var hashAlgorithm);
			byte[] signature;
			if (keyAlgorithm == KeyAlgorithm.ED25519) {
				signature = key.rjpvb(data, (smuav)null);
			} else {
				var hash = this.HashForSignature(data, hashAlgorithm);
				signature = key.eqwbv(hash, signatureAlgorithm, false);
			}
			return new abhjw(signatureAlgorithm, keyAlgorithm, signature, version);
		}

		public void fiuvo(byte[] data, axphn key, dsoeu<byte> supportedAlgorithms, abhjw signature) {
			var keyAlgorithm = key.trdkj;
			// The algorithms come from the received signature and must be among those we listed. A
			// mismatch raises InternalError, and a failed check raises BadCertificate.
			signature.yqdip(keyAlgorithm, out var hashAlgorithm, out var signatureAlgorithm);
			if (!ozueu.kaxul(supportedAlgorithms, key.trdkj, signatureAlgorithm)) {
				throw new jeftc(fiukh.InternalError, ex.fm(3210));
			}

			bool valid;
			if (keyAlgorithm == KeyAlgorithm.ED25519) {
				valid = key.bfbko(data, signature.pmkjf);
			} else {
				valid = key.kqakg(this.HashForSignature(data, hashAlgorithm), signatureAlgorithm, signature.pmkjf);
			}

			if (!valid) {
				throw new jeftc(fiukh.BadCertificate);
			}
		}

		/// <summary>
		/// Computes the Finished verify data for the given sender from the transcript so far.
		/// </summary>
		public byte[] gnxqo(MemoryStream handshakeMessages, Rebex.Net.TlsConnectionEnd sender) {
			SignatureHashAlgorithm hashAlgorithm;
			switch (protocolVersion) {
				case ynysf.dbihn: hashAlgorithm = cipherSuite.kbxnc; break;
				case ynysf.fowxp: case ynysf.zmrtp: hashAlgorithm = SignatureHashAlgorithm.MD5SHA1; break;
				// wnwrk returns early. Its digest covers the transcript followed by a four-byte
				// sender label and is then finished with the master secret.
				case ynysf.wnwrk: {
					byte[] senderLabel;
					if (sender == Rebex.Net.TlsConnectionEnd.Client) {
						senderLabel = new byte[] { (byte)'C', (byte)'L', (byte)'N', (byte)'T' };
					} else {
						senderLabel = new byte[] { (byte)'S', (byte)'R', (byte)'V', (byte)'R' };
					}
					using (var sha = new etoid(SignatureHashAlgorithm.MD5SHA1)) {
						// GetBuffer may hold unused capacity, so only Length bytes are hashed. The
						// stream must allow GetBuffer, or it throws.
						sha.toxyy(handshakeMessages.GetBuffer(), 0, (int)handshakeMessages.Length);
						sha.toxyy(senderLabel, 0, senderLabel.Length);
						var verifyData = sha.fqkdv(masterSecret);
						return verifyData;
					}
				}
				default: throw new NotSupportedException(ex.fm(612));
			}

			string label;
			if (sender == Rebex.Net.TlsConnectionEnd.Client) {
				label = ex.fm(753);
			} else {
				label = ex.fm(737);
			}
			byte[] hash;
			using (var _sha = new etoid(hashAlgorithm)) {
				_sha.toxyy(handshakeMessages.GetBuffer(), 0, (int)handshakeMessages.Length);
				hash = _sha.roiux();
			}
			// The result is 12 bytes of PRF output over the master secret, the sender's label and
			// the transcript hash.
			return new vnqia(hashAlgorithm, masterSecret, label, hash).GetBytes(12);
		}

		/// <summary>
		/// Called only from mimco; the wnwrk version throws here.
		/// </summary>
		private byte[] HashHandshakeMessages(MemoryStream handshakeMessages) {
			SignatureHashAlgorithm hashAlgorithm;
			switch (protocolVersion) {
				case ynysf.fowxp: case ynysf.zmrtp: hashAlgorithm = SignatureHashAlgorithm.MD5SHA1; break;
				case ynysf.dbihn: hashAlgorithm = cipherSuite.kbxnc; break;
				default: throw new NotSupportedException(ex.fm(612));
			}

			using (var hash = new etoid(hashAlgorithm)) {
				hash.toxyy(handshakeMessages.GetBuffer(), 0, (int)handshakeMessages.Length);
				return hash.roiux();
			}
		}
	}
}
