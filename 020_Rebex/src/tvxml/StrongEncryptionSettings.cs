/*
 * Holds the key size, IV size, iteration count and hash algorithm that FileEncryption hands to
 * gdakt, validating each value in its setter. The constructor assigns defaults through the
 * setters. CheckHashAlgorithm is shared with FileEncryption.DerivingType, so both accept the same
 * four hash algorithms.
 */
using System;
using System.Security.Cryptography;
using Rebex.Security.Cryptography;
using wpcsg = przdo.khwxb;
using StringUtil = Rebex.StringUtil;

namespace tvxml
{
	/// <summary>
	/// Represents the parameters for encryption and decryption.
	/// </summary>
	public class StrongEncryptionSettings
	{
		/// <summary>
		/// These match the values the constructor assigns and FileEncryption's own defaults.
		/// </summary>
		internal const int DefaultIterations = 1000;
		internal const HashingAlgorithmId DefaultHashAlgorithm = HashingAlgorithmId.SHA1;
		private int ivSize;
		private int keySize;
		private int iterations;
		private HashingAlgorithmId hashAlgorithm;

		/// <summary>
		/// Initializes a new instance of the <see cref="T:tvxml.StrongEncryptionSettings" /> class.
		/// </summary>
		public StrongEncryptionSettings()
		{
			// Set through the properties, so the defaults pass the same validation as user values.
			this.InitializeVectorSize = 65536;
			this.KeySize = 128;
			this.IterationsCount = 1000;
			this.HashAlgorithm = HashingAlgorithmId.SHA1;
		}

		/// <summary>
		/// Starts from the public defaults and replaces only the IV size.
		/// </summary>
		internal StrongEncryptionSettings(int initializeVectorSize) : this()
		{
			this.InitializeVectorSize = initializeVectorSize;
		}

        /// <summary>
        /// Gets or sets the Initialize Vector size.
        /// </summary>
        public int InitializeVectorSize {
            get => this.ivSize;
            set {
                // Validation is delegated to gdakt.qjbdy before the value is stored.
                gdakt.qjbdy(value, "value");
                this.ivSize = value;
            }
        }

		/// <summary>
		/// Gets or sets the key size in bits.
		/// </summary>
		public int KeySize
		{
			get
			{
				return this.keySize;
			}
			set
			{
				// Only 128, 192 and 256 are accepted; for example 64 or 512 throws and the
				// previous value stays.
				if (value == 128 || value == 192 || value == 256)
				{
					this.keySize = value;
					return;
				}
				throw new ArgumentOutOfRangeException("value", "The key size must be 128, 192, or 256.");
			}
		}
		
		/// <summary>
		/// Gets or sets the number of iterations used during derivation from password.
		/// </summary>
		public int IterationsCount
		{
			get
			{
				return this.iterations;
			}
			set
			{
				if (value <= 0)
				{
					throw new ArgumentOutOfRangeException("value", "The number of iterations must be a positive number.");
				}
				this.iterations = value;
			}
		}

		/// <summary>
		/// Gets or sets the hashing algorithm.
		/// </summary>
		/// <value>
		/// An enumeration of type <see cref="T:Rebex.Security.Cryptography.HashingAlgorithmId" />.
		/// Possible values are:
		/// <list><item><see cref="F:Rebex.Security.Cryptography.HashingAlgorithmId.SHA1" />.</item>
		/// <item><see cref="F:Rebex.Security.Cryptography.HashingAlgorithmId.SHA256" />.</item>
		/// <item><see cref="F:Rebex.Security.Cryptography.HashingAlgorithmId.SHA384" />.</item>
		/// <item><see cref="F:Rebex.Security.Cryptography.HashingAlgorithmId.SHA512" />.</item></list>
		/// Other values are not supported.
		/// </value>
		public HashingAlgorithmId HashAlgorithm
		{
			get
			{
				return this.hashAlgorithm;
			}
			set
			{
				StrongEncryptionSettings.CheckHashAlgorithm(value, "value");
				this.hashAlgorithm = value;
			}
		}

		internal static void CheckHashAlgorithm(HashingAlgorithmId algorithm, string paramName = "value")
		{
			// The position of the default label does not affect matching. SHA1, SHA256, SHA384 and
			// SHA512 return. MD4 and SHA224 throw an ArgumentException naming the algorithm, and
			// every other value throws through wpcsg.sirmd with paramName.
			switch (algorithm)
			{
			case HashingAlgorithmId.MD4:
			case HashingAlgorithmId.SHA224:
				throw new ArgumentException(StringUtil.Format("The '{0}' algorithm is not supported.", algorithm), "value");
			default:
				throw wpcsg.sirmd(paramName, algorithm, "Argument is out of range of valid values.");
			case HashingAlgorithmId.SHA1:
			case HashingAlgorithmId.SHA256:
			case HashingAlgorithmId.SHA384:
			case HashingAlgorithmId.SHA512:
				return;
			}
		}

	}
}
