/*
 * Derives the session secrets and the per-direction record ciphers for a TLS-style connection, and
 * computes handshake signatures and Finished verify data. The constructor builds two 64-byte
 * concatenations of the client and server randoms. The master secret must then come from autmh or
 * be assigned through xpqsg before ijoxa expands it into MAC keys, cipher keys and IVs. The Setup
 * methods turn those keys into the write and read ciphers exposed by mbgdb and flqgd, picking key
 * directions from connectionEnd. sutba and rfdkt sign and verify handshake data with a
 * version-dependent hash, and bkkjk computes Finished verify data from the buffered handshake
 * messages.
 */
using System;
using System.IO;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex;

namespace przdo
{
	internal class lizpt
	{
		private thhxc suite;

		private byte[] masterSecret;

		/// <summary>
		/// Client random followed by server random. It seeds the master secret and the export and
		/// IV expansions.
		/// </summary>
		private byte[] clientServerRandom;

		/// <summary>
		/// Server random followed by client random. It seeds the key block expansion.
		/// </summary>
		private byte[] serverClientRandom;

		private TlsConnectionEnd connectionEnd;

		private gmdab protocolVersion;

		/// <summary>
		/// Both ciphers stay null until ijoxa has run.
		/// </summary>
		private boshj writeCipher;

		private boshj readCipher;

		public boshj mbgdb => writeCipher;

		public boshj flqgd => readCipher;

		public byte[] xpqsg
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

		public lizpt(thhxc cipherSuite, TlsConnectionEnd end, byte[] clientRandom, byte[] serverRandom)
		{
			suite = cipherSuite;
			protocolVersion = suite.gkktk;
			connectionEnd = end;
			clientServerRandom = new byte[64];
			// Only the first 32 bytes of each random are read. A shorter array makes Array.Copy
			// throw.
			Array.Copy(clientRandom, 0, clientServerRandom, 0, 32);
			Array.Copy(serverRandom, 0, clientServerRandom, 32, 32);
			serverClientRandom = new byte[64];
			Array.Copy(serverRandom, 0, serverClientRandom, 0, 32);
			Array.Copy(clientRandom, 0, serverClientRandom, 32, 32);
		}

		/// <summary>
		/// With handshake messages supplied, the seed is their hash, paired with one label. Without
		/// them, the seed is clientServerRandom, paired with another label. The key exchange is
		/// disposed at the end, so each exchange object feeds one derivation.
		/// </summary>
		public void autmh(hqddn keyExchange, MemoryStream handshakeMessages)
		{
			byte[] seed;
			string label;
			if (handshakeMessages != null)
			{
				seed = ComputeHandshakeHash(handshakeMessages);
				label = gp.he(54343);
			}
			else
			{
				seed = clientServerRandom;
				label = gp.he(54385);
			}
			switch (protocolVersion)
			{
			case gmdab.lhopm:
				// This version ignores label and seed and takes 48 bytes from manbi, keyed by the
				// exchange's ytzyj value and clientServerRandom.
				manbi ssl3Secret = new manbi(((fqifm)(object)keyExchange).ytzyj, clientServerRandom);
				masterSecret = ssl3Secret.GetBytes(48);
				break;
			case gmdab.zdati:
			case gmdab.vzybz:
			case gmdab.ypjjo:
				masterSecret = keyExchange.csvae(protocolVersion, label, suite.jqube, seed);
				break;
			default:
				throw new NotSupportedException(gp.he(54702));
			}
			keyExchange.Dispose();
		}

		/// <summary>
		/// Requires masterSecret to be set first. ypjjo uses the suite's PRF hash, zdati and vzybz
		/// use the fixed value 2, and lhopm uses the manbi-based derivation.
		/// </summary>
		public void ijoxa()
		{
			switch (protocolVersion)
			{
			case gmdab.ypjjo:
				DeriveTlsKeys(suite.jqube);
				break;
			case gmdab.zdati:
			case gmdab.vzybz:
				DeriveTlsKeys((Rebex.Security.Certificates.SignatureHashAlgorithm)2);
				break;
			case gmdab.lhopm:
				DeriveSsl3Keys();
				break;
			default:
				throw new NotSupportedException(gp.he(54702));
			}
		}

		/// <summary>
		/// Every value is drawn from keyBlock in a fixed order: client MAC, server MAC, client key,
		/// server key, then the client and server IVs. Reordering the calls changes which bytes
		/// each key receives. Example: with fdsda 20, hxjpz 16 and ukkeu 16 on a block suite, the
		/// order yields 20+20+16+16+16+16 = 104 bytes in total.
		/// </summary>
		private void DeriveTlsKeys(Rebex.Security.Certificates.SignatureHashAlgorithm prfHash)
		{
			pdwsl keyBlock = new pdwsl(prfHash, masterSecret, gp.he(54660), serverClientRandom);
			byte[] clientMacKey = null;
			byte[] serverMacKey = null;
			// uwpjn suites are routed to SetupAeadCipher and carry no MAC keys, so none are drawn.
			if (suite.cusjc != hcyal.uwpjn)
			{
				clientMacKey = keyBlock.GetBytes(suite.fdsda);
				serverMacKey = keyBlock.GetBytes(suite.fdsda);
			}
			byte[] clientKey = keyBlock.GetBytes(suite.hxjpz);
			byte[] serverKey = keyBlock.GetBytes(suite.hxjpz);
			byte[] clientIV = null;
			byte[] serverIV = null;
			// When gsdsc is set, each drawn key is expanded again to pokeu bytes, seeded with
			// clientServerRandom and a direction-specific label. IVs, only if zgjef, come from an
			// expansion with an empty secret rather than from the key block.
			if (suite.gsdsc)
			{
				pdwsl clientExport = new pdwsl(prfHash, clientKey, gp.he(54682), clientServerRandom);
				clientKey = clientExport.GetBytes(suite.pokeu);
				clientExport.mwsuw();
				pdwsl serverExport = new pdwsl(prfHash, serverKey, gp.he(54763), clientServerRandom);
				serverKey = serverExport.GetBytes(suite.pokeu);
				serverExport.mwsuw();
				if (suite.zgjef)
				{
					pdwsl ivBlock = new pdwsl(prfHash, new byte[0], gp.he(54772), clientServerRandom);
					clientIV = ivBlock.GetBytes(suite.ukkeu);
					serverIV = ivBlock.GetBytes(suite.ukkeu);
					ivBlock.mwsuw();
				}
			}
			else
			{
				// cghok suites go to SetupStreamCipher, which takes no IVs, so none are drawn.
				if (suite.cusjc != hcyal.cghok)
				{
					clientIV = keyBlock.GetBytes(suite.ukkeu);
					serverIV = keyBlock.GetBytes(suite.ukkeu);
				}
			}
			keyBlock.mwsuw();
			MacKey clientMac = null;
			MacKey serverMac = null;
			if (suite.cusjc != hcyal.uwpjn)
			{
				clientMac = new MacKey(suite.oehui, clientMacKey);
				serverMac = new MacKey(suite.oehui, serverMacKey);
			}
			switch (suite.cusjc)
			{
			case hcyal.hffhc:
				SetupBlockCipher(clientMac, serverMac, clientKey, serverKey, clientIV, serverIV);
				return;
			case hcyal.cghok:
				SetupStreamCipher(clientMac, serverMac, clientKey, serverKey);
				return;
			case hcyal.uwpjn:
				SetupAeadCipher(clientKey, serverKey, clientIV, serverIV);
				return;
			default:
				throw new NotSupportedException(gp.he(53355));
			}
		}

		/// <summary>
		/// Unlike DeriveTlsKeys, MAC keys are always drawn here, IV length is dywsd rather than
		/// ukkeu, and only hffhc and cghok suites are accepted.
		/// </summary>
		private void DeriveSsl3Keys()
		{
			manbi keyBlock = new manbi(masterSecret, serverClientRandom);
			byte[] clientMacKey = keyBlock.GetBytes(suite.fdsda);
			byte[] serverMacKey = keyBlock.GetBytes(suite.fdsda);
			byte[] clientKey = keyBlock.GetBytes(suite.hxjpz);
			byte[] serverKey = keyBlock.GetBytes(suite.hxjpz);
			byte[] clientIV = null;
			byte[] serverIV = null;
			// Each final key is the first pokeu bytes of a hash over the drawn key plus the random
			// pair. The client side uses clientServerRandom and the server side uses
			// serverClientRandom. IVs hash only the random pair in the same per-side order.
			if (suite.gsdsc)
			{
				lhecm md5 = new kudfu((Rebex.Security.Cryptography.HashingAlgorithmId)7).eqnbb();
				md5.gimdd();
				md5.cltej(clientKey, 0, clientKey.Length);
				md5.cltej(clientServerRandom, 0, clientServerRandom.Length);
				clientKey = new byte[suite.pokeu];
				Array.Copy(md5.vgfke(), 0, clientKey, 0, suite.pokeu);
				md5.gimdd();
				md5.cltej(serverKey, 0, serverKey.Length);
				md5.cltej(serverClientRandom, 0, serverClientRandom.Length);
				serverKey = new byte[suite.pokeu];
				Array.Copy(md5.vgfke(), 0, serverKey, 0, suite.pokeu);
				if (suite.zgjef)
				{
					md5.gimdd();
					md5.cltej(clientServerRandom, 0, clientServerRandom.Length);
					clientIV = new byte[suite.dywsd];
					Array.Copy(md5.vgfke(), 0, clientIV, 0, suite.dywsd);
					md5.gimdd();
					md5.cltej(serverClientRandom, 0, serverClientRandom.Length);
					serverIV = new byte[suite.dywsd];
					Array.Copy(md5.vgfke(), 0, serverIV, 0, suite.dywsd);
				}
			}
			else if (suite.zgjef)
			{
				clientIV = keyBlock.GetBytes(suite.dywsd);
				serverIV = keyBlock.GetBytes(suite.dywsd);
			}
			MacKey clientMac = new MacKey(suite.oehui, clientMacKey);
			MacKey serverMac = new MacKey(suite.oehui, serverMacKey);
			switch (suite.cusjc)
			{
			case hcyal.hffhc:
				SetupBlockCipher(clientMac, serverMac, clientKey, serverKey, clientIV, serverIV);
				return;
			case hcyal.cghok:
				SetupStreamCipher(clientMac, serverMac, clientKey, serverKey);
				return;
			default:
				throw new NotSupportedException(gp.he(53355));
			}
		}

		/// <summary>
		/// A single rshtq instance serves both directions. It is keyed for writing and flhlc is
		/// taken, then it is rekeyed for reading before izeda is taken, so these two steps must
		/// stay in this order.
		/// </summary>
		private void SetupBlockCipher(MacKey clientMac, MacKey serverMac, byte[] clientKey, byte[] serverKey, byte[] clientIV, byte[] serverIV)
		{
			rshtq cipher;
			switch (suite.nkhfi)
			{
			case qlqyr.yoase:
				cipher = new rshtq((Rebex.Security.Cryptography.SymmetricKeyAlgorithmId)4);
				break;
			case qlqyr.ikoum:
				cipher = new rshtq((Rebex.Security.Cryptography.SymmetricKeyAlgorithmId)3);
				break;
			case qlqyr.sozhp:
				cipher = new rshtq((Rebex.Security.Cryptography.SymmetricKeyAlgorithmId)1);
				break;
			case qlqyr.ccxoj:
				cipher = new rshtq((Rebex.Security.Cryptography.SymmetricKeyAlgorithmId)0);
				break;
			default:
				throw new NotSupportedException(gp.he(53355));
			}
			// dywsd counts bytes, so a value of 16 gives 128.
			cipher.dxzgb = suite.dywsd * 8;
			cipher.atppe = System.Security.Cryptography.PaddingMode.None;
			// A server writes with the server key and MAC and reads with the client ones. A client
			// does the reverse.
			switch (connectionEnd)
			{
			case TlsConnectionEnd.Server:
				cipher.ykccs(serverKey);
				cipher.nnown(serverIV);
				writeCipher = new zmzei(serverMac.CreateMac(protocolVersion), cipher.flhlc(), suite.zgjef, protocolVersion);
				cipher.ykccs(clientKey);
				cipher.nnown(clientIV);
				readCipher = new vqgnn(clientMac.CreateMac(protocolVersion), cipher.izeda(), suite.zgjef, protocolVersion);
				break;
			case TlsConnectionEnd.Client:
				cipher.ykccs(clientKey);
				cipher.nnown(clientIV);
				writeCipher = new zmzei(clientMac.CreateMac(protocolVersion), cipher.flhlc(), suite.zgjef, protocolVersion);
				cipher.ykccs(serverKey);
				cipher.nnown(serverIV);
				readCipher = new vqgnn(serverMac.CreateMac(protocolVersion), cipher.izeda(), suite.zgjef, protocolVersion);
				break;
			default:
				throw new NotSupportedException(gp.he(54733));
			}
		}

		/// <summary>
		/// No MAC keys are used here. The keys are swapped by direction once, up front. ccxoj
		/// suites build both sides through lfrzj with dywsd and wozbh, while svghu suites pass only
		/// the key to zwvup and yigjk.
		/// </summary>
		private void SetupAeadCipher(byte[] clientKey, byte[] serverKey, byte[] clientIV, byte[] serverIV)
		{
			byte[] writeKey;
			byte[] writeIV;
			byte[] readKey;
			byte[] readIV;
			switch (connectionEnd)
			{
			case TlsConnectionEnd.Server:
				writeKey = serverKey;
				writeIV = serverIV;
				readKey = clientKey;
				readIV = clientIV;
				break;
			case TlsConnectionEnd.Client:
				writeKey = clientKey;
				writeIV = clientIV;
				readKey = serverKey;
				readIV = serverIV;
				break;
			default:
				throw new NotSupportedException(gp.he(54733));
			}
			switch (suite.nkhfi)
			{
			case qlqyr.ccxoj:
			{
				var encryptor = lfrzj.gtlae(writeKey, suite.dywsd, suite.wozbh);
				var decryptor = lfrzj.tgmmi(readKey, suite.dywsd, suite.wozbh);
				writeCipher = new ztnku(encryptor, writeIV);
				readCipher = new skqha(decryptor, readIV);
				break;
			}
			case qlqyr.svghu:
			{
				zwvup encryptor = new zwvup(writeKey);
				yigjk decryptor = new yigjk(readKey);
				writeCipher = new efyeb(encryptor, writeIV);
				readCipher = new pypko(decryptor, readIV);
				break;
			}
			default:
				throw new NotSupportedException(gp.he(53355));
			}
		}

		/// <summary>
		/// Only nfgat suites are accepted. No IV is set, and the rekeying order matches
		/// SetupBlockCipher.
		/// </summary>
		private void SetupStreamCipher(MacKey clientMac, MacKey serverMac, byte[] clientKey, byte[] serverKey)
		{
			if (suite.nkhfi != qlqyr.nfgat)
			{
				throw new NotSupportedException(gp.he(53355));
			}
			rshtq cipher = new rshtq((Rebex.Security.Cryptography.SymmetricKeyAlgorithmId)5);
			switch (connectionEnd)
			{
			case TlsConnectionEnd.Server:
				cipher.ykccs(serverKey);
				writeCipher = new zmzei(serverMac.CreateMac(protocolVersion), cipher.flhlc(), suite.zgjef, protocolVersion);
				cipher.ykccs(clientKey);
				readCipher = new vqgnn(clientMac.CreateMac(protocolVersion), cipher.izeda(), suite.zgjef, protocolVersion);
				break;
			case TlsConnectionEnd.Client:
				cipher.ykccs(clientKey);
				writeCipher = new zmzei(clientMac.CreateMac(protocolVersion), cipher.flhlc(), suite.zgjef, protocolVersion);
				cipher.ykccs(serverKey);
				readCipher = new vqgnn(serverMac.CreateMac(protocolVersion), cipher.izeda(), suite.zgjef, protocolVersion);
				break;
			default:
				throw new NotSupportedException(gp.he(54733));
			}
		}

		/// <summary>
		/// DSA keys always get hash and signature value 1. From ypjjo on, that pair must be listed
		/// in supported, or rgezs is thrown with code 40. Before ypjjo, other keys get the fixed
		/// values 0 and 2 and supported is ignored. At ypjjo, gbvlf picks the pair, and -1 means no
		/// match.
		/// </summary>
		private void SelectSignatureAlgorithm(KeyAlgorithm keyAlgorithm, Rebex.Security.Certificates.SignatureHashAlgorithm preferred, ArrayView<byte> supported, out Rebex.Security.Certificates.SignatureHashAlgorithm signatureAlgorithm, out Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm)
		{
			if (keyAlgorithm == KeyAlgorithm.DSA)
			{
				if (protocolVersion >= gmdab.ypjjo && !uzhry.jwdfu(supported, keyAlgorithm, (Rebex.Security.Certificates.SignatureHashAlgorithm)1))
				{
					throw new rgezs((qgxwh)40, gp.he(55114));
				}
				hashAlgorithm = (Rebex.Security.Cryptography.HashingAlgorithmId)1;
				signatureAlgorithm = (Rebex.Security.Certificates.SignatureHashAlgorithm)1;
				return;
			}
			switch (protocolVersion)
			{
			case gmdab.lhopm:
			case gmdab.zdati:
			case gmdab.vzybz:
				hashAlgorithm = (Rebex.Security.Cryptography.HashingAlgorithmId)0;
				signatureAlgorithm = (Rebex.Security.Certificates.SignatureHashAlgorithm)2;
				return;
			case gmdab.ypjjo:
				signatureAlgorithm = uzhry.gbvlf(supported, keyAlgorithm, preferred);
				if (signatureAlgorithm == (Rebex.Security.Certificates.SignatureHashAlgorithm)(-1))
				{
					throw new rgezs((qgxwh)40, gp.he(55114));
				}
				hashAlgorithm = jhege.lvamg(signatureAlgorithm);
				return;
			default:
				throw new NotSupportedException(gp.he(54702));
			}
		}

		/// <summary>
		/// The lhopm version runs a bmrvn (value 2) over the data and finishes it with the master
		/// secret. Other versions treat hash id 0 as a pair of separate hashes (65543 and 1) joined
		/// by mzwzo.rjhmi; any other id is a single kudfu hash.
		/// </summary>
		private byte[] ComputeSignatureHash(byte[] data, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm)
		{
			byte[] result;
			if (protocolVersion == gmdab.lhopm)
			{
				using bmrvn mac = new bmrvn((Rebex.Security.Certificates.SignatureHashAlgorithm)2);
				mac.cltej(data, 0, data.Length);
				result = mac.nmtqe(masterSecret);
			}
			else
			{
				if (hashAlgorithm == (Rebex.Security.Cryptography.HashingAlgorithmId)0)
				{
					byte[] first;
					byte[] second;
					using (kudfu firstHash = new kudfu((Rebex.Security.Cryptography.HashingAlgorithmId)65543))
					{
						first = firstHash.nrkem(data, 0, data.Length);
					}
					using (kudfu secondHash = new kudfu((Rebex.Security.Cryptography.HashingAlgorithmId)1))
					{
						second = secondHash.nrkem(data, 0, data.Length);
					}
					return mzwzo.rjhmi(first, second);
				}
				lhecm hash = new kudfu(hashAlgorithm).eqnbb();
				try
				{
					hash.cltej(data, 0, data.Length);
					result = hash.vgfke();
				}
				finally
				{
					if (hash != null)
					{
						((IDisposable)hash).Dispose();
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Ed25519 keys sign the raw data, while other keys sign the hash from
		/// ComputeSignatureHash. The version argument is only stored in the result, because the
		/// hash choice follows protocolVersion.
		/// </summary>
		public dbahw sutba(byte[] data, vvfjp key, ArrayView<byte> supported, Rebex.Security.Certificates.SignatureHashAlgorithm preferred, gmdab version)
		{
			KeyAlgorithm keyAlgorithm = key.voalp;
			Rebex.Security.Certificates.SignatureHashAlgorithm signatureAlgorithm;
			Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm;
			SelectSignatureAlgorithm(keyAlgorithm, preferred, supported, out signatureAlgorithm, out hashAlgorithm);
			byte[] signature;
			if (keyAlgorithm == KeyAlgorithm.Ed25519)
			{
				signature = key.vjkmi(data, (inpam)null);
			}
			else
			{
				byte[] hash = ComputeSignatureHash(data, hashAlgorithm);
				signature = key.xtiso(hash, signatureAlgorithm, false);
			}
			return new dbahw(signatureAlgorithm, keyAlgorithm, signature, version);
		}

		/// <summary>
		/// The algorithms come from the received signature through iksab and must appear in
		/// supported, or code 40 is thrown. A failed check throws code 42 instead of returning
		/// false.
		/// </summary>
		public void rfdkt(byte[] data, vvfjp key, ArrayView<byte> supported, dbahw signature)
		{
			KeyAlgorithm keyAlgorithm = key.voalp;
			Rebex.Security.Certificates.SignatureHashAlgorithm signatureAlgorithm;
			Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm;
			signature.iksab(keyAlgorithm, out hashAlgorithm, out signatureAlgorithm);
			if (!uzhry.jwdfu(supported, key.voalp, signatureAlgorithm))
			{
				throw new rgezs((qgxwh)40, gp.he(54058));
			}
			bool valid;
			if (keyAlgorithm == KeyAlgorithm.Ed25519)
			{
				valid = key.izgzm(data, signature.lsgac);
			}
			else
			{
				byte[] hash = ComputeSignatureHash(data, hashAlgorithm);
				valid = key.cntvk(hash, signatureAlgorithm, signature.lsgac);
			}
			if (!valid)
			{
				throw new rgezs((qgxwh)42);
			}
		}

		/// <summary>
		/// GetBuffer together with Length covers exactly the bytes written to the stream, whatever
		/// its capacity or Position. Versions other than lhopm yield 12 bytes.
		/// </summary>
		public byte[] bkkjk(MemoryStream handshakeMessages, TlsConnectionEnd sender)
		{
			Rebex.Security.Certificates.SignatureHashAlgorithm prfHash;
			string label;
			byte[] digest;
			byte[] result;
			switch (protocolVersion)
			{
			default:
				throw new NotSupportedException(gp.he(54702));
			case gmdab.ypjjo:
				prfHash = suite.jqube;
				break;
			case gmdab.zdati:
			case gmdab.vzybz:
				prfHash = (Rebex.Security.Certificates.SignatureHashAlgorithm)2;
				break;
			case gmdab.lhopm:
				// The lhopm version runs a MAC over the messages followed by a 4-byte sender code,
				// finished with the master secret.
				byte[] senderCode;
				if (sender == TlsConnectionEnd.Client)
				{
					senderCode = new byte[4] { 67, 76, 78, 84 };
				}
				else
				{
					senderCode = new byte[4] { 83, 82, 86, 82 };
				}
				using (bmrvn mac = new bmrvn((Rebex.Security.Certificates.SignatureHashAlgorithm)2))
				{
					mac.cltej(handshakeMessages.GetBuffer(), 0, (int)handshakeMessages.Length);
					mac.cltej(senderCode, 0, senderCode.Length);
					result = mac.nmtqe(masterSecret);
				}
				return result;
			}
			// The label follows sender, so one side computes its own value with its own end and
			// the peer's value with the other end.
			label = ((sender == TlsConnectionEnd.Client) ? gp.he(54745) : gp.he(54569));
			using (bmrvn hash = new bmrvn(prfHash))
			{
				hash.cltej(handshakeMessages.GetBuffer(), 0, (int)handshakeMessages.Length);
				digest = hash.vgfke();
			}
			pdwsl prf = new pdwsl(prfHash, masterSecret, label, digest);
			return prf.GetBytes(12);
		}

		/// <summary>
		/// Chooses the hash the same way as bkkjk. lhopm has no case here and throws.
		/// </summary>
		private byte[] ComputeHandshakeHash(MemoryStream handshakeMessages)
		{
			Rebex.Security.Certificates.SignatureHashAlgorithm prfHash;
			switch (protocolVersion)
			{
			case gmdab.ypjjo:
				prfHash = suite.jqube;
				break;
			case gmdab.zdati:
			case gmdab.vzybz:
				prfHash = (Rebex.Security.Certificates.SignatureHashAlgorithm)2;
				break;
			default:
				throw new NotSupportedException(gp.he(54702));
			}
			using bmrvn hash = new bmrvn(prfHash);
			hash.cltej(handshakeMessages.GetBuffer(), 0, (int)handshakeMessages.Length);
			return hash.vgfke();
		}

		/// <summary>
		/// Pairs a hash id, mapped from the suite's MAC algorithm, with its key. CreateMac builds a
		/// new object on each call, so the read and write sides never share one.
		/// </summary>
		private class MacKey
		{
			private readonly Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm;

			private readonly byte[] key;

			public MacKey(kojua macAlgorithm, byte[] macKey)
			{
				switch (macAlgorithm)
				{
				case kojua.fuczd:
					hashAlgorithm = (Rebex.Security.Cryptography.HashingAlgorithmId)7;
					break;
				case kojua.cohnm:
					hashAlgorithm = (Rebex.Security.Cryptography.HashingAlgorithmId)1;
					break;
				case kojua.kabjz:
					hashAlgorithm = (Rebex.Security.Cryptography.HashingAlgorithmId)3;
					break;
				case kojua.ektrn:
					hashAlgorithm = (Rebex.Security.Cryptography.HashingAlgorithmId)4;
					break;
				default:
					throw new NotSupportedException(gp.he(54585));
				}
				key = macKey;
			}

			public lhecm CreateMac(gmdab version)
			{
				// lhopm gets a soohg. Other versions get a kudfu with paeqs set to 1, keyed
				// through bivhf.
				if (version == gmdab.lhopm)
				{
					return new soohg(hashAlgorithm, key, jrjih.adfxp);
				}
				kudfu hmac = new kudfu(hashAlgorithm) { paeqs = (klfpq)1 };
				hmac.bivhf(key);
				return hmac.eqnbb();
			}
		}
	}
}
