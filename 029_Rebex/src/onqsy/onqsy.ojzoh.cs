/*
 * Describes one negotiated TLS/SSL cipher suite as a fixed bundle of cipher, MAC, key, block and
 * IV sizes, protocol and key exchange, and maps between TlsCipherSuiteId values and rmuuv flags.
 * wwaph builds an instance from a suite id and a numeric version through a large switch that calls
 * Create. The static constructor fills two lookup dictionaries and the allSuites array, which all
 * share one ordered registration list. myxcx and biaeo translate between flag and id, and gbogu
 * uses allSuites to build an ordered list of enabled suite flags. Instances are only read after
 * construction; axxbh is the shared "None" instance.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Rebex.Net;
using Rebex.Security.Certificates;
namespace onqsy
{
	// Informations on the negotiated cipher.
	[Serializable]
	public class ojzoh
	{
		private const string NoneName = "None";

		private ybvbi cipherAlgorithm;

		private dexrl cipherMode;

		private rplnq macAlgorithm;

		/// <summary>
		/// Bytes of key material for the cipher, which can be smaller than keySize. Export RC4
		/// suites in wwaph pass 5 here against a 16-byte key.
		/// </summary>
		private int keyMaterialSize;

		private int keySize;

		/// <summary>
		/// Bytes of key that actually add strength. The DES suites pass 7 against an 8-byte key,
		/// and 3DES passes 21 against 24. ToString multiplies this by 8 to print the bit count.
		/// </summary>
		private int effectiveKeySize;

		private int blockSize;

		private int macSize;

		/// <summary>
		/// IV length handed to Create. CBC suites use their block size, GCM suites 4, and the
		/// CHACHA20 suites 12.
		/// </summary>
		private int ivSize;

		/// <summary>
		/// Zero for ordinary suites; wwaph stores 512 or 1024 for the EXPORT and EXPORT1024 suites.
		/// txdil reports any positive value as exportable.
		/// </summary>
		private int exportable;

		private gyhlm protocol;

		private pdjsh keyExchangeAlgorithm;

		private TlsCipherSuiteId suite;

		private SignatureHashAlgorithm derivationHashAlgorithm;

		/// <summary>
		/// Set only through the constructor's optional argument, which the static constructor uses
		/// to build axxbh. ToString short-circuits on it.
		/// </summary>
		private readonly bool isNone;

		internal const int twrbw = 16;

		/// <summary>
		/// Shared placeholder with every size zero, suite NULL and isNone true, built first in the
		/// static constructor.
		/// </summary>
		internal static readonly ojzoh axxbh;

		/// <summary>
		/// Lock object taken by myxcx and biaeo around their dictionary lookups.
		/// </summary>
		private static readonly object syncRoot;

		/// <summary>
		/// Flag-to-suite map filled once in the static constructor. suiteFlags holds the same pairs
		/// in the opposite direction.
		/// </summary>
		private static readonly Dictionary<rmuuv, TlsCipherSuiteId> suiteIds;

		private static readonly Dictionary<TlsCipherSuiteId, rmuuv> suiteFlags;

		/// <summary>
		/// Every registered flag in registration order. gbogu walks it to append the enabled suites
		/// that were not preferred.
		/// </summary>
		private static readonly rmuuv[] allSuites;

		// Gets cipher algorithm.
		public ybvbi qqedg
		{
			get
			{
				return cipherAlgorithm;
			}
		}

		// Gets cipher mode.
		public dexrl fvcxb
		{
			get
			{
				return cipherMode;
			}
		}

		// Gets the MAC algorithm.
		public rplnq tqefl
		{
			get
			{
				return macAlgorithm;
			}
		}

		// Gets a value indicating whether no encryption and MAC is used.
		public bool pszpp
		{
			get
			{
				return cipherMode == dexrl.oiwrc;
			}
		}

		// Gets the size, in bytes, of the key material.
		public int owtbv
		{
			get
			{
				return keyMaterialSize;
			}
		}

		// Gets key size, in bytes, of the key used for the encryption.
		public int vyyqx
		{
			get
			{
				return keySize;
			}
		}

		// Gets the effective length of the encryption key, in bytes.
		public int yeeky
		{
			get
			{
				return effectiveKeySize;
			}
		}

		// Gets the block size, in bytes, of the block cipher.
		public int fwjfv
		{
			get
			{
				return blockSize;
			}
		}

		internal int ykxde
		{
			get
			{
				// Yields 16 only for cipherMode dexrl.cculf, the mode wwaph assigns to the GCM and
				// CHACHA20 suites, and 0 for every other mode.
				if (cipherMode != dexrl.cculf)
				{
					return 0;
				}
				return 16;
			}
		}

		// Gets the size, in bytes, of the output of the hashing algorithm.
		public int gooyd
		{
			get
			{
				return macSize;
			}
		}

		internal int mdcqp
		{
			get
			{
				return ivSize;
			}
		}

		// Gets a value indicating whether this cipher is export certified.
		public bool txdil
		{
			get
			{
				return exportable > 0;
			}
		}

		// Gets _is_exportable flag.
		internal int gwmac
		{
			get
			{
				return exportable;
			}
		}

		// Gets SSL protocol version.
		public gyhlm omthf
		{
			get
			{
				return protocol;
			}
		}

		internal sieix tiutq()
		{
			// Translates the stored protocol into the matching sieix value. Any protocol not
			// listed, including the gyhlm.qedvl used by axxbh, falls to sieix.bzjhk.
			switch (protocol)
			{
			case gyhlm.zsbwp:
				return sieix.ibmyk;
			case gyhlm.atvbi:
				return sieix.bmwka;
			case gyhlm.bemgd:
				return sieix.zjqan;
			case gyhlm.nlqeb:
				return sieix.ecccp;
			case gyhlm.wqvdy:
				return sieix.eozto;
			default:
				return sieix.bzjhk;
			}
		}

		// Gets a value indicating how the server authenticates keys used in a key exchange method.
		public pdjsh eypwo
		{
			get
			{
				return keyExchangeAlgorithm;
			}
		}

		internal KeyAlgorithm gkaml
		{
			get
			{
				// Three pdjsh values map to RSA, one to DSA and one to ECDsa. Any other value,
				// such as the pdjsh.sywzr used by the DH_anon suites, returns -1 cast to
				// KeyAlgorithm, which callers must handle.
				switch (keyExchangeAlgorithm)
				{
				case pdjsh.yzsfm:
				case pdjsh.heewf:
				case pdjsh.dvbgy:
					return KeyAlgorithm.RSA;
				case pdjsh.mwquu:
					return KeyAlgorithm.DSA;
				case pdjsh.onbot:
					return KeyAlgorithm.ECDsa;
				default:
					return (KeyAlgorithm)(-1);
				}
			}
		}

		// Get a cipher suite name.
		public string ubnve
		{
			get
			{
				// Enum ToString returns the member name, so the result matches the
				// TlsCipherSuiteId identifier. For axxbh this is the name of
				// TlsCipherSuiteId.NULL.
				return suite.ToString();
			}
		}

		internal SignatureHashAlgorithm isatp
		{
			get
			{
				return derivationHashAlgorithm;
			}
		}

		internal bool bxxbq
		{
			get
			{
				return isNone;
			}
		}

		// Returns a string that represents the current object.
		public override string ToString()
		{
			// The placeholder returns a fixed label and skips the builder. The returned literal
			// matches NoneName.
			if (isNone)
			{
				return "None";
			}
			StringBuilder stringBuilder = new StringBuilder();
			// Builds a dash-separated name from the protocol label, an optional "EXPORT_" prefix,
			// the key exchange, then cipher, bit count and mode with its MAC. For example, a
			// protocol of gyhlm.bemgd and an effectiveKeySize of 16 put "TLS10" first and "_128_"
			// after the cipher name.
			stringBuilder.Append(uvhsk(protocol));
			stringBuilder.Append("-");
			if (exportable > 0)
			{
				stringBuilder.Append("EXPORT_");
			}
			switch (keyExchangeAlgorithm)
			{
			case pdjsh.mwquu:
				stringBuilder.Append("DHE_DSS");
				break;
			case pdjsh.heewf:
				stringBuilder.Append("DHE_RSA");
				break;
			case pdjsh.dvbgy:
				stringBuilder.Append("ECDHE_ECDSA");
				break;
			case pdjsh.onbot:
				stringBuilder.Append("ECDHE_RSA");
				break;
			case pdjsh.zdaat:
				stringBuilder.Append("RSA");
				break;
			default:
				stringBuilder.Append("DH_anon");
				break;
			}
			stringBuilder.Append("-");
			dsgqd.unrzr(stringBuilder, cipherAlgorithm);
			stringBuilder.Append("_");
			// Converts bytes to bits: 16 becomes 128, 21 for 3DES becomes 168, and 5 for the
			// 40-bit export suites becomes 40.
			dsgqd.unrzr(stringBuilder, effectiveKeySize * 8);
			stringBuilder.Append("_");
			// A mode not listed here adds nothing after the trailing underscore. The dexrl.cculf
			// branch writes no MAC name, because those suites carry the rplnq.lqidl value instead
			// of a hash.
			switch (cipherMode)
			{
			case dexrl.iahdp:
				stringBuilder.Append("CBC_");
				dsgqd.unrzr(stringBuilder, macAlgorithm);
				break;
			case dexrl.oiwrc:
				stringBuilder.Append("NULL_");
				dsgqd.unrzr(stringBuilder, macAlgorithm);
				break;
			case dexrl.cculf:
				// ybvbi.pwyam is the cipher that wwaph assigns to the CHACHA20 suites, so they
				// print "POLY1305" where the other AEAD suites print "GCM_".
				if (cipherAlgorithm == ybvbi.pwyam)
				{
					stringBuilder.Append("POLY1305");
					stringBuilder.Append("SHA256");
					break;
				}
				stringBuilder.Append("GCM_");
				stringBuilder.Append("SHA256");
				break;
			}
			return stringBuilder.ToString();
		}

		internal static string uvhsk(gyhlm protocol)
		{
			// Produces the protocol label at the start of ToString. Values not listed, such as
			// gyhlm.qedvl, give "None".
			switch (protocol)
			{
			case gyhlm.wqvdy:
				return "TLS12";
			case gyhlm.nlqeb:
				return "TLS11";
			case gyhlm.bemgd:
				return "TLS10";
			case gyhlm.atvbi:
				return "SSL30";
			case gyhlm.zsbwp:
				return "SSL20";
			default:
				return "None";
			}
		}

		internal ojzoh(ybvbi cipherAlgorithm, rplnq macAlgorithm, dexrl cipherMode, int keyMaterialSize, int keySize, int effectiveKeySize, int blockSize, int macSize, int ivSize, int exportable, gyhlm protocol, pdjsh keyExchangeAlgorithm, TlsCipherSuiteId suite, SignatureHashAlgorithm derivationHashAlgorithm, bool isNone = false)
		{
			// Stores the values as given, with no range or consistency checks. Callers must pass
			// sizes that agree with each other, as the tables in wwaph do.
			this.cipherAlgorithm = cipherAlgorithm;
			this.macAlgorithm = macAlgorithm;
			this.cipherMode = cipherMode;
			this.keyMaterialSize = keyMaterialSize;
			this.keySize = keySize;
			this.effectiveKeySize = effectiveKeySize;
			this.blockSize = blockSize;
			this.macSize = macSize;
			this.ivSize = ivSize;
			this.exportable = exportable;
			this.protocol = protocol;
			this.keyExchangeAlgorithm = keyExchangeAlgorithm;
			this.suite = suite;
			this.derivationHashAlgorithm = derivationHashAlgorithm;
			this.isNone = isNone;
		}

		private static ojzoh Create(int exportable, ybvbi cipherAlgorithm, rplnq macAlgorithm, int keyMaterialSize, int keySize, int effectiveKeySize, int blockSize, int macSize, pdjsh keyExchangeAlgorithm, int version, TlsCipherSuiteId suite)
		{
			// Applies the defaults used by most suites: SHA256 derivation hash, ivSize equal to
			// blockSize, and mode chosen from blockSize. Stream suites pass blockSize 0 and get
			// dexrl.oiwrc with ivSize 0; AES CBC suites pass 16 and get dexrl.iahdp with ivSize
			// 16.
			return Create(exportable, cipherAlgorithm, macAlgorithm, keyMaterialSize, keySize, effectiveKeySize, blockSize, macSize, keyExchangeAlgorithm, version, suite, SignatureHashAlgorithm.SHA256, (blockSize > 1) ? dexrl.iahdp : dexrl.oiwrc, blockSize);
		}

		private static ojzoh Create(int exportable, ybvbi cipherAlgorithm, rplnq macAlgorithm, int keyMaterialSize, int keySize, int effectiveKeySize, int blockSize, int macSize, pdjsh keyExchangeAlgorithm, int version, TlsCipherSuiteId suite, SignatureHashAlgorithm derivationHashAlgorithm, dexrl cipherMode, int ivSize)
		{
			gyhlm protocol;
			// Accepts only 768 to 771, mapping each to one gyhlm value in order. Any other version
			// throws ArgumentException before an object is built, and no branch here yields
			// gyhlm.wqvdy.
			switch (version)
			{
			case 768:
				protocol = gyhlm.zsbwp;
				break;
			case 769:
				protocol = gyhlm.atvbi;
				break;
			case 770:
				protocol = gyhlm.bemgd;
				break;
			case 771:
				protocol = gyhlm.nlqeb;
				break;
			default:
				throw new ArgumentException("version", "aaBcdeVAABqqtn");
			}
			return new ojzoh(cipherAlgorithm, macAlgorithm, cipherMode, keyMaterialSize, keySize, effectiveKeySize, blockSize, macSize, ivSize, exportable, protocol, keyExchangeAlgorithm, suite, derivationHashAlgorithm);
		}

		internal static ojzoh wwaph(TlsCipherSuiteId suite, int version)
		{
			rplnq md5 = rplnq.MD5;
			rplnq sha = rplnq.SHA;
			rplnq sha256 = rplnq.SHA256;
			rplnq sha384 = rplnq.eivhx;
			rplnq aead = rplnq.lqidl;
			// Each case hard-codes the suite's parameters in the order exportable, cipher, MAC,
			// key material, key size, effective size, block size and MAC size, followed by key
			// exchange. The longer overload also sets the derivation hash, mode and IV size.
			switch (suite)
			{
			case TlsCipherSuiteId.RSA_EXPORT_WITH_RC4_40_MD5:
				// For example, exportable 512, key material 5 of a 16-byte key, effective 5, block
				// 0 and MAC 16, so Create picks stream mode with no IV.
				return Create(512, ybvbi.arovb, md5, 5, 16, 5, 0, 16, pdjsh.yzsfm, version, suite);
			case TlsCipherSuiteId.RSA_WITH_RC4_128_MD5:
				return Create(0, ybvbi.arovb, md5, 16, 16, 16, 0, 16, pdjsh.yzsfm, version, suite);
			case TlsCipherSuiteId.RSA_EXPORT_WITH_RC2_CBC_40_MD5:
				return Create(512, ybvbi.apfdb, md5, 5, 16, 5, 8, 16, pdjsh.yzsfm, version, suite);
			case TlsCipherSuiteId.RSA_EXPORT_WITH_DES40_CBC_SHA:
				return Create(512, ybvbi.mavqt, sha, 5, 8, 5, 8, 20, pdjsh.yzsfm, version, suite);
			case TlsCipherSuiteId.RSA_WITH_DES_CBC_SHA:
				return Create(0, ybvbi.mavqt, sha, 8, 8, 7, 8, 20, pdjsh.yzsfm, version, suite);
			case TlsCipherSuiteId.RSA_WITH_RC4_128_SHA:
				return Create(0, ybvbi.arovb, sha, 16, 16, 16, 0, 20, pdjsh.yzsfm, version, suite);
			case TlsCipherSuiteId.RSA_WITH_3DES_EDE_CBC_SHA:
				// 3DES takes 24 bytes of key material but counts only 21 as effective, and has
				// 8-byte blocks and a 20-byte SHA MAC.
				return Create(0, ybvbi.yxgsf, sha, 24, 24, 21, 8, 20, pdjsh.yzsfm, version, suite);
			case TlsCipherSuiteId.RSA_EXPORT1024_WITH_DES_CBC_SHA:
				return Create(1024, ybvbi.mavqt, sha, 8, 8, 7, 8, 20, pdjsh.yzsfm, version, suite);
			case TlsCipherSuiteId.RSA_EXPORT1024_WITH_RC4_56_SHA:
				return Create(1024, ybvbi.arovb, sha, 7, 16, 7, 0, 20, pdjsh.yzsfm, version, suite);
			case TlsCipherSuiteId.RSA_WITH_AES_128_CBC_SHA:
				return Create(0, ybvbi.ubskc, sha, 16, 16, 16, 16, 20, pdjsh.yzsfm, version, suite);
			case TlsCipherSuiteId.RSA_WITH_AES_256_CBC_SHA:
				return Create(0, ybvbi.ubskc, sha, 32, 32, 32, 16, 20, pdjsh.yzsfm, version, suite);
			case TlsCipherSuiteId.RSA_WITH_AES_128_CBC_SHA256:
				return Create(0, ybvbi.ubskc, sha256, 16, 16, 16, 16, 32, pdjsh.yzsfm, version, suite);
			case TlsCipherSuiteId.RSA_WITH_AES_256_CBC_SHA256:
				return Create(0, ybvbi.ubskc, sha256, 32, 32, 32, 16, 32, pdjsh.yzsfm, version, suite);
			case TlsCipherSuiteId.RSA_WITH_AES_128_GCM_SHA256:
				// GCM suites pass MAC size 0 and the rplnq.lqidl MAC, mode dexrl.cculf and a
				// 4-byte IV. The 256-bit variants switch the derivation hash to SHA384.
				return Create(0, ybvbi.ubskc, aead, 16, 16, 16, 16, 0, pdjsh.yzsfm, version, suite, SignatureHashAlgorithm.SHA256, dexrl.cculf, 4);
			case TlsCipherSuiteId.RSA_WITH_AES_256_GCM_SHA384:
				return Create(0, ybvbi.ubskc, aead, 32, 32, 32, 16, 0, pdjsh.yzsfm, version, suite, SignatureHashAlgorithm.SHA384, dexrl.cculf, 4);
			case TlsCipherSuiteId.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA:
				return Create(512, ybvbi.mavqt, sha, 5, 8, 5, 8, 20, pdjsh.heewf, version, suite);
			case TlsCipherSuiteId.DHE_RSA_WITH_DES_CBC_SHA:
				return Create(0, ybvbi.mavqt, sha, 8, 8, 7, 8, 20, pdjsh.heewf, version, suite);
			case TlsCipherSuiteId.DHE_RSA_WITH_3DES_EDE_CBC_SHA:
				return Create(0, ybvbi.yxgsf, sha, 24, 24, 21, 8, 20, pdjsh.heewf, version, suite);
			case TlsCipherSuiteId.DHE_RSA_WITH_AES_128_CBC_SHA:
				return Create(0, ybvbi.ubskc, sha, 16, 16, 16, 16, 20, pdjsh.heewf, version, suite);
			case TlsCipherSuiteId.DHE_RSA_WITH_AES_256_CBC_SHA:
				return Create(0, ybvbi.ubskc, sha, 32, 32, 32, 16, 20, pdjsh.heewf, version, suite);
			case TlsCipherSuiteId.DHE_RSA_WITH_AES_128_CBC_SHA256:
				return Create(0, ybvbi.ubskc, sha256, 16, 16, 16, 16, 32, pdjsh.heewf, version, suite);
			case TlsCipherSuiteId.DHE_RSA_WITH_AES_256_CBC_SHA256:
				return Create(0, ybvbi.ubskc, sha256, 32, 32, 32, 16, 32, pdjsh.heewf, version, suite);
			case TlsCipherSuiteId.DHE_RSA_WITH_AES_128_GCM_SHA256:
				return Create(0, ybvbi.ubskc, aead, 16, 16, 16, 16, 0, pdjsh.heewf, version, suite, SignatureHashAlgorithm.SHA256, dexrl.cculf, 4);
			case TlsCipherSuiteId.DHE_RSA_WITH_AES_256_GCM_SHA384:
				return Create(0, ybvbi.ubskc, aead, 32, 32, 32, 16, 0, pdjsh.heewf, version, suite, SignatureHashAlgorithm.SHA384, dexrl.cculf, 4);
			case TlsCipherSuiteId.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA:
				return Create(512, ybvbi.mavqt, sha, 5, 8, 5, 8, 20, pdjsh.mwquu, version, suite);
			case TlsCipherSuiteId.DHE_DSS_WITH_DES_CBC_SHA:
				return Create(0, ybvbi.mavqt, sha, 8, 8, 7, 8, 20, pdjsh.mwquu, version, suite);
			case TlsCipherSuiteId.DHE_DSS_WITH_3DES_EDE_CBC_SHA:
				return Create(0, ybvbi.yxgsf, sha, 24, 24, 21, 8, 20, pdjsh.mwquu, version, suite);
			case TlsCipherSuiteId.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA:
				return Create(1024, ybvbi.mavqt, sha, 8, 8, 7, 8, 20, pdjsh.mwquu, version, suite);
			case TlsCipherSuiteId.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA:
				return Create(1024, ybvbi.arovb, sha, 7, 16, 7, 0, 20, pdjsh.mwquu, version, suite);
			case TlsCipherSuiteId.DHE_DSS_WITH_RC4_128_SHA:
				return Create(0, ybvbi.arovb, sha, 16, 16, 16, 0, 20, pdjsh.mwquu, version, suite);
			case TlsCipherSuiteId.DHE_DSS_WITH_AES_128_CBC_SHA:
				return Create(0, ybvbi.ubskc, sha, 16, 16, 16, 16, 20, pdjsh.mwquu, version, suite);
			case TlsCipherSuiteId.DHE_DSS_WITH_AES_256_CBC_SHA:
				return Create(0, ybvbi.ubskc, sha, 32, 32, 32, 16, 20, pdjsh.mwquu, version, suite);
			case TlsCipherSuiteId.DHE_DSS_WITH_AES_128_CBC_SHA256:
				return Create(0, ybvbi.ubskc, sha256, 16, 16, 16, 16, 32, pdjsh.mwquu, version, suite);
			case TlsCipherSuiteId.DHE_DSS_WITH_AES_256_CBC_SHA256:
				return Create(0, ybvbi.ubskc, sha256, 32, 32, 32, 16, 32, pdjsh.mwquu, version, suite);
			case TlsCipherSuiteId.DHE_DSS_WITH_AES_128_GCM_SHA256:
				return Create(0, ybvbi.ubskc, aead, 16, 16, 16, 16, 0, pdjsh.mwquu, version, suite, SignatureHashAlgorithm.SHA256, dexrl.cculf, 4);
			case TlsCipherSuiteId.DHE_DSS_WITH_AES_256_GCM_SHA384:
				return Create(0, ybvbi.ubskc, aead, 32, 32, 32, 16, 0, pdjsh.mwquu, version, suite, SignatureHashAlgorithm.SHA384, dexrl.cculf, 4);
			case TlsCipherSuiteId.DH_anon_WITH_RC4_128_MD5:
				return Create(0, ybvbi.arovb, md5, 16, 16, 16, 0, 16, pdjsh.sywzr, version, suite);
			case TlsCipherSuiteId.DH_anon_WITH_DES_CBC_SHA:
				return Create(0, ybvbi.mavqt, sha, 8, 8, 7, 8, 20, pdjsh.sywzr, version, suite);
			case TlsCipherSuiteId.DH_anon_WITH_3DES_EDE_CBC_SHA:
				return Create(0, ybvbi.yxgsf, sha, 24, 24, 21, 8, 20, pdjsh.sywzr, version, suite);
			case TlsCipherSuiteId.DH_anon_WITH_AES_128_CBC_SHA:
				return Create(0, ybvbi.ubskc, sha, 16, 16, 16, 16, 20, pdjsh.sywzr, version, suite);
			case TlsCipherSuiteId.DH_anon_WITH_AES_256_CBC_SHA:
				return Create(0, ybvbi.ubskc, sha, 32, 32, 32, 16, 20, pdjsh.sywzr, version, suite);
			case TlsCipherSuiteId.DH_anon_WITH_AES_128_CBC_SHA256:
				return Create(0, ybvbi.ubskc, sha256, 16, 16, 16, 16, 32, pdjsh.sywzr, version, suite);
			case TlsCipherSuiteId.DH_anon_WITH_AES_256_CBC_SHA256:
				return Create(0, ybvbi.ubskc, sha256, 32, 32, 32, 16, 32, pdjsh.sywzr, version, suite);
			case TlsCipherSuiteId.DH_anon_WITH_TWOFISH_CBC_SHA256:
				return Create(0, ybvbi.fpywa, sha256, 32, 32, 32, 16, 32, pdjsh.sywzr, version, suite);
			case TlsCipherSuiteId.ECDHE_ECDSA_WITH_AES_128_CBC_SHA:
				return Create(0, ybvbi.ubskc, sha, 16, 16, 16, 16, 20, pdjsh.onbot, version, suite);
			case TlsCipherSuiteId.ECDHE_ECDSA_WITH_AES_256_CBC_SHA:
				return Create(0, ybvbi.ubskc, sha, 32, 32, 32, 16, 20, pdjsh.onbot, version, suite);
			case TlsCipherSuiteId.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA:
				return Create(0, ybvbi.yxgsf, sha, 24, 24, 21, 8, 20, pdjsh.onbot, version, suite);
			case TlsCipherSuiteId.ECDHE_ECDSA_WITH_RC4_128_SHA:
				return Create(0, ybvbi.arovb, sha, 16, 16, 16, 0, 20, pdjsh.onbot, version, suite);
			case TlsCipherSuiteId.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256:
				return Create(0, ybvbi.ubskc, sha256, 16, 16, 16, 16, 32, pdjsh.onbot, version, suite);
			case TlsCipherSuiteId.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384:
				return Create(0, ybvbi.ubskc, sha384, 32, 32, 32, 16, 48, pdjsh.onbot, version, suite, SignatureHashAlgorithm.SHA384, dexrl.oiwrc, 16);
			case TlsCipherSuiteId.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256:
				return Create(0, ybvbi.ubskc, aead, 16, 16, 16, 16, 0, pdjsh.onbot, version, suite, SignatureHashAlgorithm.SHA256, dexrl.cculf, 4);
			case TlsCipherSuiteId.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384:
				return Create(0, ybvbi.ubskc, aead, 32, 32, 32, 16, 0, pdjsh.onbot, version, suite, SignatureHashAlgorithm.SHA384, dexrl.cculf, 4);
			case TlsCipherSuiteId.ECDHE_RSA_WITH_AES_128_CBC_SHA:
				return Create(0, ybvbi.ubskc, sha, 16, 16, 16, 16, 20, pdjsh.dvbgy, version, suite);
			case TlsCipherSuiteId.ECDHE_RSA_WITH_AES_256_CBC_SHA:
				return Create(0, ybvbi.ubskc, sha, 32, 32, 32, 16, 20, pdjsh.dvbgy, version, suite);
			case TlsCipherSuiteId.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA:
				return Create(0, ybvbi.yxgsf, sha, 24, 24, 21, 8, 20, pdjsh.dvbgy, version, suite);
			case TlsCipherSuiteId.ECDHE_RSA_WITH_RC4_128_SHA:
				return Create(0, ybvbi.arovb, sha, 16, 16, 16, 0, 20, pdjsh.dvbgy, version, suite);
			case TlsCipherSuiteId.ECDHE_RSA_WITH_AES_128_CBC_SHA256:
				return Create(0, ybvbi.ubskc, sha256, 16, 16, 16, 16, 32, pdjsh.dvbgy, version, suite);
			case TlsCipherSuiteId.ECDHE_RSA_WITH_AES_256_CBC_SHA384:
				return Create(0, ybvbi.ubskc, sha384, 32, 32, 32, 16, 48, pdjsh.dvbgy, version, suite, SignatureHashAlgorithm.SHA384, dexrl.oiwrc, 16);
			case TlsCipherSuiteId.ECDHE_RSA_WITH_AES_128_GCM_SHA256:
				return Create(0, ybvbi.ubskc, aead, 16, 16, 16, 16, 0, pdjsh.dvbgy, version, suite, SignatureHashAlgorithm.SHA256, dexrl.cculf, 4);
			case TlsCipherSuiteId.ECDHE_RSA_WITH_AES_256_GCM_SHA384:
				return Create(0, ybvbi.ubskc, aead, 32, 32, 32, 16, 0, pdjsh.dvbgy, version, suite, SignatureHashAlgorithm.SHA384, dexrl.cculf, 4);
			case TlsCipherSuiteId.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256:
				// The CHACHA20 suites use a 32-byte key, the AEAD MAC value and a 12-byte IV, with
				// SHA256 for derivation.
				return Create(0, ybvbi.pwyam, aead, 32, 32, 32, 16, 0, pdjsh.heewf, version, suite, SignatureHashAlgorithm.SHA256, dexrl.cculf, 12);
			case TlsCipherSuiteId.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256:
				return Create(0, ybvbi.pwyam, aead, 32, 32, 32, 16, 0, pdjsh.onbot, version, suite, SignatureHashAlgorithm.SHA256, dexrl.cculf, 12);
			case TlsCipherSuiteId.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256:
				return Create(0, ybvbi.pwyam, aead, 32, 32, 32, 16, 0, pdjsh.dvbgy, version, suite, SignatureHashAlgorithm.SHA256, dexrl.cculf, 12);
			// Any suite without a case, including TlsCipherSuiteId.NULL, throws rather than
			// returning axxbh.
			default:
				throw new ArgumentException("suite", "aaBcdeVAABqqboidkqFAAoApvidoKqvogpnAuon");
			}
		}

		internal static TlsCipherSuiteId myxcx(rmuuv flag)
		{
			// Returns TlsCipherSuiteId.NULL when the flag is not registered, for example when a
			// value combines several flags.
			lock (syncRoot)
			{
				if (suiteIds.TryGetValue(flag, out var value))
				{
					return value;
				}
				return TlsCipherSuiteId.NULL;
			}
		}

		internal static rmuuv biaeo(TlsCipherSuiteId suite)
		{
			lock (syncRoot)
			{
				// Returns rmuuv.gwrgc for any suite that has no registered flag, which is also the
				// value gbogu starts its accumulator from.
				if (suiteFlags.TryGetValue(suite, out var value))
				{
					return value;
				}
				return rmuuv.gwrgc;
			}
		}

		internal static ICollection<rmuuv> gbogu(rmuuv mask, ICollection<rmuuv> preferred)
		{
			// Collects the flags already taken from preferred, so the second loop can leave them
			// out.
			rmuuv added = rmuuv.gwrgc;
			List<rmuuv> list = new List<rmuuv>();
			foreach (rmuuv item in preferred)
			{
				rmuuv flag = item;
				// A preferred flag is kept only if all of its bits lie inside mask. Kept flags
				// stay in the caller's order and come first in the result.
				if (((long)flag & (long)mask) == (long)flag)
				{
					added |= flag;
					list.Add(flag);
				}
			}
			rmuuv[] array = allSuites;
			// Adds the remaining enabled suites in allSuites order. A flag that overlaps the
			// preferred ones already taken is skipped, so a suite listed in preferred keeps its
			// earlier position and does not appear again from this loop.
			foreach (rmuuv flag in array)
			{
				if ((flag & mask) == flag && (flag & added) == rmuuv.gwrgc)
				{
					list.Add(flag);
				}
			}
			// An empty preferred collection yields just the masked suites in registration order. A
			// mask that matches nothing yields an empty list.
			return list;
		}

		// Static constructor.
		static ojzoh()
		{
			// The placeholder is built before the tables and does not depend on them.
			axxbh = new ojzoh(ybvbi.ajnra, rplnq.lqidl, dexrl.iahdp, 0, 0, 0, 0, 0, 0, 0, gyhlm.qedvl, pdjsh.nknfd, TlsCipherSuiteId.NULL, SignatureHashAlgorithm.Unsupported, isNone: true);
			List<rmuuv> list = new List<rmuuv>();
			// The lock object and both dictionaries must exist before the registration calls below
			// use them.
			syncRoot = new object();
			suiteIds = new Dictionary<rmuuv, TlsCipherSuiteId>();
			suiteFlags = new Dictionary<TlsCipherSuiteId, rmuuv>();
			// Registers one pair in both directions and appends the flag to the ordered list.
			// Dictionary.Add throws on a repeated key, so each flag and each suite may appear only
			// once, or type initialization fails.
			Action<rmuuv, TlsCipherSuiteId> action = delegate(rmuuv flag, TlsCipherSuiteId suite)
			{
				suiteIds.Add(flag, suite);
				suiteFlags.Add(suite, flag);
				list.Add(flag);
			};
			// The order of these calls becomes the order of allSuites, and so the fallback order
			// gbogu uses after the preferred flags.
			action(rmuuv.jvogr, TlsCipherSuiteId.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256);
			action(rmuuv.neeep, TlsCipherSuiteId.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384);
			action(rmuuv.dwsgf, TlsCipherSuiteId.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256);
			action(rmuuv.loecg, TlsCipherSuiteId.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384);
			action(rmuuv.preji, TlsCipherSuiteId.ECDHE_RSA_WITH_AES_128_GCM_SHA256);
			action(rmuuv.wsmkl, TlsCipherSuiteId.ECDHE_RSA_WITH_AES_256_GCM_SHA384);
			action(rmuuv.bkfup, TlsCipherSuiteId.ECDHE_RSA_WITH_AES_128_CBC_SHA256);
			action(rmuuv.pfyir, TlsCipherSuiteId.ECDHE_RSA_WITH_AES_256_CBC_SHA384);
			action(rmuuv.gpltu, TlsCipherSuiteId.ECDHE_ECDSA_WITH_AES_128_CBC_SHA);
			action(rmuuv.uictz, TlsCipherSuiteId.ECDHE_ECDSA_WITH_AES_256_CBC_SHA);
			action(rmuuv.fatjt, TlsCipherSuiteId.ECDHE_RSA_WITH_AES_128_CBC_SHA);
			action(rmuuv.eabfk, TlsCipherSuiteId.ECDHE_RSA_WITH_AES_256_CBC_SHA);
			action(rmuuv.fpcpm, TlsCipherSuiteId.DHE_RSA_WITH_AES_256_GCM_SHA384);
			action(rmuuv.gdfii, TlsCipherSuiteId.DHE_RSA_WITH_AES_128_GCM_SHA256);
			action(rmuuv.fwdkq, TlsCipherSuiteId.DHE_RSA_WITH_AES_256_CBC_SHA256);
			action(rmuuv.kwuqt, TlsCipherSuiteId.DHE_RSA_WITH_AES_128_CBC_SHA256);
			action(rmuuv.lymzv, TlsCipherSuiteId.RSA_WITH_AES_256_GCM_SHA384);
			action(rmuuv.txgkd, TlsCipherSuiteId.RSA_WITH_AES_128_GCM_SHA256);
			action(rmuuv.dtwja, TlsCipherSuiteId.RSA_WITH_AES_256_CBC_SHA256);
			action(rmuuv.qkxab, TlsCipherSuiteId.RSA_WITH_AES_128_CBC_SHA256);
			action(rmuuv.iusdt, TlsCipherSuiteId.DHE_DSS_WITH_AES_256_GCM_SHA384);
			action(rmuuv.cgyfv, TlsCipherSuiteId.DHE_DSS_WITH_AES_128_GCM_SHA256);
			action(rmuuv.xjzue, TlsCipherSuiteId.DHE_DSS_WITH_AES_256_CBC_SHA256);
			action(rmuuv.ucmmd, TlsCipherSuiteId.DHE_DSS_WITH_AES_128_CBC_SHA256);
			action(rmuuv.moxwj, TlsCipherSuiteId.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256);
			action(rmuuv.myaou, TlsCipherSuiteId.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256);
			action(rmuuv.qfjgr, TlsCipherSuiteId.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256);
			action(rmuuv.rslmb, TlsCipherSuiteId.DHE_RSA_WITH_AES_128_CBC_SHA);
			action(rmuuv.wyzay, TlsCipherSuiteId.DHE_RSA_WITH_AES_256_CBC_SHA);
			action(rmuuv.uayhy, TlsCipherSuiteId.RSA_WITH_AES_128_CBC_SHA);
			action(rmuuv.dqmye, TlsCipherSuiteId.RSA_WITH_AES_256_CBC_SHA);
			action(rmuuv.kijwd, TlsCipherSuiteId.DHE_DSS_WITH_AES_128_CBC_SHA);
			action(rmuuv.uwuxt, TlsCipherSuiteId.DHE_DSS_WITH_AES_256_CBC_SHA);
			action(rmuuv.zxvtq, TlsCipherSuiteId.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA);
			action(rmuuv.adiha, TlsCipherSuiteId.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA);
			action(rmuuv.uhpuk, TlsCipherSuiteId.DHE_RSA_WITH_3DES_EDE_CBC_SHA);
			action(rmuuv.vmsjk, TlsCipherSuiteId.RSA_WITH_3DES_EDE_CBC_SHA);
			action(rmuuv.qecwz, TlsCipherSuiteId.DHE_DSS_WITH_3DES_EDE_CBC_SHA);
			action(rmuuv.brmjm, TlsCipherSuiteId.ECDHE_ECDSA_WITH_RC4_128_SHA);
			action(rmuuv.gldvv, TlsCipherSuiteId.ECDHE_RSA_WITH_RC4_128_SHA);
			action(rmuuv.cxlgj, TlsCipherSuiteId.RSA_WITH_RC4_128_SHA);
			action(rmuuv.rjffy, TlsCipherSuiteId.RSA_WITH_RC4_128_MD5);
			action(rmuuv.yhpmn, TlsCipherSuiteId.DHE_DSS_WITH_RC4_128_SHA);
			action(rmuuv.pybhn, TlsCipherSuiteId.DHE_RSA_WITH_DES_CBC_SHA);
			action(rmuuv.iwjcr, TlsCipherSuiteId.RSA_WITH_DES_CBC_SHA);
			action(rmuuv.vadoc, TlsCipherSuiteId.DHE_DSS_WITH_DES_CBC_SHA);
			action(rmuuv.kpuwi, TlsCipherSuiteId.RSA_EXPORT1024_WITH_DES_CBC_SHA);
			action(rmuuv.ecika, TlsCipherSuiteId.RSA_EXPORT1024_WITH_RC4_56_SHA);
			action(rmuuv.iycen, TlsCipherSuiteId.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA);
			action(rmuuv.ezuew, TlsCipherSuiteId.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA);
			action(rmuuv.dzuik, TlsCipherSuiteId.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA);
			action(rmuuv.srfss, TlsCipherSuiteId.RSA_EXPORT_WITH_RC4_40_MD5);
			action(rmuuv.adgfi, TlsCipherSuiteId.RSA_EXPORT_WITH_RC2_CBC_40_MD5);
			action(rmuuv.xefxn, TlsCipherSuiteId.RSA_EXPORT_WITH_DES40_CBC_SHA);
			action(rmuuv.omifj, TlsCipherSuiteId.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA);
			action(rmuuv.qiirg, TlsCipherSuiteId.DH_anon_WITH_AES_256_CBC_SHA256);
			action(rmuuv.ozwwt, TlsCipherSuiteId.DH_anon_WITH_AES_128_CBC_SHA256);
			action(rmuuv.DH_anon_WITH_TWOFISH_CBC_SHA256, TlsCipherSuiteId.DH_anon_WITH_TWOFISH_CBC_SHA256);
			action(rmuuv.jhyry, TlsCipherSuiteId.DH_anon_WITH_AES_256_CBC_SHA);
			action(rmuuv.nophp, TlsCipherSuiteId.DH_anon_WITH_AES_128_CBC_SHA);
			action(rmuuv.kkycw, TlsCipherSuiteId.DH_anon_WITH_RC4_128_MD5);
			action(rmuuv.qkajx, TlsCipherSuiteId.DH_anon_WITH_3DES_EDE_CBC_SHA);
			action(rmuuv.lbpwz, TlsCipherSuiteId.DH_anon_WITH_DES_CBC_SHA);
			// Fixes the order once; the array is never modified afterwards.
			allSuites = list.ToArray();
		}
	}
}
