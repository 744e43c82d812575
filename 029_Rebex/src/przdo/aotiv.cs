/*
 * Holds a fixed set of twenty shared signature-scheme instances. Each instance pairs a name string
 * with two optional codes, ssh2Type and winCngType. The constructor stores the name and codes,
 * then Initialize turns the codes into three flags: platform support, hash support and SHA-1 use.
 * The static constructor builds every instance once, and rygpl can later rerun Initialize on each
 * of them. svxru exposes only the instances whose platform flag is set. Equality and hashing use
 * only the name, compared ordinally and ignoring case.
 */
using System;
using System.Collections.Generic;
using Rebex.Security.Cryptography;
using static gp;

namespace przdo
{
	public sealed class aotiv : IEquatable<aotiv>
	{
		/// <summary>
		/// These twenty instances are created in the static constructor and also listed by name in
		/// svxru and rygpl, so a new one must be added in all three places.
		/// </summary>
		static readonly aotiv rsaPkcs1Sha256;

		static readonly aotiv rsaPkcs1Sha384;

		static readonly aotiv rsaPkcs1Sha512;

		static readonly aotiv ecdsaSecp256r1Sha256;

		static readonly aotiv ecdsaSecp384r1Sha384;

		static readonly aotiv ecdsaSecp521r1Sha512;

		static readonly aotiv rsaPssRsaeSha256;

		static readonly aotiv rsaPssRsaeSha384;

		static readonly aotiv rsaPssRsaeSha512;

		static readonly aotiv rsaPssPssSha256;

		static readonly aotiv rsaPssPssSha384;

		static readonly aotiv rsaPssPssSha512;

		static readonly aotiv rsaPkcs1Sha1;

		static readonly aotiv ed25519;

		static readonly aotiv ed448;

		static readonly aotiv ecdsaSha1;

		static readonly aotiv dsaSha1;

		static readonly aotiv ecdsaBrainpoolP256r1Sha256;

		static readonly aotiv ecdsaBrainpoolP384r1Sha384;

		static readonly aotiv ecdsaBrainpoolP512r1Sha512;

		/// <summary>
		/// These properties hand out the shared instances themselves, so callers can compare them
		/// by reference or by Equals.
		/// </summary>
		internal static aotiv ndfgr => ed448;

		internal static aotiv islds => rsaPssPssSha256;

		internal static aotiv atruj => rsaPssPssSha384;

		internal static aotiv zlvxx => rsaPssPssSha512;

		public static aotiv ewzrr => rsaPkcs1Sha1;

		public static aotiv fxajq => ecdsaSha1;

		public static aotiv gtohv => dsaSha1;

		/// <summary>
		/// The name given to the constructor; Equals, GetHashCode and ToString are all based on it.
		/// </summary>
		public string mlaoa
		{
			get;
			private set;
		}

		/// <summary>
		/// Result of IsPlatformSupported; svxru yields an instance only when this is true.
		/// </summary>
		public bool ftjui
		{
			get;
			private set;
		}

		/// <summary>
		/// Result of IsSignatureHashSupported, which is false whenever the ssh2Type code reports
		/// ufeas.
		/// </summary>
		public bool lstye
		{
			get;
			private set;
		}

		/// <summary>
		/// Result of UsesSha1, which checks the high byte of the ssh2Type code.
		/// </summary>
		internal bool vpsyf
		{
			get;
			private set;
		}

		internal krgyz<xdidz> dhpbd
		{
			get;
			private set;
		}

		internal krgyz<kerml> zmlqc
		{
			get;
			private set;
		}

		public static aotiv mzrzd => rsaPkcs1Sha256;

		public static aotiv ubzmv => rsaPkcs1Sha384;

		public static aotiv vyzzs => rsaPkcs1Sha512;

		public static aotiv lhalv => ecdsaSecp256r1Sha256;

		public static aotiv yfguk => ecdsaSecp384r1Sha384;

		public static aotiv crzdg => ecdsaSecp521r1Sha512;

		public static aotiv sflee => ecdsaBrainpoolP256r1Sha256;

		public static aotiv mtuxl => ecdsaBrainpoolP384r1Sha384;

		public static aotiv ovtkl => ecdsaBrainpoolP512r1Sha512;

		public static aotiv tdikp => rsaPssRsaeSha256;

		public static aotiv wahdl => rsaPssRsaeSha384;

		public static aotiv zakxy => rsaPssRsaeSha512;

		public static aotiv cjmjo => ed25519;

		/// <summary>
		/// Derives both codes from the name alone, so a name that neither lookup recognises ends in
		/// the ArgumentException below.
		/// </summary>
		public aotiv(string algorithm) : this(algorithm, nskcv.lnusa(algorithm), xhsyu.hpgth(algorithm))
		{
		}

		internal aotiv(string algorithm, krgyz<kerml> ssh2Type, krgyz<xdidz> winCngType)
		{
			// At least one of the two codes must be usable, because an instance with neither could
			// not be supported by either check.
			if (ssh2Type.ufeas && winCngType.ufeas)
			{
				throw new ArgumentException(he(63548));
			}
			// The fields must be set before Initialize runs, because every flag is computed from
			// zmlqc and dhpbd.
			this.mlaoa = algorithm;
			this.zmlqc = ssh2Type;
			this.dhpbd = winCngType;
			Initialize();
		}

		/// <summary>
		/// The flags have private setters, so rerunning Initialize here is the only way to refresh
		/// them after construction.
		/// </summary>
		internal void tkyec()
		{
			Initialize();
		}

		public bool Equals(aotiv other)
		{
			if ((object)other == null)
			{
				return false;
			}
			if ((object)this == other)
			{
				return true;
			}
			// Two separately built instances with the same name in different case count as equal,
			// for example a public constructor call that matches a shared instance's name.
			return string.Equals(mlaoa, other.mlaoa, StringComparison.OrdinalIgnoreCase);
		}

		public override bool Equals(object obj)
		{
			if (obj == null)
			{
				return false;
			}
			if ((object)this == obj)
			{
				return true;
			}
			// This is an exact runtime type check; since the class is sealed, it only rejects
			// objects of other classes.
			if (obj.GetType() != GetType())
			{
				return false;
			}
			return Equals((aotiv)obj);
		}

		public override int GetHashCode()
		{
			// A null name hashes to 0. Otherwise the ordinal case-insensitive comparer keeps the
			// hash consistent with Equals.
			if (mlaoa == null)
			{
				return 0;
			}
			return StringComparer.OrdinalIgnoreCase.GetHashCode(mlaoa);
		}

		public override string ToString()
		{
			return roihn.ihwnc(he(64958), mlaoa);
		}

		internal static IEnumerable<aotiv> svxru()
		{
			aotiv[] all =
			{
				rsaPkcs1Sha256,
				rsaPkcs1Sha384,
				rsaPkcs1Sha512,
				ecdsaSecp256r1Sha256,
				ecdsaSecp384r1Sha384,
				ecdsaSecp521r1Sha512,
				ecdsaBrainpoolP256r1Sha256,
				ecdsaBrainpoolP384r1Sha384,
				ecdsaBrainpoolP512r1Sha512,
				rsaPssRsaeSha256,
				rsaPssRsaeSha384,
				rsaPssRsaeSha512,
				rsaPssPssSha256,
				rsaPssPssSha384,
				rsaPssPssSha512,
				rsaPkcs1Sha1,
				ed25519,
				ed448,
				ecdsaSha1,
				dsaSha1,
			};
			// Filters lazily, so ftjui is read when the sequence is enumerated and not when svxru
			// is called.
			foreach (aotiv algorithm in all)
			{
				if (algorithm.ftjui)
				{
					yield return algorithm;
				}
			}
		}

		internal bool ongla()
		{
			krgyz<xdidz> winCngType = dhpbd;
			if (winCngType.ufeas)
			{
				return false;
			}
			// For example, winCng code 0x081B returns true while 0x0808 returns false. The
			// inclusive range matches only the three instances built with 0x081A, 0x081B and
			// 0x081C.
			ushort code = (ushort)winCngType.zqxrh();
			return code >= 0x081A && code <= 0x081C;
		}

		/// <summary>
		/// Initialization.
		/// </summary>
		void Initialize()
		{
			// None of the three checks reads another's flag; each depends only on the stored codes
			// and the platform queries.
			bool platformSupported = IsPlatformSupported();
			this.ftjui = platformSupported;
			lstye = IsSignatureHashSupported();
			vpsyf = UsesSha1();
		}

		bool UsesSha1()
		{
			krgyz<kerml> ssh2Type = zmlqc;
			// For example, 0x0201 & 0xFF00 gives 0x0200, so the result is true, while 0x0401 gives
			// 0x0400, so it is false. A code that fails wopni counts as not using SHA-1.
			if (ssh2Type.wopni)
			{
				ssh2Type = zmlqc;
				return ((ushort)ssh2Type.zqxrh() & 0xFF00) == 0x0200;
			}
			return false;
		}

		bool IsSignatureHashSupported()
		{
			krgyz<kerml> ssh2Type = zmlqc;
			if (ssh2Type.ufeas)
			{
				return false;
			}
			// All three hash lookups run before the switch, even for the cases that return a
			// constant.
			bool sha256Supported = kudfu.seidc(HashingAlgorithmId.SHA256);
			bool sha384Supported = kudfu.seidc(HashingAlgorithmId.SHA384);
			bool sha512Supported = kudfu.seidc(HashingAlgorithmId.SHA512);
			switch (zmlqc.zqxrh())
			{
				case kerml.prjho:
				case kerml.jncaf:
				case kerml.hsqdb:
					return true;
				case kerml.iefcx:
				case kerml.gqkvj:
					return sha256Supported;
				case kerml.gsilt:
				case kerml.ezuhu:
					return sha384Supported;
				case kerml.twkuc:
				case kerml.srapp:
				case kerml.hcegr:
					return sha512Supported;
				case kerml.yqrfh:
					return false;
				default:
					return false;
			}
		}

		bool IsPlatformSupported()
		{
			krgyz<xdidz> winCngType = dhpbd;
			if (winCngType.ufeas)
			{
				return false;
			}
			// Some codes are always supported and some never are. The rest depend on a platform
			// query keyed by an asymmetric algorithm id (5 or 7) and a per-case string.
			switch (dhpbd.zqxrh())
			{
				case xdidz.wlfgt:
				case xdidz.iimbo:
				case xdidz.cpvux:
				case xdidz.mflin:
				case xdidz.sriuo:
				case xdidz.aafwc:
				case xdidz.bynjw:
				case xdidz.ggfcd:
					return true;
				case xdidz.qlfeh:
					return ltfaq.iuydv((AsymmetricKeyAlgorithmId)5, he(3079), 0);
				case xdidz.zvzsm:
					return ltfaq.iuydv((AsymmetricKeyAlgorithmId)5, he(3091), 0);
				case xdidz.cvwkv:
					return ltfaq.iuydv((AsymmetricKeyAlgorithmId)5, he(3168), 0);
				case xdidz.mnujc:
					return ltfaq.iuydv((AsymmetricKeyAlgorithmId)5, he(54646), 0);
				case xdidz.nrskh:
					return ltfaq.iuydv((AsymmetricKeyAlgorithmId)5, he(54595), 0);
				case xdidz.kwyyu:
					return ltfaq.iuydv((AsymmetricKeyAlgorithmId)5, he(51881), 0);
				case xdidz.xbozv:
					return ltfaq.iuydv((AsymmetricKeyAlgorithmId)7, he(15039), 0);
				case xdidz.skvan:
				case xdidz.wbdxa:
				case xdidz.qsfot:
				case xdidz.bkjmq:
				case xdidz.spnis:
					return false;
				default:
					return false;
			}
		}

		/// <summary>
		/// The flags are computed against the platform state at type initialisation; rygpl
		/// recomputes them later.
		/// </summary>
		static aotiv()
		{
			rsaPkcs1Sha256 = new aotiv(he(64807), (krgyz<kerml>)(kerml)0x0401, (krgyz<xdidz>)(xdidz)0x0401);
			rsaPkcs1Sha384 = new aotiv(he(64816), (krgyz<kerml>)(kerml)0x0501, (krgyz<xdidz>)(xdidz)0x0501);
			rsaPkcs1Sha512 = new aotiv(he(64769), (krgyz<kerml>)(kerml)0x0601, (krgyz<xdidz>)(xdidz)0x0601);
			ecdsaSecp256r1Sha256 = new aotiv(he(64786), (krgyz<kerml>)(kerml)0x0403, (krgyz<xdidz>)(xdidz)0x0403);
			ecdsaSecp384r1Sha384 = new aotiv(he(64889), (krgyz<kerml>)(kerml)0x0503, (krgyz<xdidz>)(xdidz)0x0503);
			ecdsaSecp521r1Sha512 = new aotiv(he(64832), (krgyz<kerml>)(kerml)0x0603, (krgyz<xdidz>)(xdidz)0x0603);
			rsaPssRsaeSha256 = new aotiv(he(62127), krgyz<kerml>.snfsr, (krgyz<xdidz>)(xdidz)0x0804);
			rsaPssRsaeSha384 = new aotiv(he(62139), krgyz<kerml>.snfsr, (krgyz<xdidz>)(xdidz)0x0805);
			rsaPssRsaeSha512 = new aotiv(he(62087), krgyz<kerml>.snfsr, (krgyz<xdidz>)(xdidz)0x0806);
			rsaPssPssSha256 = new aotiv(he(62099), krgyz<kerml>.snfsr, (krgyz<xdidz>)(xdidz)0x0809);
			rsaPssPssSha384 = new aotiv(he(62206), krgyz<kerml>.snfsr, (krgyz<xdidz>)(xdidz)0x080A);
			rsaPssPssSha512 = new aotiv(he(62153), krgyz<kerml>.snfsr, (krgyz<xdidz>)(xdidz)0x080B);
			rsaPkcs1Sha1 = new aotiv(he(62164), (krgyz<kerml>)(kerml)0x0201, (krgyz<xdidz>)(xdidz)0x0201);
			ed25519 = new aotiv(he(61995), (krgyz<kerml>)(kerml)0x0807, (krgyz<xdidz>)(xdidz)0x0807);
			ed448 = new aotiv(he(61987), krgyz<kerml>.snfsr, (krgyz<xdidz>)(xdidz)0x0808);
			ecdsaSha1 = new aotiv(he(62009), (krgyz<kerml>)(kerml)0x0203, (krgyz<xdidz>)(xdidz)0x0203);
			// This instance has no usable winCng code, so IsPlatformSupported returns false for it
			// and svxru never yields it.
			dsaSha1 = new aotiv(he(61964), (krgyz<kerml>)(kerml)0x0202, krgyz<xdidz>.snfsr);
			ecdsaBrainpoolP256r1Sha256 = new aotiv(he(61957), krgyz<kerml>.snfsr, (krgyz<xdidz>)(xdidz)0x081A);
			ecdsaBrainpoolP384r1Sha384 = new aotiv(he(62055), krgyz<kerml>.snfsr, (krgyz<xdidz>)(xdidz)0x081B);
			ecdsaBrainpoolP512r1Sha512 = new aotiv(he(62017), krgyz<kerml>.snfsr, (krgyz<xdidz>)(xdidz)0x081C);
		}

		/// <summary>
		/// Calls tkyec on the same twenty instances that svxru lists, so that ftjui, lstye and
		/// vpsyf reflect the current platform state.
		/// </summary>
		internal static void rygpl()
		{
			rsaPkcs1Sha256.tkyec();
			rsaPkcs1Sha384.tkyec();
			rsaPkcs1Sha512.tkyec();
			ecdsaSecp256r1Sha256.tkyec();
			ecdsaSecp384r1Sha384.tkyec();
			ecdsaSecp521r1Sha512.tkyec();
			ecdsaBrainpoolP256r1Sha256.tkyec();
			ecdsaBrainpoolP384r1Sha384.tkyec();
			ecdsaBrainpoolP512r1Sha512.tkyec();
			rsaPssRsaeSha256.tkyec();
			rsaPssRsaeSha384.tkyec();
			rsaPssRsaeSha512.tkyec();
			rsaPssPssSha256.tkyec();
			rsaPssPssSha384.tkyec();
			rsaPssPssSha512.tkyec();
			rsaPkcs1Sha1.tkyec();
			ed25519.tkyec();
			ed448.tkyec();
			ecdsaSha1.tkyec();
			dsaSha1.tkyec();
		}
	}
}
