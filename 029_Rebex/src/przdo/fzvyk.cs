using System.Text;

using Rebex.Net;

using SatisfyingAlgorithmPair = przdo.calqh;

using HashingAlgorithmId = Rebex.Security.Cryptography.HashingAlgorithmId;
using SignatureHashAlgorithm = Rebex.Security.Certificates.SignatureHashAlgorithm;
namespace przdo
{
	/// <summary>
	/// Summary information of negotiated algorithms.
	/// </summary>
	public class fzvyk
	{
		private SshMacAlgorithm outgoingMacAlgorithm;
		private string outgoingMacName;
		private SshMacAlgorithm incomingMacAlgorithm;
		private string incomingMacName;
		private SshEncryptionAlgorithm outgoingEncryptionAlgorithm;
		private SatisfyingAlgorithmPair outgoingEncryptionPair;
		private string outgoingEncryptionName;
		private SshEncryptionAlgorithm incomingEncryptionAlgorithm;
		private SatisfyingAlgorithmPair incomingEncryptionPair;
		private string incomingEncryptionName;
		private bool strictKex;
		private bool userAuthGuessIgnored;
		private bool kexGuessIgnored;
		private SshKeyExchangeAlgorithm keyExchangeAlgorithm;
		private string keyExchangeName;
		private SshHostKeyAlgorithm hostKeyAlgorithm;
		private string hostKeyName;
		private HashingAlgorithmId hostKeyHashAlgorithm;

		/// <summary>
		/// Gets the selected outgoing MAC algorithm.
		/// </summary>
		/// <value>
		/// The <see cref="Rebex.Net.SshMacAlgorithm"/> value representing selected outgoing MAC algorithm.
		/// If encryption is bound to cipher, returns <see cref="Rebex.Net.SshMacAlgorithm.None"/>.
		/// </value>
		public SshMacAlgorithm eiour
		{
			get
			{
				return this.outgoingMacAlgorithm;
			}
		}

		/// <summary>
		/// Gets the name of the selected outgoing MAC algorithm.
		/// </summary>
		/// <value>
		/// The name of the selected outgoing MAC algorithm or <see langword="null"/>
		/// if encryption is bound to cipher.
		/// </value>
		public string hdbdi
		{
			get
			{
				return this.outgoingMacName;
			}
		}

		/// <summary>
		/// Gets the selected outgoing encryption algorithm.
		/// </summary>
		/// <value>
		/// The <see cref="Rebex.Net.SshEncryptionAlgorithm"/> value representing selected outgoing encryption algorithm.
		/// </value>
		public SshEncryptionAlgorithm wdlox
		{
			get
			{
				return this.outgoingEncryptionAlgorithm;
			}
		}

		/// <summary>
		/// Gets the outgoing encryption algorithm pair information.
		/// </summary>
		/// <value>
		/// The algorithm pair information for selected outgoing encryption algorithm.
		/// </value>
		public SatisfyingAlgorithmPair jlgzd
		{
			get
			{
				return this.outgoingEncryptionPair;
			}
		}

		/// <summary>
		/// Gets the name of the selected outgoing encryption algorithm.
		/// </summary>
		/// <value>
		/// The name of the selected outgoing encryption algorithm.
		/// </value>
		public string dmhpt
		{
			get
			{
				return this.outgoingEncryptionName;
			}
		}

		/// <summary>
		/// Gets the selected incoming MAC algorithm.
		/// </summary>
		/// <value>
		/// The <see cref="Rebex.Net.SshMacAlgorithm"/> value representing selected incoming MAC algorithm.
		/// If encryption is bound to cipher, returns <see cref="Rebex.Net.SshMacAlgorithm.None"/>.
		/// </value>
		public SshMacAlgorithm znfxx
		{
			get
			{
				return this.incomingMacAlgorithm;
			}
		}

		/// <summary>
		/// Gets the name of the selected incoming MAC algorithm.
		/// </summary>
		/// <value>
		/// The name of the selected incoming MAC algorithm or <see langword="null"/>
		/// if encryption is bound to cipher.
		/// </value>
		public string zeoac
		{
			get
			{
				return this.incomingMacName;
			}
		}

		/// <summary>
		/// Gets the selected incoming encryption algorithm.
		/// </summary>
		/// <value>
		/// The <see cref="Rebex.Net.SshEncryptionAlgorithm"/> value representing selected incoming encryption algorithm.
		/// </value>
		public SshEncryptionAlgorithm britk
		{
			get
			{
				return this.incomingEncryptionAlgorithm;
			}
		}

		/// <summary>
		/// Gets the incoming encryption algorithm pair information.
		/// </summary>
		/// <value>
		/// The algorithm pair information for selected incoming encryption algorithm.
		/// </value>
		public SatisfyingAlgorithmPair qekzr
		{
			get
			{
				return this.incomingEncryptionPair;
			}
		}

		/// <summary>
		/// Gets the name of the selected incoming encryption algorithm.
		/// </summary>
		/// <value>
		/// The name of the selected incoming encryption algorithm.
		/// </value>
		public string xkgjz
		{
			get
			{
				return this.incomingEncryptionName;
			}
		}

		/// <summary>
		/// Gets the selected key exchange algorithm.
		/// </summary>
		/// <value>
		/// The <see cref="Rebex.Net.SshKeyExchangeAlgorithm"/> value representing
		/// selected key exchange algorithm.
		/// </value>
		public SshKeyExchangeAlgorithm gcvdr
		{
			get
			{
				return this.keyExchangeAlgorithm;
			}
		}

		/// <summary>
		/// Gets the selected key exchange algorithm name for diagnostic purposes.
		/// </summary>
		/// <value>The name of the selected key exchange algorithm.</value>
		public string ocdje
		{
			get
			{
				return this.keyExchangeName;
			}
		}

		/// <summary>
		/// Gets the selected host key algorithm.
		/// </summary>
		/// <value>
		/// A <see cref="Rebex.Net.SshHostKeyAlgorithm"/> value
		/// representing selected public key algorithm.
		/// </value>
		public SshHostKeyAlgorithm lnutq
		{
			get
			{
				return this.hostKeyAlgorithm;
			}
		}

		/// <summary>
		/// Gets the selected host key algorithm name for diagnostic purposes.
		/// </summary>
		/// <value>
		/// The name of the selected host key algorithm.
		/// </value>
		public string kiuex
		{
			get
			{
				return this.hostKeyName;
			}
		}

		/// <summary>
		/// Gets the signature hash algorithm.
		/// </summary>
		/// <value>
		/// The <see cref="Rebex.Security.Certificates.SignatureHashAlgorithm"/> value
		/// defined for the selected host key algorithm.
		/// </value>
		public SignatureHashAlgorithm jrzrn
		{
			get
			{
				return global::przdo.jhege.tbuoh(this.hostKeyHashAlgorithm);
			}
		}

		/// <summary>
		/// Gets a value indicating whether the strict key exchange is enabled.
		/// </summary>
		/// <value>
		/// <b>true</b> if the strict key exchange is enabled; otherwise, <b>false</b>.
		/// </value>
		public bool sdurb
		{
			get
			{
				return this.strictKex;
			}
		}

		/// <summary>
		/// Gets a value indicating whether a guessed user auth message was ignored.
		/// </summary>
		/// <value>
		/// <b>true</b> if a guessed user auth message was ignored; otherwise, <b>false</b>.
		/// </value>
		public bool qjyhd
		{
			get
			{
				return this.userAuthGuessIgnored;
			}
		}

		/// <summary>
		/// Gets a value indicating whether an guessed kex message was ignored.
		/// </summary>
		/// <value>
		/// <b>true</b> if an guessed kex message was ignored; otherwise, <b>false</b>.
		/// </value>
		public bool ztbaj
		{
			get
			{
				return this.kexGuessIgnored;
			}
		}

		/// <summary>
		/// Builds a one-line summary: key exchange, host key, then outgoing and incoming ciphers.
		/// </summary>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();
			sb.Append(global::gp.he(4007));
			sb.Append(this.keyExchangeName);
			sb.Append(global::gp.he(27598));
			sb.Append(this.hostKeyName);
			sb.Append(global::gp.he(27598));
			sb.Append(this.outgoingEncryptionName);
			sb.Append(global::gp.he(4025));
			sb.Append(this.incomingEncryptionName);
			// MAC names are shown only when at least one direction uses a separate MAC; a null MAC
			// name falls back to the cipher name.
			if (this.outgoingMacAlgorithm != SshMacAlgorithm.None || this.incomingMacAlgorithm != SshMacAlgorithm.None)
			{
				sb.Append(global::gp.he(27598));
				sb.Append(this.outgoingMacName ?? this.outgoingEncryptionName);
				sb.Append(global::gp.he(4025));
				sb.Append(this.incomingMacName ?? this.incomingEncryptionName);
			}
			// Both flags are written whenever either is set; the kex-guess flag is never included.
			if (this.strictKex || this.userAuthGuessIgnored)
			{
				sb.Append(global::gp.he(27598));
				sb.Append(this.strictKex ? global::gp.he(5566) : global::gp.he(26475));
				sb.Append(global::gp.he(4025));
				sb.Append(this.userAuthGuessIgnored ? global::gp.he(5566) : global::gp.he(26475));
			}
			return sb.ToString();
		}

		/// <summary>
		/// Maps an SSH key exchange name to its enum value plus its parameters; unknown names
		/// return None with a default hash.
		/// </summary>
		internal static SshKeyExchangeAlgorithm xrfqu(string name, out HashingAlgorithmId hashAlgorithm, out int dhGroup, out int keySize, out string curveName)
		{
			// Defaults apply to the group-exchange branches, which leave group, key size and curve
			// unset, since the group is negotiated later.
			dhGroup = 0;
			keySize = 0;
			curveName = null;
			if (name == global::gp.he(4027))
			{
				hashAlgorithm = HashingAlgorithmId.SHA1;
				// Four Diffie-Hellman names share the SHA512 result and differ only in the group
				// number (15 to 18).
				dhGroup = 2;
				return SshKeyExchangeAlgorithm.DiffieHellmanGroup1SHA1;
			}
			if (name == global::gp.he(3998))
			{
				hashAlgorithm = HashingAlgorithmId.SHA1;
				dhGroup = 14;
				return SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1;
			}
			if (name == global::gp.he(4066))
			{
				hashAlgorithm = HashingAlgorithmId.SHA256;
				dhGroup = 14;
				return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA256;
			}
			if (name == global::gp.he(4032))
			{
				hashAlgorithm = HashingAlgorithmId.SHA512;
				dhGroup = 15;
				return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
			}
			if (name == global::gp.he(3878))
			{
				hashAlgorithm = HashingAlgorithmId.SHA512;
				dhGroup = 16;
				return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
			}
			if (name == global::gp.he(3844))
			{
				hashAlgorithm = HashingAlgorithmId.SHA512;
				dhGroup = 17;
				return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
			}
			if (name == global::gp.he(3946))
			{
				hashAlgorithm = HashingAlgorithmId.SHA512;
				dhGroup = 18;
				return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
			}
			if (name == global::gp.he(3912))
			{
				hashAlgorithm = HashingAlgorithmId.SHA1;
				return SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1;
			}
			if (name == global::gp.he(3243))
			{
				hashAlgorithm = HashingAlgorithmId.SHA256;
				return SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256;
			}
			if (name == global::gp.he(3200))
			{
				hashAlgorithm = HashingAlgorithmId.SHA256;
				curveName = global::gp.he(3079);
				keySize = 256;
				// A group of -1 marks elliptic-curve exchanges, unlike 0 for negotiated groups.
				dhGroup = -1;
				return SshKeyExchangeAlgorithm.ECDiffieHellmanNistP256;
			}
			if (name == global::gp.he(3219))
			{
				hashAlgorithm = HashingAlgorithmId.SHA384;
				curveName = global::gp.he(3091);
				keySize = 384;
				dhGroup = -1;
				return SshKeyExchangeAlgorithm.ECDiffieHellmanNistP384;
			}
			if (name == global::gp.he(3326))
			{
				hashAlgorithm = HashingAlgorithmId.SHA512;
				curveName = global::gp.he(3168);
				// The key size is 521, not 512, matching the curve's bit length.
				keySize = 521;
				dhGroup = -1;
				return SshKeyExchangeAlgorithm.ECDiffieHellmanNistP521;
			}
			if (name == global::gp.he(3273))
			{
				hashAlgorithm = HashingAlgorithmId.SHA256;
				curveName = global::gp.he(3189);
				keySize = 256;
				dhGroup = -1;
				return SshKeyExchangeAlgorithm.ECDiffieHellmanSecp256k1;
			}
			// Two names map to Curve25519, so either spelling is accepted.
			if (name == global::gp.he(3280) || name == global::gp.he(3106))
			{
				hashAlgorithm = HashingAlgorithmId.SHA256;
				curveName = global::gp.he(3146);
				keySize = 256;
				dhGroup = -1;
				return SshKeyExchangeAlgorithm.Curve25519;
			}
			hashAlgorithm = default(HashingAlgorithmId);
			return SshKeyExchangeAlgorithm.None;
		}

		/// <summary>
		/// Maps a host key algorithm name to its enum value; several names map to RSA and to
		/// Certificate, and unknown names give None.
		/// </summary>
		internal static global::Rebex.Net.SshHostKeyAlgorithm ydhyd(string name)
		{
			if (name == global::gp.he(5918) || name == global::gp.he(6005) || name == global::gp.he(5962) || name == global::gp.he(5998))
			{
				return global::Rebex.Net.SshHostKeyAlgorithm.RSA;
			}
			if (name == global::gp.he(5910))
			{
				return global::Rebex.Net.SshHostKeyAlgorithm.DSS;
			}
			if (name == global::gp.he(3508) || name == global::gp.he(3492) || name == global::gp.he(3166) || name == global::gp.he(3460)
				|| name == global::gp.he(3563) || name == global::gp.he(3534) || name == global::gp.he(3537))
			{
				return global::Rebex.Net.SshHostKeyAlgorithm.Certificate;
			}
			if (name == global::gp.he(3380))
			{
				return global::Rebex.Net.SshHostKeyAlgorithm.ED25519;
			}
			if (name == global::gp.he(3336))
			{
				return global::Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256;
			}
			if (name == global::gp.he(3348))
			{
				return global::Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384;
			}
			if (name == global::gp.he(3424))
			{
				return global::Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521;
			}
			if (name == global::gp.he(3404))
			{
				return global::Rebex.Net.SshHostKeyAlgorithm.ECDsaSecp256k1;
			}
			return global::Rebex.Net.SshHostKeyAlgorithm.None;
		}

		/// <summary>
		/// Used only for the empty instance below, whose fields all keep their defaults.
		/// </summary>
		private fzvyk()
		{
		}

		internal fzvyk(global::przdo.gzrcv outgoingMac, global::przdo.gzrcv incomingMac, global::przdo.vohik outgoingEncryption, global::przdo.vohik incomingEncryption, global::Rebex.Net.SshKeyExchangeAlgorithm keyExchange, string keyExchangeName, global::Rebex.Net.SshHostKeyAlgorithm hostKey, string hostKeyName, bool strictKex, bool userAuthGuessIgnored, bool kexGuessIgnored)
		{
			// A null MAC means the cipher includes integrity, so the algorithm is None and the
			// name stays null.
			if (outgoingMac != null)
			{
				this.outgoingMacAlgorithm = outgoingMac.mcmvs;
				this.outgoingMacName = outgoingMac.npewm;
			}
			else
			{
				this.outgoingMacAlgorithm = global::Rebex.Net.SshMacAlgorithm.None;
			}
			// Unlike the MAC arguments, both encryption arguments must be non-null.
			this.outgoingEncryptionAlgorithm = outgoingEncryption.yzwju;
			this.outgoingEncryptionPair = outgoingEncryption.hauto();
			this.outgoingEncryptionName = outgoingEncryption.fwral;
			if (incomingMac != null)
			{
				this.incomingMacAlgorithm = incomingMac.mcmvs;
				this.incomingMacName = incomingMac.npewm;
			}
			else
			{
				this.incomingMacAlgorithm = global::Rebex.Net.SshMacAlgorithm.None;
			}
			this.incomingEncryptionAlgorithm = incomingEncryption.yzwju;
			this.incomingEncryptionPair = incomingEncryption.hauto();
			this.incomingEncryptionName = incomingEncryption.fwral;
			this.keyExchangeAlgorithm = keyExchange;
			this.keyExchangeName = keyExchangeName;
			this.hostKeyAlgorithm = hostKey;
			this.hostKeyName = hostKeyName;
			// The signature hash is derived from the host key name, not from the enum value.
			this.hostKeyHashAlgorithm = global::przdo.xgavb.llssk(hostKeyName);
			this.strictKex = strictKex;
			this.userAuthGuessIgnored = userAuthGuessIgnored;
			this.kexGuessIgnored = kexGuessIgnored;
		}

		/// <summary>
		/// Shared empty summary with every field at its default.
		/// </summary>
		internal static readonly fzvyk idhrp = new fzvyk();
	}
}
