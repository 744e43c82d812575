/*
 * Holds options for asymmetric encryption padding: the scheme, the OAEP hash and its MGF hash, a
 * label, a flag and a fallback hash. New instances use Pkcs1 padding, a true flag and a SHA1
 * fallback. The static nubdj method turns these options into a qounf padding descriptor. The
 * static qsrzg method checks a message length against the OAEP limit. The Unknown hash value means
 * "fall back": an Unknown OAEP hash falls back to xyodd, and an Unknown MGF hash falls back to the
 * resolved OAEP hash.
 */
using System;
using System.Security.Cryptography;

namespace uvvnq
{
	public class micdm
	{
		private Rebex.Security.Cryptography.EncryptionPaddingScheme paddingScheme;

		private Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm;

		private Rebex.Security.Cryptography.HashingAlgorithmId mgfHashAlgorithm;

		private byte[] label;

		private bool flag;

		private Rebex.Security.Cryptography.HashingAlgorithmId defaultHashAlgorithm;

		public Rebex.Security.Cryptography.EncryptionPaddingScheme jguuo
		{
			get
			{
				return paddingScheme;
			}
			set
			{
				paddingScheme = value;
			}
		}

		public Rebex.Security.Cryptography.HashingAlgorithmId vwjde
		{
			get
			{
				return hashAlgorithm;
			}
			set
			{
				hashAlgorithm = value;
				// Setting the main hash clears any MGF hash chosen earlier, so a different MGF
				// hash has to be set after this one.
				icurp = Rebex.Security.Cryptography.HashingAlgorithmId.Unknown;
			}
		}

		internal Rebex.Security.Cryptography.HashingAlgorithmId icurp
		{
			get
			{
				return mgfHashAlgorithm;
			}
			set
			{
				mgfHashAlgorithm = value;
			}
		}

		public byte[] ycjod
		{
			get
			{
				return label;
			}
			set
			{
				label = value;
			}
		}

		public bool hzbuc
		{
			get
			{
				return flag;
			}
			set
			{
				flag = value;
			}
		}

		internal Rebex.Security.Cryptography.HashingAlgorithmId xyodd
		{
			get
			{
				return defaultHashAlgorithm;
			}
			set
			{
				defaultHashAlgorithm = value;
			}
		}

		public micdm()
		{
			jguuo = Rebex.Security.Cryptography.EncryptionPaddingScheme.Pkcs1;
			hzbuc = true;
			xyodd = Rebex.Security.Cryptography.HashingAlgorithmId.SHA1;
		}

		/// <summary>
		/// Does nothing when no length p3 is given, when the algorithm is not RSA, or when the
		/// options are null or not OAEP. p4 creates the exception, so the caller chooses its type.
		/// </summary>
		internal static void qsrzg(micdm p0, Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId p1, int p2, int? p3, Func<string, Exception> p4)
		{
			if (!p3.HasValue)
			{
				return;
			}
			if (p1 != Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA)
			{
				return;
			}
			if (p0 != null && p0.jguuo == Rebex.Security.Cryptography.EncryptionPaddingScheme.Oaep)
			{
				Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithmId = p0.vwjde;
				if (hashAlgorithmId == Rebex.Security.Cryptography.HashingAlgorithmId.Unknown)
				{
					hashAlgorithmId = p0.xyodd;
				}
				int? hashLength = iretr.stvux(hashAlgorithmId);
				if (!hashLength.HasValue)
				{
					throw new CryptographicException(ap.bk(4463));
				}
				// The OAEP limit is the key byte length minus twice the hash length minus 2. For
				// example, a 2048-bit key with SHA-1 (20 bytes) gives 256 - 40 - 2 = 214.
				int maxLength = (p2 + 7) / 8 - 2 * hashLength.Value - 2;
				if (p3.Value > maxLength)
				{
					throw p4(ap.bk(45) + qrqwq.myyms(hashAlgorithmId) + ap.bk(23820));
				}
			}
		}

		/// <summary>
		/// Null options, Default or Pkcs1 all give qounf.ilgiy. OAEP is allowed only for RSA, and
		/// any other scheme throws InvalidOperationException.
		/// </summary>
		internal static void nubdj(micdm p0, Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId p1, int p2, int? p3, out qounf p4)
		{
			if (p0 == null)
			{
				p4 = qounf.ilgiy;
				return;
			}
			Rebex.Security.Cryptography.EncryptionPaddingScheme jguuo = p0.jguuo;
			switch (jguuo)
			{
			default:
				throw new InvalidOperationException(ap.bk(937) + jguuo.ToString() + ap.bk(29930));
			case Rebex.Security.Cryptography.EncryptionPaddingScheme.Default:
			case Rebex.Security.Cryptography.EncryptionPaddingScheme.Pkcs1:
				p4 = qounf.ilgiy;
				return;
			case Rebex.Security.Cryptography.EncryptionPaddingScheme.Oaep:
			{
				if (p1 != Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.RSA)
				{
					throw new CryptographicException(ap.bk(1003));
				}
				Rebex.Security.Cryptography.HashingAlgorithmId hashingAlgorithmId = p0.vwjde;
				// The fallback hash is used without the aaybs lookup; only explicitly set hashes
				// are checked that way.
				if (hashingAlgorithmId == Rebex.Security.Cryptography.HashingAlgorithmId.Unknown)
				{
					hashingAlgorithmId = p0.xyodd;
				}
				else if (qrqwq.aaybs(hashingAlgorithmId) == null)
				{
					throw new CryptographicException(ap.bk(4463));
				}
				Rebex.Security.Cryptography.HashingAlgorithmId mgfHashingAlgorithmId = p0.icurp;
				if (mgfHashingAlgorithmId == Rebex.Security.Cryptography.HashingAlgorithmId.Unknown)
				{
					mgfHashingAlgorithmId = hashingAlgorithmId;
				}
				else if (qrqwq.aaybs(mgfHashingAlgorithmId) == null)
				{
					throw new CryptographicException(ap.bk(4463));
				}
				// Runs the length check here so that an oversized message fails with a
				// CryptographicException.
				qsrzg(p0, p1, p2, p3, delegate(string message)
				{
					return new CryptographicException(message);
				});
				// Combines owdoy.zpaes, the two resolved hashes and the label into the OAEP
				// descriptor.
				p4 = new qounf(owdoy.zpaes, hashingAlgorithmId, mgfHashingAlgorithmId, p0.ycjod);
				break;
			}
			}
		}
	}
}
