/*
 * Describes the parameters of one TLS cipher suite: cipher, mode, MAC, key, block and IV sizes,
 * export level, protocol and key exchange. lxyvv turns a TlsCipherSuiteId and a numeric protocol
 * version into such a descriptor through Create and CreateCore, and nddbo is the shared descriptor
 * for no suite. The static constructor fills two dictionaries that link rzslw option flags and
 * suite identifiers in both directions. It also records the registration order, which txmzc uses
 * as the default ranking when it merges a caller's preferred options with an allowed set. vslig
 * and iktab read those dictionaries under one shared lock.
 */
using System;
using System.Collections.Generic;
using Rebex.Net;
using Rebex.Security.Certificates;

namespace fgqsh
{
	/// <summary>
	/// Fields are assigned only in the constructor, so an instance acts as a fixed record that can
	/// be shared by reference, as nddbo is.
	/// </summary>
	public class ilgum
	{
		private const string NoneText = "None";

		private sgisz _cipherAlgorithm;

		private gxetr _cipherMode;

		private ilffe _macAlgorithm;

		/// <summary>
		/// Bytes of key material taken for the cipher; the 40-bit export entries set 5 here while
		/// _keySize is 16 or 8.
		/// </summary>
		private int _keyMaterialSize;

		private int _keySize;

		/// <summary>
		/// Bytes that count toward strength; ToString prints this times 8, so the 3DES entries with
		/// 21 show 168 and the DES entries with 7 show 56.
		/// </summary>
		private int _effectiveKeySize;

		/// <summary>
		/// 0 for the RC4 suites and 8 or 16 otherwise; Create derives both the cipher mode and the
		/// IV size from this value.
		/// </summary>
		private int _blockSize;

		private int _macSize;

		/// <summary>
		/// Equals the block size for suites built through Create; the GCM entries pass 4, the
		/// CHACHA20 entries 12 and the AES_256_CBC_SHA384 entries 16.
		/// </summary>
		private int _ivSize;

		/// <summary>
		/// 0 for ordinary suites, 512 for the EXPORT_ entries and 1024 for the EXPORT1024_ entries;
		/// ssukv only tests it for being above zero, and slfqh exposes the raw number.
		/// </summary>
		private int _exportable;

		private rlkud _protocol;

		private ruatj _keyExchangeAlgorithm;

		private TlsCipherSuiteId _suite;

		/// <summary>
		/// The table passes (SignatureHashAlgorithm)5 for suites whose names end in SHA384, and 4
		/// for all others.
		/// </summary>
		private SignatureHashAlgorithm _derivationHashAlgorithm;

		/// <summary>
		/// Set only through the optional constructor argument; it switches ToString to the fixed
		/// "None" text.
		/// </summary>
		private readonly bool _isNone;

		internal const int vqege = 16;

		/// <summary>
		/// Descriptor with every size zero and suite NULL; its protocol xpoyj falls to the default
		/// branches of pqvdw and tbfzn.
		/// </summary>
		internal static readonly ilgum nddbo = new ilgum(sgisz.ubtdm, ilffe.wwcmf, gxetr.cwlet, 0, 0, 0, 0, 0, 0, 0, rlkud.xpoyj, ruatj.wchdv, TlsCipherSuiteId.NULL, (SignatureHashAlgorithm)0, isNone: true);

		/// <summary>
		/// Guards both dictionaries for vslig and iktab.
		/// </summary>
		private static readonly object _syncRoot = new object();

		/// <summary>
		/// Filled once in the static constructor; Dictionary.Add throws on a repeated key, so each
		/// option may be registered only once.
		/// </summary>
		private static readonly Dictionary<rzslw, TlsCipherSuiteId> _idsByOption = new Dictionary<rzslw, TlsCipherSuiteId>();

		/// <summary>
		/// Inverse of _idsByOption, filled in the same call, so each suite may also appear only
		/// once.
		/// </summary>
		private static readonly Dictionary<TlsCipherSuiteId, rzslw> _optionsById = new Dictionary<TlsCipherSuiteId, rzslw>();

		/// <summary>
		/// Options in registration order, which serves as the fallback ranking in txmzc.
		/// </summary>
		private static readonly rzslw[] _orderedOptions;

		public sgisz hzcls => _cipherAlgorithm;

		public gxetr vmdjf => _cipherMode;

		public ilffe yetdd => _macAlgorithm;

		/// <summary>
		/// True only for mode vyphq, which in the table is given only to the two AES_256_CBC_SHA384
		/// entries.
		/// </summary>
		public bool vjtvc => _cipherMode == gxetr.vyphq;

		public int txzjz => _keyMaterialSize;

		public int wdohj => _keySize;

		public int mgpxr => _effectiveKeySize;

		public int szuxc => _blockSize;

		/// <summary>
		/// 16 for descriptors built with mode wjeat (the GCM and CHACHA20 entries), 0 for every
		/// other mode.
		/// </summary>
		internal int wvxzo
		{
			get
			{
				if (_cipherMode != gxetr.wjeat)
				{
					return 0;
				}
				return 16;
			}
		}

		public int vvred => _macSize;

		internal int spaux => _ivSize;

		public bool ssukv => _exportable > 0;

		internal int slfqh => _exportable;

		public rlkud zyqjm => _protocol;

		/// <summary>
		/// Maps the protocol to a jbbdh value; any protocol not listed, including xpoyj of nddbo,
		/// gives rratv.
		/// </summary>
		internal jbbdh pqvdw()
		{
			switch (_protocol)
			{
			case rlkud.kobaa:
				return jbbdh.mpwre;
			case rlkud.jnput:
				return jbbdh.lvcfv;
			case rlkud.xpfjz:
				return jbbdh.bzsmb;
			case rlkud.uferm:
				return jbbdh.ssqis;
			case rlkud.wtoza:
				return jbbdh.wsijr;
			default:
				return jbbdh.rratv;
			}
		}

		public ruatj luksk => _keyExchangeAlgorithm;

		/// <summary>
		/// Three key exchange kinds share value 0, hdlsu gives 1 and ilbsx gives 3; any other kind,
		/// such as ouznw, thlyb, ibvnn or wchdv, gives -1.
		/// </summary>
		internal KeyAlgorithm zfryi
		{
			get
			{
				switch (_keyExchangeAlgorithm)
				{
				case ruatj.pteqc:
				case ruatj.exyrx:
				case ruatj.rqnkk:
					return (KeyAlgorithm)0;
				case ruatj.hdlsu:
					return (KeyAlgorithm)1;
				case ruatj.ilbsx:
					return (KeyAlgorithm)3;
				default:
					return (KeyAlgorithm)(-1);
				}
			}
		}

		/// <summary>
		/// Enum ToString yields the member name, such as "RSA_WITH_AES_128_CBC_SHA", or the number
		/// for a value with no named member.
		/// </summary>
		public string wvcgj => _suite.ToString();

		internal SignatureHashAlgorithm skips => _derivationHashAlgorithm;

		internal bool yjktv => _isNone;

		/// <summary>
		/// Builds the summary in a fixed order: protocol name, export marker, key exchange label,
		/// cipher, effective bit count, then mode with MAC. Key exchange kinds without a case print
		/// "unknown".
		/// </summary>
		public override string ToString()
		{
			if (!_isNone)
			{
				System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder();
				System.Text.StringBuilder stringBuilder2 = stringBuilder.Append(tbfzn(_protocol));
				stringBuilder2.Append(", ");
				if (_exportable > 0)
				{
					stringBuilder.Append(", exp");
				}
				switch (_keyExchangeAlgorithm)
				{
				case ruatj.hdlsu:
					stringBuilder.Append(", DHE");
					break;
				case ruatj.exyrx:
					stringBuilder.Append(", RSA");
					break;
				case ruatj.rqnkk:
					stringBuilder.Append(", ECDHE_RSA");
					break;
				case ruatj.ilbsx:
					stringBuilder.Append(", ECDHE_ECDSA");
					break;
				case ruatj.thlyb:
					stringBuilder.Append(", DHE_PSK");
					break;
				case ruatj.ibvnn:
					stringBuilder.Append(", PSK");
					break;
				default:
					stringBuilder.Append(", unknown");
					break;
				}
				stringBuilder.Append(", ");
				zqmhx.tdchs(stringBuilder, _cipherAlgorithm);
				stringBuilder.Append(" ");
				// The number handed over is in bits; an effective size of 32 bytes goes out as
				// 256.
				zqmhx.tdchs(stringBuilder, _effectiveKeySize * 8);
				stringBuilder.Append(", ");
				// Only three modes have a case, so any other mode leaves the text ending at the ",
				// " appended above.
				switch (_cipherMode)
				{
				case gxetr.cwlet:
					stringBuilder.Append("CBC-");
					zqmhx.tdchs(stringBuilder, _macAlgorithm);
					break;
				case gxetr.vyphq:
					stringBuilder.Append("GCM-");
					zqmhx.tdchs(stringBuilder, _macAlgorithm);
					break;
				case gxetr.wjeat:
					// In the table ixtge is used only by the CHACHA20 entries, so those print
					// "Poly1305" and the GCM entries print "AEAD".
					if (_cipherAlgorithm == sgisz.ixtge)
					{
						stringBuilder.Append("Poly1305");
					}
					else
					{
						stringBuilder.Append("AEAD");
					}
					stringBuilder.Append(")");
					break;
				}
				return stringBuilder.ToString();
			}
			return "None";
		}

		/// <summary>
		/// Only the first four cases can come from CreateCore, which never yields wtoza; any
		/// unlisted value gives "Unknown protocol".
		/// </summary>
		internal static string tbfzn(rlkud protocol)
		{
			switch (protocol)
			{
			case rlkud.wtoza:
				return "TLS";
			case rlkud.uferm:
				return "TLSv1.2";
			case rlkud.xpfjz:
				return "TLSv1.1";
			case rlkud.jnput:
				return "TLSv1.0";
			case rlkud.kobaa:
				return "SSLv3";
			default:
				return "Unknown protocol";
			}
		}

		/// <summary>
		/// Stores every argument unchanged, with no range checks; callers inside this class go
		/// through CreateCore, except for nddbo.
		/// </summary>
		internal ilgum(sgisz cipherAlgorithm, ilffe macAlgorithm, gxetr cipherMode, int keyMaterialSize, int keySize, int effectiveKeySize, int blockSize, int macSize, int ivSize, int exportable, rlkud protocol, ruatj keyExchangeAlgorithm, TlsCipherSuiteId suite, SignatureHashAlgorithm derivationHashAlgorithm, bool isNone = false)
		{
			_cipherAlgorithm = cipherAlgorithm;
			_macAlgorithm = macAlgorithm;
			_cipherMode = cipherMode;
			_keyMaterialSize = keyMaterialSize;
			_keySize = keySize;
			_effectiveKeySize = effectiveKeySize;
			_blockSize = blockSize;
			_macSize = macSize;
			_ivSize = ivSize;
			_exportable = exportable;
			_protocol = protocol;
			_keyExchangeAlgorithm = keyExchangeAlgorithm;
			_suite = suite;
			_derivationHashAlgorithm = derivationHashAlgorithm;
			_isNone = isNone;
		}

		/// <summary>
		/// Fills in the defaults for non-AEAD suites and then defers to CreateCore.
		/// </summary>
		private static ilgum Create(int exportable, sgisz cipherAlgorithm, ilffe macAlgorithm, int keyMaterialSize, int keySize, int effectiveKeySize, int blockSize, int macSize, ruatj keyExchangeAlgorithm, int version, TlsCipherSuiteId suite)
		{
			// The mode is chosen from the block size: 0 gives mode 2 and 8 or 16 gives mode 1. The
			// IV size equals the block size, so for RSA_WITH_AES_128_CBC_SHA the block size 16
			// gives mode 1 with a 16-byte IV.
			return CreateCore(exportable, cipherAlgorithm, macAlgorithm, keyMaterialSize, keySize, effectiveKeySize, blockSize, macSize, keyExchangeAlgorithm, version, suite, (SignatureHashAlgorithm)4, (gxetr)((blockSize > 1) ? 1 : 2), blockSize);
		}

		/// <summary>
		/// Converts the numeric version into rlkud before building the descriptor; every table
		/// entry reaches the constructor through here.
		/// </summary>
		private static ilgum CreateCore(int exportable, sgisz cipherAlgorithm, ilffe macAlgorithm, int keyMaterialSize, int keySize, int effectiveKeySize, int blockSize, int macSize, ruatj keyExchangeAlgorithm, int version, TlsCipherSuiteId suite, SignatureHashAlgorithm derivationHashAlgorithm, gxetr cipherMode, int ivSize)
		{
			rlkud protocol;
			// Accepts exactly 768 to 771. Per tbfzn, 768 becomes the protocol named "SSLv3" and
			// 771 the one named "TLSv1.2".
			switch (version)
			{
			case 768:
				protocol = rlkud.kobaa;
				break;
			case 769:
				protocol = rlkud.jnput;
				break;
			case 770:
				protocol = rlkud.xpfjz;
				break;
			case 771:
				protocol = rlkud.uferm;
				break;
			default:
				// Any other version, including 0 or a newer value, fails the whole lookup rather
				// than returning null.
				throw new ArgumentException("Invalid protocol version value.", "version");
			}
			return new ilgum(cipherAlgorithm, macAlgorithm, cipherMode, keyMaterialSize, keySize, effectiveKeySize, blockSize, macSize, ivSize, exportable, protocol, keyExchangeAlgorithm, suite, derivationHashAlgorithm);
		}

		/// <summary>
		/// Returns a new descriptor for each call. A suite missing from the switch returns null
		/// before the version is checked, while a known suite with a bad version throws
		/// ArgumentException from CreateCore.
		/// </summary>
		internal static ilgum lxyvv(TlsCipherSuiteId suite, int version)
		{
			// MAC identifiers reused across the table; their MAC sizes follow as 16, 20, 32 and 48
			// bytes, and aeadMac entries use 0.
			ilffe md5Mac = (ilffe)1;
			ilffe sha1Mac = (ilffe)2;
			ilffe sha256Mac = (ilffe)3;
			ilffe sha384Mac = ilffe.dkrnu;
			ilffe aeadMac = ilffe.wwcmf;
			switch (suite)
			{
			case TlsCipherSuiteId.RSA_EXPORT_WITH_RC4_40_MD5:
				// Export entry: only 5 bytes of material (40 bits), stretched to a 16-byte key,
				// with exportable 512.
				return Create(512, sgisz.tgqep, md5Mac, 5, 16, 5, 0, 16, ruatj.pteqc, version, suite);
			case TlsCipherSuiteId.RSA_WITH_RC4_128_MD5:
				return Create(0, sgisz.tgqep, md5Mac, 16, 16, 16, 0, 16, ruatj.pteqc, version, suite);
			case TlsCipherSuiteId.RSA_WITH_RC4_128_SHA:
				return Create(0, sgisz.tgqep, sha1Mac, 16, 16, 16, 0, 20, ruatj.pteqc, version, suite);
			case TlsCipherSuiteId.RSA_EXPORT_WITH_RC2_CBC_40_MD5:
				return Create(512, sgisz.ipwbt, md5Mac, 5, 16, 5, 8, 16, ruatj.pteqc, version, suite);
			case TlsCipherSuiteId.RSA_EXPORT_WITH_DES40_CBC_SHA:
				return Create(512, sgisz.kalek, sha1Mac, 5, 8, 5, 8, 20, ruatj.pteqc, version, suite);
			case TlsCipherSuiteId.RSA_WITH_DES_CBC_SHA:
				// DES entries take 8 bytes of material and key but count 7 bytes toward the
				// effective size.
				return Create(0, sgisz.kalek, sha1Mac, 8, 8, 7, 8, 20, ruatj.pteqc, version, suite);
			case TlsCipherSuiteId.RSA_WITH_3DES_EDE_CBC_SHA:
				return Create(0, sgisz.mxkqa, sha1Mac, 24, 24, 21, 8, 20, ruatj.pteqc, version, suite);
			case TlsCipherSuiteId.RSA_EXPORT1024_WITH_DES_CBC_SHA:
				return Create(1024, sgisz.kalek, sha1Mac, 8, 8, 7, 8, 20, ruatj.pteqc, version, suite);
			case TlsCipherSuiteId.RSA_EXPORT1024_WITH_RC4_56_SHA:
				return Create(1024, sgisz.tgqep, sha1Mac, 7, 16, 7, 0, 20, ruatj.pteqc, version, suite);
			case TlsCipherSuiteId.RSA_WITH_AES_128_CBC_SHA:
				return Create(0, sgisz.nvxgq, sha1Mac, 16, 16, 16, 16, 20, ruatj.pteqc, version, suite);
			case TlsCipherSuiteId.RSA_WITH_AES_256_CBC_SHA:
				return Create(0, sgisz.nvxgq, sha1Mac, 32, 32, 32, 16, 20, ruatj.pteqc, version, suite);
			case TlsCipherSuiteId.RSA_WITH_AES_128_CBC_SHA256:
				return Create(0, sgisz.nvxgq, sha256Mac, 16, 16, 16, 16, 32, ruatj.pteqc, version, suite);
			case TlsCipherSuiteId.RSA_WITH_AES_256_CBC_SHA256:
				return Create(0, sgisz.nvxgq, sha256Mac, 32, 32, 32, 16, 32, ruatj.pteqc, version, suite);
			case TlsCipherSuiteId.RSA_WITH_AES_128_GCM_SHA256:
				// GCM entries bypass Create so that they can set mode wjeat, a 4-byte IV and a MAC
				// size of 0.
				return CreateCore(0, sgisz.nvxgq, aeadMac, 16, 16, 16, 16, 0, ruatj.pteqc, version, suite, (SignatureHashAlgorithm)4, gxetr.wjeat, 4);
			case TlsCipherSuiteId.RSA_WITH_AES_256_GCM_SHA384:
				return CreateCore(0, sgisz.nvxgq, aeadMac, 32, 32, 32, 16, 0, ruatj.pteqc, version, suite, (SignatureHashAlgorithm)5, gxetr.wjeat, 4);
			case TlsCipherSuiteId.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA:
				return Create(512, sgisz.kalek, sha1Mac, 5, 8, 5, 8, 20, ruatj.hdlsu, version, suite);
			case TlsCipherSuiteId.DHE_DSS_WITH_DES_CBC_SHA:
				return Create(0, sgisz.kalek, sha1Mac, 8, 8, 7, 8, 20, ruatj.hdlsu, version, suite);
			case TlsCipherSuiteId.DHE_DSS_WITH_3DES_EDE_CBC_SHA:
				return Create(0, sgisz.mxkqa, sha1Mac, 24, 24, 21, 8, 20, ruatj.hdlsu, version, suite);
			case TlsCipherSuiteId.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA:
				return Create(1024, sgisz.kalek, sha1Mac, 8, 8, 7, 8, 20, ruatj.hdlsu, version, suite);
			case TlsCipherSuiteId.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA:
				return Create(1024, sgisz.tgqep, sha1Mac, 7, 16, 7, 0, 20, ruatj.hdlsu, version, suite);
			case TlsCipherSuiteId.DHE_DSS_WITH_RC4_128_SHA:
				return Create(0, sgisz.tgqep, sha1Mac, 16, 16, 16, 0, 20, ruatj.hdlsu, version, suite);
			case TlsCipherSuiteId.DHE_DSS_WITH_AES_128_CBC_SHA:
				return Create(0, sgisz.nvxgq, sha1Mac, 16, 16, 16, 16, 20, ruatj.hdlsu, version, suite);
			case TlsCipherSuiteId.DHE_DSS_WITH_AES_256_CBC_SHA:
				return Create(0, sgisz.nvxgq, sha1Mac, 32, 32, 32, 16, 20, ruatj.hdlsu, version, suite);
			case TlsCipherSuiteId.DHE_DSS_WITH_AES_128_CBC_SHA256:
				return Create(0, sgisz.nvxgq, sha256Mac, 16, 16, 16, 16, 32, ruatj.hdlsu, version, suite);
			case TlsCipherSuiteId.DHE_DSS_WITH_AES_256_CBC_SHA256:
				return Create(0, sgisz.nvxgq, sha256Mac, 32, 32, 32, 16, 32, ruatj.hdlsu, version, suite);
			case TlsCipherSuiteId.DHE_DSS_WITH_AES_128_GCM_SHA256:
				return CreateCore(0, sgisz.nvxgq, aeadMac, 16, 16, 16, 16, 0, ruatj.hdlsu, version, suite, (SignatureHashAlgorithm)4, gxetr.wjeat, 4);
			case TlsCipherSuiteId.DHE_DSS_WITH_AES_256_GCM_SHA384:
				return CreateCore(0, sgisz.nvxgq, aeadMac, 32, 32, 32, 16, 0, ruatj.hdlsu, version, suite, (SignatureHashAlgorithm)5, gxetr.wjeat, 4);
			case TlsCipherSuiteId.ECDHE_ECDSA_WITH_RC4_128_SHA:
				return Create(0, sgisz.tgqep, sha1Mac, 16, 16, 16, 0, 20, ruatj.ilbsx, version, suite);
			case TlsCipherSuiteId.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA:
				return Create(0, sgisz.mxkqa, sha1Mac, 24, 24, 21, 8, 20, ruatj.ilbsx, version, suite);
			case TlsCipherSuiteId.ECDHE_ECDSA_WITH_AES_128_CBC_SHA:
				return Create(0, sgisz.nvxgq, sha1Mac, 16, 16, 16, 16, 20, ruatj.ilbsx, version, suite);
			case TlsCipherSuiteId.ECDHE_ECDSA_WITH_AES_256_CBC_SHA:
				return Create(0, sgisz.nvxgq, sha1Mac, 32, 32, 32, 16, 20, ruatj.ilbsx, version, suite);
			case TlsCipherSuiteId.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256:
				return Create(0, sgisz.nvxgq, sha256Mac, 16, 16, 16, 16, 32, ruatj.ilbsx, version, suite);
			case TlsCipherSuiteId.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384:
				// Block cipher entry that still goes through CreateCore, because it needs the
				// SHA384 hash code 5 and mode vyphq, which Create would not choose.
				return CreateCore(0, sgisz.nvxgq, sha384Mac, 32, 32, 32, 16, 48, ruatj.ilbsx, version, suite, (SignatureHashAlgorithm)5, gxetr.vyphq, 16);
			case TlsCipherSuiteId.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256:
				return CreateCore(0, sgisz.nvxgq, aeadMac, 16, 16, 16, 16, 0, ruatj.ilbsx, version, suite, (SignatureHashAlgorithm)4, gxetr.wjeat, 4);
			case TlsCipherSuiteId.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384:
				return CreateCore(0, sgisz.nvxgq, aeadMac, 32, 32, 32, 16, 0, ruatj.ilbsx, version, suite, (SignatureHashAlgorithm)5, gxetr.wjeat, 4);
			case TlsCipherSuiteId.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256:
				// CHACHA20 entries use a 12-byte IV instead of the 4 used by the GCM entries.
				return CreateCore(0, sgisz.ixtge, aeadMac, 32, 32, 32, 16, 0, ruatj.ilbsx, version, suite, (SignatureHashAlgorithm)4, gxetr.wjeat, 12);
			case TlsCipherSuiteId.ECDHE_RSA_WITH_RC4_128_SHA:
				return Create(0, sgisz.tgqep, sha1Mac, 16, 16, 16, 0, 20, ruatj.rqnkk, version, suite);
			case TlsCipherSuiteId.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA:
				return Create(0, sgisz.mxkqa, sha1Mac, 24, 24, 21, 8, 20, ruatj.rqnkk, version, suite);
			case TlsCipherSuiteId.ECDHE_RSA_WITH_AES_128_CBC_SHA:
				return Create(0, sgisz.nvxgq, sha1Mac, 16, 16, 16, 16, 20, ruatj.rqnkk, version, suite);
			case TlsCipherSuiteId.ECDHE_RSA_WITH_AES_256_CBC_SHA:
				return Create(0, sgisz.nvxgq, sha1Mac, 32, 32, 32, 16, 20, ruatj.rqnkk, version, suite);
			case TlsCipherSuiteId.ECDHE_RSA_WITH_AES_128_CBC_SHA256:
				return Create(0, sgisz.nvxgq, sha256Mac, 16, 16, 16, 16, 32, ruatj.rqnkk, version, suite);
			case TlsCipherSuiteId.ECDHE_RSA_WITH_AES_256_CBC_SHA384:
				return CreateCore(0, sgisz.nvxgq, sha384Mac, 32, 32, 32, 16, 48, ruatj.rqnkk, version, suite, (SignatureHashAlgorithm)5, gxetr.vyphq, 16);
			case TlsCipherSuiteId.ECDHE_RSA_WITH_AES_128_GCM_SHA256:
				return CreateCore(0, sgisz.nvxgq, aeadMac, 16, 16, 16, 16, 0, ruatj.rqnkk, version, suite, (SignatureHashAlgorithm)4, gxetr.wjeat, 4);
			case TlsCipherSuiteId.ECDHE_RSA_WITH_AES_256_GCM_SHA384:
				return CreateCore(0, sgisz.nvxgq, aeadMac, 32, 32, 32, 16, 0, ruatj.rqnkk, version, suite, (SignatureHashAlgorithm)5, gxetr.wjeat, 4);
			case TlsCipherSuiteId.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256:
				return CreateCore(0, sgisz.ixtge, aeadMac, 32, 32, 32, 16, 0, ruatj.rqnkk, version, suite, (SignatureHashAlgorithm)4, gxetr.wjeat, 12);
			case TlsCipherSuiteId.DH_anon_WITH_RC4_128_MD5:
				// The DH_anon entries all use key exchange ouznw, which zfryi maps to -1 and
				// ToString prints as "unknown".
				return Create(0, sgisz.tgqep, md5Mac, 16, 16, 16, 0, 16, ruatj.ouznw, version, suite);
			case TlsCipherSuiteId.DH_anon_WITH_3DES_EDE_CBC_SHA:
				return Create(0, sgisz.mxkqa, sha1Mac, 24, 24, 21, 8, 20, ruatj.ouznw, version, suite);
			case TlsCipherSuiteId.DH_anon_WITH_DES_CBC_SHA:
				return Create(0, sgisz.kalek, sha1Mac, 8, 8, 7, 8, 20, ruatj.ouznw, version, suite);
			case TlsCipherSuiteId.DH_anon_WITH_AES_128_CBC_SHA:
				return Create(0, sgisz.nvxgq, sha1Mac, 16, 16, 16, 16, 20, ruatj.ouznw, version, suite);
			case TlsCipherSuiteId.DH_anon_WITH_AES_256_CBC_SHA:
				return Create(0, sgisz.nvxgq, sha1Mac, 32, 32, 32, 16, 20, ruatj.ouznw, version, suite);
			case TlsCipherSuiteId.DH_anon_WITH_AES_128_CBC_SHA256:
				return Create(0, sgisz.nvxgq, sha256Mac, 16, 16, 16, 16, 32, ruatj.ouznw, version, suite);
			case TlsCipherSuiteId.DH_anon_WITH_AES_256_CBC_SHA256:
				return Create(0, sgisz.nvxgq, sha256Mac, 32, 32, 32, 16, 32, ruatj.ouznw, version, suite);
			case TlsCipherSuiteId.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA:
				return Create(512, sgisz.kalek, sha1Mac, 5, 8, 5, 8, 20, ruatj.exyrx, version, suite);
			case TlsCipherSuiteId.DHE_RSA_WITH_DES_CBC_SHA:
				return Create(0, sgisz.kalek, sha1Mac, 8, 8, 7, 8, 20, ruatj.exyrx, version, suite);
			case TlsCipherSuiteId.DHE_RSA_WITH_3DES_EDE_CBC_SHA:
				return Create(0, sgisz.mxkqa, sha1Mac, 24, 24, 21, 8, 20, ruatj.exyrx, version, suite);
			case TlsCipherSuiteId.DHE_RSA_WITH_AES_128_CBC_SHA:
				return Create(0, sgisz.nvxgq, sha1Mac, 16, 16, 16, 16, 20, ruatj.exyrx, version, suite);
			case TlsCipherSuiteId.DHE_RSA_WITH_AES_256_CBC_SHA:
				return Create(0, sgisz.nvxgq, sha1Mac, 32, 32, 32, 16, 20, ruatj.exyrx, version, suite);
			case TlsCipherSuiteId.DHE_RSA_WITH_AES_128_CBC_SHA256:
				return Create(0, sgisz.nvxgq, sha256Mac, 16, 16, 16, 16, 32, ruatj.exyrx, version, suite);
			case TlsCipherSuiteId.DHE_RSA_WITH_AES_256_CBC_SHA256:
				return Create(0, sgisz.nvxgq, sha256Mac, 32, 32, 32, 16, 32, ruatj.exyrx, version, suite);
			case TlsCipherSuiteId.DHE_RSA_WITH_AES_128_GCM_SHA256:
				return CreateCore(0, sgisz.nvxgq, aeadMac, 16, 16, 16, 16, 0, ruatj.exyrx, version, suite, (SignatureHashAlgorithm)4, gxetr.wjeat, 4);
			case TlsCipherSuiteId.DHE_RSA_WITH_AES_256_GCM_SHA384:
				return CreateCore(0, sgisz.nvxgq, aeadMac, 32, 32, 32, 16, 0, ruatj.exyrx, version, suite, (SignatureHashAlgorithm)5, gxetr.wjeat, 4);
			case TlsCipherSuiteId.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256:
				return CreateCore(0, sgisz.ixtge, aeadMac, 32, 32, 32, 16, 0, ruatj.exyrx, version, suite, (SignatureHashAlgorithm)4, gxetr.wjeat, 12);
			}
			// Reached for NULL and any suite without a case above.
			return null;
		}

		/// <summary>
		/// Returns TlsCipherSuiteId.NULL for an option that was never registered, such as a
		/// combination of several flags.
		/// </summary>
		internal static TlsCipherSuiteId vslig(rzslw option)
		{
			lock (_syncRoot)
			{
				if (!_idsByOption.TryGetValue(option, out var value))
				{
					return TlsCipherSuiteId.NULL;
				}
				return value;
			}
		}

		/// <summary>
		/// Returns rzslw.ovenr when the suite has no registered option, for example the DH_anon
		/// suites when they are absent from the map.
		/// </summary>
		internal static rzslw iktab(TlsCipherSuiteId suite)
		{
			lock (_syncRoot)
			{
				if (!_optionsById.TryGetValue(suite, out var value))
				{
					return rzslw.ovenr;
				}
				return value;
			}
		}

		/// <summary>
		/// Builds the ranked option list in two passes. First come the preferred items that lie
		/// completely inside allowed, kept in the caller's order. Then come the registered options
		/// that are allowed and share no bit with those already taken, in registration order.
		/// Example: allowed A|B|C and preferred [C, D] with D not allowed gives [C, A, B] when A, B
		/// and C were registered in that order. A null preferred collection throws on enumeration.
		/// </summary>
		internal static ICollection<rzslw> txmzc(rzslw allowed, ICollection<rzslw> preferred)
		{
			rzslw used = rzslw.ovenr;
			List<rzslw> list = new List<rzslw>();
			foreach (rzslw item in preferred)
			{
				// An item made of several flags passes only if every one of its bits is allowed.
				if ((long)(item & allowed) == (long)item)
				{
					// Bits collected here stop the second pass from appending an option the caller
					// already placed.
					used |= item;
					list.Add(item);
				}
			}
			rzslw[] array = _orderedOptions;
			foreach (rzslw option in array)
			{
				// Each registered option is a single entry in _orderedOptions, so it is appended
				// at most once in this pass.
				if ((option & allowed) == option && (option & used) == 0)
				{
					list.Add(option);
				}
			}
			return list;
		}

		/// <summary>
		/// Registration order below sets the default ranking: the entries run roughly from ECDHE
		/// GCM and CHACHA20, through CBC, 3DES, RC4 and DES, to the export and DH_anon suites.
		/// </summary>
		static ilgum()
		{
			List<rzslw> list = new List<rzslw>();
			// Writes both maps and the ordering list together, so the three stay aligned; a
			// duplicate option or suite makes Add throw and fails type initialization.
			Action<rzslw, TlsCipherSuiteId> action = delegate(rzslw option, TlsCipherSuiteId cs)
			{
				_idsByOption.Add(option, cs);
				_optionsById.Add(cs, option);
				list.Add(option);
			};
			action(rzslw.ekgpq, TlsCipherSuiteId.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256);
			action(rzslw.dtplb, TlsCipherSuiteId.ECDHE_RSA_WITH_AES_128_GCM_SHA256);
			action(rzslw.sqwul, TlsCipherSuiteId.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384);
			action(rzslw.rdbiy, TlsCipherSuiteId.ECDHE_RSA_WITH_AES_256_GCM_SHA384);
			action(rzslw.vjxkk, TlsCipherSuiteId.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256);
			action(rzslw.rhnys, TlsCipherSuiteId.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256);
			action(rzslw.czewv, TlsCipherSuiteId.DHE_RSA_WITH_AES_128_GCM_SHA256);
			action(rzslw.voyfe, TlsCipherSuiteId.DHE_RSA_WITH_AES_256_GCM_SHA384);
			action(rzslw.clqvj, TlsCipherSuiteId.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256);
			action(rzslw.pcowp, TlsCipherSuiteId.DHE_DSS_WITH_AES_128_GCM_SHA256);
			action(rzslw.yzljg, TlsCipherSuiteId.DHE_DSS_WITH_AES_256_GCM_SHA384);
			action(rzslw.iixkc, TlsCipherSuiteId.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256);
			action(rzslw.tsczw, TlsCipherSuiteId.ECDHE_RSA_WITH_AES_128_CBC_SHA256);
			action(rzslw.wmwaw, TlsCipherSuiteId.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384);
			action(rzslw.zcogy, TlsCipherSuiteId.ECDHE_RSA_WITH_AES_256_CBC_SHA384);
			action(rzslw.kzeur, TlsCipherSuiteId.ECDHE_ECDSA_WITH_AES_128_CBC_SHA);
			action(rzslw.ipvnb, TlsCipherSuiteId.ECDHE_RSA_WITH_AES_128_CBC_SHA);
			action(rzslw.mvihz, TlsCipherSuiteId.ECDHE_ECDSA_WITH_AES_256_CBC_SHA);
			action(rzslw.pnlkz, TlsCipherSuiteId.ECDHE_RSA_WITH_AES_256_CBC_SHA);
			action(rzslw.zwryh, TlsCipherSuiteId.DHE_RSA_WITH_AES_128_CBC_SHA256);
			action(rzslw.tsyar, TlsCipherSuiteId.DHE_RSA_WITH_AES_256_CBC_SHA256);
			action(rzslw.nthlp, TlsCipherSuiteId.DHE_DSS_WITH_AES_128_CBC_SHA256);
			action(rzslw.pvald, TlsCipherSuiteId.DHE_DSS_WITH_AES_256_CBC_SHA256);
			action(rzslw.ftpel, TlsCipherSuiteId.DHE_RSA_WITH_AES_128_CBC_SHA);
			action(rzslw.raerk, TlsCipherSuiteId.DHE_RSA_WITH_AES_256_CBC_SHA);
			action(rzslw.jqyng, TlsCipherSuiteId.DHE_DSS_WITH_AES_128_CBC_SHA);
			action(rzslw.jrcpl, TlsCipherSuiteId.DHE_DSS_WITH_AES_256_CBC_SHA);
			action(rzslw.jslgt, TlsCipherSuiteId.RSA_WITH_AES_128_GCM_SHA256);
			action(rzslw.awoqt, TlsCipherSuiteId.RSA_WITH_AES_256_GCM_SHA384);
			action(rzslw.wubei, TlsCipherSuiteId.RSA_WITH_AES_128_CBC_SHA256);
			action(rzslw.gbgmw, TlsCipherSuiteId.RSA_WITH_AES_256_CBC_SHA256);
			action(rzslw.aankv, TlsCipherSuiteId.RSA_WITH_AES_128_CBC_SHA);
			action(rzslw.pxwlt, TlsCipherSuiteId.RSA_WITH_AES_256_CBC_SHA);
			action(rzslw.ipbpo, TlsCipherSuiteId.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA);
			action(rzslw.prspk, TlsCipherSuiteId.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA);
			action(rzslw.lenbg, TlsCipherSuiteId.DHE_RSA_WITH_3DES_EDE_CBC_SHA);
			action(rzslw.nitcy, TlsCipherSuiteId.DHE_DSS_WITH_3DES_EDE_CBC_SHA);
			action(rzslw.xthzj, TlsCipherSuiteId.RSA_WITH_3DES_EDE_CBC_SHA);
			action(rzslw.tdcyx, TlsCipherSuiteId.ECDHE_ECDSA_WITH_RC4_128_SHA);
			action(rzslw.rmbum, TlsCipherSuiteId.ECDHE_RSA_WITH_RC4_128_SHA);
			action(rzslw.ttbhc, TlsCipherSuiteId.DHE_DSS_WITH_RC4_128_SHA);
			action(rzslw.jkoxe, TlsCipherSuiteId.RSA_WITH_RC4_128_SHA);
			action(rzslw.lsfbb, TlsCipherSuiteId.RSA_WITH_RC4_128_MD5);
			action(rzslw.agmpl, TlsCipherSuiteId.DHE_RSA_WITH_DES_CBC_SHA);
			action(rzslw.uvqjx, TlsCipherSuiteId.DHE_DSS_WITH_DES_CBC_SHA);
			action(rzslw.xujcn, TlsCipherSuiteId.RSA_WITH_DES_CBC_SHA);
			action(rzslw.bafny, TlsCipherSuiteId.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA);
			action(rzslw.kykpx, TlsCipherSuiteId.RSA_EXPORT1024_WITH_RC4_56_SHA);
			action(rzslw.fyfwm, TlsCipherSuiteId.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA);
			action(rzslw.lqupd, TlsCipherSuiteId.RSA_EXPORT1024_WITH_DES_CBC_SHA);
			action(rzslw.jtlnk, TlsCipherSuiteId.RSA_EXPORT_WITH_RC4_40_MD5);
			action(rzslw.izuio, TlsCipherSuiteId.RSA_EXPORT_WITH_RC2_CBC_40_MD5);
			action(rzslw.arwle, TlsCipherSuiteId.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA);
			action(rzslw.stjar, TlsCipherSuiteId.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA);
			action(rzslw.zmlmw, TlsCipherSuiteId.RSA_EXPORT_WITH_DES40_CBC_SHA);
			action(rzslw.snyzl, TlsCipherSuiteId.DH_anon_WITH_AES_256_CBC_SHA256);
			action(rzslw.cnlru, TlsCipherSuiteId.DH_anon_WITH_AES_128_CBC_SHA256);
			action(rzslw.pavub, TlsCipherSuiteId.DH_anon_WITH_AES_256_CBC_SHA);
			action(rzslw.dbndv, TlsCipherSuiteId.DH_anon_WITH_AES_128_CBC_SHA);
			action(rzslw.vzgjs, TlsCipherSuiteId.DH_anon_WITH_3DES_EDE_CBC_SHA);
			action(rzslw.pucnn, TlsCipherSuiteId.DH_anon_WITH_RC4_128_MD5);
			action(rzslw.spjxu, TlsCipherSuiteId.DH_anon_WITH_DES_CBC_SHA);
			// Frozen into an array after all registrations; txmzc only reads it.
			_orderedOptions = list.ToArray();
		}
	}
}
