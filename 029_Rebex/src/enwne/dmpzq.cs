/*
 * Records one set of SSH algorithm choices: key exchange, host key, and a cipher, MAC and
 * compression setting for each direction, each kept as an enum together with its name string. The
 * constructor takes these values from the cipher and MAC objects it is given. The getters return
 * stored fields, except the host-key hash, which is converted each time it is read. Two static
 * helpers map algorithm name strings to enum values, and the key-exchange helper also reports the
 * hash, group number, key size and curve that belong to each name.
 */
using System.Text;
using Rebex;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using enwne;

namespace enwne
{
	public class dmpzq
	{
		/// <summary>
		/// Used only for the shared segqm instance, whose fields all stay at their default values.
		/// </summary>
		private dmpzq()
		{
		}

		/// <summary>
		/// A null MAC object for either direction records SshMacAlgorithm.None and leaves that MAC
		/// name null. The two cipher objects are read without a null check, so both must be
		/// supplied.
		/// </summary>
		internal dmpzq(jxvba sendMac, jxvba recvMac, utwyq sendCipher, utwyq recvCipher, SshKeyExchangeAlgorithm kex, string kexAlg, SshHostKeyAlgorithm hostKey, string hostKeyAlg, bool sendZlib, bool recvZlib)
		{
			if (sendMac != null)
			{
				this.sendMacAlgorithm = sendMac.hfcxy;
				this.sendMacName = sendMac.dmjxn;
			}
			else
			{
				this.sendMacAlgorithm = SshMacAlgorithm.None;
			}
			this.sendEncryptionAlgorithm = sendCipher.cvgxi;
			this.sendCipherInfo = sendCipher.xrpts();
			this.sendCipherName = sendCipher.isgxr;
			if (recvMac != null)
			{
				this.receiveMacAlgorithm = recvMac.hfcxy;
				this.receiveMacName = recvMac.dmjxn;
			}
			else
			{
				this.receiveMacAlgorithm = SshMacAlgorithm.None;
			}
			this.receiveEncryptionAlgorithm = recvCipher.cvgxi;
			this.receiveCipherInfo = recvCipher.xrpts();
			this.receiveCipherName = recvCipher.isgxr;
			this.keyExchangeAlgorithm = kex;
			this.keyExchangeName = kexAlg;
			this.hostKeyAlgorithm = hostKey;
			this.hostKeyName = hostKeyAlg;
			// Only the hash identifier derived from the host-key name is stored; sdfal converts it
			// to a SignatureHashAlgorithm on every read.
			this.hostKeyHash = qbkez.efyxy(hostKeyAlg);
			this.sendCompression = sendZlib;
			this.receiveCompression = recvZlib;
		}

		public SshMacAlgorithm nwyzj
		{
			get
			{
				return this.sendMacAlgorithm;
			}
		}

		public string ugovn
		{
			get
			{
				return this.sendMacName;
			}
		}

		public SshEncryptionAlgorithm vbybu
		{
			get
			{
				return this.sendEncryptionAlgorithm;
			}
		}

		public dpbav wuzni
		{
			get
			{
				return this.sendCipherInfo;
			}
		}

		public string ofays
		{
			get
			{
				return this.sendCipherName;
			}
		}

		public SshMacAlgorithm oquis
		{
			get
			{
				return this.receiveMacAlgorithm;
			}
		}

		public string fmzvg
		{
			get
			{
				return this.receiveMacName;
			}
		}

		public SshEncryptionAlgorithm gkwuv
		{
			get
			{
				return this.receiveEncryptionAlgorithm;
			}
		}

		public dpbav cgbiq
		{
			get
			{
				return this.receiveCipherInfo;
			}
		}

		public string syxle
		{
			get
			{
				return this.receiveCipherName;
			}
		}

		public SshKeyExchangeAlgorithm jpngq
		{
			get
			{
				return this.keyExchangeAlgorithm;
			}
		}

		public string yfmkc
		{
			get
			{
				return this.keyExchangeName;
			}
		}

		public SshHostKeyAlgorithm aqxfp
		{
			get
			{
				return this.hostKeyAlgorithm;
			}
		}

		public string revmn
		{
			get
			{
				return this.hostKeyName;
			}
		}

		public SignatureHashAlgorithm sdfal
		{
			get
			{
				return smjex.evwyr(this.hostKeyHash);
			}
		}

		public bool kesks
		{
			get
			{
				return this.sendCompression;
			}
		}

		public bool piogs
		{
			get
			{
				return this.receiveCompression;
			}
		}

		/// <summary>
		/// Builds a one-line summary from the key exchange, the host key, and the send and receive
		/// cipher names as a pair. The MAC pair is added only when at least one direction has a
		/// MAC. The compression pair is added only when at least one direction compresses, so a
		/// connection with neither shows just the first three parts.
		/// </summary>
		public override string ToString()
		{
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.Append(ez.fo(1414));
			stringBuilder.Append(this.keyExchangeName);
			stringBuilder.Append(ez.fo(25840));
			stringBuilder.Append(this.hostKeyName);
			stringBuilder.Append(ez.fo(25840));
			stringBuilder.Append(this.sendCipherName);
			stringBuilder.Append(ez.fo(1648));
			stringBuilder.Append(this.receiveCipherName);
			if (this.sendMacAlgorithm != SshMacAlgorithm.None || this.receiveMacAlgorithm != SshMacAlgorithm.None)
			{
				stringBuilder.Append(ez.fo(25840));
				// A direction without a MAC name shows its cipher name instead. For example, if
				// the send MAC is set but the receive MAC was null, the receive cipher name fills
				// the second slot.
				stringBuilder.Append(this.sendMacName ?? this.sendCipherName);
				stringBuilder.Append(ez.fo(1648));
				stringBuilder.Append(this.receiveMacName ?? this.receiveCipherName);
			}
			if (this.sendCompression || this.receiveCompression)
			{
				stringBuilder.Append(ez.fo(25840));
				// Each direction shows one of two fixed texts chosen by its own flag, so send on
				// and receive off still prints both slots.
				stringBuilder.Append(this.sendCompression ? ez.fo(6189) : ez.fo(26690));
				stringBuilder.Append(ez.fo(1648));
				stringBuilder.Append(this.receiveCompression ? ez.fo(6189) : ez.fo(26690));
			}
			return stringBuilder.ToString();
		}

		/// <summary>
		/// Maps a key-exchange name to its enum and fills the out values; a null or unknown name
		/// gives None with every out value zero or null. Fixed Diffie-Hellman names set group to 2,
		/// 14, 15, 16, 17 or 18. Group-exchange names leave group at 0. Curve-based names set group
		/// to -1 and also supply a curve and a key size.
		/// </summary>
		internal static SshKeyExchangeAlgorithm oflvx(string algorithm, out HashingAlgorithmId hash, out int group, out int keySize, out string curve)
		{
			group = 0;
			keySize = 0;
			curve = null;
			if (algorithm == null)
			{
				hash = default(HashingAlgorithmId);
				return SshKeyExchangeAlgorithm.None;
			}
			if (algorithm == ez.fo(1650))
			{
				hash = HashingAlgorithmId.SHA1;
				group = 2;
				return SshKeyExchangeAlgorithm.DiffieHellmanGroup1SHA1;
			}
			if (algorithm == ez.fo(1647))
			{
				hash = HashingAlgorithmId.SHA1;
				group = 14;
				return SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1;
			}
			if (algorithm == ez.fo(1611))
			{
				hash = HashingAlgorithmId.SHA256;
				group = 14;
				return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA256;
			}
			// Groups 15 through 18 all return the same SHA-512 enum value, so the group out value
			// is the only thing that tells them apart.
			if (algorithm == ez.fo(1577))
			{
				hash = HashingAlgorithmId.SHA512;
				group = 15;
				return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
			}
			if (algorithm == ez.fo(1543))
			{
				hash = HashingAlgorithmId.SHA512;
				group = 16;
				return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
			}
			if (algorithm == ez.fo(1765))
			{
				hash = HashingAlgorithmId.SHA512;
				group = 17;
				return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
			}
			if (algorithm == ez.fo(1731))
			{
				hash = HashingAlgorithmId.SHA512;
				group = 18;
				return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
			}
			// Group-exchange entries leave group and keySize at 0, so no group is fixed by this
			// method.
			if (algorithm == ez.fo(1697))
			{
				hash = HashingAlgorithmId.SHA1;
				return SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1;
			}
			if (algorithm == ez.fo(1666))
			{
				hash = HashingAlgorithmId.SHA256;
				return SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256;
			}
			if (algorithm == ez.fo(1897))
			{
				hash = HashingAlgorithmId.SHA256;
				curve = ez.fo(2022);
				keySize = 256;
				group = -1;
				return SshKeyExchangeAlgorithm.ECDiffieHellmanNistP256;
			}
			if (algorithm == ez.fo(1882))
			{
				hash = HashingAlgorithmId.SHA384;
				curve = ez.fo(2010);
				keySize = 384;
				group = -1;
				return SshKeyExchangeAlgorithm.ECDiffieHellmanNistP384;
			}
			if (algorithm == ez.fo(1871))
			{
				hash = HashingAlgorithmId.SHA512;
				curve = ez.fo(1993);
				keySize = 521;
				group = -1;
				return SshKeyExchangeAlgorithm.ECDiffieHellmanNistP521;
			}
			if (algorithm == ez.fo(1824))
			{
				hash = HashingAlgorithmId.SHA256;
				curve = ez.fo(1972);
				keySize = 256;
				group = -1;
				return SshKeyExchangeAlgorithm.ECDiffieHellmanSecp256k1;
			}
			// Two different names map to Curve25519 with identical parameters.
			if (algorithm == ez.fo(1817) || algorithm == ez.fo(1803))
			{
				hash = HashingAlgorithmId.SHA256;
				curve = ez.fo(1955);
				keySize = 256;
				group = -1;
				return SshKeyExchangeAlgorithm.Curve25519;
			}
			hash = default(HashingAlgorithmId);
			return SshKeyExchangeAlgorithm.None;
		}

		/// <summary>
		/// Maps a host-key name to its enum: four names give RSA, seven give Certificate, and a
		/// null or unknown name gives None. Distinct names collapse to one value here, so the name
		/// itself must be kept, as hostKeyName is, to tell them apart.
		/// </summary>
		internal static SshHostKeyAlgorithm vcdmx(string algorithm)
		{
			if (algorithm == null)
			{
				return SshHostKeyAlgorithm.None;
			}
			if (algorithm == ez.fo(8182))
			{
				return SshHostKeyAlgorithm.DSS;
			}
			if (algorithm == ez.fo(7950) || algorithm == ez.fo(8151) || algorithm == ez.fo(8130) || algorithm == ez.fo(8190))
			{
				return SshHostKeyAlgorithm.RSA;
			}
			if (algorithm == ez.fo(245))
			{
				return SshHostKeyAlgorithm.ED25519;
			}
			if (algorithm == ez.fo(225))
			{
				return SshHostKeyAlgorithm.ECDsaNistP256;
			}
			if (algorithm == ez.fo(213))
			{
				return SshHostKeyAlgorithm.ECDsaNistP384;
			}
			if (algorithm == ez.fo(201))
			{
				return SshHostKeyAlgorithm.ECDsaNistP521;
			}
			if (algorithm == ez.fo(189))
			{
				return SshHostKeyAlgorithm.ECDsaSecp256k1;
			}
			if (algorithm == ez.fo(117) || algorithm == ez.fo(1925) || algorithm == ez.fo(1967) || algorithm == ez.fo(66) || algorithm == ez.fo(63) || algorithm == ez.fo(24) || algorithm == ez.fo(101))
			{
				return SshHostKeyAlgorithm.Certificate;
			}
			return SshHostKeyAlgorithm.None;
		}

		/// <summary>
		/// Shared instance built through the private constructor, with every field at its default.
		/// </summary>
		internal static readonly dmpzq segqm = new dmpzq();

		/// <summary>
		/// Set to SshMacAlgorithm.None when no MAC object was given, and the matching name field
		/// then stays null.
		/// </summary>
		private SshMacAlgorithm sendMacAlgorithm;

		private string sendMacName;

		private SshMacAlgorithm receiveMacAlgorithm;

		private string receiveMacName;

		private SshEncryptionAlgorithm sendEncryptionAlgorithm;

		private dpbav sendCipherInfo;

		private string sendCipherName;

		private SshEncryptionAlgorithm receiveEncryptionAlgorithm;

		private dpbav receiveCipherInfo;

		private string receiveCipherName;

		private bool sendCompression;

		private bool receiveCompression;

		private SshKeyExchangeAlgorithm keyExchangeAlgorithm;

		private string keyExchangeName;

		private SshHostKeyAlgorithm hostKeyAlgorithm;

		private string hostKeyName;

		private HashingAlgorithmId hostKeyHash;
	}
}
