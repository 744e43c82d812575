using System.Text;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace cirmf
{
	/// <summary>
	/// Provides information about selected SSH algorithms used by a connection.
	/// </summary>
	public class uddbm
	{
		private SshMacAlgorithm outboundMac;
		private string outboundMacName;
		private SshMacAlgorithm inboundMac;
		private string inboundMacName;
		private SshEncryptionAlgorithm outboundEncryption;
		private eevla outboundKeyLength;
		private string outboundEncryptionName;
		private SshEncryptionAlgorithm inboundEncryption;
		private eevla inboundKeyLength;
		private string inboundEncryptionName;
		private bool clientGuessed;
		private bool serverGuessed;
		private bool firstPacketGuessed;
		private SshKeyExchangeAlgorithm keyExchange;
		private string keyExchangeName;
		private SshHostKeyAlgorithm hostKey;
		private string hostKeyName;
		private HashingAlgorithmId hostKeyHash;

		/// <summary>
		/// Gets the selected outbound MAC algorithm.
		/// </summary>
		/// <value>The selected outbound MAC algorithm.</value>
		public SshMacAlgorithm zqzed { get => outboundMac; }

		/// <summary>
		/// Gets the name of the outbound MAC algorithm used in connection.
		/// </summary>
		/// <value>The name of the outbound MAC algorithm used in connection.</value>
		public string trpkm { get => outboundMacName; }

		/// <summary>
		/// Gets the selected outbound encryption algorithm.
		/// </summary>
		/// <value>The selected outbound encryption algorithm.</value>
		public SshEncryptionAlgorithm hlmed { get => outboundEncryption; }

		/// <summary>
		/// Gets the selected outbound encryption algorithm key length.
		/// </summary>
		/// <value>The selected outbound encryption algorithm key length.</value>
		public eevla rszqz { get => outboundKeyLength; }

		/// <summary>
		/// Gets the name of the outbound encryption algorithm used in connection.
		/// </summary>
		/// <value>The name of the outbound encryption algorithm used in connection.</value>
		public string oscqb { get => outboundEncryptionName; }

		/// <summary>
		/// Gets the selected inbound MAC algorithm.
		/// </summary>
		/// <value>The selected inbound MAC algorithm.</value>
		public SshMacAlgorithm xbjyd { get => inboundMac; }

		/// <summary>
		/// Gets the name of the inbound MAC algorithm used in connection.
		/// </summary>
		/// <value>The name of the inbound MAC algorithm used in connection.</value>
		public string gipmd { get => inboundMacName; }

		/// <summary>
		/// Gets the selected inbound encryption algorithm.
		/// </summary>
		/// <value>The selected inbound encryption algorithm.</value>
		public SshEncryptionAlgorithm oypsn { get => inboundEncryption; }

		/// <summary>
		/// Gets the selected inbound encryption algorithm key length.
		/// </summary>
		/// <value>The selected inbound encryption algorithm key length.</value>
		public eevla cgxxf { get => inboundKeyLength; }

		/// <summary>
		/// Gets the name of the inbound encryption algorithm used in connection.
		/// </summary>
		/// <value>The name of the inbound encryption algorithm used in connection.</value>
		public string lqlfe { get => inboundEncryptionName; }

		/// <summary>
		/// Gets the selected key exchange algorithm.
		/// </summary>
		/// <value>The selected key exchange algorithm.</value>
		public SshKeyExchangeAlgorithm jwwjf { get => keyExchange; }

		/// <summary>
		/// Gets the name of the key exchange algorithm used in connection.
		/// </summary>
		/// <value>The name of the key exchange algorithm used in connection.</value>
		public string pzwhj { get => keyExchangeName; }

		/// <summary>
		/// Gets the server's public key algorithm.
		/// </summary>
		/// <value>The server's public key algorithm.</value>
		public SshHostKeyAlgorithm nawrp { get => hostKey; }

		/// <summary>
		/// Gets the name of the server's public key algorithm.
		/// </summary>
		/// <value>The name of the server's public key algorithm.</value>
		public string icagr { get => hostKeyName; }

		/// <summary>
		/// Gets the server's public key signature hash algorithm.
		/// </summary>
		/// <value>The server's public key signature hash algorithm.</value>
		public SignatureHashAlgorithm bzdtw { get => tvblm.brlxq(hostKeyHash); }

		/// <summary>
		/// Gets a value indicating whether the client algorithms were guessed.
		/// </summary>
		/// <value><c>true</c> if the guess succeeded; otherwise, <c>false</c>.</value>
		public bool wuqja { get => clientGuessed; }

		/// <summary>
		/// Gets a value indicating whether the server algorithms were guessed.
		/// </summary>
		/// <value><c>true</c> if the guess succeeded; otherwise, <c>false</c>.</value>
		public bool tpufv { get => serverGuessed; }

		/// <summary>
		/// Gets a value indicating whether the first key exchange packet was guessed correctly.
		/// </summary>
		/// <value>
		/// <c>true</c> if the first key exchange packet was guessed correctly; otherwise, <c>false</c>.
		/// </value>
		public bool yosah { get => firstPacketGuessed; }

		/// <summary>
		/// Returns a <see cref="string"/> that represents the current <see cref="uddbm"/>.
		/// </summary>
		/// <returns>A <see cref="string"/> that represents the current <see cref="uddbm"/>.</returns>
		/// <remarks>
		/// This method is intended for diagnostic purposes only, do not rely on contents or format.
		/// </remarks>
		public override string ToString()
		{
			StringBuilder sb = new StringBuilder();

			sb.Append(global::go.hd(869));
			sb.Append(keyExchangeName);
			sb.Append(global::go.hd(26596));
			sb.Append(hostKeyName);
			sb.Append(global::go.hd(26596));
			sb.Append(outboundEncryptionName);
			sb.Append(global::go.hd(879));
			sb.Append(inboundEncryptionName);
			// The MAC pair is printed only when at least one direction has a separate MAC
			// algorithm.
			if ((outboundMac != SshMacAlgorithm.None) || (inboundMac != SshMacAlgorithm.None))
			{
				sb.Append(global::go.hd(26596));
				// With no MAC name for a direction, the encryption name is printed in its place.
				sb.Append(outboundMacName ?? outboundEncryptionName);
				sb.Append(global::go.hd(879));
				sb.Append(inboundMacName ?? inboundEncryptionName);
			}
			// The guess pair is printed only when at least one side guessed.
			if (clientGuessed || serverGuessed)
			{
				sb.Append(global::go.hd(26596));
				sb.Append(clientGuessed ? global::go.hd(6498) : global::go.hd(27538));
				sb.Append(global::go.hd(879));
				sb.Append(serverGuessed ? global::go.hd(6498) : global::go.hd(27538));
			}

			return sb.ToString();
		}


		/// <summary>
		/// Maps a key exchange name to its algorithm. The name length and one character are tested
		/// first so that only one full string comparison runs. An unknown or null name gives None
		/// with a default hash; group, keySize and curveName stay 0, 0 and null.
		/// </summary>
		internal static SshKeyExchangeAlgorithm jnnhc(string name, out HashingAlgorithmId hash, out int group, out int keySize, out string curveName)
		{
			group = 0;
			keySize = 0;
			curveName = null;

			if (name != null)
			{
				switch (name.Length)
				{
				case 29:
					// Names of this length differ only at index 21, the digit that picks group 14
					// to 18.
					switch (name[21])
					{
					case '4':
						if (name == global::go.hd(934))
						{
							hash = HashingAlgorithmId.SHA256;
							// Group 14 pairs with SHA-256 here, while groups 15 to 18 all use
							// SHA-512.
							group = 14;
							return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA256;
						}
						break;
					case '5':
						if (name == global::go.hd(964))
						{
							hash = HashingAlgorithmId.SHA512;
							group = 15;
							return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
						}
						break;
					case '6':
						if (name == global::go.hd(986))
						{
							hash = HashingAlgorithmId.SHA512;
							group = 16;
							return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
						}
						break;
					case '7':
						if (name == global::go.hd(1016))
						{
							hash = HashingAlgorithmId.SHA512;
							group = 17;
							return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
						}
						break;
					case '8':
						if (name == global::go.hd(542))
						{
							hash = HashingAlgorithmId.SHA512;
							group = 18;
							return SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
						}
						break;
					}
					break;
				case 18:
					// Index 15 tells the three curve names apart, and keySize follows the curve:
					// 256, 384 or 521.
					switch (name[15])
					{
					case '2':
						if (name == global::go.hd(644))
						{
							hash = HashingAlgorithmId.SHA256;
							curveName = global::go.hd(261);
							keySize = 256;
							// A group of -1 marks an elliptic-curve exchange, while 0 is left for
							// the group-exchange methods.
							group = -1;
							return SshKeyExchangeAlgorithm.ECDiffieHellmanNistP256;
						}
						break;
					case '3':
						if (name == global::go.hd(657))
						{
							hash = HashingAlgorithmId.SHA384;
							curveName = global::go.hd(273);
							keySize = 384;
							group = -1;
							return SshKeyExchangeAlgorithm.ECDiffieHellmanNistP384;
						}
						break;
					case '5':
						if (name == global::go.hd(674))
						{
							hash = HashingAlgorithmId.SHA512;
							curveName = global::go.hd(292);
							keySize = 521;
							group = -1;
							return SshKeyExchangeAlgorithm.ECDiffieHellmanNistP521;
						}
						break;
					}
					break;
				case 26:
					if (name == global::go.hd(873))
					{
						hash = HashingAlgorithmId.SHA1;
						// This name maps to group 2, not group 1.
						group = 2;
						return SshKeyExchangeAlgorithm.DiffieHellmanGroup1SHA1;
					}
					break;
				case 27:
					if (name == global::go.hd(898))
					{
						hash = HashingAlgorithmId.SHA1;
						group = 14;
						return SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1;
					}
					break;
				case 34:
					if (name == global::go.hd(572))
					{
						hash = HashingAlgorithmId.SHA1;
						// Group exchange leaves group at 0; the group is agreed during the
						// exchange rather than fixed by the name.
						return SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1;
					}
					break;
				case 36:
					if (name == global::go.hd(601))
					{
						hash = HashingAlgorithmId.SHA256;
						return SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256;
					}
					break;
				case 22:
					if (name == global::go.hd(703))
					{
						hash = HashingAlgorithmId.SHA256;
						curveName = global::go.hd(299);
						keySize = 256;
						group = -1;
						return SshKeyExchangeAlgorithm.ECDiffieHellmanSecp256k1;
					}
					break;
				case 17:
				// Two names, of length 17 and 28, both map to Curve25519.
				case 28:
					if (name == global::go.hd(724) || name == global::go.hd(742))
					{
						hash = HashingAlgorithmId.SHA256;
						curveName = global::go.hd(318);
						keySize = 256;
						group = -1;
						return SshKeyExchangeAlgorithm.Curve25519;
					}
					break;
				}
			}

			// Reached for a null name and for any name that has a known length but different text.
			hash = default(HashingAlgorithmId);
			return SshKeyExchangeAlgorithm.None;
		}

		/// <summary>
		/// Maps a host key name to its algorithm family, dispatching on length and one character
		/// before the full comparison. Null or unknown names give None.
		/// </summary>
		internal static SshHostKeyAlgorithm ebxzv(string name)
		{
			if (name != null)
			{
				int length = name.Length;
				char c;
				switch (length)
				{
				case 7:
					c = name[4];
					switch (c)
					{
					case 'd':
						if (name == global::go.hd(6666))
							return SshHostKeyAlgorithm.DSS;
						break;
					case 'r':
						if (name == global::go.hd(6658))
							return SshHostKeyAlgorithm.RSA;
						break;
					}
					break;
				case 11:
					if (name == global::go.hd(488))
						return SshHostKeyAlgorithm.ED25519;
					break;
				case 12:
					c = name[9];
					switch (c)
					{
					case '2':
						// Several distinct names map to RSA, so the family alone does not identify
						// the signature hash; the name is kept for that.
						if (name == global::go.hd(6699))
							return SshHostKeyAlgorithm.RSA;
						break;
					case '5':
						if (name == global::go.hd(6718))
							return SshHostKeyAlgorithm.RSA;
						break;
					}
					break;
				case 15:
					c = name[12];
					if (c == 'd')
					{
						// All certificate variants collapse to Certificate; the specific name is
						// still kept in hostKeyName.
						if (name == global::go.hd(360))
							return SshHostKeyAlgorithm.Certificate;
					}
					else if (c == 'r')
					{
						if (name == global::go.hd(344))
							return SshHostKeyAlgorithm.Certificate;
					}
					break;
				case 19:
					c = name[16];
					switch (c)
					{
					case '2':
						if (name == global::go.hd(508))
							return SshHostKeyAlgorithm.ECDsaNistP256;
						break;
					case '3':
						if (name == global::go.hd(8))
							return SshHostKeyAlgorithm.ECDsaNistP384;
						break;
					case '5':
						if (name == global::go.hd(36))
							return SshHostKeyAlgorithm.ECDsaNistP521;
						break;
					}
					break;
				case 21:
					if (name == global::go.hd(322))
						return SshHostKeyAlgorithm.Certificate;
					break;
				case 22:
					if (name == global::go.hd(6674))
						return SshHostKeyAlgorithm.RSA;
					break;
				case 23:
					if (name == global::go.hd(48))
						return SshHostKeyAlgorithm.ECDsaSecp256k1;
					break;
				case 26:
					c = name[23];
					switch (c)
					{
					case '2':
						if (name == global::go.hd(409))
							return SshHostKeyAlgorithm.Certificate;
						break;
					case '3':
						if (name == global::go.hd(434))
							return SshHostKeyAlgorithm.Certificate;
						break;
					case '5':
						if (name == global::go.hd(471))
							return SshHostKeyAlgorithm.Certificate;
						break;
					}
					break;
				case 30:
					if (name == global::go.hd(376))
						return SshHostKeyAlgorithm.Certificate;
					break;
				}
			}
			return SshHostKeyAlgorithm.None;
		}


		/// <summary>
		/// Used only for the shared empty instance below: all names are null and all algorithms
		/// hold their default values.
		/// </summary>
		private uddbm()
		{
		}

		internal uddbm(
			trexz outboundMacAlgorithm, trexz inboundMacAlgorithm,     // MAC
			xkkcm outEncAlg, xkkcm inEncAlg,                           // encryption
			SshKeyExchangeAlgorithm keyExchangeAlgorithm,
			string keyExchangeAlgorithmName,
			SshHostKeyAlgorithm publicKeyAlgorithm,
			string publicKeyAlgorithmName,
			bool clientAlgorithmsGuessed,
			bool serverAlgorithmsGuessed,
			bool firstKeyExchangePacketGuessed)
		{
			// A null MAC algorithm is stored as None with a null name; ToString then prints the
			// encryption name in its place.
			if (outboundMacAlgorithm != null)
			{
				outboundMac = outboundMacAlgorithm.unytu;
				outboundMacName = outboundMacAlgorithm.datow;
			}
			else
			{
				this.outboundMac = SshMacAlgorithm.None;
			}

			// The encryption arguments have no null check, unlike the MAC arguments.
			this.outboundEncryption = outEncAlg.jmhsq;
			this.outboundKeyLength = outEncAlg.ogiuu();
			this.outboundEncryptionName = outEncAlg.tppxm;

			if (inboundMacAlgorithm != null)
			{
				inboundMac = inboundMacAlgorithm.unytu;
				inboundMacName = inboundMacAlgorithm.datow;
			}
			else
			{
				inboundMac = SshMacAlgorithm.None;
			}

			inboundEncryption = inEncAlg.jmhsq;
			inboundKeyLength = inEncAlg.ogiuu();
			inboundEncryptionName = inEncAlg.tppxm;

			keyExchange = keyExchangeAlgorithm;

			keyExchangeName = keyExchangeAlgorithmName;

			hostKey = publicKeyAlgorithm;

			hostKeyName = publicKeyAlgorithmName;
			// The signature hash is worked out from the host key name, not from the algorithm
			// enum, because one family can carry several hashes.
			hostKeyHash = jralr.unzin(publicKeyAlgorithmName);

			clientGuessed = clientAlgorithmsGuessed;
			serverGuessed = serverAlgorithmsGuessed;
			firstPacketGuessed = firstKeyExchangePacketGuessed;
		}


		/// <summary>
		/// A shared placeholder for a session whose algorithms are not known yet.
		/// </summary>
		internal static readonly uddbm wcmmh = new uddbm();
	}
}
