/*
 * Provides the TLS 1.3 building blocks for key exchange and record protection, along with a few
 * related types. smukq creates a key share for a named group and checks a peer's public key. wnegu
 * supplies random values. akqos and kioze tie IV and key bytes to their expected lengths. hfcbo
 * maps each cipher suite to its lengths and to a factory that builds a cwfza (decrypting) or iwbxz
 * (encrypting) object. Those objects must receive an IV through ositt before each record's nonce
 * is built by ujlsl.okuok, and only then run the AEAD call. Most calls on smukq, wnegu and hfcbo
 * first report use after Dispose through hlyon.mtauv.
 */
using hyohg = System.Threading.CancellationToken;
using uauzs = System.Threading.CancellationTokenSource;
using Rebex;
using Rebex.Net.Tls13;
using Rebex.Security.Cryptography;
using System;
using System.Collections.Generic;
using System.Linq;

namespace idwzl
{
	internal class smukq : thhnq, IDisposable
	{
		private bool disposed;
		public smukq()
		{
			disposed = false;
		}
		/// <summary>
		/// Returns the new key share together with the group it was made for. The disposal check
		/// runs before qfgst.bjkqu looks up the group.
		/// </summary>
		public hxmyc onwva(bhxnk context, nxfcx group)
		{
			gxgwm();
			ekrzq groupInfo = qfgst.bjkqu(group);
			sqgob keyShare = CreateKeyShare(group, groupInfo);
			return new hxmyc(keyShare, group);
		}
		/// <summary>
		/// For the five listed groups, the peer key is checked against the group's Diffie-Hellman
		/// parameters. The method returns false if those parameters cannot be loaded. Every other
		/// group returns true with no check made here.
		/// </summary>
		public bool lopbo(bhxnk context, nxfcx group, supgy<byte> publicKey)
		{
			gxgwm();
			DiffieHellmanParameters parameters = default(DiffieHellmanParameters);
			switch (group)
			{
			case nxfcx.vrwzn:
			case nxfcx.fjori:
			case nxfcx.djpwd:
			case nxfcx.ukeke:
			case nxfcx.lfoki:
				if (!xrlni.fxayc(qfgst.dbhtq(group), ref parameters))
				{
					return false;
				}
				return xrlni.ohjyp(parameters, publicKey);
			default:
				return true;
			}
		}
		/// <summary>
		/// The flag makes a second Dispose a no-op. It is set only after kkoku returns, so an
		/// exception in kkoku leaves the object counted as not disposed.
		/// </summary>
		public void Dispose()
		{
			if (!disposed)
			{
				kkoku(true);
				disposed = true;
			}
		}
		protected void kkoku(bool disposing)
		{
		}
		protected virtual void gxgwm()
		{
			if (disposed)
			{
				hlyon.mtauv(GetType());
			}
		}
		/// <summary>
		/// Takes one of two paths. The Diffie-Hellman path runs when lpvpg is DiffieHellman and
		/// nfwyw is set; it imports the group's fixed parameters rather than generating them. Any
		/// other group must have yudfq set and is generated by name from idebp, otherwise
		/// Tls13HandshakeException is thrown.
		/// </summary>
		private static sqgob CreateKeyShare(nxfcx group, ekrzq groupInfo)
		{
			AsymmetricKeyAlgorithmId? algorithmId = groupInfo.lpvpg;
			AsymmetricKeyAlgorithm algorithm = new AsymmetricKeyAlgorithm();
			byte[] publicKey;
			if (algorithmId == AsymmetricKeyAlgorithmId.DiffieHellman && groupInfo.nfwyw)
			{
				zeutj dhGroup = qfgst.dbhtq(group);
				DiffieHellmanParameters parameters = default(DiffieHellmanParameters);
				if (!xrlni.fxayc(dhGroup, ref parameters))
				{
					throw new Rebex.Net.Tls13.Tls13HandshakeException("Unsupported FFDHE group.");
				}
				algorithm.ImportKey(parameters);
				publicKey = algorithm.tzarg();
				int primeLength = parameters.P.Length;
				// Public values shorter than the prime are passed to qhuzd.jmvje with the prime's
				// byte length. For example, a 255-byte value for a 256-byte prime goes through it
				// with 256, while a full-length value is kept as produced.
				if (publicKey.Length < primeLength)
				{
					publicKey = qhuzd.jmvje(publicKey, primeLength);
				}
			}
			else
			{
				if (!groupInfo.yudfq)
				{
					throw new Rebex.Net.Tls13.Tls13HandshakeException("Unsupported group.");
				}
				algorithm.GenerateKey(algorithmId.Value, (string)groupInfo.idebp);
				publicKey = algorithm.tzarg();
			}
			// When the algorithm holds only a public key, the share stores kfstl.oacfq instead of
			// the algorithm object.
			sqgob result = new sqgob(algorithm.Algorithm, algorithm.PublicOnly ? kfstl<AsymmetricKeyAlgorithm>.oacfq : (kfstl<AsymmetricKeyAlgorithm>)algorithm, publicKey);
			return result;
		}
	}
	internal class wnegu : ohhia, IDisposable
	{
		private bool disposed;
		/// <summary>
		/// Rejects zero and negative counts before any bytes are drawn. The bytes come from
		/// CryptoHelper.GetRandomBytes.
		/// </summary>
		public supgy<byte> nhfeq(int numberOfBytes)
		{
			iwctr();
			if (numberOfBytes <= 0)
			{
				throw new ArgumentOutOfRangeException("numberOfBytes");
			}
			return CryptoHelper.GetRandomBytes(numberOfBytes);
		}
		public uint miptm()
		{
			// Four random bytes are read with BitConverter, so their byte order follows the host's
			// endianness.
			return BitConverter.ToUInt32(nhfeq(4).xysmw(), 0);
		}
		/// <summary>
		/// Gives a value from 0 to modulus minus 1; for example, modulus 10 yields 0 to 9. A
		/// modulus of 0 makes the uint remainder throw DivideByZeroException.
		/// </summary>
		public uint mjert(uint modulus)
		{
			return miptm() % modulus;
		}
		public void Dispose()
		{
			if (!disposed)
			{
				wxphz(true);
				disposed = true;
			}
		}
		protected void wxphz(bool disposing)
		{
		}
		protected virtual void iwctr()
		{
			if (disposed)
			{
				hlyon.mtauv(GetType());
			}
		}
	}
	/// <summary>
	/// A default instance has initialized false. rquww and dgpeh are how such an unset IV is told
	/// apart from a real one.
	/// </summary>
	internal struct akqos : IEquatable<akqos>
	{
		[oasrs]
		private supgy<byte> ivBytes;
		[oasrs]
		private readonly xsfzy ivLength;
		[oasrs]
		private bool initialized;
		public akqos(supgy<byte> value, xsfzy length)
		{
			// The byte count must equal the length object's ujkto, or an ArgumentException is
			// thrown.
			if (value.gecka != length.ujkto)
			{
				throw new ArgumentException("key");
			}
			ivBytes = value;
			ivLength = length;
			initialized = true;
		}
		public bool rquww
		{
			get
			{
				return initialized;
			}
		}
		public supgy<byte> qeoqz
		{
			get
			{
				return ivBytes;
			}
		}
		public xsfzy oouxp
		{
			get
			{
				return ivLength;
			}
		}
		/// <summary>
		/// Because of ConditionalAttribute, calls to this check are dropped from non-DEBUG builds.
		/// </summary>
		[System.Diagnostics.ConditionalAttribute("DEBUG")]
		public void dgpeh()
		{
			if (!rquww)
			{
				hlyon.pbroe<akqos>();
			}
		}
		/// <summary>
		/// The conversion returns the bytes without checking that the IV was initialized.
		/// </summary>
		public static implicit operator supgy<byte>(akqos iv)
		{
			return iv.qeoqz;
		}
		/// <summary>
		/// Equality compares the bytes and the length only, so the initialized flag plays no part.
		/// </summary>
		public bool Equals(akqos other)
		{
			if (ivBytes.Equals(other.ivBytes))
			{
				return ivLength.Equals(other.ivLength);
			}
			return false;
		}
		public override bool Equals(object obj)
		{
			if (object.ReferenceEquals(null, obj))
			{
				return false;
			}
			return obj is akqos && Equals((akqos)obj);
		}
		public override int GetHashCode()
		{
			return ivBytes.GetHashCode() * 397 ^ ivLength.GetHashCode();
		}
	}
	internal struct kioze : IEquatable<kioze>
	{
		[oasrs]
		private supgy<byte> keyBytes;
		[oasrs]
		private readonly pcvxs keySize;
		[oasrs]
		private bool initialized;
		/// <summary>
		/// The byte count must equal the size object's zccyb, or an ArgumentException is thrown.
		/// </summary>
		public kioze(supgy<byte> value, pcvxs size)
		{
			if (value.gecka != size.zccyb)
			{
				throw new ArgumentException("key");
			}
			keyBytes = value;
			keySize = size;
			initialized = true;
		}
		public bool qtgvy
		{
			get
			{
				return initialized;
			}
		}
		public supgy<byte> svdon
		{
			get
			{
				return keyBytes;
			}
		}
		public pcvxs ovmyz
		{
			get
			{
				return keySize;
			}
		}
		/// <summary>
		/// Unlike the IV check, this one is not conditional and runs in every build.
		/// </summary>
		public void idajy()
		{
			if (!qtgvy)
			{
				hlyon.pbroe<kioze>();
			}
		}
		/// <summary>
		/// Converting an uninitialized key goes through idajy, so a default kioze is reported
		/// instead of handing out empty bytes.
		/// </summary>
		public static implicit operator supgy<byte>(kioze key)
		{
			key.idajy();
			return key.svdon;
		}
		public bool Equals(kioze other)
		{
			if (keyBytes.Equals(other.keyBytes))
			{
				return keySize.Equals(other.keySize);
			}
			return false;
		}
		public override bool Equals(object obj)
		{
			if (object.ReferenceEquals(null, obj))
			{
				return false;
			}
			return obj is kioze && Equals((kioze)obj);
		}
		public override int GetHashCode()
		{
			return keyBytes.GetHashCode() * 397 ^ keySize.GetHashCode();
		}
	}
	/// <summary>
	/// Shared base for both record directions. It holds the IV, a nonce buffer reused from record
	/// to record, and a handle taken from pdvwg.keyla in the constructor and returned to it in
	/// psygy.
	/// </summary>
	internal class tsmly : lrqyh, IDisposable
	{
		private readonly hhquf handle;
		private supgy<byte> iv;
		private bool disposed;
		private supgy<byte> nonce;
		public tsmly()
		{
			handle = pdvwg.keyla.ghgyb(new byte[5]);
			disposed = false;
		}
		protected supgy<byte> trlbe
		{
			get
			{
				return nonce;
			}
			set
			{
				nonce = value;
			}
		}
		public supgy<byte> srtwb
		{
			get
			{
				return iv;
			}
			set
			{
				iv = value;
			}
		}
		public hhquf vmacz()
		{
			return handle;
		}
		public supgy<byte> cylba
		{
			get
			{
				return nonce;
			}
		}
		public void Dispose()
		{
			if (!disposed)
			{
				psygy(true);
				disposed = true;
			}
		}
		/// <summary>
		/// Always reports 16, whatever cipher suite is in use.
		/// </summary>
		public sfjwx jlcgq
		{
			get
			{
				return new sfjwx(16);
			}
		}
		/// <summary>
		/// The handle goes back to pdvwg.keyla whether or not disposing is true.
		/// </summary>
		protected virtual void psygy(bool disposing)
		{
			pdvwg.keyla.hmobr(handle);
		}
		/// <summary>
		/// Because of the Conditional attribute, this disposal check runs only in DEBUG builds.
		/// </summary>
		[System.Diagnostics.Conditional("DEBUG")]
		protected virtual void izemz()
		{
			if (disposed)
			{
				hlyon.mtauv(GetType());
			}
		}
		/// <summary>
		/// The nonce buffer is reallocated only when its length differs from the new IV's. With the
		/// usual 12-byte IV, every later IV change keeps the same 12-byte buffer, which okuok then
		/// overwrites in place.
		/// </summary>
		protected void ositt(supgy<byte> newIv)
		{
			iv = newIv;
			if (nonce.ncwsp != iv.ncwsp)
			{
				nonce = new byte[iv.ncwsp];
			}
		}
	}
	internal class cwfza : tsmly, jtwcb, auaxo, tzleg, lrqyh, IDisposable
	{
		private readonly pazhs decryptor;
		/// <summary>
		/// Takes ownership of the decryptor and disposes it in psygy.
		/// </summary>
		public cwfza(pazhs aeadDecryptor)
		{
			if ((object)aeadDecryptor == null)
			{
				throw new ArgumentNullException("aeadDecryptor");
			}
			decryptor = aeadDecryptor;
		}
		/// <summary>
		/// Builds this record's nonce from the IV and the sequence number in laacp. It must run
		/// after lmcyj or jroea has set the IV, and before ualyf is given the nonce.
		/// </summary>
		public void zafgk(vpkhf readRecordStatistics)
		{
			ValidateReadStatistics(readRecordStatistics);
			ujlsl.okuok(srtwb, trlbe, readRecordStatistics.laacp);
		}
		public void lmcyj(akqos iv)
		{
			ositt(iv);
		}
		public void jroea(fjahj iv)
		{
			ositt(iv);
		}
		public int ualyf(supgy<byte> nonce, supgy<byte> associatedData, supgy<byte> input, supgy<byte> tag, supgy<byte> output)
		{
			return decryptor.bzpxu(nonce, associatedData, input, tag, output);
		}
		/// <summary>
		/// Disposes the decryptor first, then lets the base release the shared handle.
		/// </summary>
		protected override void psygy(bool disposing)
		{
			if (disposing)
			{
				((IDisposable)decryptor).Dispose();
			}
			base.psygy(disposing);
		}
		private static void ValidateReadStatistics(vpkhf readRecordStatistics)
		{
			if (readRecordStatistics == null)
			{
				throw new ArgumentNullException("readRecordStatistics");
			}
		}
	}
	internal class iwbxz : tsmly, nyxzn, gscdx, cahgl, lrqyh, IDisposable
	{
		private readonly aetzk encryptor;
		/// <summary>
		/// Takes ownership of the encryptor and disposes it in psygy.
		/// </summary>
		public iwbxz(aetzk aeadEncryptor)
		{
			encryptor = aeadEncryptor;
		}
		public void rgejd(fjahj iv)
		{
			ositt(iv);
		}
		public void auftq(akqos iv)
		{
			ositt(iv);
		}
		/// <summary>
		/// Same nonce step as on the read side, but it takes the sequence number from kdtzu of the
		/// write statistics.
		/// </summary>
		public void mdyyn(draeq writeRecordStatistics)
		{
			ValidateWriteStatistics(writeRecordStatistics);
			ujlsl.okuok(srtwb, trlbe, writeRecordStatistics.kdtzu);
		}
		public int xsoxu(supgy<byte> nonce, supgy<byte> associatedData, supgy<byte> input, supgy<byte> output, supgy<byte> tag)
		{
			return encryptor.idnnq(nonce, associatedData, input, output, tag);
		}
		/// <summary>
		/// Disposes the encryptor first, then lets the base release the shared handle.
		/// </summary>
		protected override void psygy(bool disposing)
		{
			if (disposing)
			{
				((IDisposable)encryptor).Dispose();
			}
			base.psygy(disposing);
		}
		private static void ValidateWriteStatistics(draeq writeRecordStatistics)
		{
			if (writeRecordStatistics == null)
			{
				throw new ArgumentNullException("writeRecordStatistics");
			}
		}
	}
	internal class hfcbo : mxstn, etisq, ddupm, eukuu, pnfwh, rrtkl, IDisposable
	{
		private const string UnsupportedAeadMessage = "Unsupported AEAD in the CipherSuite: {0}";
		private readonly Dictionary<StandardCipherSuite, sfjwx> tagLengths;
		private readonly Dictionary<StandardCipherSuite, phzlm> blockLengths;
		private readonly Dictionary<StandardCipherSuite, Func<StandardCipherSuite, supgy<byte>, mbdez, cwfza>> decryptorFactories;
		private readonly Dictionary<StandardCipherSuite, Func<StandardCipherSuite, supgy<byte>, mbdez, iwbxz>> encryptorFactories;
		private readonly Dictionary<StandardCipherSuite, xsfzy> ivLengths;
		private readonly Dictionary<StandardCipherSuite, pcvxs> keySizes;
		private bool disposed;
		/// <summary>
		/// Fills six tables for the three TLS 1.3 suites. All three use a 12-byte IV, a block
		/// length of 16 and a tag length of 16. Key sizes are 128 for AES-128-GCM and 256 for the
		/// other two. Both AES suites share the GCM factories.
		/// </summary>
		public hfcbo()
		{
			xsfzy ivLength = new xsfzy(12);
			Dictionary<StandardCipherSuite, xsfzy> ivs = new Dictionary<StandardCipherSuite, xsfzy>();
			ivs.Add(StandardCipherSuite.TLS_AES_128_GCM_SHA256, ivLength);
			ivs.Add(StandardCipherSuite.TLS_AES_256_GCM_SHA384, ivLength);
			ivs.Add(StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256, new xsfzy(12));
			ivLengths = ivs;
			phzlm blockLength = new phzlm(16);
			Dictionary<StandardCipherSuite, phzlm> blocks = new Dictionary<StandardCipherSuite, phzlm>();
			blocks.Add(StandardCipherSuite.TLS_AES_128_GCM_SHA256, blockLength);
			blocks.Add(StandardCipherSuite.TLS_AES_256_GCM_SHA384, blockLength);
			blocks.Add(StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256, new phzlm(16));
			blockLengths = blocks;
			sfjwx tagLength = new sfjwx(16);
			Dictionary<StandardCipherSuite, sfjwx> tags = new Dictionary<StandardCipherSuite, sfjwx>();
			tags.Add(StandardCipherSuite.TLS_AES_128_GCM_SHA256, tagLength);
			tags.Add(StandardCipherSuite.TLS_AES_256_GCM_SHA384, tagLength);
			tags.Add(StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256, new sfjwx(16));
			tagLengths = tags;
			Dictionary<StandardCipherSuite, pcvxs> keys = new Dictionary<StandardCipherSuite, pcvxs>();
			keys.Add(StandardCipherSuite.TLS_AES_128_GCM_SHA256, new pcvxs(128));
			keys.Add(StandardCipherSuite.TLS_AES_256_GCM_SHA384, new pcvxs(256));
			keys.Add(StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256, new pcvxs(256));
			keySizes = keys;
			Dictionary<StandardCipherSuite, Func<StandardCipherSuite, supgy<byte>, mbdez, iwbxz>> encryptors = new Dictionary<StandardCipherSuite, Func<StandardCipherSuite, supgy<byte>, mbdez, iwbxz>>();
			encryptors.Add(StandardCipherSuite.TLS_AES_128_GCM_SHA256, CreateGcmEncryptor);
			encryptors.Add(StandardCipherSuite.TLS_AES_256_GCM_SHA384, CreateGcmEncryptor);
			encryptors.Add(StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256, CreateChaChaEncryptor);
			encryptorFactories = encryptors;
			Dictionary<StandardCipherSuite, Func<StandardCipherSuite, supgy<byte>, mbdez, cwfza>> decryptors = new Dictionary<StandardCipherSuite, Func<StandardCipherSuite, supgy<byte>, mbdez, cwfza>>();
			decryptors.Add(StandardCipherSuite.TLS_AES_128_GCM_SHA256, CreateGcmDecryptor);
			decryptors.Add(StandardCipherSuite.TLS_AES_256_GCM_SHA384, CreateGcmDecryptor);
			decryptors.Add(StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256, CreateChaChaDecryptor);
			decryptorFactories = decryptors;
			disposed = false;
		}
		/// <summary>
		/// This and the other indexer lookups throw KeyNotFoundException for a suite missing from
		/// the tables. paqks lets a caller test a suite first.
		/// </summary>
		public virtual pcvxs vjxam(StandardCipherSuite cipherSuite)
		{
			heyzq();
			return keySizes[cipherSuite];
		}
		public virtual bool paqks(StandardCipherSuite cipherSuite)
		{
			heyzq();
			return encryptorFactories.ContainsKey(cipherSuite);
		}
		public virtual xsfzy arhup(StandardCipherSuite cipherSuite)
		{
			heyzq();
			return ivLengths[cipherSuite];
		}
		public virtual sfjwx schnx(StandardCipherSuite cipherSuite)
		{
			heyzq();
			return tagLengths[cipherSuite];
		}
		/// <summary>
		/// Lists the suites that have an encryptor factory, in the dictionary's enumeration order.
		/// </summary>
		public virtual supgy<StandardCipherSuite> mwjpo()
		{
			heyzq();
			return encryptorFactories.Keys.ToArray();
		}
		public virtual phzlm shrky(StandardCipherSuite cipherSuite)
		{
			heyzq();
			return blockLengths[cipherSuite];
		}
		public void Dispose()
		{
			if (!disposed)
			{
				ylmyg(true);
				disposed = true;
			}
		}
		/// <summary>
		/// Each public factory method follows the same steps. It checks for disposal, validates the
		/// secret through hkzoz or the key through idajy, and passes the raw bytes on. Overloads
		/// without parameters derive the parameters from the suite's tag and block lengths.
		/// </summary>
		public nyxzn eyaib(StandardCipherSuite cipherSuite, imisg secret, mbdez parameters)
		{
			heyzq();
			secret.hkzoz();
			return oxgez(cipherSuite, secret.ybtyl, parameters);
		}
		public nyxzn pzgkv(StandardCipherSuite cipherSuite, imisg secret)
		{
			heyzq();
			secret.hkzoz();
			return dzzvr(cipherSuite, secret.ybtyl);
		}
		public iwbxz ezbxs(StandardCipherSuite cipherSuite, imisg secret, mbdez parameters)
		{
			heyzq();
			secret.hkzoz();
			return oxgez(cipherSuite, secret.ybtyl, parameters);
		}
		public iwbxz kkjhs(StandardCipherSuite cipherSuite, imisg secret)
		{
			heyzq();
			secret.hkzoz();
			return dzzvr(cipherSuite, secret.ybtyl);
		}
		public gscdx ttqbh(StandardCipherSuite cipherSuite, kioze key, mbdez parameters)
		{
			heyzq();
			key.idajy();
			return oxgez(cipherSuite, key.svdon, parameters);
		}
		public gscdx hombm(StandardCipherSuite cipherSuite, kioze key)
		{
			heyzq();
			key.idajy();
			return dzzvr(cipherSuite, key.svdon);
		}
		public iwbxz jtzci(StandardCipherSuite cipherSuite, kioze key, mbdez parameters)
		{
			heyzq();
			key.idajy();
			return oxgez(cipherSuite, key.svdon, parameters);
		}
		public iwbxz jwwky(StandardCipherSuite cipherSuite, kioze key)
		{
			heyzq();
			key.idajy();
			return dzzvr(cipherSuite, key.svdon);
		}
		public jtwcb lbyxr(StandardCipherSuite cipherSuite, imisg secret, mbdez parameters)
		{
			heyzq();
			secret.hkzoz();
			return lfamx(cipherSuite, secret.ybtyl, parameters);
		}
		/// <summary>
		/// There is no disposal check here. azidv makes it before building the decryptor.
		/// </summary>
		public jtwcb axuaq(StandardCipherSuite cipherSuite, imisg secret)
		{
			secret.hkzoz();
			return azidv(cipherSuite, secret.ybtyl);
		}
		public cwfza keezi(StandardCipherSuite cipherSuite, imisg secret, mbdez parameters)
		{
			heyzq();
			secret.hkzoz();
			return lfamx(cipherSuite, secret.ybtyl, parameters);
		}
		public cwfza grqit(StandardCipherSuite cipherSuite, imisg secret)
		{
			secret.hkzoz();
			return azidv(cipherSuite, secret.ybtyl);
		}
		public auaxo pujtx(StandardCipherSuite cipherSuite, kioze key, mbdez parameters)
		{
			heyzq();
			key.idajy();
			return lfamx(cipherSuite, key.svdon, parameters);
		}
		public auaxo vsped(StandardCipherSuite cipherSuite, kioze key)
		{
			heyzq();
			key.idajy();
			return azidv(cipherSuite, key.svdon);
		}
		public cwfza fmrpj(StandardCipherSuite cipherSuite, kioze key, mbdez parameters)
		{
			heyzq();
			key.idajy();
			return lfamx(cipherSuite, key.svdon, parameters);
		}
		public cwfza bqliz(StandardCipherSuite cipherSuite, kioze key)
		{
			heyzq();
			key.idajy();
			return azidv(cipherSuite, key.svdon);
		}
		/// <summary>
		/// A suite with no factory ends in Tls13Exception with the suite named in the message.
		/// After Dispose the factory tables are empty, so every suite would fail here.
		/// </summary>
		protected virtual iwbxz oxgez(StandardCipherSuite cipherSuite, supgy<byte> key, mbdez parameters)
		{
			if (!encryptorFactories.TryGetValue(cipherSuite, out var factory))
			{
				throw new Rebex.Net.Tls13.Tls13Exception(buqhy.hzwmp(UnsupportedAeadMessage, cipherSuite));
			}
			return factory.Invoke(cipherSuite, key, parameters);
		}
		protected iwbxz dzzvr(StandardCipherSuite cipherSuite, supgy<byte> key)
		{
			mbdez parameters = CreateParameters(cipherSuite);
			return oxgez(cipherSuite, key, parameters);
		}
		protected virtual cwfza lfamx(StandardCipherSuite cipherSuite, supgy<byte> key, mbdez parameters)
		{
			if (!decryptorFactories.TryGetValue(cipherSuite, out var factory))
			{
				throw new Rebex.Net.Tls13.Tls13Exception(buqhy.hzwmp(UnsupportedAeadMessage, cipherSuite));
			}
			return factory.Invoke(cipherSuite, key, parameters);
		}
		protected virtual cwfza azidv(StandardCipherSuite cipherSuite, supgy<byte> key)
		{
			heyzq();
			mbdez parameters = CreateParameters(cipherSuite);
			return lfamx(cipherSuite, key, parameters);
		}
		/// <summary>
		/// Empties both factory tables, which stops the object from building any further encryptors
		/// or decryptors.
		/// </summary>
		protected void ylmyg(bool disposing)
		{
			if (disposing)
			{
				encryptorFactories.Clear();
				decryptorFactories.Clear();
			}
		}
		protected virtual void heyzq()
		{
			if (disposed)
			{
				hlyon.mtauv(GetType());
			}
		}
		/// <summary>
		/// For the three known suites this yields a tag length of 16 and a block length of 16.
		/// </summary>
		private mbdez CreateParameters(StandardCipherSuite cipherSuite)
		{
			sfjwx tagLength = schnx(cipherSuite);
			phzlm blockLength = shrky(cipherSuite);
			mbdez parameters = new mbdez(tagLength, blockLength);
			return parameters;
		}
		/// <summary>
		/// The GCM factories pass the key bytes and both parameter values on as ints. The ChaCha
		/// factories use only the key and ignore the parameters.
		/// </summary>
		private static cwfza CreateGcmDecryptor(StandardCipherSuite cipherSuite, supgy<byte> key, mbdez parameters)
		{
			pazhs decryptor = ntuob.jpizi(key.xysmw(), (int)parameters.xukxq, (int)parameters.eoxfu);
			return new cwfza(decryptor);
		}
		private static iwbxz CreateGcmEncryptor(StandardCipherSuite cipherSuite, supgy<byte> key, mbdez parameters)
		{
			aetzk encryptor = ntuob.obvwi(key.xysmw(), (int)parameters.xukxq, (int)parameters.eoxfu);
			return new iwbxz(encryptor);
		}
		private static iwbxz CreateChaChaEncryptor(StandardCipherSuite cipherSuite, supgy<byte> key, mbdez parameters)
		{
			kffrq encryptor = new kffrq(key.xysmw());
			return new iwbxz(encryptor);
		}
		private static cwfza CreateChaChaDecryptor(StandardCipherSuite cipherSuite, supgy<byte> key, mbdez parameters)
		{
			xirop decryptor = new xirop(key.xysmw());
			return new cwfza(decryptor);
		}
	}
	internal class aegsv
	{
		[oasrs]
		private supgy<byte> signature;
		private gxwsi algorithm;
		public aegsv(supgy<byte> signatureValue, gxwsi signatureAlgorithm)
		{
			// A zero algorithm value is rejected, so every instance carries a nonzero algorithm.
			if (signatureAlgorithm == 0)
			{
				throw new ArgumentException("signatureAlgorithm");
			}
			blasf = signatureAlgorithm;
			signature = signatureValue;
		}
		public supgy<byte> qxlzp
		{
			get
			{
				return signature;
			}
		}
		public gxwsi blasf
		{
			get
			{
				return algorithm;
			}
			private set
			{
				algorithm = value;
			}
		}
	}
	internal static class ujlsl
	{
		/// <summary>
		/// Writes the 64-bit sequence number big-endian into the last 8 nonce bytes and zeroes the
		/// bytes before them, then XORs the IV into the front. For example, with a 12-byte nonce
		/// the offset is 4; sequence 1 leaves bytes 0 to 10 at zero and byte 11 at 1, and the
		/// result is the IV with the low bit of its last byte flipped.
		/// </summary>
		public static void okuok(supgy<byte> iv, supgy<byte> nonce, ulong sequenceNumber)
		{
			byte[] ivBytes = iv.ayntb;
			byte[] nonceBytes = nonce.ayntb;
			int offset = nonceBytes.Length - 8;
			nonceBytes[offset] = (byte)((sequenceNumber >> 56) & 0xFF);
			nonceBytes[offset + 1] = (byte)((sequenceNumber >> 48) & 0xFF);
			nonceBytes[offset + 2] = (byte)((sequenceNumber >> 40) & 0xFF);
			nonceBytes[offset + 3] = (byte)((sequenceNumber >> 32) & 0xFF);
			nonceBytes[offset + 4] = (byte)((sequenceNumber >> 24) & 0xFF);
			nonceBytes[offset + 5] = (byte)((sequenceNumber >> 16) & 0xFF);
			nonceBytes[offset + 6] = (byte)((sequenceNumber >> 8) & 0xFF);
			nonceBytes[offset + 7] = (byte)(sequenceNumber & 0xFF);
			// Zeroing the leading bytes clears what the previous record left behind in the reused
			// buffer.
			for (int i = 0; i < offset; i++)
			{
				nonceBytes[i] = 0;
			}
			// The loop runs over the IV's length, so the nonce must be at least as long as the IV.
			// A nonce shorter than 8 bytes would make the offset negative.
			for (int j = 0; j < iv.ncwsp; j++)
			{
				nonceBytes[j] ^= ivBytes[j];
			}
		}
	}
	internal static class muiuk
	{
		/// <summary>
		/// Derives a key from baseKey with jwuvn.smuab, using a length taken from the hash
		/// algorithm. It then returns a keyed hash of the transcript bytes under that key.
		/// RequireKey makes the hash object refuse to run without the key set just before.
		/// </summary>
		public static supgy<byte> uipga(dqpxd provider, npcyc baseKey, oindw transcript, HashingAlgorithmId hashAlgorithm)
		{
			npcyc finishedKey = jwuvn.smuab(baseKey, hsucj.spore, new ouhhh(mmdaw.ummxf), (int)yjwjg.exutv(hashAlgorithm), hashAlgorithm);
			using (HashingAlgorithm hmac = provider.exvpt(hashAlgorithm))
			{
				hmac.KeyMode = HashingAlgorithmKeyMode.RequireKey;
				hmac.SetKey(finishedKey.xqtds.xysmw());
				byte[] result = hmac.ComputeHash(transcript.uevej.xysmw());
				return result;
			}
		}
	}
	internal class hscep : yigld, zqvmk, hcwin
	{
		private readonly List<cahte> entries;
		public hscep(supgy<byte> payload, int count, long sequence, uauzs context)
			: base(yvkml.ahwvj, payload, count, sequence, context)
		{
			entries = new List<cahte>();
		}
		/// <summary>
		/// Through the aliases, options is a CancellationToken and context a
		/// CancellationTokenSource. The base also receives -1 as its last argument.
		/// </summary>
		public hscep(supgy<byte> payload, clydx<int> lengths, int offset, int count, hyohg options, uauzs context)
			: base(yvkml.ahwvj, payload, lengths, offset, count, options, context, -1)
		{
			entries = new List<cahte>();
		}
		/// <summary>
		/// Double dispatch: the visitor's zxact overload for this type decides what happens.
		/// </summary>
		uasit hcwin.jourr(ioqdg visitor)
		{
			return visitor.zxact(this);
		}
		/// <summary>
		/// The zqvmk members return fixed values: the message itself, gyxol.ihjlu, null, false and
		/// supgy&lt;byte&gt;.jyiin.
		/// </summary>
		yigld zqvmk.qzglj
		{
			get
			{
				return this;
			}
		}
		gyxol zqvmk.utywi
		{
			get
			{
				return gyxol.ihjlu;
			}
		}
		vxybu zqvmk.bcwba
		{
			get
			{
				return null;
			}
		}
		bool zqvmk.wxzly
		{
			get
			{
				return false;
			}
		}
		supgy<byte> zqvmk.wyecc
		{
			get
			{
				return supgy<byte>.jyiin;
			}
		}
		/// <summary>
		/// Starts empty for both constructors and is handed out as the live list, so callers add to
		/// it directly.
		/// </summary>
		public List<cahte> zumld
		{
			get
			{
				return entries;
			}
		}
	}
}
