/*
 * Declares shared contracts for a TLS layer built on Rebex.Net and Rebex.Security.Cryptography
 * types: small enums, interfaces whose members take and return one another's types, and one static
 * class of TlsCipherSuite masks. No member here has a body, so all behaviour comes from the types
 * that implement these interfaces. Several interfaces link together: homtl hands out a jaoyx,
 * kpvff produces the mzjuv that iwdjj and lmbgo consume, and ncyqu chains kydfq values. The mrspz
 * enum keys the members of mbzob and oporn.
 */
namespace verwq {
	/// <summary>
	/// Members take the implicit values 0, 1 and 2, so default(hhwcl) is molpa.
	/// </summary>
	internal enum hhwcl {
		molpa,
		vqlcp,
		vpeid,
	}
	/// <summary>
	/// ckges returns the jaoyx interface declared below. That links this contract to the one
	/// carrying the larger set of properties and the seven-argument eumqh.
	/// </summary>
	internal interface homtl : ciuwt {
		sowvd ddgnz {
			get;
		}

		kymie<int> nhulc {
			get;
		}

		bjepk yyiqk();
		void crwnw();
		jaoyx ckges();
	}

	/// <summary>
	/// Stored as a byte with explicit values 1 to 3, so default(ikais) is 0, which has no name
	/// here.
	/// </summary>
	internal enum ikais : byte {
		zicpq = 0x01,
		iomto = 0x02,
		ukpxd = 0x03,
	}

	/// <summary>
	/// Inherits mydxs and also exposes vouvm as a kpqvs of mydxs. The same type can therefore serve
	/// as an item and as a holder of items. qlrwe holds values of the oqqar enum declared in this
	/// file.
	/// </summary>
	internal interface imkru : mydxs, xeioz, oflaa, System.IDisposable, hwgal, hzjiq, ylzmi {
		int smwkz {
			get;
		}

		kpqvs<mydxs> vouvm {
			get;
		}

		bjepk uyhvc {
			get;
		}

		kpqvs<oqqar> qlrwe {
			get;
		}

		bjepk sfgfm(ueioo p0);
	}

	/// <summary>
	/// Each constant ORs named TlsCipherSuite members together, so TlsCipherSuite values combine as
	/// bits. A test such as (suites &amp; carle) != 0 asks whether any suite from the group is
	/// present. The two constants built from raw numbers are used as they stand.
	/// </summary>
	internal static class iqxwo {
		public const Rebex.Net.TlsCipherSuite xswfk = (Rebex.Net.TlsCipherSuite)0x0100000000000000;
		/// <summary>
		/// Holds only non-anonymous suites whose names end in SHA256 or SHA384: the CBC
		/// SHA256/SHA384, GCM and CHACHA20_POLY1305 families. ipaky and wjnqk are both subsets of
		/// this mask.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite wtjhw = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;
		/// <summary>
		/// Every member uses RC4, RC2, DES or 3DES, including the export and DH_anon variants of
		/// those ciphers.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite rnwda = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA;
		/// <summary>
		/// Every member has RSA in its key exchange or authentication, across plain RSA, DHE_RSA
		/// and ECDHE_RSA, for every bulk cipher listed in this class.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite zxrea = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_MD5 | Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;
		/// <summary>
		/// Every member is a DHE_DSS suite, from export DES40 up to AES GCM.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite raiip = Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384;
		public const Rebex.Net.TlsCipherSuite aujvz = (Rebex.Net.TlsCipherSuite)8926398345262397440L;
		/// <summary>
		/// Every member is an ECDHE_ECDSA suite, so this mask is a subset of pdpea.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite wibwg = Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;
		/// <summary>
		/// Union of the ECDHE_RSA and ECDHE_ECDSA suites; it contains every member of wibwg.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite pdpea = Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256;
		/// <summary>
		/// Exactly the six 3DES_EDE_CBC_SHA suites across RSA, DHE_DSS, DHE_RSA, ECDHE_RSA,
		/// ECDHE_ECDSA and DH_anon.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite qbtnx = Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA;
		/// <summary>
		/// AES suites in CBC and GCM modes, including the four DH_anon AES CBC suites. It has no
		/// CHACHA20 member.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite carle = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA256 | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;
		/// <summary>
		/// The ten AES GCM suites, one 128-bit and one 256-bit suite for each of the five key
		/// exchanges listed.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite ipaky = Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384;
		/// <summary>
		/// The three CHACHA20_POLY1305 suites, all using SHA256.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite wjnqk = Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;
		/// <summary>
		/// Exactly the nine EXPORT and EXPORT1024 suites. These overlap rnwda and jmawk.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite bjohz = Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC4_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_RC2_CBC_40_MD5 | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA;
		/// <summary>
		/// Every member's name ends in _SHA, so none of the MD5, SHA256 or SHA384 suites appear
		/// here.
		/// </summary>
		public const Rebex.Net.TlsCipherSuite jmawk = Rebex.Net.TlsCipherSuite.RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_EXPORT1024_WITH_RC4_56_SHA | Rebex.Net.TlsCipherSuite.DHE_DSS_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_EXPORT_WITH_DES40_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_RSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.ECDHE_ECDSA_WITH_RC4_128_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_3DES_EDE_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_DES_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_128_CBC_SHA | Rebex.Net.TlsCipherSuite.DH_anon_WITH_AES_256_CBC_SHA;
	}

	/// <summary>
	/// Has the same two signatures as lmbgo, so one class can implement both. rbate takes the same
	/// inputs as kpqlz plus a byte sequence and answers with a bool.
	/// </summary>
	internal interface iwdjj : System.IDisposable {
		bool rbate(mzjuv p0, oajhe p1, uqtlb<byte> p2, Rebex.Security.Cryptography.HashingAlgorithmId p3);
		uqtlb<byte> kpqlz(mzjuv p0, oajhe p1, Rebex.Security.Cryptography.HashingAlgorithmId p2);
	}

	/// <summary>
	/// The contract returned by homtl.ckges. It exposes state through getters, and criyj adds rhvbs
	/// items of the kind arxnp enumerates.
	/// </summary>
	internal interface jaoyx {
		int rffkp {
			get;
		}

		string clozu {
			get;
		}

		bizis wsagj {
			get;
		}

		epoyt libig {
			get;
		}

		bool tiqhm {
			get;
		}

		hxhju<object, object> loyzv {
			get;
		}

		System.Collections.Generic.IEnumerable<rhvbs> arxnp {
			get;
		}

		void criyj(rhvbs p0);
		void ubkhf(dqxmq p0, object p1);
		string fgqst();

		bool hyjwu {
			get;
		}

		bool ioxxe {
			get;
		}

		void nmpet();
		void eumqh(int p0, string p1, epoyt p2, bool p3, bizis p4, int p5, bhebc<omysy> p6);
		int uadyl();
		int syich();
	}

	internal interface jieyx : System.IDisposable {
		/// <summary>
		/// ughra appears elsewhere in this file inside System.Nullable, so it must be a value type.
		/// Each call here therefore receives a copy.
		/// </summary>
		vmysg wztpf(ughra p0, Rebex.Security.Cryptography.AsymmetricKeyAlgorithm p1);
		bool yiwba(ughra p0);
	}

	/// <summary>
	/// hhryj and fpzuy are the only settable members of this interface apart from acwzi. fpzuy
	/// holds Rebex.Net.TlsCipher values.
	/// </summary>
	internal interface jjtin {
		jndpj<qztrl> hhryj {
			get;
			set;
		}

		jndpj<Rebex.Net.TlsCipher> fpzuy {
			get;
			set;
		}

		gshqe<mstve> gmlno {
			get;
		}

		bool pauai {
			get;
		}

		string acwzi {
			get;
			set;
		}

		bool pncck();
		bool zlyrs();
	}

	internal interface kkuhe {
		/// <summary>
		/// All three members compare two values of the same type under a third argument. kgmdx
		/// works on the oqqar enum, and the other two work on yahxo with different third arguments.
		/// </summary>
		bool kgmdx(oqqar p0, oqqar p1, reztz p2);
		bool efuqm(yahxo p0, yahxo p1, reztz p2);
		bool ucusq(yahxo p0, yahxo p1, ujhha p2);
	}

	/// <summary>
	/// Values run 0, 1, 2, then jump to 4, 5 and 6. Casting 3 yields an unnamed value that
	/// Enum.IsDefined rejects.
	/// </summary>
	internal enum knhuv {
		gmifv,
		ljkdj,
		ssntw,
		uuurj = 4,
		xeuus,
		ajgst,
	}

	/// <summary>
	/// txskt and jgevc both turn a cclvv into the mzjuv that iwdjj and lmbgo take as their first
	/// argument.
	/// </summary>
	internal interface kpvff : System.IDisposable {
		mzjuv txskt(cclvv p0);
		mzjuv jgevc(cclvv p0);
		szyxm nbgsv(kfsiq p0);
	}

	/// <summary>
	/// Single-bit flags stored in a long. hvbgr is the empty set, and bits combine, so vaiae |
	/// digyq is 0x09.
	/// </summary>
	[System.Flags]
	internal enum ktnql : long {
		hvbgr = 0,
		vaiae = 1,
		ejpvp = 2,
		hckgj = 0x04,
		digyq = 0x08,
		xsktw = 0x10,
		ypphq = 0x20,
		noifk = 0x40,
		bento = 0x80,
		xinja = 0x0100,
		/// <summary>
		/// Sets the low 52 bits (2^52 - 1), which covers every named flag above. Masking with it
		/// clears the top 12 bits; for example, 0x7010000000000009 &amp; sycjk gives 0x09.
		/// </summary>
		sycjk = 0x000fffffffffffff,
	}

	/// <summary>
	/// Byte-sized values 0 to 2; ambmy is the default.
	/// </summary>
	internal enum ktsry : byte {
		ambmy = 0,
		feghc = 0x01,
		ncpqv = 0x02,
	}

	internal interface kwukq {
		uqtlb<byte> hnjqx(ujhha p0);
	}

	/// <summary>
	/// Joins dnozd and ogiiq with a lookup from Guid to mstve, the same type ogiiq.hqyms returns.
	/// </summary>
	internal interface lawsr : dnozd, ogiiq, System.IDisposable {
		hxhju<System.Guid, mstve> euycn {
			get;
		}
	}

	/// <summary>
	/// Not a flags enum. Values run 1 to 4, 6 to 11 and 14 to 16, so 0, 5, 12 and 13 have no name
	/// and default(lcubz) is unnamed.
	/// </summary>
	internal enum lcubz {
		gxrei = 1,
		ykzab,
		wcgru,
		bkywm,
		rzatd = 0x06,
		usjhf,
		pxpwb,
		rmrpd,
		fzmzj,
		kdwhg,
		cizsf = 0x0e,
		gxxbn,
		fasul,
	}

	/// <summary>
	/// Adds mijrs on top of ltufg. Listing hecfs again changes nothing, because ltufg already
	/// inherits it.
	/// </summary>
	internal interface lfxck : ltufg, hecfs, System.IDisposable {
		void mijrs(censb p0);
	}

	internal interface lmbgo : System.IDisposable {
		bool lzjmf(mzjuv p0, oajhe p1, uqtlb<byte> p2, Rebex.Security.Cryptography.HashingAlgorithmId p3);
		uqtlb<byte> pjqxg(mzjuv p0, oajhe p1, Rebex.Security.Cryptography.HashingAlgorithmId p2);
	}

	/// <summary>
	/// xnpyy takes a bcoto and hhayl returns one. qqopc accepts any cagwy, which includes phxgb.
	/// </summary>
	internal interface ltufg : hecfs, System.IDisposable {
		void xnpyy(bcoto p0);
		bcoto hhayl();
		void qqopc(cagwy p0);
	}

	/// <summary>
	/// Byte values 0x14 to 0x17, decimal 20 to 23, with no gaps; default(lzotg) is 0, which has no
	/// name.
	/// </summary>
	internal enum lzotg : byte {
		fnvil = 0x14,
		wqima = 0x15,
		ilkkp = 0x16,
		wesdb = 0x17,
	}

	/// <summary>
	/// Every lookup here is keyed by mrspz. jrapj returns a sequence of mrspz values that can be
	/// passed back into those lookups.
	/// </summary>
	internal interface mbzob : System.IDisposable {
		apslz lmgtj(mrspz p0);
		bool qungq(mrspz p0);
		tumlj ctgcr(mrspz p0);
		nrqmi hdwki(mrspz p0);
		oiqjw xmfoc(mrspz p0);
		uqtlb<mrspz> jrapj();
	}

	/// <summary>
	/// Stored as ushort. ttvlb is 0 and the default; the rest are consecutive from 0x1301 to
	/// 0x1305.
	/// </summary>
	internal enum mrspz : ushort {
		ttvlb = 0,
		mgqxi = 0x1301,
		hytiw = 0x1302,
		qnoij = 0x1303,
		demnq = 0x1304,
		rswbm = 0x1305,
	}

	internal interface ncyqu : System.IDisposable {
		/// <summary>
		/// p3 defaults to null. C# bakes default argument values into each call site at compile
		/// time, so changing this default only affects callers once they are recompiled.
		/// </summary>
		kydfq slsul(srnlu p0, xhptr p1, fvxmd p2, dhzhq p3 = null);
		kydfq zrqer(kydfq p0, fvxmd p1);
		kydfq vpxzg(kydfq p0, fvxmd p1);
		/// <summary>
		/// oyilz and fbdxi share one signature. p3 may be absent because ughra is wrapped in
		/// System.Nullable, and p4 is an mrspz.
		/// </summary>
		kydfq oyilz(kydfq p0, fvxmd p1, jndpj<ibhah> p2, System.Nullable<ughra> p3, mrspz p4);
		kydfq fbdxi(kydfq p0, fvxmd p1, jndpj<ibhah> p2, System.Nullable<ughra> p3, mrspz p4);
		kydfq nmwxf(kydfq p0, kydfq p1);
		kydfq nvace(kydfq p0);
		kydfq gueuz(kydfq p0);
		kydfq chnsy(kydfq p0);
		kydfq tifpn(kydfq p0);
		kydfq ptvtq(kydfq p0);
	}

	internal enum ndfky {
		tjxre,
		duvut,
		asfza,
		equtb,
	}

	/// <summary>
	/// bvder returns zero or more rvfvj for a ulgjz, while oitdd answers with a bool for the same
	/// kind of argument.
	/// </summary>
	internal interface ngetn {
		uqtlb<rvfvj> ghfmy {
			get;
		}

		System.Collections.Generic.IEnumerable<rvfvj> bvder(ulgjz p0);
		int amzoy();
		bool oitdd(ulgjz p0);
	}

	internal enum nulls {
		krhyd,
		xjjqw,
		uqnqz,
	}

	/// <summary>
	/// Extends mbzob, so its implementers also provide every mrspz-keyed lookup there.
	/// </summary>
	internal interface nxthq : mbzob, System.IDisposable {
		wesey shymf(mrspz p0, uluxe p1, kkycd p2);
		wesey zhrqz(mrspz p0, uluxe p1);
	}

	/// <summary>
	/// Byte values 0 to 2, then 11 to 16, then 20; every other byte value has no name.
	/// </summary>
	internal enum oenme : byte {
		plgoo,
		vomes,
		xjrnm,
		ztmok = 0x0b,
		cxpfo,
		vzboy,
		renzf,
		tggtq,
		hddtc,
		ztxyq = 20,
	}

	/// <summary>
	/// hqyms builds a single mstve, while pvuph takes a sequence of mstve together with bytes and a
	/// dhzhq and yields hehvw items.
	/// </summary>
	internal interface ogiiq : System.IDisposable {
		mstve hqyms(nvyot p0, kydfq p1, vvcla p2);
		System.Collections.Generic.IEnumerable<hehvw> pvuph(System.Collections.Generic.IEnumerable<mstve> p0, uqtlb<byte> p1, dhzhq p2);
	}

	/// <summary>
	/// ciksq maps an mrspz to a HashingAlgorithmId. That id can then be passed to shkpi or ruixd,
	/// giving an fvxmd or a Rebex HashingAlgorithm for the same choice.
	/// </summary>
	internal interface oporn : System.IDisposable {
		fvxmd ikpyl(mrspz p0);
		fvxmd shkpi(Rebex.Security.Cryptography.HashingAlgorithmId p0);
		bool gndxd(mrspz p0);
		Rebex.Security.Cryptography.HashingAlgorithm ruixd(Rebex.Security.Cryptography.HashingAlgorithmId p0);
		Rebex.Security.Cryptography.HashingAlgorithmId ciksq(mrspz p0);
	}

	/// <summary>
	/// Twenty members with implicit values 0 to 19. The enum has no Flags attribute, so members are
	/// not meant to be ORed together.
	/// </summary>
	internal enum oqqar {
		kdrrd,
		erxar,
		qggzb,
		uqhac,
		ruzuh,
		dvjln,
		regba,
		xfjzt,
		qvaps,
		jaqlj,
		aeeiu,
		pewja,
		jimna,
		mzeyd,
		oghgm,
		vukcy,
		cexcm,
		mzxgl,
		tjazk,
		ijmog,
	}

	/// <summary>
	/// nimql takes a byte array with a Rebex TlsSession, and eutzw returns a TlsSession for a byte
	/// array. Arrays compare by reference in .NET, so any pairing of the two calls by array must
	/// compare contents.
	/// </summary>
	internal interface oxxdp {
		void nimql(byte[] p0, Rebex.Net.TlsSession p1);
		Rebex.Net.TlsSession eutzw(byte[] p0);
	}

	/// <summary>
	/// A cagwy that also supplies a ulong from rxnrh, so it can be passed to ltufg.qqopc.
	/// </summary>
	internal interface phxgb : cagwy {
		ulong rxnrh();
	}

	/// <summary>
	/// Takes the same ughra value type as jieyx and returns an egits.
	/// </summary>
	internal interface pikzc : System.IDisposable {
		egits wfgwo(ughra p0);
	}
}
