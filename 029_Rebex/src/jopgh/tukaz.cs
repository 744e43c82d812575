/*
 * Turns a cipher suite, the two hello randoms and a key exchange into a master secret, then into
 * the outgoing and incoming record-protection states for one end of a TLS connection; it also
 * computes handshake signatures and a per-sender handshake verification value. The constructor
 * fixes the suite, the version read from it and two 64-byte random concatenations. onfll, or the
 * htrmg setter, must fill masterSecret before nfwww, mvsns or the ocwxw.vytpf signature hash read
 * it. nfwww picks DeriveKeys or DeriveSsl3Keys by version; these slice key material and pass it to
 * one of three builders that fill nvvwk and wuuyb by localEnd.
 */
using System;
using System.Net.Sockets;
using System.Net.Security;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.IO;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace jopgh
{
	class tukaz
	{
		private xvhdj cipherSuite;

		private byte[] masterSecret;

		/// <summary>
		/// Client random in bytes 0–31 and server random in 32–63; used as the master-secret seed
		/// and by the key-size and IV expansion steps.
		/// </summary>
		private byte[] clientServerRandom;

		/// <summary>
		/// The same randoms in the opposite order, server first; seeds the key-block generators in
		/// DeriveKeys and DeriveSsl3Keys.
		/// </summary>
		private byte[] serverClientRandom;

		/// <summary>
		/// Decides which half of the key material protects outgoing records: a client writes with
		/// client keys and reads with server keys, a server the reverse.
		/// </summary>
		private TlsConnectionEnd localEnd;

		/// <summary>
		/// Read from cipherSuite.nepos once; every switch in this class dispatches on it and throws
		/// NotSupportedException for values it does not list.
		/// </summary>
		private ocwxw version;

		/// <summary>
		/// Null until nfwww has run; exposed through nvvwk.
		/// </summary>
		private dttck outgoingState;

		/// <summary>
		/// Null until nfwww has run; exposed through wuuyb.
		/// </summary>
		private dttck incomingState;

		public dttck nvvwk
		{
			get
			{
				return outgoingState;
			}
		}

		public dttck wuuyb
		{
			get
			{
				return incomingState;
			}
		}

		/// <summary>
		/// The setter installs a master secret without onfll; nfwww, mvsns and ComputeSignatureHash
		/// use whatever value is here.
		/// </summary>
		public byte[] htrmg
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

		/// <summary>
		/// Each random needs at least 32 bytes, or Array.Copy throws ArgumentException; any bytes
		/// past 32 are ignored.
		/// </summary>
		public tukaz(xvhdj cipher, TlsConnectionEnd connectionEnd, byte[] clientRandom, byte[] serverRandom)
		{
			cipherSuite = cipher;
			version = cipherSuite.nepos;
			localEnd = connectionEnd;
			clientServerRandom = new byte[64];
			Array.Copy(clientRandom, 0, clientServerRandom, 0, 32);
			Array.Copy(serverRandom, 0, clientServerRandom, 32, 32);
			serverClientRandom = new byte[64];
			Array.Copy(serverRandom, 0, serverClientRandom, 0, 32);
			Array.Copy(clientRandom, 0, serverClientRandom, 32, 32);
		}

		public void onfll(lbzey keyExchange, MemoryStream handshakeMessages)
		{
			// With handshake messages the seed is their hash from ComputeSessionHash and the label
			// is ez.fo(393); without them it is clientServerRandom with ez.fo(379).
			byte[] seed = ((handshakeMessages == null) ? clientServerRandom : ComputeSessionHash(handshakeMessages));
			string label = ((handshakeMessages == null) ? global::ez.fo(379) : global::ez.fo(393));
			switch (version)
			{
			// Ignores seed and label; because ComputeSessionHash throws for this version,
			// handshakeMessages must be null here. The key exchange must be a womxn, or the cast
			// throws InvalidCastException.
			case ocwxw.vytpf:
			{
				nmufo generator = new nmufo(((womxn)keyExchange).dzlbr, clientServerRandom);
				masterSecret = generator.GetBytes(48);
				break;
			}
			case ocwxw.ypqes:
			case ocwxw.kdhfr:
			case ocwxw.vsrve:
				// ajjtg gets the version together with the suite's nygnl hash and the seed chosen
				// above.
				masterSecret = keyExchange.ajjtg(version, label, cipherSuite.nygnl, seed);
				break;
			default:
				throw new NotSupportedException(global::ez.fo(406));
			}
			// Reached only after a master secret was stored; an exception above skips it.
			keyExchange.Dispose();
		}

		public void nfwww()
		{
			// The PRF hash is the suite's nygnl for ypqes and the combined MD5SHA1 for kdhfr and
			// vsrve.
			switch (version)
			{
			case ocwxw.ypqes:
				DeriveKeys(cipherSuite.nygnl);
				break;
			case ocwxw.kdhfr:
			case ocwxw.vsrve:
				DeriveKeys(SignatureHashAlgorithm.MD5SHA1);
				break;
			case ocwxw.vytpf:
				DeriveSsl3Keys();
				break;
			default:
				throw new NotSupportedException(global::ez.fo(406));
			}
		}

		private void DeriveKeys(SignatureHashAlgorithm prfHash)
		{
			// Draws run in a fixed order: client MAC, server MAC, client key, server key, then
			// IVs. With rxwvc 20, vvtqc 16 and estrt 16 that is 20+20+16+16+16+16 = 104 bytes.
			ursip prf = new ursip(prfHash, masterSecret, global::ez.fo(460), serverClientRandom);
			byte[] clientMacKey = null;
			byte[] serverMacKey = null;
			// erxxe suites use no MAC, so no MAC bytes are drawn and the later draws start at
			// offset zero.
			if (cipherSuite.skbnq != yfsml.erxxe)
			{
				clientMacKey = prf.GetBytes(cipherSuite.rxwvc);
				serverMacKey = prf.GetBytes(cipherSuite.rxwvc);
			}
			byte[] clientKey = prf.GetBytes(cipherSuite.vvtqc);
			byte[] serverKey = prf.GetBytes(cipherSuite.vvtqc);
			byte[] clientIv = null;
			byte[] serverIv = null;
			// With bmjui the drawn keys are only inputs: each goes through a second PRF keyed by
			// itself and seeded with clientServerRandom to produce qmsxe bytes, and the main PRF
			// supplies no IVs.
			if (cipherSuite.bmjui)
			{
				ursip clientKeyPrf = new ursip(prfHash, clientKey, global::ez.fo(450), clientServerRandom);
				clientKey = clientKeyPrf.GetBytes(cipherSuite.qmsxe);
				clientKeyPrf.hkwjf();
				ursip serverKeyPrf = new ursip(prfHash, serverKey, global::ez.fo(493), clientServerRandom);
				serverKey = serverKeyPrf.GetBytes(cipherSuite.qmsxe);
				serverKeyPrf.hkwjf();
				// IVs come from a separate PRF seeded with clientServerRandom, client IV first,
				// each estrt bytes.
				if (cipherSuite.whagy)
				{
					ursip ivPrf = new ursip(prfHash, new byte[0], global::ez.fo(508), clientServerRandom);
					clientIv = ivPrf.GetBytes(cipherSuite.estrt);
					serverIv = ivPrf.GetBytes(cipherSuite.estrt);
					ivPrf.hkwjf();
				}
			}
			else if (cipherSuite.skbnq != yfsml.bnukp)
			{
				// Block and erxxe suites draw IVs from the key block; bnukp suites draw none.
				clientIv = prf.GetBytes(cipherSuite.estrt);
				serverIv = prf.GetBytes(cipherSuite.estrt);
			}
			// hkwjf runs on the main PRF only once every draw from it has finished.
			prf.hkwjf();
			MacKey clientMac = null;
			MacKey serverMac = null;
			if (cipherSuite.skbnq != yfsml.erxxe)
			{
				clientMac = new MacKey(cipherSuite.bvftc, clientMacKey);
				serverMac = new MacKey(cipherSuite.bvftc, serverMacKey);
			}
			// erxxe suites reach CreateAeadStates with null MAC keys; the other two builders
			// receive both MacKeys.
			switch (cipherSuite.skbnq)
			{
			case yfsml.lctjk:
				CreateBlockCipherStates(clientMac, serverMac, clientKey, serverKey, clientIv, serverIv);
				break;
			case yfsml.bnukp:
				CreateStreamCipherStates(clientMac, serverMac, clientKey, serverKey);
				break;
			case yfsml.erxxe:
				CreateAeadStates(clientKey, serverKey, clientIv, serverIv);
				break;
			default:
				throw new NotSupportedException(global::ez.fo(3511));
			}
		}

		private void DeriveSsl3Keys()
		{
			// The SSL-style generator is keyed by masterSecret and seeded server random first; MAC
			// keys are always drawn because every case here builds MACs.
			nmufo generator = new nmufo(masterSecret, serverClientRandom);
			byte[] clientMacKey = generator.GetBytes(cipherSuite.rxwvc);
			byte[] serverMacKey = generator.GetBytes(cipherSuite.rxwvc);
			byte[] clientKey = generator.GetBytes(cipherSuite.vvtqc);
			byte[] serverKey = generator.GetBytes(cipherSuite.vvtqc);
			byte[] clientIv = null;
			byte[] serverIv = null;
			if (cipherSuite.bmjui)
			{
				// With bmjui each final key is an MD5 digest of the drawn key plus the randoms,
				// client order for the client key and server order for the server key; dkzig
				// resets the hash before each digest.
				coxjx hash = new itjro(HashingAlgorithmId.MD5).jlikf();
				hash.dkzig();
				hash.wpxxm(clientKey, 0, clientKey.Length);
				hash.wpxxm(clientServerRandom, 0, clientServerRandom.Length);
				clientKey = new byte[cipherSuite.qmsxe];
				// qmsxe must not exceed the 16-byte MD5 digest, or Array.Copy throws
				// ArgumentException; ghvko has the same limit for IVs.
				Array.Copy(hash.thyef(), 0, clientKey, 0, cipherSuite.qmsxe);
				hash.dkzig();
				hash.wpxxm(serverKey, 0, serverKey.Length);
				hash.wpxxm(serverClientRandom, 0, serverClientRandom.Length);
				serverKey = new byte[cipherSuite.qmsxe];
				Array.Copy(hash.thyef(), 0, serverKey, 0, cipherSuite.qmsxe);
				if (cipherSuite.whagy)
				{
					hash.dkzig();
					hash.wpxxm(clientServerRandom, 0, clientServerRandom.Length);
					clientIv = new byte[cipherSuite.ghvko];
					Array.Copy(hash.thyef(), 0, clientIv, 0, cipherSuite.ghvko);
					hash.dkzig();
					hash.wpxxm(serverClientRandom, 0, serverClientRandom.Length);
					serverIv = new byte[cipherSuite.ghvko];
					Array.Copy(hash.thyef(), 0, serverIv, 0, cipherSuite.ghvko);
				}
			}
			else if (cipherSuite.whagy)
			{
				// Without bmjui, IVs follow the keys in the same generator stream.
				clientIv = generator.GetBytes(cipherSuite.ghvko);
				serverIv = generator.GetBytes(cipherSuite.ghvko);
			}
			MacKey clientMac = new MacKey(cipherSuite.bvftc, clientMacKey);
			MacKey serverMac = new MacKey(cipherSuite.bvftc, serverMacKey);
			// Suites of kind erxxe fall to the default case and throw.
			switch (cipherSuite.skbnq)
			{
			case yfsml.lctjk:
				CreateBlockCipherStates(clientMac, serverMac, clientKey, serverKey, clientIv, serverIv);
				break;
			case yfsml.bnukp:
				CreateStreamCipherStates(clientMac, serverMac, clientKey, serverKey);
				break;
			default:
				throw new NotSupportedException(global::ez.fo(3511));
			}
		}

		private void CreateBlockCipherStates(MacKey clientMac, MacKey serverMac, byte[] clientKey, byte[] serverKey, byte[] clientIv, byte[] serverIv)
		{
			int num;
			// Only the four listed suite algorithms build block states; any other throws.
			pqbtq algorithm = cipherSuite.phsed switch
			{
				nbedp.zbzxf => new pqbtq(SymmetricKeyAlgorithmId.RC2), 
				nbedp.syhdg => new pqbtq(SymmetricKeyAlgorithmId.DES), 
				nbedp.dbdhy => new pqbtq(SymmetricKeyAlgorithmId.TripleDES), 
				nbedp.nbihe => new pqbtq(SymmetricKeyAlgorithmId.AES), 
				_ => throw new NotSupportedException(global::ez.fo(3511)), 
			};
			// ghvko is a byte count, so 16 becomes 128 for lfjif.
			num = cipherSuite.ghvko * 8;
			algorithm.lfjif = num;
			algorithm.ldjcz = System.Security.Cryptography.PaddingMode.None;
			// One algorithm object serves both directions: ewkkb runs while the writing side's key
			// and IV are set, and only then are the peer's key and IV loaded for yqanx.
			switch (localEnd)
			{
			case TlsConnectionEnd.Client:
				algorithm.ztdid(clientKey);
				algorithm.tqdqx(clientIv);
				// The outgoing state pairs a fresh MAC from CreateMac with the encryptor, passing
				// whagy and the version on.
				outgoingState = new ukmts(clientMac.CreateMac(version), algorithm.ewkkb(), cipherSuite.whagy, version);
				algorithm.ztdid(serverKey);
				algorithm.tqdqx(serverIv);
				incomingState = new ycchp(serverMac.CreateMac(version), algorithm.yqanx(), cipherSuite.whagy, version);
				break;
			case TlsConnectionEnd.Server:
				algorithm.ztdid(serverKey);
				algorithm.tqdqx(serverIv);
				outgoingState = new ukmts(serverMac.CreateMac(version), algorithm.ewkkb(), cipherSuite.whagy, version);
				algorithm.ztdid(clientKey);
				algorithm.tqdqx(clientIv);
				incomingState = new ycchp(clientMac.CreateMac(version), algorithm.yqanx(), cipherSuite.whagy, version);
				break;
			default:
				throw new NotSupportedException(global::ez.fo(503));
			}
		}

		private void CreateAeadStates(byte[] clientKey, byte[] serverKey, byte[] clientIv, byte[] serverIv)
		{
			byte[] writeKey;
			byte[] readKey;
			byte[] writeIv;
			byte[] readIv;
			// Crossing keys by localEnd lets one side's write keys match the peer's read keys.
			switch (localEnd)
			{
			case TlsConnectionEnd.Server:
				writeKey = serverKey;
				writeIv = serverIv;
				readKey = clientKey;
				readIv = clientIv;
				break;
			case TlsConnectionEnd.Client:
				writeKey = clientKey;
				writeIv = clientIv;
				readKey = serverKey;
				readIv = serverIv;
				break;
			default:
				throw new NotSupportedException(global::ez.fo(503));
			}
			int keySize;
			int nonceSize;
			// nbihe uses ghvko as key size and jfkwb as nonce size for the rsmph factories.
			switch (cipherSuite.phsed)
			{
			case nbedp.nbihe:
				keySize = cipherSuite.ghvko;
				nonceSize = cipherSuite.jfkwb;
				break;
			// cwbxx builds its encryptor and decryptor straight from the keys and returns early,
			// so keySize and nonceSize are never set on this path.
			case nbedp.cwbxx:
			{
				wbliw streamEncryptor = new fqmoc(writeKey);
				qkyda streamDecryptor = new xywtx(readKey);
				outgoingState = new gfpme(streamEncryptor, writeIv);
				incomingState = new anpfd(streamDecryptor, readIv);
				return;
			}
			default:
				throw new NotSupportedException(global::ez.fo(3511));
			}
			wbliw encryptor = rsmph.vcqni(writeKey, keySize, nonceSize);
			qkyda decryptor = rsmph.nivdd(readKey, keySize, nonceSize);
			outgoingState = new gsphn(encryptor, writeIv);
			incomingState = new pcskr(decryptor, readIv);
		}

		private void CreateStreamCipherStates(MacKey clientMac, MacKey serverMac, byte[] clientKey, byte[] serverKey)
		{
			// Only lvpcf has a stream state; no IV is loaded, and the same key order as the block
			// builder is kept.
			pqbtq algorithm = cipherSuite.phsed switch
			{
				nbedp.lvpcf => new pqbtq(SymmetricKeyAlgorithmId.ArcFour), 
				_ => throw new NotSupportedException(global::ez.fo(3511)), 
			};
			switch (localEnd)
			{
			case TlsConnectionEnd.Client:
				algorithm.ztdid(clientKey);
				outgoingState = new ukmts(clientMac.CreateMac(version), algorithm.ewkkb(), cipherSuite.whagy, version);
				algorithm.ztdid(serverKey);
				incomingState = new ycchp(serverMac.CreateMac(version), algorithm.yqanx(), cipherSuite.whagy, version);
				break;
			case TlsConnectionEnd.Server:
				algorithm.ztdid(serverKey);
				outgoingState = new ukmts(serverMac.CreateMac(version), algorithm.ewkkb(), cipherSuite.whagy, version);
				algorithm.ztdid(clientKey);
				incomingState = new ycchp(clientMac.CreateMac(version), algorithm.yqanx(), cipherSuite.whagy, version);
				break;
			default:
				throw new NotSupportedException(global::ez.fo(503));
			}
		}

		private void GetSignatureAlgorithms(Rebex.Security.Certificates.KeyAlgorithm keyAlgorithm, SignatureHashAlgorithm preferredHash, uuwkh<byte> supportedAlgorithms, out SignatureHashAlgorithm signatureHash, out HashingAlgorithmId hashAlgorithm)
		{
			// A DSA key always signs with SHA1, whatever preferredHash says.
			if (keyAlgorithm == Rebex.Security.Certificates.KeyAlgorithm.DSA)
			{
				// The >= test depends on the numeric order of ocwxw values. From ypqes on, the
				// peer must list DSA with SHA1, or eeogw with ydpjf.rbqcp is thrown.
				if (version >= ocwxw.ypqes && !krozn.cbkja(supportedAlgorithms, keyAlgorithm, SignatureHashAlgorithm.SHA1))
				{
					throw new eeogw(ydpjf.rbqcp, global::ez.fo(724));
				}
				hashAlgorithm = HashingAlgorithmId.SHA1;
				signatureHash = SignatureHashAlgorithm.SHA1;
				return;
			}
			switch (version)
			{
			case ocwxw.vytpf:
			case ocwxw.kdhfr:
			case ocwxw.vsrve:
				// default(HashingAlgorithmId) makes ComputeSignatureHash produce its combined
				// two-digest value.
				hashAlgorithm = default(HashingAlgorithmId);
				signatureHash = SignatureHashAlgorithm.MD5SHA1;
				return;
			case ocwxw.ypqes:
				// brgna picks from the peer's list using the key algorithm and preferredHash;
				// Unsupported means no usable pair, which throws.
				signatureHash = krozn.brgna(supportedAlgorithms, keyAlgorithm, preferredHash);
				if (signatureHash == SignatureHashAlgorithm.Unsupported)
				{
					throw new eeogw(ydpjf.rbqcp, global::ez.fo(724));
				}
				hashAlgorithm = qffbc.zsuva(signatureHash);
				return;
			default:
				throw new NotSupportedException(global::ez.fo(406));
			}
		}

		private byte[] ComputeSignatureHash(byte[] data, HashingAlgorithmId hashAlgorithm)
		{
			switch (version)
			{
			case ocwxw.vytpf:
			{
				// This version ignores hashAlgorithm and finishes a keyed MD5SHA1 hash with
				// masterSecret, so the master secret must already be set.
				using (egqcz sslHash = new egqcz(SignatureHashAlgorithm.MD5SHA1))
				{
					sslHash.wpxxm(data, 0, data.Length);
					byte[] result = sslHash.rzgpn(masterSecret);
					return result;
				}
			}
			default:
			{
				// Combines a digest under id 65543 with a SHA1 digest through dmexx.elitc.
				if (hashAlgorithm == default(HashingAlgorithmId))
				{
					byte[] md5Hash;
					using (itjro md5 = new itjro((HashingAlgorithmId)65543))
					{
						md5Hash = md5.kxttg(data, 0, data.Length);
					}
					byte[] sha1Hash;
					using (itjro sha1 = new itjro(HashingAlgorithmId.SHA1))
					{
						sha1Hash = sha1.kxttg(data, 0, data.Length);
					}
					return dmexx.elitc(md5Hash, sha1Hash);
				}
				using coxjx hash = new itjro(hashAlgorithm).jlikf();
				hash.wpxxm(data, 0, data.Length);
				byte[] result = hash.thyef();
				return result;
			}
			}
		}

		public wgbju alnma(byte[] data, tmzak key, uuwkh<byte> supportedAlgorithms, SignatureHashAlgorithm preferredHash, ocwxw protocolVersion)
		{
			Rebex.Security.Certificates.KeyAlgorithm keyAlgorithm = key.dihnc;
			GetSignatureAlgorithms(keyAlgorithm, preferredHash, supportedAlgorithms, out var signatureHash, out var hashAlgorithm);
			// ED25519 signs the raw data; other keys sign the hash from ComputeSignatureHash.
			// GetSignatureAlgorithms runs for every key type and can throw first.
			byte[] signature = ((keyAlgorithm == Rebex.Security.Certificates.KeyAlgorithm.ED25519) ? key.tfjan(data, null) : key.rfvzc(ComputeSignatureHash(data, hashAlgorithm), signatureHash, false));
			return new wgbju(signatureHash, keyAlgorithm, signature, protocolVersion);
		}

		public void lxayl(byte[] data, tmzak key, uuwkh<byte> supportedAlgorithms, wgbju signature)
		{
			Rebex.Security.Certificates.KeyAlgorithm keyAlgorithm = key.dihnc;
			// lrwav returns the hash pair carried by the received signature; it is checked against
			// the supported list before any verification.
			signature.lrwav(keyAlgorithm, out var hashAlgorithm, out var signatureHash);
			if (!krozn.cbkja(supportedAlgorithms, key.dihnc, signatureHash))
			{
				throw new eeogw(ydpjf.kiebx, global::ez.fo(3700));
			}
			// A false result throws eeogw with ydpjf.qswme, so returning normally means the
			// signature verified.
			bool flag = ((keyAlgorithm == Rebex.Security.Certificates.KeyAlgorithm.ED25519) ? key.yqxja(data, signature.ohknc) : key.eohoc(ComputeSignatureHash(data, hashAlgorithm), signatureHash, signature.ohknc));
			if (!flag)
			{
				throw new eeogw(ydpjf.qswme);
			}
		}

		public byte[] mvsns(MemoryStream handshakeMessages, TlsConnectionEnd sender)
		{
			SignatureHashAlgorithm prfHash;
			string label;
			switch (version)
			{
			case ocwxw.ypqes:
				prfHash = cipherSuite.nygnl;
				break;
			case ocwxw.kdhfr:
			case ocwxw.vsrve:
				prfHash = SignatureHashAlgorithm.MD5SHA1;
				break;
			case ocwxw.vytpf:
			{
				// Fixed four-byte marker chosen by sender, hashed after the handshake messages.
				byte[] senderBytes = ((sender == TlsConnectionEnd.Client) ? new byte[4] { 67, 76, 78, 84 } : new byte[4] { 83, 82, 86, 82 });
				byte[] sslFinished;
				using (egqcz sslHash = new egqcz(SignatureHashAlgorithm.MD5SHA1))
				{
					// GetBuffer can be longer than the data, so only the first Length bytes are
					// hashed; a stream over a non-exposable buffer makes GetBuffer throw.
					sslHash.wpxxm(handshakeMessages.GetBuffer(), 0, (int)handshakeMessages.Length);
					sslHash.wpxxm(senderBytes, 0, senderBytes.Length);
					sslFinished = sslHash.rzgpn(masterSecret);
				}
				return sslFinished;
			}
			default:
				throw new NotSupportedException(global::ez.fo(406));
			}
			// A non-client sender uses ez.fo(19) and the client uses ez.fo(3), so both ends
			// produce a value per direction.
			label = ((sender != TlsConnectionEnd.Client) ? global::ez.fo(19) : global::ez.fo(3));
			byte[] handshakeHash;
			using (egqcz hash = new egqcz(prfHash))
			{
				hash.wpxxm(handshakeMessages.GetBuffer(), 0, (int)handshakeMessages.Length);
				handshakeHash = hash.thyef();
			}
			// The PRF over the handshake hash yields a 12-byte value.
			return new ursip(prfHash, masterSecret, label, handshakeHash).GetBytes(12);
		}

		/// <summary>
		/// Supports only kdhfr, vsrve and ypqes; the hash choice matches the one nfwww uses for
		/// those versions.
		/// </summary>
		private byte[] ComputeSessionHash(MemoryStream handshakeMessages)
		{
			SignatureHashAlgorithm hashAlgorithm;
			switch (version)
			{
			case ocwxw.kdhfr:
			case ocwxw.vsrve:
				hashAlgorithm = SignatureHashAlgorithm.MD5SHA1;
				break;
			case ocwxw.ypqes:
				hashAlgorithm = cipherSuite.nygnl;
				break;
			default:
				throw new NotSupportedException(global::ez.fo(406));
			}
			using egqcz hash = new egqcz(hashAlgorithm);
			hash.wpxxm(handshakeMessages.GetBuffer(), 0, (int)handshakeMessages.Length);
			return hash.thyef();
		}

		/// <summary>
		/// Holds a MAC hash algorithm and key so that each CreateMac call returns a new MAC
		/// instance.
		/// </summary>
		private class MacKey
		{
			private readonly HashingAlgorithmId hashAlgorithm;

			private readonly byte[] key;

			public MacKey(mmjou mac, byte[] key)
			{
				switch (mac)
				{
				case mmjou.nltvw:
					hashAlgorithm = HashingAlgorithmId.MD5;
					break;
				case mmjou.egrxz:
					hashAlgorithm = HashingAlgorithmId.SHA1;
					break;
				case mmjou.azpfp:
					hashAlgorithm = HashingAlgorithmId.SHA256;
					break;
				case mmjou.etbth:
					hashAlgorithm = HashingAlgorithmId.SHA384;
					break;
				default:
					throw new NotSupportedException(global::ez.fo(35));
				}
				this.key = key;
			}

			public coxjx CreateMac(ocwxw protocolVersion)
			{
				// vytpf builds an rfgzt MAC with ulucu.jfmic; every other version gets an HMAC
				// keyed through hnrff.
				if (protocolVersion == ocwxw.vytpf)
				{
					return new rfgzt(hashAlgorithm, key, ulucu.jfmic);
				}
				itjro hmac = new itjro(hashAlgorithm)
				{
					pntmn = jjnhv.Hmac
				};
				hmac.hnrff(key);
				return hmac.jlikf();
			}
		}
	}

}
