/*
 * Holds the algorithm choices for one SSH connection as enum values with their names. For each
 * direction it keeps the MAC, the cipher, the cipher mode and a partial-compression flag, plus one
 * key exchange and one host key. The internal constructor fills every field from the per-direction
 * djmeo and mmyfp objects. ParseKeyExchange and ParseHostKey map algorithm name strings to the
 * enums, and ToString joins the names into one line. Empty is built by the private constructor and
 * keeps all fields at their defaults.
 */
#pragma warning disable U2U1016,U2U1018,U2U1019,U2U1020,U2U1021,U2U1035,U2U1036,U2U1037,U2U1038,U2U1039,U2U1040,U2U1041,U2U1042,U2U1043,U2U1044,U2U1045,U2U1046,U2U1047,U2U1048

// ReSharper disable InconsistentNaming
namespace rnvax
{
	using Rebex.Net;
	using Rebex.Security.Certificates;
	using System.Text;
	using Rebex.Security.Cryptography;

	/// <summary>
	/// Algorithms used in SSH protocol.
	/// </summary>
#pragma warning disable CR2XX9
	public class SshNegotiatedAlgorithms
#pragma warning restore CR2XX9
	{
		/// <summary>
		/// Each direction keeps both the enum value and the name; a MAC name can stay null while
		/// its enum is None, as set in the constructor.
		/// </summary>
		private SshMacAlgorithm clientMac;
		private string clientMacName;
		private SshMacAlgorithm serverMac;
		private string serverMacName;
		private SshEncryptionAlgorithm clientEncryption;
		private jpcwy clientEncryptionMode;
		private string clientEncryptionName;
		private SshEncryptionAlgorithm serverEncryption;
		private jpcwy serverEncryptionMode;
		private string serverEncryptionName;
		private bool clientPartialCompression;
		private bool serverPartialCompression;
		private SshKeyExchangeAlgorithm keyExchange;
		private string keyExchangeName;
		private SshHostKeyAlgorithm hostKey;
		private string hostKeyName;
		/// <summary>
		/// Derived from the host key name in the constructor and exposed through
		/// HostKeySignatureHash after conversion by besks.nwfek.
		/// </summary>
		private HashingAlgorithmId hostKeyHash;

		/// <summary>
		/// Shared instance whose fields all keep default values: null names, false flags and the
		/// zero value of each enum.
		/// </summary>
		internal static readonly SshNegotiatedAlgorithms Empty = new SshNegotiatedAlgorithms();

		#region public properties

		public SshMacAlgorithm ClientMacAlgorithm
		{
			get { return this.clientMac; }
		}

		/// <summary>
		/// Name of MAC algorithm used on client-to-server communication.
		/// </summary>
		public string ClientMacName
		{
			get
			{
				return this.clientMacName;
			}
		}

		public SshEncryptionAlgorithm ClientEncryptionAlgorithm
		{
			get { return this.clientEncryption; }
		}

		public jpcwy ClientEncryptionMode
		{
			get { return this.clientEncryptionMode; }
		}

		public string ClientEncryptionName
		{
			get
			{
				return this.clientEncryptionName;
			}
		}

		public SshMacAlgorithm ServerMacAlgorithm
		{
			get { return this.serverMac; }
		}

		/// <summary>
		/// Name of MAC algorithm used on server-to-client communication.
		/// </summary>
		public string ServerMacName
		{
			get
			{
				return this.serverMacName;
			}
		}

		public SshEncryptionAlgorithm ServerEncryptionAlgorithm
		{
			get { return this.serverEncryption; }
		}

		public jpcwy ServerEncryptionMode
		{
			get { return this.serverEncryptionMode; }
		}

		public string ServerEncryptionName
		{
			get
			{
				return this.serverEncryptionName;
			}
		}

		public SshKeyExchangeAlgorithm KeyExchangeAlgorithm { get { return this.keyExchange; } }

		public string KeyExchangeName
		{
			get
			{
				return this.keyExchangeName;
			}
		}

		public SshHostKeyAlgorithm HostKeyAlgorithm { get { return this.hostKey; } }

		public string HostKeyName
		{
			get
			{
				return this.hostKeyName;
			}
		}

		public SignatureHashAlgorithm HostKeySignatureHash
		{
			get { return besks.nwfek(this.hostKeyHash); }
		}

		public bool ClientPartialCompression
		{
			get
			{
				return this.clientPartialCompression;
			}
		}

		public bool ServerPartialCompression
		{
			get
			{
				return this.serverPartialCompression;
			}
		}

		#endregion

		#region implementation

		/// <summary>
		/// Names appear in a fixed order: key exchange, host key, then the client and server cipher
		/// names. The MAC pair is added only when at least one direction has a MAC other than None.
		/// The compression pair is added only when at least one direction uses partial compression.
		/// </summary>
		public override string ToString()
		{
			var sb = new StringBuilder();

			sb.Append(global::ex.fm(412));
			sb.Append(this.keyExchangeName);
			sb.Append(global::ex.fm(25519));
			sb.Append(this.hostKeyName);
			sb.Append(global::ex.fm(25519));
			sb.Append(this.clientEncryptionName);
			sb.Append(global::ex.fm(402));
			sb.Append(this.serverEncryptionName);

			if (this.clientMac != SshMacAlgorithm.None || this.serverMac != SshMacAlgorithm.None)
			{
				sb.Append(global::ex.fm(25519));
				// A null MAC name falls back to that direction's cipher name, so a direction
				// without a recorded MAC name shows its cipher name instead.
				sb.Append(this.clientMacName != null ? this.clientMacName : this.clientEncryptionName);
				sb.Append(global::ex.fm(402));
				sb.Append(this.serverMacName != null ? this.serverMacName : this.serverEncryptionName);
			}

			if (this.clientPartialCompression || this.serverPartialCompression)
			{
				sb.Append(global::ex.fm(25519));
				// Each direction prints one of two fixed texts chosen by its flag, so a one-sided
				// setting still shows both directions.
				sb.Append(this.clientPartialCompression ? global::ex.fm(8185) : global::ex.fm(26713));
				sb.Append(global::ex.fm(402));
				sb.Append(this.serverPartialCompression ? global::ex.fm(8185) : global::ex.fm(26713));
			}

			return sb.ToString();
		}

		/// <summary>
		/// Compares the name against each known key exchange name in turn and returns the first
		/// match. All out values start at 0 or null, and only the matched branch changes them.
		/// Fixed-group names set modulusBits; group-exchange names leave modulusBits and
		/// diffieHellmanBits at 0. Curve names set modulusBits to -1 and also set diffieHellmanBits
		/// and curveName.
		/// </summary>
		internal static SshKeyExchangeAlgorithm ParseKeyExchange(string algorithm,
			out HashingAlgorithmId hashAlgorithm,
			out int modulusBits, out int diffieHellmanBits, out string curveName)
		{
			modulusBits = 0;
			diffieHellmanBits = 0;
			curveName = null;

			if (algorithm == global::ex.fm(400))
			{
				hashAlgorithm = HashingAlgorithmId.SHA1;
				modulusBits = 2;
				return SshKeyExchangeAlgorithm.DiffieHellmanGroup1SHA1;
			}

			if (algorithm == global::ex.fm(439))
			{
				hashAlgorithm = HashingAlgorithmId.SHA1;
				modulusBits = 14;
				return SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1;
			}

			if (algorithm == global::ex.fm(475))
			{
				hashAlgorithm = HashingAlgorithmId.SHA256;
				modulusBits = 14;
				return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA256;
			}

			// Four names return this same enum value, all with SHA512, and differ only in
			// modulusBits (15, 16, 17, 18), so callers must read modulusBits to tell them apart.
			if (algorithm == global::ex.fm(509))
			{
				hashAlgorithm = HashingAlgorithmId.SHA512;
				modulusBits = 15;
				return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
			}

			if (algorithm == global::ex.fm(287))
			{
				hashAlgorithm = HashingAlgorithmId.SHA512;
				modulusBits = 16;
				return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
			}

			if (algorithm == global::ex.fm(289))
			{
				hashAlgorithm = HashingAlgorithmId.SHA512;
				modulusBits = 17;
				return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
			}

			if (algorithm == global::ex.fm(323))
			{
				hashAlgorithm = HashingAlgorithmId.SHA512;
				modulusBits = 18;
				return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
			}

			if (algorithm == global::ex.fm(357))
			{
				hashAlgorithm = HashingAlgorithmId.SHA1;
				return SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1;
			}

			if (algorithm == global::ex.fm(128))
			{
				hashAlgorithm = HashingAlgorithmId.SHA256;
				return SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256;
			}

			if (algorithm == global::ex.fm(189))
			{
				hashAlgorithm = HashingAlgorithmId.SHA256;
				diffieHellmanBits = 256;
				curveName = global::ex.fm(60);
				modulusBits = -1;
				return SshKeyExchangeAlgorithm.ECDiffieHellmanNistP256;
			}

			if (algorithm == global::ex.fm(200))
			{
				hashAlgorithm = HashingAlgorithmId.SHA384;
				diffieHellmanBits = 384;
				curveName = global::ex.fm(72);
				modulusBits = -1;
				return SshKeyExchangeAlgorithm.ECDiffieHellmanNistP384;
			}

			if (algorithm == global::ex.fm(215))
			{
				hashAlgorithm = HashingAlgorithmId.SHA512;
				diffieHellmanBits = 521;
				curveName = global::ex.fm(93);
				modulusBits = -1;
				return SshKeyExchangeAlgorithm.ECDiffieHellmanNistP521;
			}

			if (algorithm == global::ex.fm(226))
			{
				hashAlgorithm = HashingAlgorithmId.SHA256;
				diffieHellmanBits = 256;
				curveName = global::ex.fm(110);
				modulusBits = -1;
				return SshKeyExchangeAlgorithm.ECDiffieHellmanSecp256k1;
			}

			// Two different names both map to Curve25519 with identical outputs.
			if (algorithm == global::ex.fm(13) || algorithm == global::ex.fm(27))
			{
				hashAlgorithm = HashingAlgorithmId.SHA256;
				diffieHellmanBits = 256;
				curveName = global::ex.fm(99);
				modulusBits = -1;
				return SshKeyExchangeAlgorithm.Curve25519;
			}

			// Unknown names, null included since every comparison fails, end here with MD5 and
			// every other output left at its initial 0 or null.
			hashAlgorithm = HashingAlgorithmId.MD5;
			return SshKeyExchangeAlgorithm.None;
		}

		/// <summary>
		/// Returns None for null or unknown names. Several names share one result: four map to RSA
		/// and seven to Certificate. The enum alone therefore does not tell which name was chosen,
		/// so the name is kept separately in hostKeyName.
		/// </summary>
		internal static SshHostKeyAlgorithm ParseHostKey(string algorithm)
		{
			if (algorithm == null)
				return SshHostKeyAlgorithm.None;

			if (algorithm == global::ex.fm(6313) ||
				algorithm == global::ex.fm(6297) ||
				algorithm == global::ex.fm(6320) ||
				algorithm == global::ex.fm(6341))
				return SshHostKeyAlgorithm.RSA;

			if (algorithm == global::ex.fm(6289))
				return SshHostKeyAlgorithm.DSS;

			if (algorithm == global::ex.fm(119) ||
				algorithm == global::ex.fm(1921) ||
				algorithm == global::ex.fm(1937) ||
				algorithm == global::ex.fm(1953) ||
				algorithm == global::ex.fm(1984) ||
				algorithm == global::ex.fm(2023) ||
				algorithm == global::ex.fm(1802))
				return SshHostKeyAlgorithm.Certificate;

			if (algorithm == global::ex.fm(1809))
				return SshHostKeyAlgorithm.ED25519;

			if (algorithm == global::ex.fm(1829))
				return SshHostKeyAlgorithm.ECDsaNistP256;

			if (algorithm == global::ex.fm(1841))
				return SshHostKeyAlgorithm.ECDsaNistP384;

			if (algorithm == global::ex.fm(1885))
				return SshHostKeyAlgorithm.ECDsaNistP521;

			if (algorithm == global::ex.fm(1897))
				return SshHostKeyAlgorithm.ECDsaSecp256k1;

			return SshHostKeyAlgorithm.None;
		}

		#endregion

		#region constructors

		/// <summary>
		/// Used for Empty.
		/// </summary>
		private SshNegotiatedAlgorithms()
		{
		}

        /// <summary>
        /// A null djmeo for a direction means no MAC: that direction's enum becomes None and its
        /// name stays null, which ToString then replaces with the cipher name. Both mmyfp arguments
        /// are dereferenced and must not be null.
        /// </summary>
        internal SshNegotiatedAlgorithms(djmeo clientToServer, djmeo serverToClient,
			mmyfp encryptionClientToServer, mmyfp encryptionServerToClient,
            SshKeyExchangeAlgorithm keyExchangeAlgorithm, string keyExchangeFq,
            SshHostKeyAlgorithm serverHostKeyAlgorithm, string serverHostKeyFq,
			bool partialCompressionClientToServer, bool partialCompressionServerToClient)
		{
			if (clientToServer != null)
			{
				this.clientMac = clientToServer.xazgz;
				this.clientMacName = clientToServer.hicey;
			}
			else
			{
				this.clientMac = SshMacAlgorithm.None;
			}

			this.clientEncryption = encryptionClientToServer.qabet;
			this.clientEncryptionMode = encryptionClientToServer.gsydq();
            this.clientEncryptionName = encryptionClientToServer.chldy;

			if (serverToClient != null)
			{
				this.serverMac = serverToClient.xazgz;
				this.serverMacName = serverToClient.hicey;
			}
			else
			{
				this.serverMac = SshMacAlgorithm.None;
			}

			this.serverEncryption = encryptionServerToClient.qabet;
			this.serverEncryptionMode = encryptionServerToClient.gsydq();
			this.serverEncryptionName = encryptionServerToClient.chldy;
            this.keyExchange = keyExchangeAlgorithm;
            this.keyExchangeName = keyExchangeFq;
            this.hostKey = serverHostKeyAlgorithm;
            this.hostKeyName = serverHostKeyFq;
			// Computed from the host key name, not from serverHostKeyAlgorithm.
			this.hostKeyHash = aakua.srogj(serverHostKeyFq);
			this.clientPartialCompression = partialCompressionClientToServer;
			this.serverPartialCompression = partialCompressionServerToClient;
		}
		#endregion
	}
}


// ReSharper restore InconsistentNaming

#pragma warning restore U2U1016,U2U1018,U2U1019,U2U1020,U2U1021,U2U1035,U2U1036,U2U1037,U2U1038,U2U1039,U2U1040,U2U1041,U2U1042,U2U1043,U2U1044,U2U1045,U2U1046,U2U1047,U2U1048
