/*
 * Wraps platform ML-DSA and X25519 keys behind the library's key interfaces, and converts EC keys
 * between encoded forms and a fixed-layout key blob. ueazk adapts an MLDsa instance for signing,
 * verification and key export, and mhpty picks the ML-DSA parameter set by name and imports or
 * generates keys, wrapping each in ueazk. iejos does the same for X25519 through its nested
 * X25519Key, which derives shared secrets. irlln maps between related nmhqb values and writes and
 * reads blobs laid out as a 4-byte type, one size byte, three zero bytes, then fixed-size key
 * fields.
 */
using System;
using System.Collections.Generic;
using System.Security;
using System.Security.Cryptography;
using System.Runtime.CompilerServices;
using System.Runtime.Versioning;
using System.Security.Cryptography.X509Certificates;

using Rebex;
using Rebex.Security;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex.Security.Cryptography.Pkcs;

namespace sjqkt
{
	/// <summary>
	/// Adapts one MLDsa instance; it only signs and verifies whole messages and reports every other
	/// operation as unavailable.
	/// </summary>
	class ueazk
		: qihve, dlohm, agoap, nxdnv
	{
		private readonly string algorithmName;
		private readonly int publicKeySize;
		private readonly int signatureSize;
		private readonly MLDsa key;
		private readonly bool ownsKey;

		public string assen
		{
			get { return this.algorithmName; }
		}

		public AsymmetricKeyAlgorithmId iofjw
		{
			get { return AsymmetricKeyAlgorithmId.MLDsa; }
		}

		public int KeySize
		{
			// Reported in bits from the public key length, so KeySize follows the parameter set's
			// public key size rather than a security level.
			get { return this.publicKeySize * 8; }
		}

		public ueazk(MLDsa algorithm, bool ownsAlgorithm)
		{
			if (algorithm == null)
				throw new ArgumentNullException("algorithm");

			string name;
			// Only the three named parameter sets map to a name; any other algorithm is rejected
			// here, so algorithmName is always one of the three strings that mhpty.gehrd accepts.
			if (algorithm.Algorithm == MLDsaAlgorithm.MLDsa44)
				name = "mldsa44";
			else if (algorithm.Algorithm == MLDsaAlgorithm.MLDsa65)
				name = "mldsa65";
			else if (algorithm.Algorithm == MLDsaAlgorithm.MLDsa87)
				name = "mldsa87";
			else
				throw new CryptographicException("ML-DSA '" + algorithm.Algorithm.Name + "' is not supported.");

			this.algorithmName = name;
			this.publicKeySize = algorithm.Algorithm.PublicKeySizeInBytes;
			this.signatureSize = algorithm.Algorithm.SignatureSizeInBytes;
			this.key = algorithm;
			// When ownsAlgorithm is false, roobj leaves the MLDsa instance for the caller to
			// dispose.
			this.ownsKey = ownsAlgorithm;
		}

		public byte[] niqcp(byte[] data, fsqbl parameters)
		{
			// Only requests whose smnam is SignatureHashAlgorithm.Unsupported are accepted; any
			// named hash is rejected, and cezvi is passed as the second argument of SignData.
			if (parameters.smnam != SignatureHashAlgorithm.Unsupported)
				throw new CryptographicException("Hash algorithm not supported.");

			return this.key.SignData(data, parameters.cezvi);
		}

		public bool cphwg(byte[] data, byte[] signature, fsqbl parameters)
		{
			if (parameters.smnam != SignatureHashAlgorithm.Unsupported)
				throw new CryptographicException("Hash algorithm not supported.");

			// A signature of the wrong length yields false before VerifyData is reached; a length
			// mismatch never raises an exception.
			if (signature.Length != this.signatureSize)
				return false;

			return this.key.VerifyData(data, signature, parameters.cezvi);
		}

		public PublicKeyInfo hffbj()
		{
			byte[] publicKey = this.key.ExportMLDsaPublicKey();
			return new PublicKeyInfo(AlgorithmIdentifier.ydezr(this.algorithmName), publicKey);
		}

		public override PrivateKeyInfo xjikw(bool option)
		{
			try
			{
				// The first attempt exports both the seed and the expanded private key together
				// with the public key.
				return new PrivateKeyInfo(
					new sxuqi(
						this.algorithmName,
						this.key.ExportMLDsaPrivateSeed(),
						this.key.ExportMLDsaPrivateKey()
					),
					this.key.ExportMLDsaPublicKey(),
					AlgorithmIdentifier.ydezr(this.algorithmName)
				);
			}
			catch (CryptographicException)
			{
				// If any export in the try block raises a CryptographicException, the PKCS#8
				// encoding is parsed into a new PrivateKeyInfo instead, so seed and expanded key
				// are not exported separately on this path.
				byte[] encoded = this.key.ExportPkcs8PrivateKey();
				PrivateKeyInfo info = new PrivateKeyInfo();
				info.rujpq(encoded, null);
				return info;
			}
		}

		[SupportedOSPlatform("windows")]
		public override CspParameters xtczy()
		{
			// Only an MLDsaCng instance yields CSP parameters; any other implementation returns
			// null.
			MLDsaCng cng = this.key as MLDsaCng;
			if (cng == null)
				return null;
			return idiih.ygepq(cng.GetKey());
		}

		/// <summary>
		/// Always true, whatever the parameters, while nqxbf always returns false.
		/// </summary>
		public override bool wmsrr(fsqbl parameters, bool option)
		{
			return true;
		}

		public override byte[] gtnju(byte[] data, fsqbl parameters)
		{
			throw new NotSupportedException();
		}

		public override bool nqxbf(xuqgp parameters, bool option)
		{
			return false;
		}

		public override byte[] oqsfg(byte[] data, xuqgp parameters)
		{
			throw new NotSupportedException();
		}

		protected override void roobj(bool disposing)
		{
			// Disposes only on an explicit dispose call and only when this instance was given
			// ownership.
			if (!disposing || !this.ownsKey)
				return;

			this.key.Dispose();
		}
	}

	/// <summary>
	/// ML-DSA key factory bound to one parameter set; instances are created only by bltsj.
	/// </summary>
	class mhpty : ffafh
	{
		private readonly MLDsaAlgorithm algorithm;

		/// <summary>
		/// The name argument is not stored; only the algorithm is kept.
		/// </summary>
		private mhpty(string name, MLDsaAlgorithm algorithm)
		{
			this.algorithm = algorithm;
		}

		dlohm ffafh.aqyfu(PrivateKeyInfo privateKey)
		{
			bool isSeed;
			// twhyr reports whether the returned bytes are a seed or an expanded private key,
			// which chooses the matching import call.
			byte[] data = privateKey.twhyr(out isSeed);
			return new ueazk(
				isSeed ? MLDsa.ImportMLDsaPrivateSeed(this.algorithm, data) : MLDsa.ImportMLDsaPrivateKey(this.algorithm, data),
				true
			);
		}

		dlohm ffafh.smqyj(PublicKeyInfo publicKey)
		{
			return new ueazk(
				MLDsa.ImportMLDsaPublicKey(this.algorithm, publicKey.ToBytes()),
				true
			);
		}

		dlohm ffafh.feybj()
		{
			return new ueazk(MLDsa.GenerateKey(this.algorithm), true);
		}

		internal static bool gehrd(string name)
		{
			// The name must match one of the three exact strings and the platform must support
			// ML-DSA; either failing gives false.
			return (name == "mldsa44" || name == "mldsa65" || name == "mldsa87") &&
				MLDsa.IsSupported;
		}

		internal static ffafh bltsj(string name)
		{
			// Returns null instead of throwing, both when ML-DSA is unsupported and when the name
			// is unknown, so callers must check for null.
			if (!MLDsa.IsSupported)
				return null;

			switch (name)
			{
				case "mldsa44": return new mhpty(name, MLDsaAlgorithm.MLDsa44);
				case "mldsa65": return new mhpty(name, MLDsaAlgorithm.MLDsa65);
				case "mldsa87": return new mhpty(name, MLDsaAlgorithm.MLDsa87);
			}

			return null;
		}
	}

	class iejos : ffafh
	{
		dlohm ffafh.aqyfu(PrivateKeyInfo privateKey)
		{
			// The private key field is expected as a DER OCTET STRING: tag 0x04, length byte 32,
			// then 32 key bytes. For a 34-byte input, length is 32 and the check passes; any other
			// size or header is rejected.
			byte[] data = privateKey.qgnaa();
			int keySize = 32;
			int headerSize = 2;
			int length = data.Length - headerSize;
			if (length != keySize || data[0] != 0x04 || data[1] != keySize)
				throw new CryptographicException("Unexpected X25519 key size.");

			// The two header bytes are skipped, so only the 32 raw key bytes reach the import.
			return new X25519Key(X25519DiffieHellman.ImportPrivateKey(data.AsSpan(2, length)));
		}

		dlohm ffafh.smqyj(PublicKeyInfo publicKey)
		{
			return new X25519Key(X25519DiffieHellman.ImportPublicKey(publicKey.ToBytes()));
		}

		dlohm ffafh.feybj()
		{
			return new X25519Key(X25519DiffieHellman.GenerateKey());
		}

		internal static bool cgthi(string name)
		{
			// X25519 is refused outright when only FIPS algorithms are allowed, before the name is
			// checked.
			if (CryptoHelper.UseFipsAlgorithmsOnly)
				return false;

			// The name comparison is ordinal and case-sensitive.
			if (!name.Equals("ecdh-sha2-curve25519", StringComparison.Ordinal))
				return false;

			return X25519DiffieHellman.IsSupported;
		}

		internal static ffafh cptyu(string name)
		{
			// Returns null rather than throwing when cgthi rejects the name or the environment.
			if (!cgthi(name))
				return null;

			return new iejos();
		}

		private class X25519Key
			: dlohm, wqmzb, vbcna, agoap, IDisposable
		{
			private readonly X25519DiffieHellman key;

			public string assen
			{
				get { return "ecdh-sha2-curve25519"; }
			}

			public AsymmetricKeyAlgorithmId iofjw
			{
				get { return AsymmetricKeyAlgorithmId.ECDH; }
			}

			public int KeySize
			{
				// Fixed at 256 bits for every X25519 key.
				get { return 256; }
			}

			public byte[] nbmep(byte[] otherPublicKey)
			{
				byte[] secret;
				try
				{
					// The shared secret is always 32 bytes, so the output buffer has a fixed size.
					secret = new byte[32];
					this.key.DeriveRawSecretAgreement(otherPublicKey, secret);
				}
				catch (Exception ex)
				{
					ArgumentException argumentException = ex as ArgumentException;
					// An ArgumentException about otherPartyPublicKey becomes an invalid-public-key
					// error; every other failure is wrapped with the original as inner exception.
					if (argumentException != null && argumentException.ParamName == "otherPartyPublicKey")
						throw new CryptographicException("Public key is invalid.");

					throw new CryptographicException("Unable to derive shared secret.", ex);
				}

				if (wasat.jvxbu && wasat.kmxno)
				{
					// all-zero key => compromised public key
					byte bits = 0;
					// OR-ing all bytes leaves bits zero only when every byte of the secret is
					// zero; this check runs only when both wasat flags are set.
					for (int i = 0; i < secret.Length; i++)
						bits |= secret[i];
					if (bits == 0)
						throw new CryptographicException("Public key is invalid.");
				}

				return secret;
			}

			public byte[] xnceg()
			{
				return this.key.ExportPublicKey();
			}

			CspParameters agoap.xtczy()
			{
				return null;
			}

			PublicKeyInfo agoap.hffbj()
			{
				// The same algorithm identifier is built here and in xjikw, so public and private
				// exports agree.
				AlgorithmIdentifier algorithmId = AlgorithmIdentifier.qclqz("1.3.101.110", null);
				byte[] publicKey = this.key.ExportPublicKey();
				return new PublicKeyInfo(algorithmId, publicKey);
			}

			PrivateKeyInfo agoap.xjikw(bool option)
			{
				AlgorithmIdentifier algorithmId = AlgorithmIdentifier.qclqz("1.3.101.110", null);
				byte[] privateKey = this.key.ExportPrivateKey();
				byte[] publicKey = this.key.ExportPublicKey();

				// The raw private key is passed through vybre.jtqss before being placed in the
				// PrivateKeyInfo.
				privateKey = new vybre(privateKey).jtqss();

				return new PrivateKeyInfo(algorithmId, privateKey, publicKey, null);
			}

			public X25519Key(X25519DiffieHellman key)
			{
				this.key = key;
			}

			public void Dispose()
			{
				// Unlike ueazk, the wrapped key is always disposed, with no ownership flag.
				this.key.Dispose();
			}
		}
	}

	static class irlln
	{
		/// <summary>
		/// A full magic value found in this list skips the suffix check in the blob readers and
		/// uses the curve OIDs from getBrainpoolCurveOid.
		/// </summary>
		private static readonly List<nmhqb> genericTypes = new List<nmhqb>()
		{
			nmhqb.xnqsw,
			nmhqb.tflfp,
			nmhqb.kzivv,
			nmhqb.ueckk,
			nmhqb.jhsse,
			nmhqb.puuhc
		};

		private static readonly List<nmhqb> firstKindTypes = new List<nmhqb>()
		{
			nmhqb.jhsse,
			nmhqb.xpifb,
			nmhqb.xnqsw,
			nmhqb.tflfp
		};

		private static readonly List<nmhqb> secondKindTypes = new List<nmhqb>()
		{
			nmhqb.puuhc,
			nmhqb.attqa,
			nmhqb.kzivv,
			nmhqb.ueckk
		};

		/// <summary>
		/// These three maps and otherKindTypes are filled once in the static constructor and only
		/// read afterwards; a value missing from a map makes the lookup throw KeyNotFoundException.
		/// </summary>
		private static Dictionary<nmhqb, nmhqb> secondaryTypeMap;

		private static Dictionary<nmhqb, nmhqb> tertiaryTypeMap;

		private static Dictionary<nmhqb, nmhqb> primaryTypeMap;

		private static Dictionary<nmhqb, nmhqb> otherKindTypes;

		private static Func<Exception> createBlobDataException = delegate { return new System.Security.Cryptography.CryptographicException("Unexpected EC key blob data."); };

		static irlln()
		{
			// Pairs each first-kind value with its second-kind counterpart in both directions, for
			// example jhsse with puuhc and xpifb with attqa; uxelj maps to itself.
			otherKindTypes = new Dictionary<nmhqb, nmhqb>()
			{
				{ nmhqb.uxelj, nmhqb.uxelj },

				{ nmhqb.jhsse, nmhqb.puuhc },
				{ nmhqb.puuhc, nmhqb.jhsse },

				{ nmhqb.tflfp, nmhqb.ueckk },
				{ nmhqb.xnqsw, nmhqb.kzivv },
				{ nmhqb.ueckk, nmhqb.tflfp },
				{ nmhqb.kzivv, nmhqb.xnqsw },

				{ nmhqb.attqa, nmhqb.xpifb },
				{ nmhqb.xpifb, nmhqb.attqa }
			};

			// Collapses tflfp and xnqsw onto jhsse and ueckk and kzivv onto puuhc; attqa, xpifb
			// and uxelj stay unchanged.
			primaryTypeMap = new Dictionary<nmhqb, nmhqb>()
			{
				{ nmhqb.uxelj, nmhqb.uxelj },

				{ nmhqb.jhsse, nmhqb.jhsse },
				{ nmhqb.puuhc, nmhqb.puuhc },

				{ nmhqb.tflfp, nmhqb.jhsse },
				{ nmhqb.xnqsw, nmhqb.jhsse },
				{ nmhqb.ueckk, nmhqb.puuhc },
				{ nmhqb.kzivv, nmhqb.puuhc },

				{ nmhqb.attqa, nmhqb.attqa },
				{ nmhqb.xpifb, nmhqb.xpifb }
			};

			secondaryTypeMap = new Dictionary<nmhqb, nmhqb>()
			{
				{ nmhqb.uxelj, nmhqb.uxelj },

				{ nmhqb.jhsse, nmhqb.xnqsw },
				{ nmhqb.puuhc, nmhqb.kzivv },

				{ nmhqb.tflfp, nmhqb.xnqsw },
				{ nmhqb.xnqsw, nmhqb.xnqsw },
				{ nmhqb.ueckk, nmhqb.kzivv },
				{ nmhqb.kzivv, nmhqb.kzivv },

				{ nmhqb.attqa, nmhqb.attqa },
				{ nmhqb.xpifb, nmhqb.xpifb }
			};

			tertiaryTypeMap = new Dictionary<nmhqb, nmhqb>()
			{
				{ nmhqb.uxelj, nmhqb.uxelj },

				{ nmhqb.jhsse, nmhqb.tflfp },
				{ nmhqb.puuhc, nmhqb.ueckk },

				{ nmhqb.tflfp, nmhqb.tflfp },
				{ nmhqb.xnqsw, nmhqb.tflfp },
				{ nmhqb.ueckk, nmhqb.ueckk },
				{ nmhqb.kzivv, nmhqb.ueckk },

				{ nmhqb.attqa, nmhqb.attqa },
				{ nmhqb.xpifb, nmhqb.xpifb }
			};
		}

		public static nmhqb tztmk(this nmhqb type)
		{
			return irlln.otherKindTypes[type];
		}

		public static nmhqb xvvtb(this nmhqb type)
		{
			return irlln.primaryTypeMap[type];
		}

		public static bool dnshr(this nmhqb type)
		{
			return firstKindTypes.Contains(type);
		}

		public static bool jrntb(this nmhqb type)
		{
			return secondKindTypes.Contains(type);
		}

		public static nmhqb cptjb(this nmhqb type)
		{
			return irlln.secondaryTypeMap[type];
		}

		public static nmhqb xlece(this nmhqb type)
		{
			return irlln.tertiaryTypeMap[type];
		}

		public static byte[] rvqjx(byte[] privateKey, byte[] publicKey, nmhqb type, int size)
		{
			// The private key is normalized through vybre.hjdvp before its length is checked
			// against size.
			privateKey = vybre.hjdvp(privateKey).rwuxe;
			byte[] zeros = new byte[size];
			byte[] pub = publicKey;

			if (pub == null)
				pub = zeros;
			else if (pub.Length != size)
				throw new CryptographicException("Unsupported public key size.");

			if (privateKey.Length != size)
				throw new CryptographicException("Unsupported private key size.");

			wrmcd writer = new wrmcd();
			writer.obwpw((int)type);
			writer.twqqk((byte)privateKey.Length);
			writer.twqqk(0);
			writer.twqqk(0);
			writer.twqqk(0);
			// Field order is public, a zero-filled field of size bytes, then private; for size 32
			// that gives 8 + 96 = 104 bytes.
			writer.qxqjr(pub);
			writer.qxqjr(zeros);
			writer.qxqjr(privateKey);

			return writer.azvrk();
		}

		public static void ldnlf(byte[] blob, out byte[] privateKey, out byte[] publicKey)
		{
			wrmcd reader = new wrmcd(blob);
			nmhqb type;
			// Only the xnqsw and kzivv type values are accepted; any other value reaches the
			// unsupported-blob exception.
			type = (nmhqb)reader.hmsmy();
			switch (type)
			{
				case nmhqb.xnqsw:
				case nmhqb.kzivv:
					int size;
					size = reader.klxnw();
					reader.wdfof(3);
					int expectedLength;
					// Header of 8 bytes plus three size-byte fields; for size 48 the blob must be
					// exactly 152 bytes.
					expectedLength = 8 + size * 3;
					if (blob.Length != expectedLength)
						throw new CryptographicException("Unexpected EC key blob length.");

					publicKey = new byte[size];
					reader.ffbqt(publicKey, 0, size);
					// The middle field, which rvqjx writes as zeros, is consumed with htqiz and
					// the blob-data exception factory.
					reader.htqiz(size, irlln.createBlobDataException);
					privateKey = new byte[size];
					reader.ffbqt(privateKey, 0, size);
					privateKey = new vybre(privateKey).jtqss();
					return;
			}

			throw new CryptographicException("Unsupported EC private key blob.");
		}

		public static byte[] xxmqa(byte[] encodedKey, nmhqb type, int size)
		{
			osoxs key = new osoxs();
			tqetm.uclmk(key, encodedKey);
			byte[] privateKey = key.ofnva.rwuxe;
			int length = privateKey.Length;

			// The suffix is computed before the size check, so a length other than 32, 48 or 66
			// fails in getMagicSuffix with an invalid-size error for non-generic types.
			byte suffix = irlln.isGenericType(type) ? (byte)0 : irlln.getMagicSuffix(length, true);
			if (length != size)
				throw new CryptographicException("Unsupported EC key size.");

			byte[] publicKey = null;
			if (key.hrveu != null)
			{
				publicKey = key.hrveu.ozdab;
				if (publicKey.Length == 0)
					throw new CryptographicException("Invalid EC public key.");
				if (publicKey[0] != 0x04)
					throw new CryptographicException("Unsupported EC key.");
				// The public key must be 0x04 followed by two coordinates of the private key's
				// length; for a 32-byte private key that is 65 bytes.
				if (publicKey.Length != privateKey.Length * 2 + 1)
					throw new CryptographicException("Unexpected EC public key size.");
			}

			wrmcd writer = new wrmcd();
			writer.obwpw((int)type | suffix);
			writer.twqqk((byte)privateKey.Length);
			writer.twqqk(0);
			writer.twqqk(0);
			writer.twqqk(0);
			if (publicKey != null)
				writer.cnfeg(publicKey, 1, publicKey.Length - 1);
			else
				writer.silpg(0, size * 2);
			writer.qxqjr(privateKey);

			return writer.azvrk();
		}

		public static byte[] wxwyb(byte[] blob)
		{
			wrmcd reader = new wrmcd(blob);
			int magic = reader.hmsmy();

			// The low 8 bits hold the suffix and the rest the base type, so the base is compared
			// with the suffix masked off.
			nmhqb baseType = (nmhqb)(int)((long)magic & 0xffffff00);
			int size = reader.klxnw();
			reader.wdfof(3);

			string curveOid;
			if (!irlln.isGenericType((nmhqb)magic))
			{
				if (baseType != nmhqb.xpifb && baseType != nmhqb.attqa)
					throw new CryptographicException("Unsupported EC private key blob.");

				// A private-key suffix is one higher than the public one; size 48 gives digit 3 +
				// 1 = 4, stored as byte 52.
				byte suffix = irlln.getMagicSuffix(size, true);
				if ((magic & 0xff) != suffix)
					throw new CryptographicException("Unsupported EC private key blob.");

				curveOid = irlln.getNistCurveOid(size);
			}
			else
			{
				curveOid = irlln.getBrainpoolCurveOid(size);
			}

			// The public key is rebuilt as 0x04 followed by the stored coordinates, which reverses
			// what xxmqa strips.
			byte[] publicKey = new byte[1 + size * 2];
			publicKey[0] = 0x04;
			reader.ffbqt(publicKey, 1, size * 2);

			byte[] privateKey = new byte[size];
			reader.ffbqt(privateKey, 0, size);

			// Any bytes left after the private key field make the blob invalid.
			if (reader.xbwrm != reader.gojwk)
				throw new CryptographicException("Unexpected EC private key blob data.");

			return tvsde.kbwbn(new osoxs(privateKey, publicKey, curveOid));
		}

		private static string getBrainpoolCurveOid(int size)
		{
			string oid;
			// Only 32, 48 and 64 have an OID here, while getNistCurveOid accepts 66 instead of 64.
			switch (size)
			{
				case 32:
					oid = "1.3.36.3.3.2.8.1.1.7";
					break;
				case 48:
					oid = "1.3.36.3.3.2.8.1.1.11";
					break;
				case 64:
					oid = "1.3.36.3.3.2.8.1.1.13";
					break;
				default:
					throw new CryptographicException("Invalid EC key size.");
			}
			return oid;
		}

		private static string getNistCurveOid(int size)
		{
			string oid;
			switch (size)
			{
				case 32:
					oid = "1.2.840.10045.3.1.7";
					break;
				case 48:
					oid = "1.3.132.0.34";
					break;
				case 66:
					oid = "1.3.132.0.35";
					break;
				default:
					throw new CryptographicException("Invalid EC key size.");
			}
			return oid;
		}

		public static byte[] lkufa(byte[] key, nmhqb type, int size, bool raw)
		{
			byte suffix;
			int length;

			if (raw)
			{
				// In raw mode the key is taken as is, the suffix is always 0, and a zero field of
				// size bytes follows the key.
				length = key.Length;
				suffix = 0;
			}
			else
			{
				// In encoded mode the length comes from zouad.ciwxz, and the suffix is the public
				// one unless the type is generic.
				length = zouad.ciwxz(key);
				suffix = irlln.isGenericType(type) ? (byte)0 : irlln.getMagicSuffix(length, false);
			}
			if (length != size)
				throw new CryptographicException("Unsupported EC key size.");

			wrmcd writer = new wrmcd();
			writer.obwpw((int)type | suffix);
			writer.twqqk((byte)length);
			writer.twqqk(0);
			writer.twqqk(0);
			writer.twqqk(0);
			if (raw)
			{
				writer.qxqjr(key);
				byte[] zeros = new byte[size];
				writer.qxqjr(zeros);
			}
			else
			{
				// Writes every byte after the first, matching the 0x04 prefix that zbivz adds back
				// when reading.
				writer.cnfeg(key, 1, key.Length - 1);
			}

			key = writer.azvrk();

			return key;
		}

		public static byte[] zbivz(byte[] blob, bool raw)
		{
			wrmcd reader = new wrmcd(blob);
			int magic = reader.hmsmy();
			int size = reader.klxnw();
			reader.wdfof(3);

			if (!irlln.isGenericType((nmhqb)magic))
			{
				// Non-generic blobs must have base type xpifb or attqa and the public-key suffix
				// for their size byte.
				nmhqb baseType = (nmhqb)(int)((long)magic & 0xffffff00);
				if (baseType != nmhqb.xpifb && baseType != nmhqb.attqa)
					throw new CryptographicException("Unsupported EC public key blob.");
				byte suffix = irlln.getMagicSuffix(size, false);
				if ((magic & 0xff) != suffix)
					throw new CryptographicException("Unsupported EC public key blob.");
			}

			byte[] key;
			if (raw)
			{
				key = new byte[size];
				reader.ffbqt(key, 0, size);
				// Raw blobs carry a trailing field of size bytes, which lkufa writes as zeros;
				// htqiz consumes it here.
				reader.htqiz(size, irlln.createBlobDataException);
			}
			else
			{
				key = new byte[1 + size * 2];
				key[0] = 0x04;
				reader.ffbqt(key, 1, size * 2);
			}

			if (reader.xbwrm != reader.gojwk)
			{
				throw new CryptographicException("Unexpected EC public key blob data.");
			}

			return key;
		}

		public static bool xrjwb(byte[] blob)
		{
			wrmcd reader = new wrmcd(blob);

			// Only the first four bytes are read; the rest of the blob is not checked.
			return irlln.isGenericType((nmhqb)reader.hmsmy());
		}


		private static bool isGenericType(nmhqb type)
		{
			return irlln.genericTypes.Contains(type);
		}

		private static byte getMagicSuffix(int size, bool isPrivate)
		{
			int digit;
			switch (size)
			{
				case 32:
					digit = 1;
					break;
				case 48:
					digit = 3;
					break;
				case 66:
					digit = 5;
					break;
				default:
					throw new CryptographicException("Invalid EC key size.");
			}
			if (isPrivate)
			{
				digit++;
			}
			// Adding 48 turns the digit into its ASCII character code: size 32 public gives 49,
			// size 66 private gives 54.
			return (byte)(digit + 48);
		}
	}
}
