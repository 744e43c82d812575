/*
 * Derives and holds the per-connection secrets of a session from the chosen cipher suite and the
 * two 32-byte randoms. ComputeMasterSecret, or the MasterSecret setter, has to run first, because
 * ComputeKeys, ComputeVerifyData and the dodvu.ndpzg path of ComputeHandshakeHash all read
 * masterSecret. ComputeKeys expands that secret into MAC keys, cipher keys and IVs for the
 * protocol version. It then builds a block, stream or AEAD cipher pair and stores it as
 * WriteCipher and ReadCipher, according to which end is local. SelectSignatureAlgorithm and the
 * two hash methods serve the signature and Finished steps of the handshake.
 */
using System;
using System.IO;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using Rebex;
using Rebex.IO;
using Rebex.Net;
using Rebex.Security;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;


namespace faatw
{
	internal class TlsSecurityParameters
	{
		private rgpzf cipherSuite;
		private byte[] masterSecret;
		/// <summary>
		/// Holds the client random followed by the server random, while serverClientRandom holds
		/// the reverse order; which one a derivation uses changes its output.
		/// </summary>
		private byte[] clientServerRandom;
		private byte[] serverClientRandom;
		private Rebex.Net.TlsConnectionEnd localEnd;
		private dodvu protocolVersion;
		private cgzzf writeCipher;
		private cgzzf readCipher;

		public cgzzf WriteCipher
		{
			get
			{
				return writeCipher;
			}
		}
		public cgzzf ReadCipher
		{
			get
			{
				return readCipher;
			}
		}
		public byte[] MasterSecret
		{
			get
			{
				return masterSecret;
			}
			set
			{
				masterSecret = value;
			}
		}
		public rgpzf CipherSuite
		{
			get
			{
				return cipherSuite;
			}
		}
		public TlsSecurityParameters(rgpzf cipher, Rebex.Net.TlsConnectionEnd connectionEnd, byte[] clientRandom, byte[] serverRandom)
		{
			cipherSuite = cipher;
			protocolVersion = cipherSuite.hdgtg;
			localEnd = connectionEnd;
			clientServerRandom = new byte[64];
			// Only the first 32 bytes of each random are used, and a shorter array makes
			// Array.Copy throw.
			Array.Copy(clientRandom, 0, clientServerRandom, 0, 32);
			Array.Copy(serverRandom, 0, clientServerRandom, 32, 32);
			serverClientRandom = new byte[64];
			Array.Copy(serverRandom, 0, serverClientRandom, 0, 32);
			Array.Copy(clientRandom, 0, serverClientRandom, 32, 32);
		}

		public void ComputeMasterSecret(xhvic keyExchange)
		{
			switch (protocolVersion)
			{
				case dodvu.ndpzg:
					// This path needs a uvdfd key exchange, whose tfivy is the secret input; zkcgj
					// over clientServerRandom yields 48 bytes.
					zkcgj ssl3Prf = new zkcgj(((uvdfd)keyExchange).tfivy, clientServerRandom);
					masterSecret = ssl3Prf.GetBytes(48);
					break;
				case dodvu.nmefm:
				case dodvu.bmqmv:
				case dodvu.ncryg:
					// For the other supported versions the key exchange derives the secret itself
					// from the suite's hppds and clientServerRandom.
					masterSecret = keyExchange.urvnh(protocolVersion, cipherSuite.hppds, clientServerRandom);
					break;
				default:
					throw new NotSupportedException("Protocol version is not supported");
			}
			// The key exchange is disposed after use; an unsupported version throws before it
			// reaches this point.
			keyExchange.Dispose();
		}

		public void ComputeKeys()
		{
			switch (protocolVersion)
			{
				case dodvu.bmqmv:
					// Only dodvu.bmqmv takes the PRF hash from the suite; ComputeVerifyData makes
					// the same per-version choice.
					ComputeTlsKeys(cipherSuite.hppds);
					return;
				case dodvu.nmefm:
				case dodvu.ncryg:
					ComputeTlsKeys((SignatureHashAlgorithm)2);
					return;
				case dodvu.ndpzg:
					ComputeSsl3Keys();
					return;
				default:
					throw new NotSupportedException("Protocol version is not supported");
			}
		}

		private void ComputeTlsKeys(SignatureHashAlgorithm prfHash)
		{
			// All key material is drawn in sequence from this one PRF over serverClientRandom:
			// client MAC key, server MAC key, client key, server key, then IVs. With 20-byte MAC
			// keys and 16-byte keys, for example, the client key is bytes 40 to 55 of the output.
			lgktp prf = new lgktp(prfHash, masterSecret, "key expansion", serverClientRandom);
			byte[] clientMacKey = null;
			byte[] serverMacKey = null;
			// AEAD suites (pcbid gzxvq) take no MAC keys, so their cipher keys start at the
			// beginning of the output.
			if (cipherSuite.pcbid != fjdyf.gzxvq)
			{
				clientMacKey = prf.GetBytes(cipherSuite.vlgrd);
				serverMacKey = prf.GetBytes(cipherSuite.vlgrd);
			}
			byte[] clientKey = prf.GetBytes(cipherSuite.wgxpa);
			byte[] serverKey = prf.GetBytes(cipherSuite.wgxpa);
			byte[] clientIV = null;
			byte[] serverIV = null;
			// With wlxao set, the drawn keys are only seeds; each is expanded to wqivm bytes by
			// its own PRF, using a direction label and clientServerRandom.
			if (cipherSuite.wlxao)
			{
				lgktp clientKeyPrf = new lgktp(prfHash, clientKey, "client write key", this.clientServerRandom);
				clientKey = clientKeyPrf.GetBytes(cipherSuite.wqivm);
				clientKeyPrf.orjdo();
				lgktp serverKeyPrf = new lgktp(prfHash, serverKey, "server write key", this.clientServerRandom);
				serverKey = serverKeyPrf.GetBytes(cipherSuite.wqivm);
				serverKeyPrf.orjdo();
				if (cipherSuite.chect)
				{
					// The IV PRF has an empty secret and one shared label; its first oxtxm bytes
					// go to the client and the next oxtxm bytes to the server.
					lgktp ivPrf = new lgktp(prfHash, new byte[0], "client write IV", this.clientServerRandom);
					clientIV = ivPrf.GetBytes(cipherSuite.oxtxm);
					serverIV = ivPrf.GetBytes(cipherSuite.oxtxm);
					ivPrf.orjdo();
				}
			}
			else if (cipherSuite.pcbid != fjdyf.jxlzv)
			{
				// Without wlxao, every non-stream suite, AEAD included, draws both IVs from the
				// main PRF right after the keys.
				clientIV = prf.GetBytes(cipherSuite.oxtxm);
				serverIV = prf.GetBytes(cipherSuite.oxtxm);
			}
			prf.orjdo();
			MacFactory clientMac = null;
			MacFactory serverMac = null;
			// MAC factories exist only for non-AEAD suites; CreateAeadCiphers is the only builder
			// that gets no MAC.
			if (cipherSuite.pcbid != fjdyf.gzxvq)
			{
				clientMac = new MacFactory(cipherSuite.gcxaz, clientMacKey);
				serverMac = new MacFactory(cipherSuite.gcxaz, serverMacKey);
			}
			switch (cipherSuite.pcbid)
			{
				case fjdyf.hrsaf:
					CreateBlockCiphers(clientMac, serverMac, clientKey, serverKey, clientIV, serverIV);
					return;
				case fjdyf.jxlzv:
					CreateStreamCiphers(clientMac, serverMac, clientKey, serverKey);
					return;
				case fjdyf.gzxvq:
					CreateAeadCiphers(clientKey, serverKey, clientIV, serverIV);
					return;
				default:
					throw new NotSupportedException("Cipher suit encryption algorithm is not supported");
			}
		}

		private void ComputeSsl3Keys()
		{
			// This path draws MAC keys unconditionally from zkcgj over serverClientRandom and has
			// no AEAD case, so a gzxvq suite reaches the default branch and throws.
			zkcgj prf = new zkcgj(masterSecret, serverClientRandom);
			byte[] clientMacKey = prf.GetBytes(cipherSuite.vlgrd);
			byte[] serverMacKey = prf.GetBytes(cipherSuite.vlgrd);
			byte[] clientKey = prf.GetBytes(cipherSuite.wgxpa);
			byte[] serverKey = prf.GetBytes(cipherSuite.wgxpa);
			byte[] clientIV = null;
			byte[] serverIV = null;
			if (cipherSuite.wlxao)
			{
				// With wlxao, each final key is the first wqivm bytes of a hash over the drawn key
				// and a random: clientServerRandom for the client key, serverClientRandom for the
				// server key. Each hash run begins with eniif.
				akezt md5 = new akezt((HashingAlgorithmId)7);
				jsacg hash = md5.tpxbj();
				hash.eniif();
				hash.gffdx(clientKey, 0, clientKey.Length);
				hash.gffdx(clientServerRandom, 0, clientServerRandom.Length);
				clientKey = new byte[cipherSuite.wqivm];
				Array.Copy(hash.hmqhg(), 0, clientKey, 0, cipherSuite.wqivm);
				hash.eniif();
				hash.gffdx(serverKey, 0, serverKey.Length);
				hash.gffdx(serverClientRandom, 0, serverClientRandom.Length);
				serverKey = new byte[cipherSuite.wqivm];
				Array.Copy(hash.hmqhg(), 0, serverKey, 0, cipherSuite.wqivm);
				// These IVs are hashes of the randoms alone, truncated to snqsq bytes, in the same
				// direction order as the keys.
				if (cipherSuite.chect)
				{
					hash.eniif();
					hash.gffdx(clientServerRandom, 0, clientServerRandom.Length);
					clientIV = new byte[cipherSuite.snqsq];
					Array.Copy(hash.hmqhg(), 0, clientIV, 0, cipherSuite.snqsq);
					hash.eniif();
					hash.gffdx(serverClientRandom, 0, serverClientRandom.Length);
					serverIV = new byte[cipherSuite.snqsq];
					Array.Copy(hash.hmqhg(), 0, serverIV, 0, cipherSuite.snqsq);
				}
			}
			else if (cipherSuite.chect)
			{
				// Without wlxao, IVs come from the PRF only when chect is set; otherwise they stay
				// null.
				clientIV = prf.GetBytes(cipherSuite.snqsq);
				serverIV = prf.GetBytes(cipherSuite.snqsq);
			}
			MacFactory clientMac = new MacFactory(cipherSuite.gcxaz, clientMacKey);
			MacFactory serverMac = new MacFactory(cipherSuite.gcxaz, serverMacKey);
			switch (cipherSuite.pcbid)
			{
				case fjdyf.hrsaf:
					CreateBlockCiphers(clientMac, serverMac, clientKey, serverKey, clientIV, serverIV);
					return;
				case fjdyf.jxlzv:
					CreateStreamCiphers(clientMac, serverMac, clientKey, serverKey);
					return;
				default:
					throw new NotSupportedException("Cipher suit encryption algorithm is not supported");
			}
		}

		private void CreateBlockCiphers(MacFactory clientMac, MacFactory serverMac, byte[] clientKey, byte[] serverKey, byte[] clientIV, byte[] serverIV)
		{
			eiafv cipher;
			switch (cipherSuite.cinbl)
			{
				case cximk.wkjih:
					cipher = new eiafv((SymmetricKeyAlgorithmId)0);
					break;
				case cximk.ctcfe:
					cipher = new eiafv((SymmetricKeyAlgorithmId)2);
					break;
				case cximk.exzwl:
					cipher = new eiafv((SymmetricKeyAlgorithmId)1);
					break;
				case cximk.eglep:
					cipher = new eiafv((SymmetricKeyAlgorithmId)4);
					break;
				case cximk.umhre:
					cipher = new eiafv((SymmetricKeyAlgorithmId)3);
					break;
				default:
					throw new NotSupportedException("Cipher suit encryption algorithm is not supported");
			}
			// snqsq counts bytes and vthwf takes that value times 8, so 16 gives 128.
			cipher.vthwf = cipherSuite.snqsq * 8;
			cipher.fgqcr = System.Security.Cryptography.PaddingMode.None;
			// One eiafv instance serves both directions, so each transform is taken right after
			// its own key and IV are loaded, before the next rezej and fdlgv replace them. A
			// client writes with client material and reads with server material; a server does the
			// reverse.
			switch (localEnd)
			{
				case Rebex.Net.TlsConnectionEnd.Client:
					cipher.rezej(clientKey);
					cipher.fdlgv(clientIV);
					writeCipher = new qewuf(clientMac.CreateMac(protocolVersion), cipher.zvqzt(), cipherSuite.chect, protocolVersion);
					cipher.rezej(serverKey);
					cipher.fdlgv(serverIV);
					readCipher = new gtvnf(serverMac.CreateMac(protocolVersion), cipher.zvzep(), cipherSuite.chect, protocolVersion);
					return;
				case Rebex.Net.TlsConnectionEnd.Server:
					cipher.rezej(serverKey);
					cipher.fdlgv(serverIV);
					writeCipher = new qewuf(serverMac.CreateMac(protocolVersion), cipher.zvqzt(), cipherSuite.chect, protocolVersion);
					cipher.rezej(clientKey);
					cipher.fdlgv(clientIV);
					readCipher = new gtvnf(clientMac.CreateMac(protocolVersion), cipher.zvzep(), cipherSuite.chect, protocolVersion);
					return;
				default:
					throw new NotSupportedException("Cipher suit connection end is not supported");
			}
		}

		private void CreateAeadCiphers(byte[] clientKey, byte[] serverKey, byte[] clientIV, byte[] serverIV)
		{
			byte[] writeKey;
			byte[] writeIV;
			byte[] readKey;
			byte[] readIV;
			// The write side always uses the local end's key and IV, and the read side uses the
			// peer's.
			switch (localEnd)
			{
				case Rebex.Net.TlsConnectionEnd.Client:
					writeKey = clientKey;
					writeIV = clientIV;
					readKey = serverKey;
					readIV = serverIV;
					break;
				case Rebex.Net.TlsConnectionEnd.Server:
					writeKey = serverKey;
					writeIV = serverIV;
					readKey = clientKey;
					readIV = clientIV;
					break;
				default:
					throw new NotSupportedException("Cipher suit connection end is not supported");
			}
			switch (cipherSuite.cinbl)
			{
				case cximk.wkjih:
					{
						// For wkjih, pbxng builds the encryptor and decryptor from each key using
						// the snqsq and nrpcv lengths; the IVs go to the wrapping cipher objects.
						int keyLengthBytes = cipherSuite.snqsq;
						int fixedIVLengthBytes = cipherSuite.nrpcv;
						nrxvs encryptor = pbxng.edtxt(writeKey, keyLengthBytes, fixedIVLengthBytes);
						xgpim decryptor = pbxng.cakuv(readKey, keyLengthBytes, fixedIVLengthBytes);
						writeCipher = new ohppr(encryptor, writeIV);
						readCipher = new iptqo(decryptor, readIV);
						return;
					}
				case cximk.hhxcp:
					{
						// For hhxcp the AEAD encryptor and decryptor take only the keys; the IVs
						// go to bcqcb and egacw.
						segmk encryptor = new segmk(writeKey);
						ksvxp decryptor = new ksvxp(readKey);
						writeCipher = new bcqcb(encryptor, writeIV);
						readCipher = new egacw(decryptor, readIV);
						return;
					}
				default:
					throw new NotSupportedException("Cipher suit encryption algorithm is not supported");
			}
		}

		private void CreateStreamCiphers(MacFactory clientMac, MacFactory serverMac, byte[] clientKey, byte[] serverKey)
		{
			// Only cinbl hhxcp has a stream cipher here, and it uses no IV.
			switch (cipherSuite.cinbl)
			{
				case cximk.hhxcp:
					{
						eiafv cipher = new eiafv((SymmetricKeyAlgorithmId)5);
						switch (this.localEnd)
						{
							case Rebex.Net.TlsConnectionEnd.Client:
								// The same shared-instance order as the block path applies: each
								// transform is taken right after its key is loaded.
								cipher.rezej(clientKey);
								this.writeCipher = new qewuf(clientMac.CreateMac(protocolVersion), cipher.zvqzt(), cipherSuite.chect, protocolVersion);
								cipher.rezej(serverKey);
								this.readCipher = new gtvnf(serverMac.CreateMac(protocolVersion), cipher.zvzep(), cipherSuite.chect, protocolVersion);
								return;
							case Rebex.Net.TlsConnectionEnd.Server:
								cipher.rezej(serverKey);
								this.writeCipher = new qewuf(serverMac.CreateMac(protocolVersion), cipher.zvqzt(), cipherSuite.chect, this.protocolVersion);
								cipher.rezej(clientKey);
								this.readCipher = new gtvnf(clientMac.CreateMac(protocolVersion), cipher.zvzep(), cipherSuite.chect, protocolVersion);
								return;
							default:
								throw new NotSupportedException("Cipher suit connection end is not supported");
						}
					}
				default:
					throw new NotSupportedException("Cipher suit encryption algorithm is not supported");
			}
		}
		public void SelectSignatureAlgorithm(KeyAlgorithm keyAlgorithm, SignatureHashAlgorithm preferredAlgorithm, uicmi<byte> supportedAlgorithms, out SignatureHashAlgorithm signatureAlgorithm, out HashingAlgorithmId hashAlgorithm)
		{
			// Key algorithm 1 always ends with hash 1 and signature 1. At or above dodvu.bmqmv in
			// enum order, it first checks that supportedAlgorithms allows that pairing and throws
			// if not.
			if (keyAlgorithm == (KeyAlgorithm)1)
			{
				if (protocolVersion >= dodvu.bmqmv)
				{
					bool flag = spikn.jdgti(supportedAlgorithms, keyAlgorithm, (SignatureHashAlgorithm)1);
					if (!flag)
					{
						throw new npndi(gpxhp.nnidj, "TslException: client does not support any common Signature-Hash Algorithms");
					}
				}
				hashAlgorithm = (HashingAlgorithmId)1;
				signatureAlgorithm = (SignatureHashAlgorithm)1;
				return;
			}
			switch (this.protocolVersion)
			{
				case dodvu.ndpzg:
				case dodvu.nmefm:
				case dodvu.ncryg:
					hashAlgorithm = (HashingAlgorithmId)0;
					signatureAlgorithm = (SignatureHashAlgorithm)2;
					return;
				case dodvu.bmqmv:
					{
						// mnglb returns (SignatureHashAlgorithm)(-1) when no supported entry fits
						// keyAlgorithm; otherwise ggykp.nobng derives the hash from the chosen
						// signature.
						signatureAlgorithm = spikn.mnglb(supportedAlgorithms, keyAlgorithm, preferredAlgorithm);
						if (signatureAlgorithm == (SignatureHashAlgorithm)(-1))
						{
							throw new npndi(gpxhp.nnidj, "TslException: client does not support any common Signature-Hash Algorithms");
						}
						hashAlgorithm = ggykp.nobng(signatureAlgorithm);
						return;
					}
				default:
					throw new NotSupportedException("Protocol version is not supported");
			}
		}
		public byte[] ComputeHandshakeHash(MemoryStream handshakeMessages, HashingAlgorithmId hashAlgorithm)
		{
			byte[] result;
			// For dodvu.ndpzg the result is a jjkqi computation over the messages, finished with
			// masterSecret, so the master secret must already be set.
			if (protocolVersion == dodvu.ndpzg)
			{
				using (jjkqi mac = new jjkqi((SignatureHashAlgorithm)2))
				{
					// GetBuffer returns the whole underlying array, which can be longer than the
					// data, so each read here is bounded by Length. The stream must also allow its
					// buffer to be exposed, or GetBuffer throws.
					mac.gffdx(handshakeMessages.GetBuffer(), 0, (int)handshakeMessages.Length);
					result = mac.xtqqu(masterSecret);
				}
				return result;
			}
			// Hash id 0 means two digests, with ids 65543 and 1, over the same bytes, joined by
			// ekvsi.kgicv.
			if (hashAlgorithm == (HashingAlgorithmId)0)
			{
				byte[] buffer = handshakeMessages.GetBuffer();
				byte[] md5Hash;
				using (akezt md5 = new akezt((HashingAlgorithmId)65543))
				{
					md5Hash = md5.prwtb(buffer, 0, (int)handshakeMessages.Length);
				}
				byte[] sha1Hash;
				using (akezt sha1 = new akezt((HashingAlgorithmId)1))
				{
					sha1Hash = sha1.prwtb(buffer, 0, (int)handshakeMessages.Length);
				}
				return ekvsi.kgicv(md5Hash, sha1Hash);
			}
			using (jsacg hash = new akezt(hashAlgorithm).tpxbj())
			{
				hash.gffdx(handshakeMessages.GetBuffer(), 0, (int)handshakeMessages.Length);
				result = hash.hmqhg();
			}
			return result;
		}
		public byte[] ComputeVerifyData(MemoryStream handshakeMessages, Rebex.Net.TlsConnectionEnd end)
		{
			SignatureHashAlgorithm prfHash;
			// end names the side whose Finished message is being computed, which need not be
			// localEnd; it picks the sender constant or the label.
			switch (protocolVersion)
			{
				case dodvu.bmqmv:
					prfHash = cipherSuite.hppds;
					break;
				case dodvu.nmefm:
				case dodvu.ncryg:
					prfHash = (SignatureHashAlgorithm)2;
					break;
				case dodvu.ndpzg:
					{
						byte[] result;
						using (jjkqi mac = new jjkqi((SignatureHashAlgorithm)2))
						{
							mac.gffdx(handshakeMessages.GetBuffer(), 0, (int)handshakeMessages.Length);
							// The four-byte sender constant chosen by end is hashed after the
							// messages; the result is then finished with masterSecret and returned
							// directly.
							mac.gffdx((end == Rebex.Net.TlsConnectionEnd.Client) ? new byte[]
							{
					67,
					76,
					78,
					84
							} : new byte[]
							{
					83,
					82,
					86,
					82
							}, 0, 4);
							result = mac.xtqqu(masterSecret);
						}
						return result;
					}
				default:
					throw new NotSupportedException("Protocol version is not supported");
			}
			// For the other versions the messages are first digested with prfHash; that digest
			// seeds a PRF keyed by masterSecret with the end's label, and the first 12 bytes are
			// the verify data.
			string label = (end == Rebex.Net.TlsConnectionEnd.Client) ? "client finished" : "server finished";
			byte[] array;
			using (jjkqi digest = new jjkqi(prfHash))
			{
				digest.gffdx(handshakeMessages.GetBuffer(), 0, (int)handshakeMessages.Length);
				array = digest.hmqhg();
			}
			return new lgktp(prfHash, masterSecret, label, array).GetBytes(12);
		}
		/// <summary>
		/// Maps the suite's MAC id to a hash id and keeps the key, so that each direction gets a
		/// MAC object built with its own key.
		/// </summary>
		private class MacFactory
		{
			private readonly HashingAlgorithmId algorithm;
			private readonly byte[] macKey;
			public MacFactory(aqqub mac, byte[] key)
			{
				switch (mac)
				{
					case aqqub.jhkoe:
						algorithm = (HashingAlgorithmId)1;
						break;
					case aqqub.nofcp:
						algorithm = (HashingAlgorithmId)7;
						break;
					case aqqub.frjcx:
						algorithm = (HashingAlgorithmId)3;
						break;
					case aqqub.fhcjx:
						algorithm = (HashingAlgorithmId)4;
						break;
					default:
						throw new NotSupportedException("Cipher suit MAC algorith is not supported");
				}
				macKey = key;
			}
			public jsacg CreateMac(dodvu version)
			{
				// dodvu.ndpzg gets a jyjcu MAC with zzmza.mvqtw, and every other version gets a
				// keyed akezt with petqx set to 1; each call builds a new object.
				if (version == dodvu.ndpzg)
				{
					return new jyjcu(algorithm, macKey, zzmza.mvqtw);
				}
				akezt hmac = new akezt(algorithm);
				hmac.petqx = (bdffk)1;
				hmac.hopvf(macKey);
				return hmac.tpxbj();
			}
		}
	}
}
