using System;
using System.Security.Cryptography;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace przdo
{
	public class SignatureParameters
	{
		public HashingAlgorithmId HashAlgorithm
		{
			get
			{
				return this.hashAlgorithm;
			}
			set
			{
				this.hashAlgorithm = value;
				// Setting the main hash clears any MGF hash chosen earlier, so a later PSS resolve
				// falls back to using the main hash for MGF as well.
				this.MgfHashAlgorithm = HashingAlgorithmId.None;
			}
		}

		internal HashingAlgorithmId MgfHashAlgorithm
		{
			get
			{
				return this.mgfHashAlgorithm;
			}
			set
			{
				this.mgfHashAlgorithm = value;
			}
		}

		public SignatureFormat Format
		{
			get
			{
				return this.format;
			}
			set
			{
				this.format = value;
			}
		}

		public SignaturePaddingScheme PaddingScheme
		{
			get
			{
				return this.paddingScheme;
			}
			set
			{
				this.paddingScheme = value;
			}
		}

		public int? SaltLength
		{
			get
			{
				return this.saltLength;
			}
			set
			{
				this.saltLength = value;
			}
		}

		public bool UseDefaults
		{
			get
			{
				return this.useDefaults;
			}
			set
			{
				this.useDefaults = value;
			}
		}

		/// <summary>
		/// Whether the data given to the signer is hashed first (with HashAlgorithm) rather than
		/// being the hash already.
		/// </summary>
		public bool HashInput { get; set; }

		internal HashingAlgorithmId DefaultHashAlgorithm
		{
			get
			{
				return this.defaultHashAlgorithm;
			}
			set
			{
				this.defaultHashAlgorithm = value;
			}
		}

		/// <summary>
		/// Without an explicit hash, RSA falls back to SHA-1 through DefaultHashAlgorithm.
		/// </summary>
		public SignatureParameters()
		{
			this.UseDefaults = true;
			this.DefaultHashAlgorithm = HashingAlgorithmId.SHA1;
		}

		internal static SignatureParameters FromSignatureHashAlgorithm(SignatureHashAlgorithm hashAlgorithm, string paramName)
		{
			HashingAlgorithmId hashingAlgorithmId = jhege.lvamg(hashAlgorithm);
			if (hashingAlgorithmId == HashingAlgorithmId.None)
			{
				throw new ArgumentException(bg.ck(6355), paramName);
			}
			return new SignatureParameters
			{
				Format = SignatureFormat.Pkcs,
				HashAlgorithm = hashingAlgorithmId
			};
		}

		internal SignatureFormat GetFormat()
		{
			SignatureFormat signatureFormat = this.Format;
			// Unsigned subtraction folds both bounds into one test: only Pkcs and the two values
			// after it pass; anything below Pkcs wraps to a large number and fails.
			if ((uint)(signatureFormat - SignatureFormat.Pkcs) <= 2U)
			{
				return signatureFormat;
			}
			throw new InvalidOperationException(bg.ck(13212) + signatureFormat.ToString() + bg.ck(31974));
		}

		internal static void ValidatePssKeySize(SignatureParameters parameters, AsymmetricKeyAlgorithmId keyAlgorithm, int keySize, Func<string, Exception> createException)
		{
			if (keyAlgorithm != AsymmetricKeyAlgorithmId.RSA)
			{
				return;
			}
			if (parameters == null || parameters.PaddingScheme != SignaturePaddingScheme.Pss)
			{
				return;
			}
			HashingAlgorithmId hashingAlgorithmId = parameters.HashAlgorithm;
			// Same fallback Resolve uses, so the size check measures the hash that will actually
			// be used.
			if (hashingAlgorithmId == HashingAlgorithmId.None)
			{
				hashingAlgorithmId = parameters.DefaultHashAlgorithm;
			}
			int? hashSize = HashingAlgorithm.GetHashByteSize(hashingAlgorithmId);
			if (hashSize == null)
			{
				throw new CryptographicException(bg.ck(6355));
			}
			int saltLength;
			int? configuredSaltLength = parameters.SaltLength;
			if (configuredSaltLength != null)
			{
				// An explicit salt length, including zero, overrides the hash-size default.
				saltLength = configuredSaltLength.GetValueOrDefault();
			}
			else
			{
				saltLength = hashSize.Value;
			}
			// PSS needs the key's byte length to hold hash + salt + 2 bytes. Example: SHA-256 with
			// default salt 32 needs 32+32+2 = 66 bytes, so a 512-bit key (64 bytes) is rejected
			// while 1024 bits passes.
			if ((keySize + 7) / 8 < hashSize.Value + saltLength + 2)
			{
				throw createException.Invoke(bg.ck(13243) + jhege.bmuni(hashingAlgorithmId) + bg.ck(22393));
			}
		}

		/// <summary>
		/// Works out format, hash and padding for a key. A null parameters object gives the default
		/// format with the hash chosen by key algorithm and size.
		/// </summary>
		internal static void Resolve(SignatureParameters parameters, AsymmetricKeyAlgorithmId keyAlgorithm, int keySize, out SignatureFormat format, out HashingAlgorithmId hashAlgorithm, out rsjjs scheme)
		{
			// Starting value for the null-parameters case: RSA gets phvmj, other keys get a mode
			// outside the named values.
			hgueb paddingMode = ((keyAlgorithm == AsymmetricKeyAlgorithmId.RSA) ? hgueb.phvmj : ((hgueb)(-1)));
			HashingAlgorithmId hashingAlgorithmId = HashingAlgorithmId.None;
			HashingAlgorithmId mgfHashAlgorithm = HashingAlgorithmId.None;
			int? saltLength = null;
			if (parameters == null)
			{
				format = default(SignatureFormat);
			}
			else
			{
				format = parameters.GetFormat();
				hashingAlgorithmId = parameters.HashAlgorithm;
				saltLength = parameters.SaltLength;
				// Key-specific hash limits apply only when a hash was set explicitly; defaults
				// picked below are not checked here.
				if (hashingAlgorithmId != HashingAlgorithmId.None)
				{
					switch (keyAlgorithm)
					{
					case AsymmetricKeyAlgorithmId.DSA:
						if (hashingAlgorithmId != HashingAlgorithmId.SHA1)
						{
							throw new CryptographicException(bg.ck(12401));
						}
						break;
					case AsymmetricKeyAlgorithmId.EdDsa:
						if (hashingAlgorithmId != HashingAlgorithmId.SHA512)
						{
							throw new CryptographicException(bg.ck(12316));
						}
						break;
					}
				}
				if (keyAlgorithm == AsymmetricKeyAlgorithmId.RSA)
				{
					SignaturePaddingScheme paddingScheme = parameters.PaddingScheme;
					// None and Pkcs15 both mean PKCS#1 v1.5 padding; any value other than these
					// and Pss is rejected.
					if (paddingScheme != SignaturePaddingScheme.Default && paddingScheme != SignaturePaddingScheme.Pkcs1)
					{
						if (paddingScheme != SignaturePaddingScheme.Pss)
						{
							throw new CryptographicException(bg.ck(12335));
						}
						SignatureParameters.ValidatePssKeySize(parameters, AsymmetricKeyAlgorithmId.RSA, keySize, new Func<string, Exception>(delegate(string message)
						{
							return new CryptographicException(message);
						}));
						paddingMode = hgueb.mslzw;
						mgfHashAlgorithm = parameters.MgfHashAlgorithm;
					}
					else
					{
						paddingMode = hgueb.phvmj;
					}
				}
				else
				{
					// Non-RSA keys accept no padding scheme at all.
					if (parameters.PaddingScheme != SignaturePaddingScheme.Default)
					{
						throw new CryptographicException(bg.ck(13924));
					}
					paddingMode = hgueb.krpni;
				}
			}
			if (hashingAlgorithmId == HashingAlgorithmId.None)
			{
				// Only RSA with a parameters object uses DefaultHashAlgorithm; DSA, EdDSA or null
				// parameters get a hash derived from key algorithm and size.
				if (keyAlgorithm == AsymmetricKeyAlgorithmId.RSA && parameters != null)
				{
					hashingAlgorithmId = parameters.DefaultHashAlgorithm;
				}
				else
				{
					hashingAlgorithmId = jhege.fpiht(keyAlgorithm, keySize);
				}
			}
			hashAlgorithm = hashingAlgorithmId;
			SignatureHashAlgorithm signatureHashAlgorithm = jhege.tbuoh(hashingAlgorithmId);
			if (signatureHashAlgorithm == SignatureHashAlgorithm.Unsupported)
			{
				throw new CryptographicException(bg.ck(6355));
			}
			SignatureHashAlgorithm signatureHashAlgorithm2 = SignatureHashAlgorithm.Unsupported;
			if (paddingMode == hgueb.mslzw)
			{
				// With no separate MGF hash, PSS reuses the signature hash for MGF.
				if (mgfHashAlgorithm == HashingAlgorithmId.None)
				{
					signatureHashAlgorithm2 = signatureHashAlgorithm;
				}
				else
				{
					signatureHashAlgorithm2 = jhege.tbuoh(mgfHashAlgorithm);
					if (signatureHashAlgorithm2 == SignatureHashAlgorithm.Unsupported)
					{
						throw new CryptographicException(bg.ck(6355));
					}
				}
			}
			// When no salt length is given, PSS defaults to the hash size in bytes and every other
			// mode to 0.
			if (saltLength == null)
			{
				if (paddingMode == hgueb.mslzw)
				{
					saltLength = new int?(HashingAlgorithm.GetHashByteSize(hashingAlgorithmId).GetValueOrDefault());
				}
				else
				{
					saltLength = new int?(0);
				}
			}
			scheme = new rsjjs(signatureHashAlgorithm, signatureHashAlgorithm2, paddingMode, saltLength.Value);
		}

		private HashingAlgorithmId hashAlgorithm;
		private HashingAlgorithmId mgfHashAlgorithm;
		private SignatureFormat format;
		private SignaturePaddingScheme paddingScheme;
		private int? saltLength;
		private bool useDefaults;
		private HashingAlgorithmId defaultHashAlgorithm;
	}
}
