using Rebex.Security.Cryptography;
using System;
using System.Security.Cryptography;

namespace teyva
{
	/// <summary>
	/// Represents RSA encryption options used in structures with constrols over Windows CryptoAPI or Rebex internal RSA methods.
	/// </summary>
	public class psnkm
	{
		private EncryptionPaddingScheme paddingScheme;

		private HashingAlgorithmId hashAlgorithm;

		private HashingAlgorithmId maskAlgorithm;

		private byte[] optionalMessage;

		private bool useBlinding;

		private HashingAlgorithmId defaultHashAlgorithm;

		/// <summary>
		/// Gets or sets encryption padding scheme.
		/// </summary>
		/// <returns>
		/// Encryption padding scheme.
		/// </returns>
		/// <value>
		/// Default value is <see cref="F:Rebex.Security.Cryptography.EncryptionPaddingScheme.Pkcs1" />.
		/// </value>
		public EncryptionPaddingScheme lujiu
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

		/// <summary>
		/// Gets or sets the algorithm used for masking the OAEP value. Used when <see cref="P:Rebex.Security.Cryptography.RsaEncryptionOptions.DigestAlgorithm" />  is not set.
		/// </summary>
		/// <returns>Masking algorithm for OAEP padding.</returns>
		/// <value>
		/// The default value is <see cref="F:Rebex.Security.Cryptography.HashingAlgorithmId.SHA1" />. The valid values are: <see cref="F:Rebex.Security.Cryptography.HashingAlgorithmId.MD5" />, <see cref="F:Rebex.Security.Cryptography.HashingAlgorithmId.SHA1" />, <see cref="F:Rebex.Security.Cryptography.HashingAlgorithmId.SHA256" />, <see cref="F:Rebex.Security.Cryptography.HashingAlgorithmId.SHA384" />, <see cref="F:Rebex.Security.Cryptography.HashingAlgorithmId.SHA512" />, <see cref="F:Rebex.Security.Cryptography.HashingAlgorithmId.RMD160" />.
		/// </value>
		public HashingAlgorithmId icpln
		{
			get
			{
				return hashAlgorithm;
			}
			set
			{
				hashAlgorithm = value;
				// Setting the hash resets the mask algorithm to 0, so the mask falls back to the
				// new hash unless it is set again afterward.
				ztver = (HashingAlgorithmId)0;
			}
		}

		internal HashingAlgorithmId ztver
		{
			get
			{
				return maskAlgorithm;
			}
			set
			{
				maskAlgorithm = value;
			}
		}

		/// <summary>
		/// Gets or sets the optional message for PKCS1v2 OAEP padding.
		/// </summary>
		/// <returns>
		/// Optional message.
		/// </returns>
		public byte[] usndb
		{
			get
			{
				return optionalMessage;
			}
			set
			{
				optionalMessage = value;
			}
		}

		/// <summary>
		/// Gets or sets information whether the RSA encryption will use key blinding.
		/// </summary>
		/// <returns>
		/// <b>true</b> if the RSA encryption and decryption use key blinding; otherwise, <b>false</b>.
		/// </returns>
		/// <value>
		/// The default value is <b>true</b>.
		/// </value>
		/// <remarks>Blinding prevents timing attacks. Failing to use it may introduce a security risk.</remarks>
		public bool aynvg
		{
			get
			{
				return useBlinding;
			}
			set
			{
				useBlinding = value;
			}
		}

		internal HashingAlgorithmId wfayh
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

		/// <summary>
		/// Initializes a new instance of the <see cref="T:Rebex.Security.Cryptography.RsaEncryptionOptions" /> class.
		/// </summary>
		public psnkm()
		{
			lujiu = EncryptionPaddingScheme.Pkcs1;
			aynvg = true;
			wfayh = HashingAlgorithmId.SHA1;
		}

		internal static void vbpqg(psnkm options, AsymmetricKeyAlgorithmId algorithm, int keySize, int? dataLength, Func<string, Exception> createException)
		{
			// The length check is skipped when no data length is known, when the algorithm is not
			// RSA, when there are no options, or when the padding is not OAEP.
			if (!dataLength.HasValue)
			{
				return;
			}
			if (algorithm != AsymmetricKeyAlgorithmId.RSA)
			{
				return;
			}
			if (options == null)
			{
				return;
			}
			if (options.lujiu != EncryptionPaddingScheme.Oaep)
			{
				return;
			}
			HashingAlgorithmId a = options.icpln;
			// A hash of 0 means unset, and wfayh (SHA-1 by default) is used instead.
			if (a == (HashingAlgorithmId)0)
			{
				a = options.wfayh;
			}
			int? num = twvux.nlwxl(a);
			if (!num.HasValue)
			{
				throw new CryptographicException(aw.bq(4435));
			}
			// This is the OAEP maximum message length: key bytes minus twice the hash length minus
			// 2. For example, a 2048-bit key with SHA-1 (20 bytes) allows 256 - 40 - 2 = 214
			// bytes.
			int value = (keySize + 7) / 8 - 2 * num.Value - 2;
			if (dataLength.Value > value)
			{
				throw createException(aw.bq(525) + vpfzj.jnfts(a) + aw.bq(23716));
			}
		}

		internal static void veggf(psnkm options, AsymmetricKeyAlgorithmId algorithm, int keySize, int? dataLength, out wnczv padding)
		{
			if (options == null)
			{
				padding = wnczv.omuac;
				return;
			}
			EncryptionPaddingScheme encryptionPaddingScheme = options.lujiu;
			EncryptionPaddingScheme encryptionPaddingScheme2 = encryptionPaddingScheme;
			// Both an unset scheme (0) and Pkcs1 select PKCS#1 padding, and so do null options.
			if (encryptionPaddingScheme2 == default(EncryptionPaddingScheme) || encryptionPaddingScheme2 == EncryptionPaddingScheme.Pkcs1)
			{
				padding = wnczv.omuac;
				return;
			}
			if (encryptionPaddingScheme != EncryptionPaddingScheme.Oaep)
			{
				throw new InvalidOperationException(aw.bq(649) + encryptionPaddingScheme.ToString() + aw.bq(29958));
			}
			if (algorithm != AsymmetricKeyAlgorithmId.RSA)
			{
				throw new CryptographicException(aw.bq(719));
			}
			HashingAlgorithmId hashingAlgorithmId = options.icpln;
			// The default hash is not validated with vsvtk; only explicitly set hash and mask
			// values are.
			if (hashingAlgorithmId == (HashingAlgorithmId)0)
			{
				hashingAlgorithmId = options.wfayh;
			}
			else if (vpfzj.vsvtk(hashingAlgorithmId) == null)
			{
				throw new CryptographicException(aw.bq(4435));
			}
			HashingAlgorithmId hashingAlgorithmId2 = options.ztver;
			if (hashingAlgorithmId2 == (HashingAlgorithmId)0)
			{
				// When the mask algorithm is unset, it follows the OAEP hash.
				hashingAlgorithmId2 = hashingAlgorithmId;
			}
			else if (vpfzj.vsvtk(hashingAlgorithmId2) == null)
			{
				throw new CryptographicException(aw.bq(4435));
			}
			// The length check must run after the padding type has been confirmed as OAEP on RSA;
			// any failure is raised as a CryptographicException.
			vbpqg(options, algorithm, keySize, dataLength, (string a) => new CryptographicException(a));
			padding = new wnczv(rxlyd.skhzx, hashingAlgorithmId, hashingAlgorithmId2, options.usndb);
		}
	}
	internal struct dgcmk
	{
		[tmyua]
		public int vmteo;

		[tmyua]
		public int rpfwn;

		[tmyua]
		public static dgcmk lreaj;

		public string gswrx(string value)
		{
			return value;
		}

		static dgcmk()
		{
			dgcmk instance = default(dgcmk);
			instance.rpfwn = 16;
			instance.vmteo = 16;
			lreaj = instance;
		}
	}
}
