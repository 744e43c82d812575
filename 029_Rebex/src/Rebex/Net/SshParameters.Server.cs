// Written from its callers (the SSH server's algorithm provider 028_Rebex/src/Rebex/Net/Servers/QZA.cs, its
// authentication callback ONA.cs, and the client KEXINIT builders ACS.cs/QIS.cs that read the same members).
using System;
using System.Collections.Generic;
using SshEncryptionMode = global::ollck.SshEncryptionMode;

namespace Rebex.Net
{
	/// <summary>
	/// The algorithms and options an SSH server offers: sets of algorithm flags, narrowed into the
	/// SSH protocol names it puts into its SSH_MSG_KEXINIT.
	/// </summary>
	public partial class SshParameters
	{
		// Only what the server can run is on by default: OGM makes the AES and 3DES ciphers.
		private SshEncryptionAlgorithm encryptionAlgorithms = SshEncryptionAlgorithm.AES | SshEncryptionAlgorithm.TripleDES;
		private SshEncryptionMode encryptionModes = SshEncryptionMode.CTR | SshEncryptionMode.CBC;
		private SshKeyExchangeAlgorithm keyExchangeAlgorithms = SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1 | SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1 | SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256 | SshKeyExchangeAlgorithm.ECDiffieHellmanNistP256 | SshKeyExchangeAlgorithm.ECDiffieHellmanNistP384 | SshKeyExchangeAlgorithm.ECDiffieHellmanNistP521 | SshKeyExchangeAlgorithm.Curve25519 | SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA256 | SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
		private SshHostKeyAlgorithm hostKeyAlgorithms = SshHostKeyAlgorithm.Any;
		private SshMacAlgorithm macAlgorithms = SshMacAlgorithm.SHA1 | SshMacAlgorithm.SHA256 | SshMacAlgorithm.SHA512;
		private SshAuthenticationMethod authenticationMethods = SshAuthenticationMethod.Any;
		private int minimumDiffieHellmanKeySize = 1024;
		private bool compression;
		private string[] encryptionAlgorithmNames;
		private string[] keyExchangeAlgorithmNames;
		private string[] hostKeyAlgorithmNames;
		private string[] macAlgorithmNames;

		/// <summary>
		/// Initializes the server's parameters with the default algorithm sets.
		/// </summary>
		public SshParameters()
		{
		}

		/// <summary>
		/// Gets or sets the enabled encryption algorithms.
		/// </summary>
		public SshEncryptionAlgorithm EncryptionAlgorithms
		{
			get { return encryptionAlgorithms; }
			set { encryptionAlgorithms = value; }
		}

		/// <summary>
		/// Gets or sets the enabled cipher modes (CTR, CBC).
		/// </summary>
		public SshEncryptionMode EncryptionModes
		{
			get { return encryptionModes; }
			set { encryptionModes = value; }
		}

		/// <summary>
		/// Gets or sets the enabled key exchange algorithms.
		/// </summary>
		public SshKeyExchangeAlgorithm KeyExchangeAlgorithms
		{
			get { return keyExchangeAlgorithms; }
			set { keyExchangeAlgorithms = value; }
		}

		/// <summary>
		/// Gets or sets the enabled host key algorithms.
		/// </summary>
		public SshHostKeyAlgorithm HostKeyAlgorithms
		{
			get { return hostKeyAlgorithms; }
			set { hostKeyAlgorithms = value; }
		}

		/// <summary>
		/// Gets or sets the enabled MAC algorithms.
		/// </summary>
		public SshMacAlgorithm MacAlgorithms
		{
			get { return macAlgorithms; }
			set { macAlgorithms = value; }
		}

		/// <summary>
		/// Gets or sets the user authentication methods the server offers.
		/// </summary>
		public SshAuthenticationMethod AuthenticationMethods
		{
			get { return authenticationMethods; }
			set { authenticationMethods = value; }
		}

		/// <summary>
		/// Gets or sets the smallest Diffie-Hellman group (modulus bits) the server agrees to use.
		/// </summary>
		public int MinimumDiffieHellmanKeySize
		{
			get { return minimumDiffieHellmanKeySize; }
			set { minimumDiffieHellmanKeySize = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether zlib compression is offered.
		/// </summary>
		public bool Compression
		{
			get { return compression; }
			set { compression = value; }
		}

		/// <summary>
		/// Gets the exact list of encryption algorithm names, ordered by precedence; null if none is set.
		/// </summary>
		public string[] GetEncryptionAlgorithms()
		{
			if (encryptionAlgorithmNames == null)
			{
				return null;
			}
			return (string[])encryptionAlgorithmNames.Clone();
		}

		/// <summary>
		/// Sets the exact list of encryption algorithm names, ordered by precedence. Null or an
		/// empty list restores the default.
		/// </summary>
		public void SetEncryptionAlgorithms(params string[] algorithms)
		{
			if (algorithms == null || algorithms.Length == 0)
			{
				encryptionAlgorithmNames = null;
			}
			else
			{
				encryptionAlgorithmNames = (string[])algorithms.Clone();
			}
		}

		/// <summary>
		/// Sets the exact lists of key exchange, host key and MAC algorithm names, as SetEncryptionAlgorithms does:
		/// only the names enabled by the flags are offered, in the list's order. Null or an empty list restores the default.
		/// </summary>
		public void SetKeyExchangeAlgorithms(params string[] algorithms)
		{
			keyExchangeAlgorithmNames = algorithms == null || algorithms.Length == 0 ? null : (string[])algorithms.Clone();
		}

		public void SetHostKeyAlgorithms(params string[] algorithms)
		{
			hostKeyAlgorithmNames = algorithms == null || algorithms.Length == 0 ? null : (string[])algorithms.Clone();
		}

		public void SetMacAlgorithms(params string[] algorithms)
		{
			macAlgorithmNames = algorithms == null || algorithms.Length == 0 ? null : (string[])algorithms.Clone();
		}

		/// <summary>
		/// The names of the list that are also offered, in the list's order; all offered names when no list is set.
		/// </summary>
		private static string[] Narrow(List<string> offered, string[] names)
		{
			return names == null ? offered.ToArray() : Array.FindAll(names, offered.Contains);
		}

		/// <summary>
		/// Gets the key exchange names the server offers, the strongest first. The fixed groups
		/// smaller than <see cref="MinimumDiffieHellmanKeySize"/> are left out; so is Curve25519
		/// in FIPS mode.
		/// </summary>
		internal string[] GD(bool fips)
		{
			List<string> list = new List<string>();
			if (!fips && IsEnabled(SshKeyExchangeAlgorithm.Curve25519))
			{
				list.Add("curve25519-sha256@libssh.org");
			}
			if (IsEnabled(SshKeyExchangeAlgorithm.ECDiffieHellmanNistP256))
			{
				list.Add("ecdh-sha2-nistp256");
			}
			if (IsEnabled(SshKeyExchangeAlgorithm.ECDiffieHellmanNistP384))
			{
				list.Add("ecdh-sha2-nistp384");
			}
			if (IsEnabled(SshKeyExchangeAlgorithm.ECDiffieHellmanNistP521))
			{
				list.Add("ecdh-sha2-nistp521");
			}
			if (IsEnabled(SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256))
			{
				list.Add("diffie-hellman-group-exchange-sha256");
			}
			if (IsEnabled(SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512))
			{
				AddGroup(list, "diffie-hellman-group16-sha512", 4096);
				AddGroup(list, "diffie-hellman-group18-sha512", 8192);
				AddGroup(list, "diffie-hellman-group15-sha512", 3072);
				AddGroup(list, "diffie-hellman-group17-sha512", 6144);
			}
			if (IsEnabled(SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA256))
			{
				AddGroup(list, "diffie-hellman-group14-sha256", 2048);
			}
			if (IsEnabled(SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1))
			{
				AddGroup(list, "diffie-hellman-group14-sha1", 2048);
			}
			if (IsEnabled(SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1))
			{
				list.Add("diffie-hellman-group-exchange-sha1");
			}
			if (IsEnabled(SshKeyExchangeAlgorithm.DiffieHellmanGroup1SHA1))
			{
				AddGroup(list, "diffie-hellman-group1-sha1", 1024);
			}
			return Narrow(list, keyExchangeAlgorithmNames);
		}

		/// <summary>
		/// Gets the MAC names the server offers, SHA-2 first; MD5 is left out in FIPS mode.
		/// </summary>
		internal string[] XD(bool fips)
		{
			List<string> list = new List<string>();
			if ((macAlgorithms & SshMacAlgorithm.SHA256) != 0)
			{
				list.Add("hmac-sha2-256");
			}
			if ((macAlgorithms & SshMacAlgorithm.SHA512) != 0)
			{
				list.Add("hmac-sha2-512");
			}
			if ((macAlgorithms & SshMacAlgorithm.SHA1) != 0)
			{
				list.Add("hmac-sha1");
			}
			if (!fips && (macAlgorithms & SshMacAlgorithm.MD5) != 0)
			{
				list.Add("hmac-md5");
			}
			return Narrow(list, macAlgorithmNames);
		}

		/// <summary>
		/// Gets the host key names the server offers for the keys it holds: plain keys of the
		/// types in <paramref name="keyAlgorithms"/>, and certificates whose key type is in
		/// <paramref name="certifiedKeyAlgorithms"/>. A name needs its type (with the Certificate
		/// bit for certificates) enabled in <see cref="HostKeyAlgorithms"/>; Ed25519 is left out in
		/// FIPS mode.
		/// </summary>
		internal string[] YD(bool fips, SshHostKeyAlgorithm keyAlgorithms, SshHostKeyAlgorithm certifiedKeyAlgorithms)
		{
			List<string> list = new List<string>();
			if (!fips)
			{
				AddHostKey(list, "ssh-ed25519", SshHostKeyAlgorithm.ED25519, keyAlgorithms, certifiedKeyAlgorithms);
			}
			AddHostKey(list, "ecdsa-sha2-nistp256", SshHostKeyAlgorithm.ECDsaNistP256, keyAlgorithms, certifiedKeyAlgorithms);
			AddHostKey(list, "ecdsa-sha2-nistp384", SshHostKeyAlgorithm.ECDsaNistP384, keyAlgorithms, certifiedKeyAlgorithms);
			AddHostKey(list, "ecdsa-sha2-nistp521", SshHostKeyAlgorithm.ECDsaNistP521, keyAlgorithms, certifiedKeyAlgorithms);
			AddHostKey(list, "rsa-sha2-256", SshHostKeyAlgorithm.RSA, keyAlgorithms, certifiedKeyAlgorithms);
			AddHostKey(list, "rsa-sha2-512", SshHostKeyAlgorithm.RSA, keyAlgorithms, certifiedKeyAlgorithms);
			AddHostKey(list, "ssh-rsa", SshHostKeyAlgorithm.RSA, keyAlgorithms, certifiedKeyAlgorithms);
			AddHostKey(list, "ssh-dss", SshHostKeyAlgorithm.DSS, keyAlgorithms, certifiedKeyAlgorithms);
			AddHostKey(list, "x509v3-sign-rsa", SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate, keyAlgorithms, certifiedKeyAlgorithms);
			AddHostKey(list, "x509v3-sign-dss", SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate, keyAlgorithms, certifiedKeyAlgorithms);
			return Narrow(list, hostKeyAlgorithmNames);
		}

		private bool IsEnabled(SshKeyExchangeAlgorithm algorithm)
		{
			return (keyExchangeAlgorithms & algorithm) == algorithm;
		}

		private void AddGroup(List<string> list, string name, int keySize)
		{
			if (keySize >= minimumDiffieHellmanKeySize)
			{
				list.Add(name);
			}
		}

		private void AddHostKey(List<string> list, string name, SshHostKeyAlgorithm type, SshHostKeyAlgorithm keyAlgorithms, SshHostKeyAlgorithm certifiedKeyAlgorithms)
		{
			SshHostKeyAlgorithm keyType = type & ~SshHostKeyAlgorithm.Certificate;
			SshHostKeyAlgorithm held = (type & SshHostKeyAlgorithm.Certificate) != 0 ? certifiedKeyAlgorithms : keyAlgorithms;
			if ((held & keyType) == keyType && (hostKeyAlgorithms & type) == type)
			{
				list.Add(name);
			}
		}
	}
}
