/*
 * Holds SSH negotiation settings and turns them into ordered lists of SSH algorithm names for
 * MACs, ciphers, key exchange and host keys. Each category has a flags property and an optional
 * explicit name list. The generators build a list from the enabled flags and from runtime
 * availability checks on helper types, in a fixed preference order. FilterAllowed then narrows
 * that list, and reorders it, to the explicit names. rkwux copies every setting, and hhzjq makes a
 * frozen copy whose flag and name-list setters throw. Further members choose a signature name for
 * a key, adjust window and packet sizes per peer, build the identification line and expose
 * string-keyed options through alwsn.
 */
using System;
using System.Collections.Generic;
using System.Security.Cryptography;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace brjca
{
	/// <summary>
	/// Settings object shared by the negotiation code; alwsn lets a few extra options be read and
	/// written by string key through oboen and aotxn.
	/// </summary>
	public class damsx : alwsn
	{
		private const Rebex.Net.SshEncryptionAlgorithm DefaultEncryptionAlgorithms = Rebex.Net.SshEncryptionAlgorithm.TripleDES | Rebex.Net.SshEncryptionAlgorithm.AES | Rebex.Net.SshEncryptionAlgorithm.Twofish | Rebex.Net.SshEncryptionAlgorithm.Chacha20Poly1305;

		private const Rebex.Net.SshHostKeyAlgorithm DefaultHostKeyAlgorithms = Rebex.Net.SshHostKeyAlgorithm.RSA | Rebex.Net.SshHostKeyAlgorithm.DSS | Rebex.Net.SshHostKeyAlgorithm.Certificate | Rebex.Net.SshHostKeyAlgorithm.ED25519 | Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256;

		private const Rebex.Net.SshKeyExchangeAlgorithm DefaultKeyExchangeAlgorithms = Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1 | Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1 | Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256 | Rebex.Net.SshKeyExchangeAlgorithm.ECDiffieHellmanNistP256 | Rebex.Net.SshKeyExchangeAlgorithm.Curve25519 | Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA256 | Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;

		private const Rebex.Net.SshMacAlgorithm DefaultMacAlgorithms = Rebex.Net.SshMacAlgorithm.SHA1 | Rebex.Net.SshMacAlgorithm.SHA256 | Rebex.Net.SshMacAlgorithm.SHA512;

		/// <summary>
		/// Set only on copies made by hhzjq; once true, the flag setters and the name-list setters
		/// throw through EnsureModifiable.
		/// </summary>
		private bool isReadOnly;

		/// <summary>
		/// Null means no restriction; when non-null it filters and orders the generated MAC list,
		/// and nqssz then also offers the truncated -96 variants.
		/// </summary>
		private string[] macAlgorithmNames;

		private string[] encryptionAlgorithmNames;

		private string[] keyExchangeAlgorithmNames;

		private string[] hostKeyAlgorithmNames;

		/// <summary>
		/// When non-null, sifzf picks from the full efiug catalogue filtered by this list rather
		/// than from btrig; it is also read and written as the "ChannelTypes" option.
		/// </summary>
		private string[] clientKeyAlgorithmNames;

		/// <summary>
		/// Only changes the order snoqn returns; byxlb always lists AES CTR as 256, 192, 128.
		/// </summary>
		private bool alternateAesOrder;

		/// <summary>
		/// Null lets kwveg decide from the peer's version and algorithm lists; a value forces
		/// kwveg's result.
		/// </summary>
		private bool? compatibilityOverride;

		/// <summary>
		/// While false, muyme and azgjw append an extra curve25519 name after filtering; the
		/// "DisableAutoCloseCheck" option maps to its negation.
		/// </summary>
		private bool extensionsDisabled;

		/// <summary>
		/// When non-null it replaces the "SshClient_&lt;n&gt;.NET" part of the identification line
		/// built by zovxo.
		/// </summary>
		private string softwareVersion;

		private Func<bool,byte[],byte[],ICryptoTransform> ctrTransformFactory;

		/// <summary>
		/// The four flag fields start with the same values as the Default constants above.
		/// </summary>
		private Rebex.Net.SshMacAlgorithm macAlgorithms = Rebex.Net.SshMacAlgorithm.SHA1 | Rebex.Net.SshMacAlgorithm.SHA256 | Rebex.Net.SshMacAlgorithm.SHA512;

		private Rebex.Net.SshEncryptionAlgorithm encryptionAlgorithms = Rebex.Net.SshEncryptionAlgorithm.TripleDES | Rebex.Net.SshEncryptionAlgorithm.AES | Rebex.Net.SshEncryptionAlgorithm.Twofish | Rebex.Net.SshEncryptionAlgorithm.Chacha20Poly1305;

		private Rebex.Net.SshKeyExchangeAlgorithm keyExchangeAlgorithms = Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1 | Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1 | Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256 | Rebex.Net.SshKeyExchangeAlgorithm.ECDiffieHellmanNistP256 | Rebex.Net.SshKeyExchangeAlgorithm.Curve25519 | Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA256 | Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;

		private Rebex.Net.SshHostKeyAlgorithm hostKeyAlgorithms = Rebex.Net.SshHostKeyAlgorithm.RSA | Rebex.Net.SshHostKeyAlgorithm.DSS | Rebex.Net.SshHostKeyAlgorithm.Certificate | Rebex.Net.SshHostKeyAlgorithm.ED25519 | Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256;

		private Rebex.Net.SshHostKeyAlgorithm preferredHostKeyAlgorithm = Rebex.Net.SshHostKeyAlgorithm.RSA;

		/// <summary>
		/// Kept in 0..9 by the blwrj setter.
		/// </summary>
		private int compressionLevel = 5;

		private hsyct encryptionModes = hsyct.fxzks;

		private rjtkb keyOptions = rjtkb.wdiei;

		/// <summary>
		/// Lower bound checked by IsGroupSizeAllowed for the fixed DH groups; at 1024 the 1024-bit
		/// group1 passes, raising it to 2048 drops that group.
		/// </summary>
		private int minimumGroupSize = 1024;

		private int minimumKeySize = 1023;

		/// <summary>
		/// Kept in 4096..131072 by kfetw; ivbpb may return less for curve25519 exchanges.
		/// </summary>
		private int maximumPacketSize = 129024;

		private const string ExtensionNegotiationKey = "ExtensionNegotiation";

		private const string ClientKeyAlgorithmsKey = "ClientKeyAlgorithms";

		private const string SoftwareVersionKey = "SoftwareVersion";

		private const string AesCtrFactoryKey = "AesCtrFactory";

		/// <summary>
		/// Copies every setting field by direct assignment, so no setter validation runs. The name
		/// arrays are shared with the source, which is safe because the setters replace arrays with
		/// clones and the getters hand out clones. isReadOnly is not copied, so the copy starts
		/// modifiable.
		/// </summary>
		public damsx rkwux()
		{
			return new damsx{macAlgorithms = macAlgorithms, macAlgorithmNames = macAlgorithmNames, encryptionAlgorithms = encryptionAlgorithms, encryptionAlgorithmNames = encryptionAlgorithmNames, keyExchangeAlgorithms = keyExchangeAlgorithms, keyExchangeAlgorithmNames = keyExchangeAlgorithmNames, hostKeyAlgorithms = hostKeyAlgorithms, hostKeyAlgorithmNames = hostKeyAlgorithmNames, preferredHostKeyAlgorithm = preferredHostKeyAlgorithm, clientKeyAlgorithmNames = clientKeyAlgorithmNames, alternateAesOrder = alternateAesOrder, compressionLevel = compressionLevel, encryptionModes = encryptionModes, keyOptions = keyOptions, minimumGroupSize = minimumGroupSize, minimumKeySize = minimumKeySize, extensionsDisabled = extensionsDisabled, softwareVersion = softwareVersion, compatibilityOverride = compatibilityOverride, maximumPacketSize = maximumPacketSize, whuqq = whuqq};
		}

		internal damsx hhzjq()
		{
			// The frozen copy is separate from this instance, so later changes here do not reach
			// it.
			var copy = rkwux();
			copy.isReadOnly = true;
			return copy;
		}

		private void EnsureModifiable()
		{
			if (isReadOnly)
			{
				throw new InvalidOperationException("Properties of server security settings may not be changed.");
			}
		}

		internal bool easxa => isReadOnly;

		/// <summary>
		/// Exact, case-sensitive match against a fixed set of names; null and any other string give
		/// false.
		/// </summary>
		internal static bool flxmy(string algorithm)
		{
			switch (algorithm)
			{
			case "hmac-sha1-96":
			case "blowfish-cbc":
			case "hmac-md5":
			case "hmac-md5-96":
			case "arcfour":
			case "diffie-hellman-group1-sha1":
			case "arcfour256":
			case "arcfour128":
				return true;
			default:
				return false;
			}
		}

		/// <summary>
		/// Same matching rule as flxmy, for a set of elliptic-curve and curve25519 names.
		/// </summary>
		internal static bool jwtqu(string algorithm)
		{
			switch (algorithm)
			{
			case "curve25519-sha256":
			case "ecdh-sha2-nistp256":
			case "ecdh-sha2-nistp384":
			case "ecdh-sha2-nistp521":
			case "ecdsa-sha2-nistp256":
			case "ecdsa-sha2-nistp384":
			case "ecdsa-sha2-nistp521":
			case "curve25519-sha256@libssh.org":
				return true;
			default:
				return false;
			}
		}

		/// <summary>
		/// Any combination except None is accepted; GetMacAlgorithms then tests each bit with
		/// IsMacEnabled.
		/// </summary>
		[System.ComponentModel.DefaultValue(Rebex.Net.SshMacAlgorithm.SHA1 | Rebex.Net.SshMacAlgorithm.SHA256 | Rebex.Net.SshMacAlgorithm.SHA512)]
		public Rebex.Net.SshMacAlgorithm mxpgj
		{
			get
			{
				return macAlgorithms;
			}
			set
			{
				if (isReadOnly)
				{
					EnsureModifiable();
				}
				if (value == Rebex.Net.SshMacAlgorithm.None)
				{
					throw new ArgumentException("Invalid algorithm identifier.", nameof(value));
				}
				macAlgorithms = value;
			}
		}

		/// <summary>
		/// Returns a clone so callers cannot change the stored list; null means unrestricted.
		/// </summary>
		public string[] zzyaw()
		{
			if (macAlgorithmNames == null)
			{
				return null;
			}
			return (string[])macAlgorithmNames.Clone();
		}

		/// <summary>
		/// A null or empty argument clears the restriction; otherwise the array is cloned so later
		/// changes by the caller do not leak in.
		/// </summary>
		public void ptope(params string[] algorithms)
		{
			if (isReadOnly)
			{
				EnsureModifiable();
			}
			if (algorithms == null || algorithms.Length == 0)
			{
				macAlgorithmNames = null;
			}
			else
			{
				macAlgorithmNames = (string[])algorithms.Clone();
			}
		}

		/// <summary>
		/// A temporary instance with every MAC flag and legacy names turned on lists every MAC name
		/// the runtime can offer.
		/// </summary>
		public static string[] uzolb()
		{
			return new damsx{mxpgj = Rebex.Net.SshMacAlgorithm.Any}.GetMacAlgorithms(null, true);
		}

		/// <summary>
		/// The truncated legacy MACs are offered only when an explicit MAC list is set.
		/// </summary>
		internal string[] nqssz(string keyExchangeName)
		{
			return GetMacAlgorithms(keyExchangeName, macAlgorithmNames != null);
		}

		private string[] GetMacAlgorithms(string keyExchangeName, bool includeLegacy)
		{
			string text = keyExchangeName;
			if (keyExchangeName == null)
			{
				text = string.Empty;
			}
			keyExchangeName = text;
			List<string> list = new List<string>();
			// Exchange names containing "-gss-" get no etm variants, only the plain SHA-2 MACs.
			bool flag = keyExchangeName.IndexOf("-gss-", StringComparison.Ordinal) >= 0;
			bool num = IsMacEnabled(Rebex.Net.SshMacAlgorithm.SHA256);
			bool flag2 = flag;
			if (num && wtorr.uahfe(HashingAlgorithmId.SHA256))
			{
				if (!flag2)
				{
					list.Add("hmac-sha2-256-etm@openssh.com");
				}
				list.Add("hmac-sha2-256");
			}
			if (IsMacEnabled(Rebex.Net.SshMacAlgorithm.SHA512) && wtorr.uahfe(HashingAlgorithmId.SHA512))
			{
				if (!flag2)
				{
					list.Add("hmac-sha2-512-etm@openssh.com");
				}
				list.Add("hmac-sha2-512");
			}
			if (IsMacEnabled(Rebex.Net.SshMacAlgorithm.SHA1))
			{
				list.Add("hmac-sha1");
			}
			// When bkrjr.yvdsl is true, hmac-md5 and both truncated variants are skipped whatever
			// the flags say.
			if (!bkrjr.yvdsl)
			{
				if (IsMacEnabled(Rebex.Net.SshMacAlgorithm.MD5))
				{
					list.Add("hmac-md5");
				}
				if (includeLegacy)
				{
					if (IsMacEnabled(Rebex.Net.SshMacAlgorithm.SHA1))
					{
						list.Add("hmac-sha1-96");
					}
					if (IsMacEnabled(Rebex.Net.SshMacAlgorithm.MD5))
					{
						list.Add("hmac-md5-96");
					}
				}
			}
			list = FilterAllowed(list, macAlgorithmNames);
			return list.ToArray();
		}

		/// <summary>
		/// True only when every bit of the argument is set in macAlgorithms.
		/// </summary>
		private bool IsMacEnabled(Rebex.Net.SshMacAlgorithm algorithm)
		{
			return (macAlgorithms & algorithm) == algorithm;
		}

		/// <summary>
		/// Fixed AES CTR order, with 256 first by default and 192, 128, 256 when alternateAesOrder
		/// is set.
		/// </summary>
		internal string[] snoqn()
		{
			if (!alternateAesOrder)
			{
				return new string[3] { "aes256-ctr", "aes192-ctr", "aes128-ctr" };
			}
			return new string[3] { "aes192-ctr", "aes128-ctr", "aes256-ctr" };
		}

		[System.ComponentModel.DefaultValue(Rebex.Net.SshEncryptionAlgorithm.TripleDES | Rebex.Net.SshEncryptionAlgorithm.AES | Rebex.Net.SshEncryptionAlgorithm.Twofish | Rebex.Net.SshEncryptionAlgorithm.Chacha20Poly1305)]
		public Rebex.Net.SshEncryptionAlgorithm ggrsd
		{
			get
			{
				return encryptionAlgorithms;
			}
			set
			{
				if (isReadOnly)
				{
					EnsureModifiable();
				}
				if (value == Rebex.Net.SshEncryptionAlgorithm.None)
				{
					throw new ArgumentException("Invalid algorithm identifier.", nameof(value));
				}
				encryptionAlgorithms = value;
			}
		}

		public string[] ektkm()
		{
			if (encryptionAlgorithmNames == null)
			{
				return null;
			}
			return (string[])encryptionAlgorithmNames.Clone();
		}

		public void jsiok(params string[] algorithms)
		{
			if (isReadOnly)
			{
				EnsureModifiable();
			}
			if (algorithms == null || algorithms.Length == 0)
			{
				encryptionAlgorithmNames = null;
			}
			else
			{
				encryptionAlgorithmNames = (string[])algorithms.Clone();
			}
		}

		public static string[] gifia()
		{
			// Every cipher flag plus mode hsyct.fxzks, with no exchange name, which selects the
			// GCM, CTR, CBC order.
			return new damsx{ggrsd = Rebex.Net.SshEncryptionAlgorithm.Any, wxtre = hsyct.fxzks}.byxlb(null);
		}

		/// <summary>
		/// The family order depends on the exchange name. For "diffie-hellman-group14-sha256" with
		/// the defaults, the list is ChaCha20 (if allowed), then GCM, CTR, CBC and arcfour, then
		/// FilterAllowed against encryptionAlgorithmNames.
		/// </summary>
		internal string[] byxlb(string keyExchangeName)
		{
			string text3 = keyExchangeName;
			if (text3 == null)
			{
				text3 = string.Empty;
			}
			keyExchangeName = text3;
			List<string> list = new List<string>();
			// A family is offered only when its flag is set and amyuj.zxqdk also accepts the
			// matching symmetric algorithm.
			bool aes = IsEncryptionEnabled(Rebex.Net.SshEncryptionAlgorithm.AES) && amyuj.zxqdk(SymmetricKeyAlgorithmId.AES);
			bool tripleDes = IsEncryptionEnabled(Rebex.Net.SshEncryptionAlgorithm.TripleDES) && amyuj.zxqdk(SymmetricKeyAlgorithmId.TripleDES);
			bool twofish = IsEncryptionEnabled(Rebex.Net.SshEncryptionAlgorithm.Twofish) && amyuj.zxqdk(SymmetricKeyAlgorithmId.Twofish);
			bool blowfish = IsEncryptionEnabled(Rebex.Net.SshEncryptionAlgorithm.Blowfish) && amyuj.zxqdk(SymmetricKeyAlgorithmId.Blowfish);
			bool arcfour = IsEncryptionEnabled(Rebex.Net.SshEncryptionAlgorithm.RC4) && amyuj.zxqdk(SymmetricKeyAlgorithmId.ArcFour);
			// CTR also needs bkrjr.yvdsl false or bkrjr.aydvf true, on top of the mode flag.
			bool ctrEnabled = IsModeEnabled(hsyct.kzpum) && (!bkrjr.yvdsl || bkrjr.aydvf);
			bool cbcEnabled = IsModeEnabled(hsyct.neqjk);
			// Mode tqelt gates both ChaCha20-Poly1305 and GCM; GCM additionally needs ojbgt.oemms.
			bool flag = IsModeEnabled(hsyct.tqelt);
			bool gcmEnabled = flag && ojbgt.oemms();
			if (flag && IsEncryptionEnabled(Rebex.Net.SshEncryptionAlgorithm.Chacha20Poly1305) && !bkrjr.yvdsl)
			{
				list.Add("chacha20-poly1305@openssh.com");
			}
			// The group builders are closures over list and the flags, so each of the three
			// orderings below reuses one definition per group.
			Action addCtrCiphers = delegate
			{
				if (ctrEnabled)
				{
					if (aes)
					{
						list.AddRange(new string[3] { "aes256-ctr", "aes192-ctr", "aes128-ctr" });
					}
					if (tripleDes)
					{
						list.AddRange(new string[1] { "3des-ctr" });
					}
					if (twofish)
					{
						list.AddRange(new string[3] { "twofish256-ctr", "twofish192-ctr", "twofish128-ctr" });
					}
					if (blowfish)
					{
						list.AddRange(new string[1] { "blowfish-ctr" });
					}
				}
			};
			Action addGcmCiphers = delegate
			{
				if (gcmEnabled && aes)
				{
					list.AddRange(new string[2] { "aes256-gcm@openssh.com", "aes128-gcm@openssh.com" });
				}
			};
			Action addCbcCiphers = delegate
			{
				if (cbcEnabled)
				{
					if (aes)
					{
						list.AddRange(new string[3] { "aes256-cbc", "aes192-cbc", "aes128-cbc" });
					}
					if (tripleDes)
					{
						list.AddRange(new string[1] { "3des-cbc" });
					}
					if (twofish)
					{
						list.AddRange(new string[4] { "twofish256-cbc", "twofish192-cbc", "twofish128-cbc", "twofish-cbc" });
					}
					if (blowfish)
					{
						list.AddRange(new string[1] { "blowfish-cbc" });
					}
				}
			};
			Action addArcfourCiphers = delegate
			{
				if (arcfour)
				{
					list.Add("arcfour256");
					list.Add("arcfour128");
					// Plain "arcfour" joins arcfour256 and arcfour128 only when an explicit cipher
					// list is set.
					if (encryptionAlgorithmNames != null)
					{
						list.Add("arcfour");
					}
				}
			};
			// GSS exchanges get CBC first, then CTR, then GCM.
			if (keyExchangeName.IndexOf("-gss-", StringComparison.Ordinal) >= 0)
			{
				addCbcCiphers();
				addCtrCiphers();
				addGcmCiphers();
			}
			else if (keyExchangeName.IndexOf("openssh.com", StringComparison.Ordinal) >= 0 || keyExchangeName.IndexOf("aes128-gcm", StringComparison.Ordinal) >= 0)
			{
				// Names containing "openssh.com" or "aes128-gcm" get CTR first, then CBC, then
				// GCM.
				addCtrCiphers();
				addCbcCiphers();
				addGcmCiphers();
			}
			else
			{
				// Every other exchange name, including the empty one used for null, gets GCM
				// first, then CTR, then CBC.
				addGcmCiphers();
				addCtrCiphers();
				addCbcCiphers();
			}
			// Arcfour names come last on every branch, before filtering.
			addArcfourCiphers();
			list = FilterAllowed(list, encryptionAlgorithmNames);
			return list.ToArray();
		}

		private bool IsEncryptionEnabled(Rebex.Net.SshEncryptionAlgorithm algorithm)
		{
			return (encryptionAlgorithms & algorithm) == algorithm;
		}

		private bool IsModeEnabled(hsyct mode)
		{
			return (encryptionModes & mode) == mode;
		}

		/// <summary>
		/// Zero is rejected; IsModeEnabled tests individual mode bits against this value in byxlb.
		/// </summary>
		public hsyct wxtre
		{
			get
			{
				return encryptionModes;
			}
			set
			{
				if (isReadOnly)
				{
					EnsureModifiable();
				}
				if (value == 0)
				{
					throw new ArgumentException("Invalid algorithm identifier.", nameof(value));
				}
				encryptionModes = value;
			}
		}

		/// <summary>
		/// Zero is rejected; here the value is only stored, copied and returned.
		/// </summary>
		public rjtkb rceae
		{
			get
			{
				return keyOptions;
			}
			set
			{
				if (isReadOnly)
				{
					EnsureModifiable();
				}
				if (value == 0)
				{
					throw new ArgumentException("Invalid algorithm identifier.", nameof(value));
				}
				keyOptions = value;
			}
		}

		/// <summary>
		/// Any combination except None is accepted; GetKeyExchangeAlgorithms tests each bit with
		/// IsKeyExchangeEnabled.
		/// </summary>
		[System.ComponentModel.DefaultValue(Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1 | Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1 | Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256 | Rebex.Net.SshKeyExchangeAlgorithm.ECDiffieHellmanNistP256 | Rebex.Net.SshKeyExchangeAlgorithm.Curve25519 | Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA256 | Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512)]
		public Rebex.Net.SshKeyExchangeAlgorithm ppzsi
		{
			get
			{
				return keyExchangeAlgorithms;
			}
			set
			{
				if (isReadOnly)
				{
					EnsureModifiable();
				}
				if (value == Rebex.Net.SshKeyExchangeAlgorithm.None)
				{
					throw new ArgumentException("Invalid algorithm identifier.", nameof(value));
				}
				keyExchangeAlgorithms = value;
			}
		}

		public string[] lmlxw()
		{
			if (keyExchangeAlgorithmNames == null)
			{
				return null;
			}
			return (string[])keyExchangeAlgorithmNames.Clone();
		}

		public void fgqbv(params string[] algorithms)
		{
			if (isReadOnly)
			{
				EnsureModifiable();
			}
			if (algorithms == null || algorithms.Length == 0)
			{
				keyExchangeAlgorithmNames = null;
			}
			else
			{
				keyExchangeAlgorithmNames = (string[])algorithms.Clone();
			}
		}

		/// <summary>
		/// Inclusive range check; for example minimum 1024, size 2048 and maximum 2048 gives true,
		/// while minimum 3072 with size 2048 gives false.
		/// </summary>
		private static bool IsGroupSizeAllowed(int minimum, int size, int maximum)
		{
			if (minimum > size)
			{
				return false;
			}
			if (size > maximum)
			{
				return false;
			}
			return true;
		}

		/// <summary>
		/// All exchange flags, limited curves included and no extra name give the full runtime
		/// catalogue.
		/// </summary>
		public static string[] cdptn()
		{
			return new damsx{ppzsi = Rebex.Net.SshKeyExchangeAlgorithm.Any}.GetKeyExchangeAlgorithms(true, null);
		}

		internal string[] muyme(bool includeLimitedCurves, string peerAlgorithms)
		{
			string text = (!extensionsDisabled && !hlsgg.fgvgo(peerAlgorithms, "curve25519@", StringComparison.Ordinal)) ? "curve25519@openssh.com" : null;
			return GetKeyExchangeAlgorithms(includeLimitedCurves, text);
		}

		internal string[] azgjw()
		{
			// The extra name is added after filtering, so keyExchangeAlgorithmNames cannot remove
			// it.
			return GetKeyExchangeAlgorithms(true, extensionsDisabled ? null : "curve25519-sha256");
		}

		/// <summary>
		/// The preference order is curve25519, fully supported ECDH curves, DH group exchange
		/// SHA-256, group14-sha256, groups 15 to 18 with SHA-512, group exchange SHA-1,
		/// group14-sha1, limited-support ECDH curves, then group1. Filtering follows, and the extra
		/// name goes last.
		/// </summary>
		private string[] GetKeyExchangeAlgorithms(bool includeLimitedCurves, string extraAlgorithm)
		{
			List<string> list = new List<string>();
			bool flag = false;
			bool flag2 = false;
			bool flag3 = false;
			bool flag4 = wtorr.uahfe(HashingAlgorithmId.SHA256);
			bool flag5 = wtorr.uahfe(HashingAlgorithmId.SHA384);
			bool flag6 = wtorr.uahfe(HashingAlgorithmId.SHA512);
			// The allowed group range runs from minimumGroupSize up to a ceiling. The ceiling
			// starts at 2048 and rises to the largest RSA size wnesm.uitlc accepts among 8192,
			// 6144, 4096 and 3072. If 4096 is accepted but 6144 is not, group16 (4096) stays and
			// groups 17 and 18 are dropped.
			int num = minimumGroupSize;
			int num2 = 2048;
			if (wnesm.uitlc(AsymmetricKeyAlgorithmId.RSA, null, 8192))
			{
				num2 = 8192;
			}
			else if (wnesm.uitlc(AsymmetricKeyAlgorithmId.RSA, null, 6144))
			{
				num2 = 6144;
			}
			else if (wnesm.uitlc(AsymmetricKeyAlgorithmId.RSA, null, 4096))
			{
				num2 = 4096;
			}
			else if (wnesm.uitlc(AsymmetricKeyAlgorithmId.RSA, null, 3072))
			{
				num2 = 3072;
			}
			if (flag4)
			{
				if (IsKeyExchangeEnabled(Rebex.Net.SshKeyExchangeAlgorithm.Curve25519) && wnesm.uitlc(AsymmetricKeyAlgorithmId.ECDH, "", 0))
				{
					list.Add("curve25519-sha256");
					list.Add("curve25519-sha256@libssh.org");
				}
				// Curves that wnesm reports as only partly supported are left out here; the out
				// flag remembers them for the later includeLimitedCurves step.
				if (IsKeyExchangeEnabled(Rebex.Net.SshKeyExchangeAlgorithm.ECDiffieHellmanNistP256) && IsCurveFullySupported(AsymmetricKeyAlgorithmId.ECDH, "NIST P-256", 0, out flag))
				{
					list.Add("ecdh-sha2-nistp256");
				}
				// secp256k1 is not in the default flags, so this name appears only when that flag
				// is set explicitly.
				if (IsKeyExchangeEnabled(Rebex.Net.SshKeyExchangeAlgorithm.ECDiffieHellmanSecp256k1) && wnesm.uitlc(AsymmetricKeyAlgorithmId.ECDH, "secp256k1", 0))
				{
					list.Add("ecdh-sha2-secp256k1");
				}
			}
			if (flag5 && IsKeyExchangeEnabled(Rebex.Net.SshKeyExchangeAlgorithm.ECDiffieHellmanNistP384) && IsCurveFullySupported(AsymmetricKeyAlgorithmId.ECDH, "NIST P-384", 0, out flag2))
			{
				list.Add("ecdh-sha2-nistp384");
			}
			if (flag6 && IsKeyExchangeEnabled(Rebex.Net.SshKeyExchangeAlgorithm.ECDiffieHellmanNistP521) && IsCurveFullySupported(AsymmetricKeyAlgorithmId.ECDH, "NIST P-521", 0, out flag3))
			{
				list.Add("ecdh-sha2-nistp521");
			}
			if (flag4)
			{
				if (IsKeyExchangeEnabled(Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256))
				{
					list.Add("diffie-hellman-group-exchange-sha256");
				}
				if (IsKeyExchangeEnabled(Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA256) && IsGroupSizeAllowed(num, 2048, num2))
				{
					list.Add("diffie-hellman-group14-sha256");
				}
			}
			if (flag6)
			{
				if (IsKeyExchangeEnabled(Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512) && IsGroupSizeAllowed(num, 3072, num2))
				{
					list.Add("diffie-hellman-group15-sha512");
				}
				if (IsKeyExchangeEnabled(Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512) && IsGroupSizeAllowed(num, 4096, num2))
				{
					list.Add("diffie-hellman-group16-sha512");
				}
				if (flag6 && IsKeyExchangeEnabled(Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512) && IsGroupSizeAllowed(num, 6144, num2))
				{
					list.Add("diffie-hellman-group17-sha512");
				}
				if (flag6 && IsKeyExchangeEnabled(Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512) && IsGroupSizeAllowed(num, 8192, num2))
				{
					list.Add("diffie-hellman-group18-sha512");
				}
			}
			// Group exchange SHA-1 has no hash check or group-size check, only its flag.
			if (IsKeyExchangeEnabled(Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1))
			{
				list.Add("diffie-hellman-group-exchange-sha1");
			}
			if (IsKeyExchangeEnabled(Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1) && IsGroupSizeAllowed(num, 2048, num2))
			{
				list.Add("diffie-hellman-group14-sha1");
			}
			// Limited-support curves, when requested, go after the stronger options so peers
			// prefer the others.
			if (includeLimitedCurves)
			{
				if (flag)
				{
					list.Add("ecdh-sha2-nistp256");
				}
				if (flag2)
				{
					list.Add("ecdh-sha2-nistp384");
				}
				if (flag3)
				{
					list.Add("ecdh-sha2-nistp521");
				}
			}
			// Group1 needs its flag, which is not set by default, and a minimum group size of at
			// most 1024.
			if (IsKeyExchangeEnabled(Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanGroup1SHA1) && IsGroupSizeAllowed(num, 1024, num2))
			{
				list.Add("diffie-hellman-group1-sha1");
			}
			list = FilterAllowed(list, keyExchangeAlgorithmNames);
			if (extraAlgorithm != null)
			{
				list.Add(extraAlgorithm);
			}
			return list.ToArray();
		}

		/// <summary>
		/// Maps wnesm's three-way status to a result: full support gives true, limited support
		/// gives false with the out flag set, and anything else gives false with the flag cleared.
		/// </summary>
		private static bool IsCurveFullySupported(AsymmetricKeyAlgorithmId algorithm, string curve, int keySize, out bool limitedSupport)
		{
			rwmiu supportStatus = wnesm.ufzal(algorithm, curve, keySize);
			switch (supportStatus)
			{
			case rwmiu.FullySupported:
				limitedSupport = false;
				return true;
			case rwmiu.LimitedSupport:
				limitedSupport = true;
				return false;
			default:
				limitedSupport = false;
				return false;
			}
		}

		/// <summary>
		/// Returns the same list when allowed is null. Otherwise the result follows the order of
		/// allowed, keeps a name twice if allowed repeats it and drops unavailable names. For
		/// available [a, b, c] and allowed [c, x, a] the result is [c, a], and it can be empty.
		/// </summary>
		private static List<string> FilterAllowed(List<string> available, string[] allowed)
		{
			if (allowed == null)
			{
				return available;
			}
			List<string> list = new List<string>();
			string[] array = allowed;
			foreach (string text in array)
			{
				if (available.Contains(text))
				{
					list.Add(text);
				}
			}
			return list;
		}

		/// <summary>
		/// True only when every bit of the argument is set in keyExchangeAlgorithms.
		/// </summary>
		private bool IsKeyExchangeEnabled(Rebex.Net.SshKeyExchangeAlgorithm algorithm)
		{
			return (keyExchangeAlgorithms & algorithm) == algorithm;
		}

		/// <summary>
		/// Any combination except None is accepted; btrig checks entries against it with
		/// IsHostKeyEnabled.
		/// </summary>
		[System.ComponentModel.DefaultValue(Rebex.Net.SshHostKeyAlgorithm.RSA | Rebex.Net.SshHostKeyAlgorithm.DSS | Rebex.Net.SshHostKeyAlgorithm.Certificate | Rebex.Net.SshHostKeyAlgorithm.ED25519 | Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256)]
		public Rebex.Net.SshHostKeyAlgorithm vblpg
		{
			get
			{
				return hostKeyAlgorithms;
			}
			set
			{
				if (isReadOnly)
				{
					EnsureModifiable();
				}
				if (value == Rebex.Net.SshHostKeyAlgorithm.None)
				{
					throw new ArgumentException("Invalid algorithm identifier.", nameof(value));
				}
				hostKeyAlgorithms = value;
			}
		}

		public string[] ahnus()
		{
			if (hostKeyAlgorithmNames == null)
			{
				return null;
			}
			return (string[])hostKeyAlgorithmNames.Clone();
		}

		public void cmdoj(params string[] algorithms)
		{
			if (isReadOnly)
			{
				EnsureModifiable();
			}
			if (algorithms == null || algorithms.Length == 0)
			{
				hostKeyAlgorithmNames = null;
			}
			else
			{
				hostKeyAlgorithmNames = (string[])algorithms.Clone();
			}
		}

		/// <summary>
		/// Only the listed single flags are accepted; None, combined flags and any other value
		/// throw.
		/// </summary>
		public Rebex.Net.SshHostKeyAlgorithm lihtw
		{
			get
			{
				return preferredHostKeyAlgorithm;
			}
			set
			{
				if (isReadOnly)
				{
					EnsureModifiable();
				}
				switch (value)
				{
				case Rebex.Net.SshHostKeyAlgorithm.None:
					throw new ArgumentException("Invalid algorithm identifier.", nameof(value));
				case Rebex.Net.SshHostKeyAlgorithm.RSA:
				case Rebex.Net.SshHostKeyAlgorithm.DSS:
				case Rebex.Net.SshHostKeyAlgorithm.Certificate:
				case Rebex.Net.SshHostKeyAlgorithm.ED25519:
				case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256:
				case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384:
				case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521:
				case Rebex.Net.SshHostKeyAlgorithm.ECDsaSecp256k1:
					preferredHostKeyAlgorithm = value;
					break;
				default:
					throw new ArgumentException("Invalid algorithm identifier.", nameof(value));
				}
			}
		}

		/// <summary>
		/// Keeps catalogue entries that match the key. A certificate entry has its Certificate bit
		/// removed, the remaining bits must match certificateKeyAlgorithm, and then it counts as
		/// Certificate for the enablement and preference checks. Entries equal to the preferred
		/// algorithm are inserted at position num, which moves them to the front in catalogue
		/// order.
		/// </summary>
		internal string[] btrig(Rebex.Net.SshHostKeyAlgorithm keyAlgorithm, Rebex.Net.SshHostKeyAlgorithm certificateKeyAlgorithm, int keySize = 4096)
		{
			List<Tuple<string, Rebex.Net.SshHostKeyAlgorithm>> list = GetHostKeyAlgorithmEntries(true, keySize);
			List<string> list2 = new List<string>();
			int num = 0;
			foreach (Tuple<string, Rebex.Net.SshHostKeyAlgorithm> item in list)
			{
				string item2 = item.Item1;
				Rebex.Net.SshHostKeyAlgorithm sshHostKeyAlgorithm = item.Item2;
				if ((sshHostKeyAlgorithm & Rebex.Net.SshHostKeyAlgorithm.Certificate) != 0)
				{
					sshHostKeyAlgorithm &= ~Rebex.Net.SshHostKeyAlgorithm.Certificate;
					if ((certificateKeyAlgorithm & sshHostKeyAlgorithm) != sshHostKeyAlgorithm)
					{
						continue;
					}
					sshHostKeyAlgorithm = Rebex.Net.SshHostKeyAlgorithm.Certificate;
				}
				else if ((keyAlgorithm & sshHostKeyAlgorithm) != sshHostKeyAlgorithm)
				{
					continue;
				}
				if (!IsHostKeyEnabled(sshHostKeyAlgorithm))
				{
					continue;
				}
				// num counts preferred entries already placed, so later preferred entries land
				// after earlier ones rather than before them.
				if (sshHostKeyAlgorithm == preferredHostKeyAlgorithm)
				{
					list2.Insert(num, item2);
					num++;
				}
				else
				{
					list2.Add(item2);
				}
			}
			// An explicit host key list then sets the final order and membership.
			list2 = FilterAllowed(list2, hostKeyAlgorithmNames);
			return list2.ToArray();
		}

		public static string[] efiug()
		{
			List<Tuple<string, Rebex.Net.SshHostKeyAlgorithm>> list = GetHostKeyAlgorithmEntries(true);
			List<string> list2 = new List<string>();
			foreach (Tuple<string, Rebex.Net.SshHostKeyAlgorithm> item in list)
			{
				string item2 = item.Item1;
				list2.Add(item2);
			}
			return list2.ToArray();
		}

		private static List<Tuple<string, Rebex.Net.SshHostKeyAlgorithm>> GetHostKeyAlgorithmEntries(bool sha2Allowed, int keySize = 4096)
		{
			bool flag = sha2Allowed && wtorr.uahfe(HashingAlgorithmId.SHA256);
			bool item = sha2Allowed && wtorr.uahfe(HashingAlgorithmId.SHA384);
			bool item2 = sha2Allowed && wtorr.uahfe(HashingAlgorithmId.SHA512);
			List<Tuple<string, Rebex.Net.SshHostKeyAlgorithm>> list = new List<Tuple<string, Rebex.Net.SshHostKeyAlgorithm>>();
			if (flag)
			{
				list.Add(new Tuple<string, Rebex.Net.SshHostKeyAlgorithm>("rsa-sha2-256", Rebex.Net.SshHostKeyAlgorithm.RSA));
				list.Add(new Tuple<string, Rebex.Net.SshHostKeyAlgorithm>("ssh-rsa-sha256", Rebex.Net.SshHostKeyAlgorithm.RSA));
			}
			if (item2)
			{
				list.Add(new Tuple<string, Rebex.Net.SshHostKeyAlgorithm>("rsa-sha2-512", Rebex.Net.SshHostKeyAlgorithm.RSA));
			}
			if (flag)
			{
				if (keySize >= 2048)
				{
					list.Add(new Tuple<string, Rebex.Net.SshHostKeyAlgorithm>("ssh-rsa-cert-v01@openssh.com", Rebex.Net.SshHostKeyAlgorithm.RSA | Rebex.Net.SshHostKeyAlgorithm.Certificate));
				}
				list.Add(new Tuple<string, Rebex.Net.SshHostKeyAlgorithm>("rsa-sha2-256-cert-v01@openssh.com", Rebex.Net.SshHostKeyAlgorithm.RSA | Rebex.Net.SshHostKeyAlgorithm.Certificate));
			}
			list.Add(new Tuple<string, Rebex.Net.SshHostKeyAlgorithm>("x509v3-sign-rsa", Rebex.Net.SshHostKeyAlgorithm.RSA | Rebex.Net.SshHostKeyAlgorithm.Certificate));
			list.Add(new Tuple<string, Rebex.Net.SshHostKeyAlgorithm>("x509v3-sign-dss", Rebex.Net.SshHostKeyAlgorithm.DSS | Rebex.Net.SshHostKeyAlgorithm.Certificate));
			if (wnesm.uitlc(AsymmetricKeyAlgorithmId.EdDsa, "", 0))
			{
				list.Add(new Tuple<string, Rebex.Net.SshHostKeyAlgorithm>("ssh-ed25519", Rebex.Net.SshHostKeyAlgorithm.ED25519));
			}
			if (wnesm.uitlc(AsymmetricKeyAlgorithmId.ECDsa, "NIST P-256", 0))
			{
				list.Add(new Tuple<string, Rebex.Net.SshHostKeyAlgorithm>("ecdsa-sha2-nistp256", Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256));
				if (flag)
				{
					list.Add(new Tuple<string, Rebex.Net.SshHostKeyAlgorithm>("ecdsa-sha2-nistp256-cert-v01@openssh.com", Rebex.Net.SshHostKeyAlgorithm.Certificate | Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256));
				}
			}
			if (wnesm.uitlc(AsymmetricKeyAlgorithmId.ECDsa, "NIST P-384", 0))
			{
				list.Add(new Tuple<string, Rebex.Net.SshHostKeyAlgorithm>("ecdsa-sha2-nistp384", Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384));
				if (item)
				{
					list.Add(new Tuple<string, Rebex.Net.SshHostKeyAlgorithm>("ecdsa-sha2-nistp384-cert-v01@openssh.com", Rebex.Net.SshHostKeyAlgorithm.Certificate | Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384));
				}
			}
			if (wnesm.uitlc(AsymmetricKeyAlgorithmId.ECDsa, "NIST P-521", 0))
			{
				list.Add(new Tuple<string, Rebex.Net.SshHostKeyAlgorithm>("ecdsa-sha2-nistp521", Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521));
				if (item2)
				{
					list.Add(new Tuple<string, Rebex.Net.SshHostKeyAlgorithm>("ecdsa-sha2-nistp521-cert-v01@openssh.com", Rebex.Net.SshHostKeyAlgorithm.Certificate | Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521));
				}
			}
			if (wnesm.uitlc(AsymmetricKeyAlgorithmId.ECDsa, "secp256k1", 0))
			{
				list.Add(new Tuple<string, Rebex.Net.SshHostKeyAlgorithm>("ecdsa-sha2-secp256k1", Rebex.Net.SshHostKeyAlgorithm.ECDsaSecp256k1));
			}
			list.Add(new Tuple<string, Rebex.Net.SshHostKeyAlgorithm>("ssh-rsa", Rebex.Net.SshHostKeyAlgorithm.RSA));
			list.Add(new Tuple<string, Rebex.Net.SshHostKeyAlgorithm>("ssh-dss", Rebex.Net.SshHostKeyAlgorithm.DSS));
			return list;
		}

		private bool IsHostKeyEnabled(Rebex.Net.SshHostKeyAlgorithm algorithm)
		{
			return (hostKeyAlgorithms & algorithm) == algorithm;
		}

		/// <summary>
		/// Chooses the signature algorithm name for a local key. It starts from btrig (or the
		/// catalogue filtered by clientKeyAlgorithmNames), narrowed by serverAlgorithms, and
		/// returns the first usable name. If none is usable it falls back to a name derived from
		/// the key type, or null.
		/// </summary>
		internal string sifzf(qvpxx key, string[] serverAlgorithms)
		{
			Rebex.Net.SshHostKeyAlgorithm sshHostKeyAlgorithm = key.vguyb;
			Rebex.Net.SshHostKeyAlgorithm certificateKeyAlgorithm = Rebex.Net.SshHostKeyAlgorithm.None;
			udsdv certificate = key.syzeb;
			int num = 0;
			// A certificate switches the key type to Certificate and records the certificate's own
			// key type; for RSA it also records the size from stiai for btrig.
			if (certificate != null)
			{
				sshHostKeyAlgorithm = Rebex.Net.SshHostKeyAlgorithm.Certificate;
				switch (certificate.zlmfu)
				{
				case KeyAlgorithm.DSA:
					certificateKeyAlgorithm = Rebex.Net.SshHostKeyAlgorithm.DSS;
					break;
				case KeyAlgorithm.RSA:
					certificateKeyAlgorithm = Rebex.Net.SshHostKeyAlgorithm.RSA;
					num = certificate.stiai();
					break;
				case KeyAlgorithm.ECDsa:
					// A curve name not listed here leaves certificateKeyAlgorithm as None, so no
					// certificate entry matches.
					switch (certificate.mxrqh())
					{
					case "NIST P-256":
						certificateKeyAlgorithm = Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256;
						break;
					case "NIST P-384":
						certificateKeyAlgorithm = Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384;
						break;
					case "NIST P-521":
						certificateKeyAlgorithm = Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521;
						break;
					case "secp256k1":
						certificateKeyAlgorithm = Rebex.Net.SshHostKeyAlgorithm.ECDsaSecp256k1;
						break;
					}
					break;
				// Certificates with other key algorithms get no name at all.
				default:
					return null;
				}
			}
			List<string> list;
			if (clientKeyAlgorithmNames == null)
			{
				list = new List<string>(btrig(sshHostKeyAlgorithm, certificateKeyAlgorithm, num));
				list = FilterAllowed(list, serverAlgorithms);
			}
			else
			{
				list = new List<string>(efiug());
				list = FilterAllowed(list, clientKeyAlgorithmNames);
			}
			// The loop skips "ssh-rsa" and skips "rsa-sha2-512" when key.wfqgt is below 768. With
			// the list [rsa-sha2-512, ssh-rsa] and wfqgt 512, nothing is returned here and the
			// fallback gives "ssh-rsa".
			foreach (string item in list)
			{
				if (!(item == "ssh-rsa") && (!(item == "rsa-sha2-512") || key.wfqgt >= 768))
				{
					return item;
				}
			}
			// The fallback ignores both filters; certificates on ED25519 or secp256k1 keys reach
			// the inner default and give null.
			switch (sshHostKeyAlgorithm)
			{
			case Rebex.Net.SshHostKeyAlgorithm.RSA:
				return "ssh-rsa";
			case Rebex.Net.SshHostKeyAlgorithm.DSS:
				return "ssh-dss";
			case Rebex.Net.SshHostKeyAlgorithm.ED25519:
				return "ssh-ed25519";
			case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256:
				return "ecdsa-sha2-nistp256";
			case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384:
				return "ecdsa-sha2-nistp384";
			case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521:
				return "ecdsa-sha2-nistp521";
			case Rebex.Net.SshHostKeyAlgorithm.ECDsaSecp256k1:
				return "ecdsa-sha2-secp256k1";
			case Rebex.Net.SshHostKeyAlgorithm.Certificate:
				switch (certificateKeyAlgorithm)
				{
				case Rebex.Net.SshHostKeyAlgorithm.RSA:
					return "x509v3-sign-rsa";
				case Rebex.Net.SshHostKeyAlgorithm.DSS:
					return "x509v3-sign-dss";
				case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256:
					return "ecdsa-sha2-nistp256-cert-v01@openssh.com";
				case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384:
					return "ecdsa-sha2-nistp384-cert-v01@openssh.com";
				case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521:
					return "ecdsa-sha2-nistp521-cert-v01@openssh.com";
				default:
					return null;
				}
			default:
				return null;
			}
		}

		/// <summary>
		/// Null or empty clears the restriction; otherwise the array is cloned. The same field is
		/// also reachable through the "ChannelTypes" option.
		/// </summary>
		public void elehh(params string[] algorithms)
		{
			if (isReadOnly)
			{
				EnsureModifiable();
			}
			if (algorithms == null || algorithms.Length == 0)
			{
				clientKeyAlgorithmNames = null;
			}
			else
			{
				clientKeyAlgorithmNames = (string[])algorithms.Clone();
			}
		}

		/// <summary>
		/// Returns a clone, or null when no client key list is set.
		/// </summary>
		public string[] eelwm()
		{
			if (clientKeyAlgorithmNames == null)
			{
				return null;
			}
			return (string[])clientKeyAlgorithmNames.Clone();
		}

		/// <summary>
		/// Like FilterAllowed: the result follows clientKeyAlgorithmNames order and keeps only
		/// names found in the efiug catalogue.
		/// </summary>
		internal string[] ivuht()
		{
			string[] array = efiug();
			string[] array2 = clientKeyAlgorithmNames;
			if (array2 == null)
			{
				return array;
			}
			List<string> list = new List<string>();
			string[] array3 = clientKeyAlgorithmNames;
			for (int i = 0; i < array3.Length; i++)
			{
				string text = array3[i];
				if (Array.IndexOf(array, text) >= 0)
				{
					list.Add(text);
				}
			}
			return list.ToArray();
		}

		/// <summary>
		/// Accepts 512..16384. shsmf.mugzw builds the exception that is thrown for out-of-range
		/// values.
		/// </summary>
		public int csjvu
		{
			get
			{
				return minimumGroupSize;
			}
			set
			{
				if (value < 512 || value > 16384)
				{
					throw shsmf.mugzw(nameof(value), value, "Value must be between 512 and 16384.");
				}
				minimumGroupSize = value;
			}
		}

		/// <summary>
		/// Same 512..16384 range as csjvu; here the value is only stored, copied and returned.
		/// </summary>
		public int cyywa
		{
			get
			{
				return minimumKeySize;
			}
			set
			{
				if (value < 512 || value > 16384)
				{
					throw shsmf.mugzw(nameof(value), value, "Value must be between 512 and 16384.");
				}
				minimumKeySize = value;
			}
		}

		public bool fgvvh
		{
			get
			{
				return alternateAesOrder;
			}
			set
			{
				alternateAesOrder = value;
			}
		}

		/// <summary>
		/// Accepts 0..9; the default is 5.
		/// </summary>
		public int blwrj
		{
			get
			{
				return compressionLevel;
			}
			set
			{
				if (value < 0 || value > 9)
				{
					throw shsmf.mugzw(nameof(value), value, "Value must be between 0 and 9.");
				}
				compressionLevel = value;
			}
		}

		/// <summary>
		/// True or false forces kwveg's result; null lets kwveg inspect the peer.
		/// </summary>
		public bool? apvww
		{
			get
			{
				return compatibilityOverride;
			}
			set
			{
				compatibilityOverride = value;
			}
		}

		/// <summary>
		/// Starts from true. The result is false when the version contains "i686", "dropbear" or
		/// "SshNet" (the last check ignores case), or when the WinSCP digit check fails. An
		/// override, when set, skips all of these checks.
		/// </summary>
		internal bool kwveg(string version, kezgl peer)
		{
			bool? flag = compatibilityOverride;
			bool flag3;
			if (flag.HasValue)
			{
				flag3 = flag.Value;
			}
			else
			{
				flag3 = true;
				if (version.IndexOf("i686", StringComparison.Ordinal) >= 0)
				{
					flag3 = false;
				}
				else if (version.IndexOf("dropbear", StringComparison.Ordinal) >= 0)
				{
					flag3 = false;
				}
				else if (version.IndexOf("SshNet", StringComparison.OrdinalIgnoreCase) >= 0)
				{
					flag3 = false;
				}
				else if (version.Length >= 9)
				{
					// Reads the character eight positions after the start of "WinSCP_", which is
					// the second character after the underscore, and subtracts 48 to get a digit.
					// For "WinSCP_x3" this gives 3, which keeps true; values outside 2..4 give
					// false.
					int num = version.IndexOf("WinSCP_", StringComparison.Ordinal);
					if (num >= 0)
					{
						int num2 = version[num + 8] - 48;
						if (num2 < 2 || num2 > 4)
						{
							flag3 = false;
						}
					}
				}
				// If the version has no "_64", any peer oxkwc or zjbdh entry containing "-64", or
				// any aezcz entry containing "ctr", makes the method return false at once.
				if (flag3)
				{
					bool num3 = false;
					if (version.IndexOf("_64", StringComparison.Ordinal) >= 0)
					{
						num3 = true;
					}
					if (!num3)
					{
						string[] algorithms = peer.oxkwc;
						for (int i = 0; i < algorithms.Length; i++)
						{
							if (algorithms[i].IndexOf("-64", StringComparison.Ordinal) >= 0)
							{
								return false;
							}
						}
						algorithms = peer.zjbdh;
						for (int i = 0; i < algorithms.Length; i++)
						{
							if (algorithms[i].IndexOf("-64", StringComparison.Ordinal) >= 0)
							{
								return false;
							}
						}
						algorithms = peer.aezcz;
						for (int i = 0; i < algorithms.Length; i++)
						{
							if (algorithms[i].IndexOf("ctr", StringComparison.Ordinal) >= 0)
							{
								return false;
							}
						}
					}
				}
			}
			return flag3;
		}

		/// <summary>
		/// Versions containing "swi_1" get at least 2097152, so 65536 becomes 2097152; every other
		/// version gets size unchanged.
		/// </summary>
		internal int wounb(int size, string version)
		{
			if (version.IndexOf("swi_1", StringComparison.Ordinal) >= 0)
			{
				return Math.Max(size, 2097152);
			}
			return size;
		}

		/// <summary>
		/// Curve25519 exchanges are capped at 32768, so the default of 129024 becomes 32768; other
		/// names get the configured maximum.
		/// </summary>
		internal int ivbpb(string keyExchangeName)
		{
			if (keyExchangeName.IndexOf("curve25519", StringComparison.Ordinal) >= 0)
			{
				return Math.Min(maximumPacketSize, 32768);
			}
			return maximumPacketSize;
		}

		/// <summary>
		/// Accepts 4096..131072.
		/// </summary>
		public int kfetw
		{
			get
			{
				return maximumPacketSize;
			}
			set
			{
				if (value < 4096 || value > 131072)
				{
					throw shsmf.mugzw(nameof(value), value, "Value must be between 4096 and 131072.");
				}
				maximumPacketSize = value;
			}
		}

		/// <summary>
		/// The factory is stored as given; aotxn's "WriteV2Factory" branch also passes its assembly
		/// to bkrjr.htovq before storing it.
		/// </summary>
		internal Func<bool,byte[],byte[],ICryptoTransform> whuqq
		{
			get
			{
				return ctrTransformFactory;
			}
			set
			{
				ctrTransformFactory = value;
			}
		}

		/// <summary>
		/// String-keyed read access. "DisableAutoCloseCheck" returns the negation of
		/// extensionsDisabled, three other keys map to fields, and any unknown key throws.
		/// </summary>
		object alwsn.oboen(string name)
		{
			if (name == "DisableAutoCloseCheck")
			{
				return !extensionsDisabled;
			}
			if (name == "ChannelTypes")
			{
				return clientKeyAlgorithmNames;
			}
			if (name == "InstanceId")
			{
				return softwareVersion;
			}
			if (name == "WriteV2Factory")
			{
				return whuqq;
			}
			throw new InvalidOperationException("Unknown option.");
		}

		void alwsn.aotxn(string name, object value)
		{
			if (name == "DisableAutoCloseCheck")
			{
				// Only a boxed true enables extensions; false, null or a non-bool value disables
				// them.
				extensionsDisabled = !(value is bool flag) || !flag;
				return;
			}
			if (name == "ChannelTypes")
			{
				// A value that is not a string array becomes null, which clears the client key
				// restriction.
				clientKeyAlgorithmNames = value as string[];
				return;
			}
			if (name == "InstanceId")
			{
				softwareVersion = value as string;
				return;
			}
			if (name == "WriteV2Factory")
			{
				Func<bool, byte[], byte[], ICryptoTransform> func = value as Func<bool, byte[], byte[], ICryptoTransform>;
				if (func != null)
				{
					// A non-null factory first has the assembly of its method's declaring type
					// passed to bkrjr.htovq; null clears the factory, and any other type throws.
					bkrjr.htovq(func.Method.DeclaringType.Assembly);
				}
				else if (value != null)
				{
					throw new ArgumentException("Assign set<Func<bool,byte[],byte[],ICryptoTransform>>(alwsn.WriteV2Factory) or set<string[]>(alwsn.ChannelTypes)");
				}
				whuqq = func;
				return;
			}
			throw new InvalidOperationException("Unknown option.");
		}

		/// <summary>
		/// Builds "SSH-2.0-" followed by softwareVersion, or by "SshClient_" plus
		/// axiih.rzrhb().xzoxy and ".NET"; a value of 5 gives "SSH-2.0-SshClient_5.NET". The lookup
		/// runs even when softwareVersion is set.
		/// </summary>
		internal string zovxo()
		{
			string text = "SSH-2.0-";
			int version = axiih.rzrhb().xzoxy;
			string text2 = softwareVersion;
			return text + (text2 ?? "SshClient_" + version.ToString() + ".NET");
		}

		/// <summary>
		/// A fresh instance has no softwareVersion, so this always yields the SshClient form.
		/// </summary>
		internal static string sveyo()
		{
			return new damsx().zovxo();
		}
	}
}
