namespace qzkcw
{
	/// <summary>
	/// Contains details about an SSH session.
	/// </summary>
	public class SshSessionDetails
	{
		// instance that can be used instead of null reference (but field values are all None/zeros)
		internal readonly static SshSessionDetails Empty = new SshSessionDetails();

		private SshSessionDetails() { }

		/// <summary>
		/// Both cipher arguments must be non-null, while either MAC may be null and is then
		/// reported as None with a null name.
		/// </summary>
		internal SshSessionDetails(mlufz/*!*/ sendMac, mlufz/*!*/ recvMac, huglj/*!*/ sendCipher, huglj/*!*/ recvCipher, Rebex.Net.SshKeyExchangeAlgorithm kex, string kexAlg, Rebex.Net.SshHostKeyAlgorithm hostKey, string hostKeyAlg, bool sendZlib, bool recvZlib)
		{
			// fill this structure
			if (sendMac != null)
			{
				this.outgoingMac = sendMac.opjof;
				this.outgoingMacName = sendMac.ofwfk;
			}
			else this.outgoingMac = Rebex.Net.SshMacAlgorithm.None;
			this.outgoingCipher = sendCipher.qrfef;
			this.outgoingCipherMode = sendCipher.ouxtk();
			this.outgoingCipherName = sendCipher.gksbp;

			if (recvMac != null)
			{
				this.incomingMac = recvMac.opjof;
				this.incomingMacName = recvMac.ofwfk;
			}
			else this.incomingMac = Rebex.Net.SshMacAlgorithm.None;
			this.incomingCipher = recvCipher.qrfef;
			this.incomingCipherMode = recvCipher.ouxtk();
			this.incomingCipherName = recvCipher.gksbp;

			this.keyExchange = kex;
			this.keyExchangeName = kexAlg;
			this.hostKey = hostKey;
			this.hostKeyName = hostKeyAlg;
			// The signature hash is derived from the host key algorithm name and is turned into
			// the public enum only when the property is read.
			this.hostKeyHash = biiou.vrcmr(hostKeyAlg);

			this.outgoingCompression = sendZlib;
			this.incomingCompression = recvZlib;
		}

		/// <summary>
		/// Gets the outgoing packet MAC algorithm.
		/// </summary>
		/// <value>A <see cref="Rebex.Net.SshMacAlgorithm"/> value.</value>
		public Rebex.Net.SshMacAlgorithm OutgoingMacAlgorithm => this.outgoingMac;

		/// <summary>
		/// Gets the outgoing packet MAC algorithm name.
		/// </summary>
		/// <value>A string containing the algorithm name.</value>
		public string OutgoingMacAlgorithmName => this.outgoingMacName;

		/// <summary>
		/// Gets the outgoing packet encryption algorithm.
		/// </summary>
		/// <value>A <see cref="Rebex.Net.SshEncryptionAlgorithm"/> value.</value>
		public Rebex.Net.SshEncryptionAlgorithm OutgoingEncryptionAlgorithm => this.outgoingCipher;

		/// <summary>
		/// Gets the outgoing packet encryption mode.
		/// </summary>
		/// <value>An <see cref="iezwu"/> value.</value>
		public iezwu OutgoingEncryptionMode => this.outgoingCipherMode;

		/// <summary>
		/// Gets the outgoing packet encryption algorithm name.
		/// </summary>
		/// <value>A string containing the algorithm name.</value>
		public string OutgoingEncryptionAlgorithmName => this.outgoingCipherName;

		/// <summary>
		/// Gets the incoming packet MAC algorithm.
		/// </summary>
		/// <value>A <see cref="Rebex.Net.SshMacAlgorithm"/> value.</value>
		public Rebex.Net.SshMacAlgorithm IncomingMacAlgorithm => this.incomingMac;

		/// <summary>
		/// Gets the incoming packet MAC algorithm name.
		/// </summary>
		/// <value>A string containing the algorithm name.</value>
		public string IncomingMacAlgorithmName => this.incomingMacName;

		/// <summary>
		/// Gets the incoming packet encryption algorithm.
		/// </summary>
		/// <value>A <see cref="Rebex.Net.SshEncryptionAlgorithm"/> value.</value>
		public Rebex.Net.SshEncryptionAlgorithm IncomingEncryptionAlgorithm => this.incomingCipher;

		/// <summary>
		/// Gets the incoming packet encryption mode.
		/// </summary>
		/// <value>An <see cref="iezwu"/> value.</value>
		public iezwu IncomingEncryptionMode => this.incomingCipherMode;

		/// <summary>
		/// Gets the incoming packet encryption algorithm name.
		/// </summary>
		/// <value>A string containing the algorithm name.</value>
		public string IncomingEncryptionAlgorithmName => this.incomingCipherName;

		/// <summary>
		/// Gets the key exchange algorithm.
		/// </summary>
		/// <value>A <see cref="Rebex.Net.SshKeyExchangeAlgorithm"/> value.</value>
		public Rebex.Net.SshKeyExchangeAlgorithm KeyExchangeAlgorithm => this.keyExchange;

		/// <summary>
		/// Gets the key exchange algorithm name.
		/// </summary>
		/// <value>A string containing the algorithm name.</value>
		public string KeyExchangeAlgorithmName => this.keyExchangeName;

		/// <summary>
		/// Gets the server public key algorithm.
		/// </summary>
		/// <value>A <see cref="Rebex.Net.SshHostKeyAlgorithm"/> value.</value>
		public Rebex.Net.SshHostKeyAlgorithm ServerKeyAlgorithm => this.hostKey;

		/// <summary>
		/// Gets the server public key algorithm name.
		/// </summary>
		/// <value>A string containing the algorithm name.</value>
		public string ServerKeyAlgorithmName => this.hostKeyName;

		/// <summary>
		/// Gets the server public key signature hash algorithm.
		/// </summary>
		/// <value>A <see cref="Rebex.Security.Certificates.SignatureHashAlgorithm"/> value.</value>
		public Rebex.Security.Certificates.SignatureHashAlgorithm ServerKeySignatureHashAlgorithm => wouyx.iraur(this.hostKeyHash);

		/// <summary>
		/// Determines whether an outgoing packet is compressed.
		/// </summary>
		/// <value>True if a packet is compressed, or False if not.</value>
		public bool OutgoingCompression => this.outgoingCompression;

		/// <summary>
		/// Determines whether an incoming packet is compressed.
		/// </summary>
		/// <value>True if a packet is compressed, or False if not.</value>
		public bool IncomingCompression => this.incomingCompression;

		/// <summary>
		/// Returns a string that represents the current <see cref="SshSessionDetails"/> instance.
		/// </summary>
		/// <returns>A <see cref="System.String"/> that represents the current <see cref="SshSessionDetails"/> instance.</returns>
		public override string ToString()
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder();
			sb
				.Append(fs.gh(1838))
				.Append(this.keyExchangeName)
				.Append(fs.gh(31970))
				.Append(this.hostKeyName)
				.Append(fs.gh(31970))
				.Append(this.outgoingCipherName)
				.Append(fs.gh(1828))
				.Append(this.incomingCipherName);
			// The MAC pair is shown when at least one direction has a MAC; a null MAC name falls
			// back to the cipher name of the same direction.
			if (this.outgoingMac != Rebex.Net.SshMacAlgorithm.None || this.incomingMac != Rebex.Net.SshMacAlgorithm.None)
			{
				sb
				.Append(fs.gh(31970))
				.Append(this.outgoingMacName ?? this.outgoingCipherName)
				.Append(fs.gh(1828))
				.Append(this.incomingMacName ?? this.incomingCipherName);
			}
			// Compression is shown only when at least one direction compresses, so the usual
			// uncompressed session gives a shorter string.
			if (this.outgoingCompression || this.incomingCompression)
			{
				sb
				.Append(fs.gh(31970))
				.Append(this.outgoingCompression ? fs.gh(2650) : fs.gh(28765))
				.Append(fs.gh(1828))
				.Append(this.incomingCompression ? fs.gh(2650) : fs.gh(28765));
			}

			return sb.ToString();
		}

		// determines the hash algorithm, group and curve parameters of a key exchange algorithm
		internal static Rebex.Net.SshKeyExchangeAlgorithm GetKeyExchangeAlgorithm(string kex, out Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm, out int group, out int keySize, out string curveName)
		{
			// Unmatched names keep these defaults and get a default hash with None as the result,
			// so callers must check for None.
			group = 0;
			keySize = 0;
			curveName = null;

			if (kex == fs.gh(1850))
			{
				hashAlgorithm = Rebex.Security.Cryptography.HashingAlgorithmId.SHA1;
				// For plain Diffie-Hellman the group number chooses the fixed group; group
				// exchange leaves it at 0 and takes the group from the server.
				group = 2;
				return Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanGroup1SHA1;
			}
			if (kex == fs.gh(1863))
			{
				hashAlgorithm = Rebex.Security.Cryptography.HashingAlgorithmId.SHA1;
				group = 14;
				return Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1;
			}
			if (kex == fs.gh(1891))
			{
				hashAlgorithm = Rebex.Security.Cryptography.HashingAlgorithmId.SHA256;
				group = 14;
				return Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA256;
			}
			// These four names all map to the same SHA-512 enum value and differ only in the group
			// number, 15 to 18.
			if (kex == fs.gh(1933))
			{
				hashAlgorithm = Rebex.Security.Cryptography.HashingAlgorithmId.SHA512;
				group = 15;
				return Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
			}
			if (kex == fs.gh(1967))
			{
				hashAlgorithm = Rebex.Security.Cryptography.HashingAlgorithmId.SHA512;
				group = 16;
				return Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
			}
			if (kex == fs.gh(1993))
			{
				hashAlgorithm = Rebex.Security.Cryptography.HashingAlgorithmId.SHA512;
				group = 17;
				return Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
			}
			if (kex == fs.gh(2027))
			{
				hashAlgorithm = Rebex.Security.Cryptography.HashingAlgorithmId.SHA512;
				group = 18;
				return Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
			}
			if (kex == fs.gh(2037))
			{
				hashAlgorithm = Rebex.Security.Cryptography.HashingAlgorithmId.SHA1;
				return Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1;
			}
			if (kex == fs.gh(42))
			{
				hashAlgorithm = Rebex.Security.Cryptography.HashingAlgorithmId.SHA256;
				return Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256;
			}
			if (kex == fs.gh(77))
			{
				hashAlgorithm = Rebex.Security.Cryptography.HashingAlgorithmId.SHA256;
				curveName = fs.gh(165);
				keySize = 256;
				// A group of -1 marks elliptic-curve exchange, in which the curve name and key
				// size apply instead of a group.
				group = -1;
				return Rebex.Net.SshKeyExchangeAlgorithm.ECDiffieHellmanNistP256;
			}
			if (kex == fs.gh(82))
			{
				hashAlgorithm = Rebex.Security.Cryptography.HashingAlgorithmId.SHA384;
				curveName = fs.gh(201);
				keySize = 384;
				group = -1;
				return Rebex.Net.SshKeyExchangeAlgorithm.ECDiffieHellmanNistP384;
			}
			if (kex == fs.gh(103))
			{
				hashAlgorithm = Rebex.Security.Cryptography.HashingAlgorithmId.SHA512;
				curveName = fs.gh(196);
				// P-521 keys are 521 bits, not 512, which is why the key size here does not match
				// the hash size.
				keySize = 521;
				group = -1;
				return Rebex.Net.SshKeyExchangeAlgorithm.ECDiffieHellmanNistP521;
			}
			// Two names are accepted as aliases of the same Curve25519 exchange.
			if (kex == fs.gh(116) || kex == fs.gh(154))
			{
				hashAlgorithm = Rebex.Security.Cryptography.HashingAlgorithmId.SHA256;
				curveName = fs.gh(215);
				keySize = 256;
				group = -1;
				return Rebex.Net.SshKeyExchangeAlgorithm.Curve25519;
			}

			hashAlgorithm = default(Rebex.Security.Cryptography.HashingAlgorithmId);
			return Rebex.Net.SshKeyExchangeAlgorithm.None;
		}

		// determines the host key algorithm from its name
		internal static Rebex.Net.SshHostKeyAlgorithm GetHostKeyAlgorithm(string hostKeyAlg)
		{
			// Several names map to RSA, so the name, not this enum, tells apart the RSA signature
			// variants.
			if (hostKeyAlg == fs.gh(227) || hostKeyAlg == fs.gh(246) || hostKeyAlg == fs.gh(251) || hostKeyAlg == fs.gh(257))
			{
				return Rebex.Net.SshHostKeyAlgorithm.RSA;
			}
			if (hostKeyAlg == fs.gh(2668))
			{
				return Rebex.Net.SshHostKeyAlgorithm.DSS;
			}
			if (hostKeyAlg == fs.gh(460))
			{
				return Rebex.Net.SshHostKeyAlgorithm.ED25519;
			}
			if (hostKeyAlg == fs.gh(472))
			{
				return Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256;
			}
			if (hostKeyAlg == fs.gh(492))
			{
				return Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384;
			}
			if (hostKeyAlg == fs.gh(496))
			{
				return Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521;
			}
			// Any of these certificate names maps to one Certificate value; the name keeps the key
			// type.
			if (hostKeyAlg == fs.gh(298) || hostKeyAlg == fs.gh(316) || hostKeyAlg == fs.gh(332) || hostKeyAlg == fs.gh(348)
				|| hostKeyAlg == fs.gh(381) || hostKeyAlg == fs.gh(410) || hostKeyAlg == fs.gh(423))
			{
				return Rebex.Net.SshHostKeyAlgorithm.Certificate;
			}

			return Rebex.Net.SshHostKeyAlgorithm.None;
		}

		// kex algorithm
		private Rebex.Net.SshKeyExchangeAlgorithm keyExchange;
		// name of kex algorithm
		private string keyExchangeName;
		// outgoing packet mac algorithm
		private Rebex.Net.SshMacAlgorithm outgoingMac;
		// name of outgoing packet mac algorithm
		private string outgoingMacName;
		// incoming packet mac algorithm
		private Rebex.Net.SshMacAlgorithm incomingMac;
		// name of incoming packet mac algorithm
		private string incomingMacName;
		// outgoing packet cipher
		private Rebex.Net.SshEncryptionAlgorithm outgoingCipher;
		// mode of outgoing packet cipher
		private iezwu outgoingCipherMode;
		// name of outgoing packet cipher
		private string outgoingCipherName;
		// incoming packet cipher
		private Rebex.Net.SshEncryptionAlgorithm incomingCipher;
		// mode of incoming packet cipher
		private iezwu incomingCipherMode;
		// name of incoming packet cipher
		private string incomingCipherName;
		// host key algorithm
		private Rebex.Net.SshHostKeyAlgorithm hostKey;
		// name of host key algorithm
		private string hostKeyName;

		private bool outgoingCompression;
		private bool incomingCompression;

		// host key hash algorithm
		private Rebex.Security.Cryptography.HashingAlgorithmId hostKeyHash;
	}
}
