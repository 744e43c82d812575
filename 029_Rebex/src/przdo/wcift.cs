using System;
using System.Collections.Generic;
using Rebex.Security.Cryptography;

namespace przdo
{
	/// <summary>
	/// Represents a named key exchange algorithm.
	/// </summary>
	/// <remarks>
	/// This class designates a specific key exchange algorithm and allows to ensure its availability or serve as a safeguard against possible future security vulnerabilities.
	/// </remarks>
	public sealed class wcift : IEquatable<wcift>
	{
		/// <summary>
		/// Null means support has not been detected yet. It is filled in lazily by pdeso, and bhsmc
		/// overwrites it.
		/// </summary>
		bool? isSupported;
		private string algorithmName;
		private bool checkSupport;
		private ealom algorithmMask;

		/// <summary>
		/// Initializes a new instance of the <see cref="przdo.wcift"/> class.
		/// </summary>
		/// <param name="name">The name of the key exchange algorithm.</param>
		/// <param name="autoDetectRequirements">Determines if you want the client to check for the availability of the key exchange algorithm.</param>
		/// <remarks>
		/// Key exchange algorithms differ in their available hashing bit ratings. If you pass
		/// <see langword="false" /> in <paramref name="autoDetectRequirements"/>, it is your responsibility to ensure that the internal Rebex .NET algorithm
		/// can calculate with a specified hash.
		/// </remarks>
		public wcift(string name, bool autoDetectRequirements = true)
			: this(name, xhsyu.fzkag(name), autoDetectRequirements)
		{
		}

		/// <summary>
		/// A zero mask is rejected, so every instance refers to an algorithm known to ealom. The
		/// public constructor gets its mask from the name, so an unrecognised name fails here.
		/// </summary>
		internal wcift(string name, ealom algortihmMask, bool autoDetectRequirements = true)
		{
			if (algortihmMask == 0)
			{
				throw new ArgumentException("must be a known algorithm");
			}

			this.vtdlc = name;
			this.mmask = algortihmMask;
			this.qshqm = autoDetectRequirements;

			// Detection is deferred until the first read of pdeso, so building the static entries
			// performs no cryptographic checks.
			this.isSupported = null;
		}

		/// <summary>
		/// Gets a value indicating whether the client supports the key exchange algorithm.
		/// </summary>
		/// <value>
		/// <see langword="true"/> if the client supports the key exchange algorithm; otherwise, <see langword="false"/>.
		/// </value>
		public bool pdeso
		{
			get
			{
				// The first result, true or false, is kept for the lifetime of the instance. Only
				// bhsmc can change it afterwards.
				if (this.isSupported.HasValue)
				{
					return this.isSupported.Value;
				}

				this.isSupported = this.DetectSupport();
				return this.isSupported.Value;
			}
		}

		/// <summary>
		/// Gets the name of the key exchange algorithm.
		/// </summary>
		/// <value>The name of the key exchange algorithm.</value>
		public string vtdlc
		{
			get { return this.algorithmName; }
			private set { this.algorithmName = value; }
		}

		/// <summary>
		/// Gets a value indicating whether the client checks the support for the key exchange algorithm.
		/// </summary>
		/// <value><see langword="true" /> if the client checks the support for the key exchange algorithm; otherwise, <see langword="false" />.</value>
		public bool qshqm
		{
			get { return this.checkSupport; }
			private set { this.checkSupport = value; }
		}

		internal ealom mmask
		{
			get { return this.algorithmMask; }
			private set { this.algorithmMask = value; }
		}

		/// <summary>
		/// A Curve25519-SHA256 key exchange algorithm.
		/// </summary>
		public static wcift ddnwk
		{
			get { return przdo.wcift.curve25519Sha256; }
		}

		/// <summary>
		/// A DH-Group-14-SHA1 key exchange algorithm.
		/// </summary>
		public static wcift wucap
		{
			get { return przdo.wcift.dhGroup14Sha1; }
		}

		/// <summary>
		/// A DH-Group-16-SHA512 key exchange algorithm.
		/// </summary>
		public static wcift bdgeu
		{
			get { return przdo.wcift.dhGroup16Sha512; }
		}

		/// <summary>
		/// A DH-Group-1-SHA1 key exchange algorithm.
		/// </summary>
		public static wcift uvatd
		{
			get { return przdo.wcift.dhGroup1Sha1; }
		}

		internal static wcift gkqcw
		{
			get { return przdo.wcift.dhGroup14Sha256; }
		}

		/// <summary>
		/// A SM-SM2-SM3 key exchange algorithm.
		/// </summary>
		public static wcift bwlel
		{
			get { return przdo.wcift.sm2Sm3; }
		}

		/// <summary>
		/// A SNTRUP761X25519-SHA512 key exchange algorithm.
		/// </summary>
		public static wcift xrfcs
		{
			get { return przdo.wcift.sntrup761X25519Sha512; }
		}

		/// <summary>
		/// A MLKEM768X25519-SHA256 key exchange algorithm.
		/// </summary>
		public static wcift gixuw
		{
			get { return przdo.wcift.mlKem768X25519Sha256; }
		}

		internal static wcift iwbco
		{
			get { return przdo.wcift.mlKem768X25519Sha256Oqs; }
		}

		internal static wcift pxfwg
		{
			get { return przdo.wcift.sntrup761X25519Sha512Oqs; }
		}

		/// <summary>
		/// A  ECDH-NIST-P256-SHA256 key exchange algorithm.
		/// </summary>
		public static wcift mlegu
		{
			get { return przdo.wcift.ecdhNistP256Sha256; }
		}

		/// <summary>
		/// A  ECDH-NIST-P384-SHA384 key exchange algorithm.
		/// </summary>
		public static wcift estzn
		{
			get { return przdo.wcift.ecdhNistP384Sha384; }
		}

		/// <summary>
		/// A  ECDH-NIST-P521-SHA512 key exchange algorithm.
		/// </summary>
		public static wcift jvrxo
		{
			get { return przdo.wcift.ecdhNistP521Sha512; }
		}
		/// <summary>
		/// Determines if the current instance is semantically equal to the instance passed
		/// as an argument.
		/// </summary>
		/// <param name="other">The object to compare with the current object.</param>
		/// <returns><see langword="true"/> if the objects represents the same key exchange algorithm.</returns>
		public bool Equals(wcift other)
		{
			if ((object)other == null)
			{
				return false;
			}

			// Equality uses only the name, compared case-insensitively, and the check flag. The
			// mask is ignored, so two instances with names such as "dh-group-14-sha1" and
			// "DH-Group-14-SHA1" are equal.
			if (object.ReferenceEquals(this, other))
			{
				return true;
			}

			if (string.Equals(this.vtdlc, other.vtdlc, StringComparison.OrdinalIgnoreCase) &&
				this.qshqm == other.qshqm)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Determines if the current instance is semantically equal to the instance passed
		/// as an argument.
		/// </summary>
		/// <param name="obj">The object to compare with the current object.</param>
		/// <returns><see langword="true"/> if the objects represents the same key exchange algorithm.</returns>
		public override bool Equals(object obj)
		{
			if ((object)obj == null)
			{
				return false;
			}

			if (object.ReferenceEquals(this, obj))
			{
				return true;
			}

			// The class is sealed, so this type test only rejects objects that are not wcift.
			if (obj.GetType() != this.GetType())
			{
				return false;
			}

			return this.Equals((wcift)obj);
		}

		/// <summary>
		/// Serves as a hash function for the <see cref="przdo.wcift"/> object.
		/// </summary>
		/// <returns>A hash code for the current <see cref="przdo.wcift"/> object that is suitable for use in hashing algorithms and data structures such as a hash table.</returns>
		public override int GetHashCode()
		{
			// This hash must stay consistent with Equals. It uses the same case-insensitive
			// comparer on the name and the same check flag, and ignores the mask. The
			// multiplication may overflow and wrap, which is harmless for a hash.
			unchecked
			{
				return (StringComparer.OrdinalIgnoreCase.GetHashCode(this.vtdlc) * 397) ^
					   (this.qshqm.GetHashCode());
			}
		}

		/// <summary>
		/// Returns a string that represents the current object.
		/// </summary>
		/// <returns>A string that represents the current object.</returns>
		public override string ToString()
		{
			return roihn.ozcij("{{Name: {0}, CheckSupport: {1}}}", this.vtdlc, this.qshqm);
		}

		/// <summary>
		/// This passes the mask rather than the name on, together with the check flag.
		/// </summary>
		internal rshqa tthop()
		{
			return new rshqa(this.mmask, this.qshqm);
		}

		/// <summary>
		/// Returns true as soon as any one of these seven entries is supported. Later entries are
		/// not probed once an earlier one succeeds. SM2, SNTRUP761, ML-KEM and DH-Group-14-SHA256
		/// are not considered here.
		/// </summary>
		internal static bool vkzvp()
		{
			if (przdo.wcift.dhGroup1Sha1.pdeso)
			{
				return true;
			}

			if (przdo.wcift.curve25519Sha256.pdeso)
			{
				return true;
			}

			if (przdo.wcift.dhGroup14Sha1.pdeso)
			{
				return true;
			}

			if (przdo.wcift.dhGroup16Sha512.pdeso)
			{
				return true;
			}

			if (przdo.wcift.ecdhNistP256Sha256.pdeso)
			{
				return true;
			}

			if (przdo.wcift.ecdhNistP384Sha384.pdeso)
			{
				return true;
			}

			if (przdo.wcift.ecdhNistP521Sha512.pdeso)
			{
				return true;
			}

			return false;
		}

		/// <summary>
		/// Re-runs detection and replaces any cached result, including an earlier false.
		/// </summary>
		internal void bhsmc()
		{
			this.isSupported = this.DetectSupport();
		}

		/// <summary>
		/// This is an iterator, so ylppd and all detection run only when enumeration starts, and
		/// again on every new enumeration. Supported entries are yielded in this fixed order.
		/// </summary>
		internal static IEnumerable<wcift> mtgaw()
		{
			przdo.wcift.ylppd();

			if (przdo.wcift.dhGroup1Sha1.pdeso)
			{
				yield return przdo.wcift.dhGroup1Sha1;
			}

			if (przdo.wcift.curve25519Sha256.pdeso)
			{
				yield return przdo.wcift.curve25519Sha256;
			}

			if (przdo.wcift.dhGroup14Sha1.pdeso)
			{
				yield return przdo.wcift.dhGroup14Sha1;
			}

			if (przdo.wcift.dhGroup16Sha512.pdeso)
			{
				yield return przdo.wcift.dhGroup16Sha512;
			}

			if (przdo.wcift.dhGroup14Sha256.pdeso)
			{
				yield return przdo.wcift.dhGroup14Sha256;
			}

			if (przdo.wcift.ecdhNistP256Sha256.pdeso)
			{
				yield return przdo.wcift.ecdhNistP256Sha256;
			}

			if (przdo.wcift.ecdhNistP384Sha384.pdeso)
			{
				yield return przdo.wcift.ecdhNistP384Sha384;
			}

			if (przdo.wcift.ecdhNistP521Sha512.pdeso)
			{
				yield return przdo.wcift.ecdhNistP521Sha512;
			}

			if (przdo.wcift.sm2Sm3.pdeso)
			{
				yield return przdo.wcift.sm2Sm3;
			}

			if (przdo.wcift.sntrup761X25519Sha512.pdeso)
			{
				yield return przdo.wcift.sntrup761X25519Sha512;
			}

			if (przdo.wcift.mlKem768X25519Sha256.pdeso)
			{
				yield return przdo.wcift.mlKem768X25519Sha256;
			}

			if (przdo.wcift.mlKem768X25519Sha256Oqs.pdeso)
			{
				yield return przdo.wcift.mlKem768X25519Sha256Oqs;
			}

			if (przdo.wcift.sntrup761X25519Sha512Oqs.pdeso)
			{
				yield return przdo.wcift.sntrup761X25519Sha512Oqs;
			}
		}

		/// <summary>
		/// Retries detection only for entries whose cached result is false. Entries already known
		/// to be supported keep their cached value. Reading pdeso first also fills the cache for
		/// entries not yet checked, so an entry that is false on its first read is detected twice.
		/// </summary>
		internal static void ylppd()
		{

			if (!przdo.wcift.dhGroup1Sha1.pdeso)
			{
				przdo.wcift.dhGroup1Sha1.bhsmc();
			}

			if (!przdo.wcift.curve25519Sha256.pdeso)
			{
				przdo.wcift.curve25519Sha256.bhsmc();
			}

			if (!przdo.wcift.dhGroup14Sha1.pdeso)
			{
				przdo.wcift.dhGroup14Sha1.bhsmc();
			}

			if (!przdo.wcift.dhGroup16Sha512.pdeso)
			{
				przdo.wcift.dhGroup16Sha512.bhsmc();
			}

			if (!przdo.wcift.dhGroup14Sha256.pdeso)
			{
				przdo.wcift.dhGroup14Sha256.bhsmc();
			}

			if (!przdo.wcift.ecdhNistP256Sha256.pdeso)
			{
				przdo.wcift.ecdhNistP256Sha256.bhsmc();
			}

			if (!przdo.wcift.ecdhNistP384Sha384.pdeso)
			{
				przdo.wcift.ecdhNistP384Sha384.bhsmc();
			}

			if (!przdo.wcift.ecdhNistP521Sha512.pdeso)
			{
				przdo.wcift.ecdhNistP521Sha512.bhsmc();
			}

			if (!przdo.wcift.sm2Sm3.pdeso)
			{
				przdo.wcift.sm2Sm3.bhsmc();
			}

			if (!przdo.wcift.sntrup761X25519Sha512.pdeso)
			{
				przdo.wcift.sntrup761X25519Sha512.bhsmc();
			}

			if (!przdo.wcift.mlKem768X25519Sha256.pdeso)
			{
				przdo.wcift.mlKem768X25519Sha256.bhsmc();
			}

			if (!przdo.wcift.mlKem768X25519Sha256Oqs.pdeso)
			{
				przdo.wcift.mlKem768X25519Sha256Oqs.bhsmc();
			}

			if (!przdo.wcift.sntrup761X25519Sha512Oqs.pdeso)
			{
				przdo.wcift.sntrup761X25519Sha512Oqs.bhsmc();
			}
		}

		bool DetectSupport()
		{
			try
			{

				switch (this.mmask)
				{
					// These mask cases need a DH key of the given size (2048 up to 8192 bits), and
					// also require ovcec.gzozw. Both must be true, and the size check runs only
					// when gzozw is true.
					case ealom.ourof:
						return ovcec.gzozw && ltfaq.iuydv(AsymmetricKeyAlgorithmId.DH, null, 2048);
					case ealom.afvln:
						return ovcec.gzozw && ltfaq.iuydv(AsymmetricKeyAlgorithmId.DH, null, 3072);
					case ealom.iirey:
						return ovcec.gzozw && ltfaq.iuydv(AsymmetricKeyAlgorithmId.DH, null, 4096);
					case ealom.wsojk:
						return ovcec.gzozw && ltfaq.iuydv(AsymmetricKeyAlgorithmId.DH, null, 6144);
					case ealom.vogbz:
						return ovcec.gzozw && ltfaq.iuydv(AsymmetricKeyAlgorithmId.DH, null, 8192);

					case ealom.Curve25519Sha256:
						return yiing.eiiun(gmdab.tkkxh, ttpmd.fjrgq);
					case ealom.DhGroup14Sha1:
						return yiing.eiiun(gmdab.tkkxh, ttpmd.njvef);
					case ealom.DhGroup16Sha512:
						return yiing.eiiun(gmdab.tkkxh, ttpmd.yettl);
					case ealom.DhGroup1Sha1:
						return yiing.eiiun(gmdab.tkkxh, ttpmd.xieyu);
					// This entry always reports unsupported, so mtgaw only yields it if a value
					// was cached some other way.
					case ealom.DhGroup14Sha256:
						return false;

					case ealom.EcdhNistP256Sha256:
						return yiing.eiiun(gmdab.tkkxh, ttpmd.odpbc);
					case ealom.EcdhNistP384Sha384:
						return yiing.eiiun(gmdab.tkkxh, ttpmd.zvblv);
					case ealom.EcdhNistP521Sha512:
						return yiing.eiiun(gmdab.tkkxh, ttpmd.xuyij);
				}

				return false;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Static fields are initialised in textual order before first use. Every accessor property
		/// and helper reads these shared instances, so their cached support state is global to the
		/// process.
		/// </summary>
		private static przdo.wcift curve25519Sha256 = new przdo.wcift("Curve25519-SHA256", ealom.Curve25519Sha256);
		private static przdo.wcift dhGroup14Sha1 = new przdo.wcift("DH-Group-14-SHA1", ealom.DhGroup14Sha1);
		private static przdo.wcift dhGroup16Sha512 = new przdo.wcift("DH-Group-16-SHA512", ealom.DhGroup16Sha512);
		private static przdo.wcift ecdhNistP256Sha256 = new przdo.wcift("ECDH-NIST-P256-SHA256", ealom.EcdhNistP256Sha256);
		private static przdo.wcift ecdhNistP384Sha384 = new przdo.wcift("ECDH-NIST-P384-SHA384", ealom.EcdhNistP384Sha384);
		private static przdo.wcift ecdhNistP521Sha512 = new przdo.wcift("ECDH-NIST-P521-SHA512", ealom.EcdhNistP521Sha512);
		private static przdo.wcift dhGroup1Sha1 = new przdo.wcift("DH-Group-1-SHA1", ealom.DhGroup1Sha1);
		private static przdo.wcift dhGroup14Sha256 = new przdo.wcift("DH-Group-14-SHA256", ealom.DhGroup14Sha256);
		/// <summary>
		/// The names given here are what Equals and GetHashCode compare, so renaming an entry
		/// changes its identity.
		/// </summary>
		private static przdo.wcift sm2Sm3 = new przdo.wcift("Sm2-SM2-SM3", ealom.Sm2Sm3);
		private static przdo.wcift sntrup761X25519Sha512 = new przdo.wcift("SNTRUP761X25519-SHA512", ealom.Sntrup761X25519Sha512);
		private static przdo.wcift mlKem768X25519Sha256 = new przdo.wcift("MLKEM768X25519-SHA256", ealom.MlKem768X25519Sha256);
		private static przdo.wcift mlKem768X25519Sha256Oqs = new przdo.wcift("MLKEM768X25519-SHA256@openquantumsafe.org", ealom.MlKem768X25519Sha256Oqs);
		private static przdo.wcift sntrup761X25519Sha512Oqs = new przdo.wcift("SNTRUP761X25519-SHA512@openquantumsafe.org", ealom.Sntrup761X25519Sha512Oqs);
	}
}
