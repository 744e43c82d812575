namespace TlsCore {
	using System;
	using Rebex.Security.Cryptography;

	/// <summary>
	/// The signature and hash pair.
	/// </summary>
	internal class SignatureAndHashPair
	{
		/// <summary>
		/// Which fields are meaningful depends on the constructor used: a pair built with known
		/// hash metadata is valid, while a pair built with a custom hash name is marked invalid and
		/// has no metadata.
		/// </summary>
		private bool isCustomHashAlgorithm;
		private System.Nullable<AsymmetricKeyAlgorithmId> signatureAlgorithmId;
		private CustomHashAlgorithmName customHashName;
		private AlgorithmMetadata signatureAndHashAlgorithm;
		private bool isValid;
		private bool containsJunk;
		private bool containsHashToRestrictToTls13;

		/// <summary>
		/// Creates a new <see cref="SignatureAndHashPair"/> instance with the specified <paramref name="signatureAlgorithm"/>.
		/// </summary>
		/// <param name="signatureAlgorithm">The signature algorithm.</param>
		/// <param name="hashAlgorithm">The hashing algorithm.</param>
		public SignatureAndHashPair(AsymmetricKeyAlgorithmId signatureAlgorithm, AlgorithmMetadata hashAlgorithm)
		{
			this.SignatureAlgorithmId = new System.Nullable<AsymmetricKeyAlgorithmId>(signatureAlgorithm);
			this.SignatureAndHashAlgorithm = hashAlgorithm;
			// Only this constructor marks the pair valid; ContainsHashToRestrictToTls13 keeps its
			// default of false.
			this.IsValid = true;
			this.IsCustomHashAlgorithm = false;
		}

		/// <summary>
		/// Creates a new <see cref="SignatureAndHashPair"/> instance with the specified <paramref name="signatureAlgorithm"/>.
		/// </summary>
		/// <param name="signatureAlgorithm">The signature algorithm.</param>
		/// <param name="customHashAlgorithm">The custom hashing algorithm.</param>
		public SignatureAndHashPair(AsymmetricKeyAlgorithmId signatureAlgorithm, CustomHashAlgorithmName customHashAlgorithm)
		{
			this.SignatureAlgorithmId = new System.Nullable<AsymmetricKeyAlgorithmId>(signatureAlgorithm);
			this.CustomHashName = customHashAlgorithm;
			this.IsCustomHashAlgorithm = true;
			// A custom hash name leaves SignatureAndHashAlgorithm unset, so this pair is invalid.
			this.IsValid = false;
			this.ContainsHashToRestrictToTls13 = false;
		}

		/// <summary>
		/// Gets or sets a value indicating whether the instance represents a custom hashing algorithm.
		/// </summary>
		public bool IsCustomHashAlgorithm
		{
			get
			{
				return this.isCustomHashAlgorithm;
			}

			private set
			{
				this.isCustomHashAlgorithm = value;
			}
		}

		/// <summary>
		/// Gets or sets a signature algorithm of a <see cref="SignatureAndHashPair"/> instance.
		/// </summary>
		public System.Nullable<AsymmetricKeyAlgorithmId> SignatureAlgorithmId
		{
			get
			{
				return this.signatureAlgorithmId;
			}

			private set
			{
				this.signatureAlgorithmId = value;
			}
		}

		/// <summary>
		/// The custom name of the hashing algorithm.
		/// </summary>
		public CustomHashAlgorithmName CustomHashName
		{
			get
			{
				return this.customHashName;
			}

			private set
			{
				this.customHashName = value;
			}
		}

		/// <summary>
		/// Gets the encapsulated data of a <see cref="SignatureAndHashPair"/> instance.
		/// </summary>
		public AlgorithmMetadata SignatureAndHashAlgorithm
		{
			get
			{
				return this.signatureAndHashAlgorithm;
			}

			private set
			{
				this.signatureAndHashAlgorithm = value;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the current instance is valid.
		/// </summary>
		public bool IsValid
		{
			get
			{
				return this.isValid;
			}

			private set
			{
				this.isValid = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether a <see cref="SignatureAndHashPair"/> instance contains junk.
		/// </summary>
		/// <value><c>true</c> if the <see cref="SignatureAndHashPair"/> instance contains junk, otherwise <c>false</c>.</value>
		public bool ConstainsJunk
		{
			// No code here sets this flag, so it stays false unless a member of this class assigns
			// it.
			get
			{
				return this.containsJunk;
			}

			private set
			{
				this.containsJunk = value;
			}
		}

		/// <summary>
		/// Determines any of the encapsulated hashing algorithms must be restricted to version >= 1.3 (if the resctrition mode allows so).
		/// </summary>
		public bool ContainsHashToRestrictToTls13
		{
			get
			{
				return this.containsHashToRestrictToTls13;
			}

			// This is the only flag with a public setter; callers may mark the pair after
			// construction.
			set
			{
				this.containsHashToRestrictToTls13 = value;
			}
		}
	}
}
