/*
 * Holds SSH negotiation settings as flag masks, plus optional explicit priority lists, and turns
 * them into ordered algorithm-name lists for MACs, ciphers, key exchange and host keys. Each list
 * builder collects candidate names allowed by its mask and by runtime support checks on hashes,
 * symmetric ciphers and asymmetric keys. It then passes them through MergeAlgorithms, which, when
 * an explicit list is set, keeps only the listed names in that list's order. Several builders take
 * a server string and reorder, trim or resize their output by substrings found in it. Setters that
 * call CheckWritable throw on the read-only copy made by nwlvn, and cjuot exposes three extra
 * settings by string key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;



namespace qzkcw
{

/// <summary>
/// SSH algorithm and negotiation settings.
/// </summary>
public class scqwu : cjuot
{
	/// <summary>
	/// Set only on copies made by nwlvn, and only takes effect in members that call CheckWritable.
	/// </summary>
	private bool _readOnly;
	/// <summary>
	/// Explicit MAC priority list. Null means the built list is used as is; otherwise
	/// MergeAlgorithms keeps only the names listed here, in this order. The setters store null for
	/// an empty array.
	/// </summary>
	private string[]? _macAlgorithms;
	private string[]? _encryptionAlgorithms;
	private string[]? _keyExchangeAlgorithms;
	private string[]? _hostKeyAlgorithms;
	/// <summary>
	/// Filters both keast and ywfly. It can also be set through cjuot.tmwdt, which stores the array
	/// as given instead of a clone.
	/// </summary>
	private string[]? _clientKeyAlgorithms;
	/// <summary>
	/// Only changes the order of the three names returned by srmym; the other list builders never
	/// read it.
	/// </summary>
	private bool _preferGcm;
	/// <summary>
	/// When it has a value, pmdop returns that value directly and skips all server-string checks.
	/// </summary>
	private bool? _compatibilityOverride;
	/// <summary>
	/// When true, gdylh and sewvk append no indicator name to the key exchange list. cjuot sets it
	/// to the inverse of the value it is given.
	/// </summary>
	private bool _noKexIndicators;
	/// <summary>
	/// When set, sqooi uses it in place of the generated level-based text.
	/// </summary>
	private string? _summaryName;

	private SshMacAlgorithm _macAlgorithm = macAlgDefaults;
	private SshEncryptionAlgorithm _encryptionAlgorithm = algDefaults;
	private SshKeyExchangeAlgorithm _keyExchangeAlgorithm = kexAlgDefaults;
	private SshHostKeyAlgorithm _hostKeyAlgorithm = halgDefaults;
	/// <summary>
	/// Names whose flag value equals this one are moved to the front of zarsj's result.
	/// </summary>
	private SshHostKeyAlgorithm _preferredHostKeyAlgorithm = SshHostKeyAlgorithm.RSA;
	private int _compressionLevel = 5;
	/// <summary>
	/// inhoc tests the pfeks, ssots and cqygq bits of this mask to allow the CTR, CBC and AEAD
	/// groups.
	/// </summary>
	private iezwu _algorithmRequirements = iezwu.yitur;
	private enjrq _curvePreference = enjrq.yzjff;
	/// <summary>
	/// Used as the lower bound in BuildKeyExchangeList: a fixed DH group is offered only if its
	/// size lies between this value and the largest supported DH size.
	/// </summary>
	private int _minDhKeySize = 1024;
	/// <summary>
	/// Only range-checked in this file; none of the list builders read it.
	/// </summary>
	private int _secondaryKeySize = 1023;
	/// <summary>
	/// qdqep can cap this value further for specific servers.
	/// </summary>
	private int _maxPacketSize = 129024;

	/// <summary>
	/// Field-by-field copy that leaves _readOnly unset, so the copy is always writable. The array
	/// fields are shared by reference, but the setters replace them with fresh clones instead of
	/// writing into them, so a later change on one instance does not reach the other.
	/// </summary>
	public scqwu aewhn()
	{
		return new scqwu
		{
			_macAlgorithm = _macAlgorithm,
			_macAlgorithms = _macAlgorithms,
			_encryptionAlgorithm = _encryptionAlgorithm,
			_encryptionAlgorithms = _encryptionAlgorithms,
			_keyExchangeAlgorithm = _keyExchangeAlgorithm,
			_keyExchangeAlgorithms = _keyExchangeAlgorithms,
			_hostKeyAlgorithm = _hostKeyAlgorithm,
			_hostKeyAlgorithms = _hostKeyAlgorithms,
			_preferredHostKeyAlgorithm = _preferredHostKeyAlgorithm,
			_clientKeyAlgorithms = _clientKeyAlgorithms,
			_preferGcm = _preferGcm,
			_compressionLevel = _compressionLevel,
			_algorithmRequirements = _algorithmRequirements,
			_curvePreference = _curvePreference,
			_minDhKeySize = _minDhKeySize,
			_secondaryKeySize = _secondaryKeySize,
			_noKexIndicators = _noKexIndicators,
			_summaryName = _summaryName,
			_compatibilityOverride = _compatibilityOverride,
			_maxPacketSize = _maxPacketSize,
		};
	}

	/// <summary>
	/// Gives a read-only snapshot. Later changes to this instance do not reach it, because the
	/// fields were copied at this point.
	/// </summary>
	internal scqwu nwlvn()
	{
		var copy = aewhn();
		copy._readOnly = true;
		return copy;
	}

	private void CheckWritable()
	{
		if (_readOnly)
			throw new InvalidOperationException(fs.gh(6584));
	}

	internal bool mioud
	{
		get { return _readOnly; }
	}

	private const string ExtensionNegotiationKey = "ExtensionNegotiation";

	private const string ClientKeyAlgorithmsKey = "ClientKeyAlgorithms";

	private const string SoftwareVersionKey = "SoftwareVersion";

	#region DefaultAlgorithms

	/// <summary>
	/// Same mask as the DefaultValue attribute on lcjue; keep the two in step so that property
	/// tooling reports non-default values correctly.
	/// </summary>
	private const SshEncryptionAlgorithm algDefaults = SshEncryptionAlgorithm.TripleDES | SshEncryptionAlgorithm.AES |
													   SshEncryptionAlgorithm.Twofish | SshEncryptionAlgorithm.Chacha20Poly1305;

	private const SshHostKeyAlgorithm halgDefaults = SshHostKeyAlgorithm.RSA |
													 SshHostKeyAlgorithm.DSS |
													 SshHostKeyAlgorithm.Certificate |
													 SshHostKeyAlgorithm.ED25519 |
													 SshHostKeyAlgorithm.ECDsaNistP256;

	private const SshKeyExchangeAlgorithm kexAlgDefaults = SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1 |
														   SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1 |
														   SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256 |
														   SshKeyExchangeAlgorithm.ECDiffieHellmanNistP256 |
														   SshKeyExchangeAlgorithm.Curve25519 |
														   SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA256 |
														   SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;

	private const SshMacAlgorithm macAlgDefaults = SshMacAlgorithm.SHA1 | SshMacAlgorithm.SHA256 | SshMacAlgorithm.SHA512;

	/// <summary>
	/// True only for the listed curve-based key exchange and ECDSA names. The match is exact and
	/// case-sensitive, and any other string gives false.
	/// </summary>
	internal static bool mtwzq(string name)
	{
		return name switch
		{
			"curve25519-sha256" => true,
			"curve25519-sha256@libssh.org" => true,
			"ecdh-sha2-nistp256" => true,
			"ecdh-sha2-nistp384" => true,
			"ecdh-sha2-nistp521" => true,
			"ecdsa-sha2-nistp256" => true,
			"ecdsa-sha2-nistp384" => true,
			"ecdsa-sha2-nistp521" => true,
			_ => false,
		};
	}

	/// <summary>
	/// True for three MAC names, one key exchange name and four string-table entries. Those four
	/// are the same entries inhoc adds in its CBC Blowfish and RC4 branches. The comparison is
	/// ordinal and exact.
	/// </summary>
	internal static bool sawgn(string name)
	{
		return name == "hmac-sha1-96"
			|| name == "hmac-md5"
			|| name == "hmac-md5-96"
			|| name == "diffie-hellman-group1-sha1"
			|| name == fs.gh(26984)
			|| name == fs.gh(26944)
			|| name == fs.gh(26955)
			|| name == fs.gh(26931);
	}

	#endregion

	#region MAC algorithms

	/// <summary>
	/// Gets or sets MAC algorithms to be used by the channel. It is possible to use
	/// several algorithms combined by bit OR operator.
	/// </summary>
	[DefaultValue(SshMacAlgorithm.SHA1 | SshMacAlgorithm.SHA256 | SshMacAlgorithm.SHA512)]
	public SshMacAlgorithm obapm
	{
		get { return _macAlgorithm; }
		set
		{
			CheckWritable();
			// Rejects only zero. Any other combination is stored, including bits that BuildMacList
			// never tests.
			if (value == SshMacAlgorithm.None)
			{
				throw new ArgumentException(fs.gh(6628), nameof(value));
			}

			_macAlgorithm = value;
		}
	}

	/// <summary>
	/// Returns a copy of the highest-priority list of MAC algorithms.
	/// </summary>
	/// <returns>Returns a copy of the highest-priority list of MAC algorithms.</returns>
	public string[]? pljdx()
	{
		// Hands out a clone so callers cannot change the stored priority list.
		if (_macAlgorithms == null) return null;
		return (string[])_macAlgorithms.Clone();
	}

	/// <summary>
	/// Explicitly specifies MAC algorithms and their priority.
	/// </summary>
	/// <param name="algorithms">List of MAC algorithms ordered by priority.</param>
	public void htxge(params string[]? algorithms)
	{
		CheckWritable();

		// An empty array clears the list, so it means no restriction rather than allowing nothing.
		if ((algorithms == null) || (algorithms.Length == 0))
		{
			_macAlgorithms = null;
			return;
		}

		_macAlgorithms = (string[])algorithms.Clone();
	}

	/// <summary>
	/// Uses the Any mask with the truncated variants enabled. The result is still limited by hash
	/// support and opufd.ukfab, and a fresh instance has no explicit list, so the merge keeps
	/// everything.
	/// </summary>
	public static String[] fstwz()
	{
		var config = new scqwu { obapm = SshMacAlgorithm.Any };
		return config.BuildMacList(null, true);
	}

	/// <summary>
	/// Truncated MAC variants are offered only when an explicit list exists, and that list then
	/// decides which of them survive the merge.
	/// </summary>
	internal string[] uvdgi(string? serverServers)
	{
		return BuildMacList(serverServers, _macAlgorithms != null);
	}

	/// <summary>
	/// Builds the list in this order: the SHA-256 pair, then the SHA-512 pair, then SHA-1, then MD5
	/// and the truncated variants. Example: the default mask with an empty server string, both
	/// hashes available, opufd.ukfab false and no explicit list gives five names: the two SHA-256
	/// names, the two SHA-512 names, then hmac-sha1.
	/// </summary>
	private string[] BuildMacList(string? serverServers, bool customOption)
	{
		if (serverServers == null)
			serverServers = string.Empty;

		var algs = new List<string>();

		// If the server string contains this suffix anywhere (case-sensitive), the
		// encrypt-then-MAC names are left out and only the plain SHA-2 names are offered.
		bool skipEtm = (serverServers.IndexOf("-etm@openssh.com", StringComparison.Ordinal) >= 0);

		if (HasMacAlgorithm(SshMacAlgorithm.SHA256) && jucgd.kwmxj(HashingAlgorithmId.SHA256))
		{
			if (!skipEtm)
				algs.Add("hmac-sha2-256-etm@openssh.com");

			algs.Add("hmac-sha2-256");
		}

		if (HasMacAlgorithm(SshMacAlgorithm.SHA512) && jucgd.kwmxj(HashingAlgorithmId.SHA512))
		{
			if (!skipEtm)
				algs.Add("hmac-sha2-512-etm@openssh.com");

			algs.Add("hmac-sha2-512");
		}

		if (HasMacAlgorithm(SshMacAlgorithm.SHA1))
			algs.Add("hmac-sha1");

		// When opufd.ukfab is set, MD5 and the truncated variants are never offered, whatever the
		// mask says.
		if (!opufd.ukfab)
		{
			if (HasMacAlgorithm(SshMacAlgorithm.MD5))
				algs.Add("hmac-md5");

			if (customOption)
			{
				if (HasMacAlgorithm(SshMacAlgorithm.SHA1))
					algs.Add("hmac-sha1-96");

				if (HasMacAlgorithm(SshMacAlgorithm.MD5))
					algs.Add("hmac-md5-96");
			}
		}

		algs = MergeAlgorithms(algs, _macAlgorithms);

		return algs.ToArray();
	}

	private bool HasMacAlgorithm(SshMacAlgorithm mode)
	{
		// Requires every bit of mode to be set in the mask, not just one of them.
		return (_macAlgorithm & mode) == mode;
	}

	#endregion

	#region Encryption algorithms

	/// <summary>
	/// Returns a fixed set of three AEAD names, ordered by _preferGcm alone. No mask or
	/// availability check applies here.
	/// </summary>
	internal string[] srmym()
	{
		if (_preferGcm)
			return new[] { "aes256-gcm@openssh.com", "aes128-gcm@openssh.com", "chacha20-poly1305@openssh.com" };
		return new[] { "chacha20-poly1305@openssh.com", "aes256-gcm@openssh.com", "aes128-gcm@openssh.com" };
	}


	/// <summary>
	/// Gets or sets encryption algorithms to be used by the channel. It is possible
	/// to use several algorithms combined by bit OR operator.
	/// </summary>
	[DefaultValue(SshEncryptionAlgorithm.TripleDES | SshEncryptionAlgorithm.AES |
				  SshEncryptionAlgorithm.Twofish | SshEncryptionAlgorithm.Chacha20Poly1305)]
	public SshEncryptionAlgorithm lcjue
	{
		get { return _encryptionAlgorithm; }
		set
		{
			CheckWritable();
			// Only zero is rejected. Bits with no matching branch in inhoc are stored but add
			// nothing.
			if (value == SshEncryptionAlgorithm.None)
			{
				throw new ArgumentException(fs.gh(6628), nameof(value));
			}

			_encryptionAlgorithm = value;
		}
	}

	/// <summary>
	/// Returns a copy of the highest-priority list of encryption algorithms.
	/// </summary>
	/// <returns>Returns a copy of the highest-priority list of encryption algorithms.</returns>
	public string[]? kvclw()
	{
		if (_encryptionAlgorithms == null) return null;
		return (string[])_encryptionAlgorithms.Clone();
	}

	/// <summary>
	/// Explicitly specifies encryption algorithms and their priority.
	/// </summary>
	/// <param name="algorithms">List of encryption algorithms ordered by priority.</param>
	public void ejkoo(params string[]? algorithms)
	{
		CheckWritable();

		if ((algorithms == null) || (algorithms.Length == 0))
		{
			_encryptionAlgorithms = null;
			return;
		}

		_encryptionAlgorithms = (string[])algorithms.Clone();
	}

	public static String[] lmzwp()
	{
		// Uses the Any cipher mask with the default requirement mask. The null server string
		// selects the default group order (GCM, CTR, CBC), and the third RC4 entry is left out
		// because a fresh instance has no explicit list.
		var config = new scqwu { lcjue = SshEncryptionAlgorithm.Any, pysba = iezwu.yitur };
		return config.inhoc(null);
	}

	internal string[] inhoc(string? serverServers)
	{
		if (serverServers == null)
			serverServers = string.Empty;

		var algs = new List<string>();
		// Each cipher family needs both its mask bit and a positive udzxg.kkptr support check.
		bool aes = HasEncryptionAlgorithm(SshEncryptionAlgorithm.AES) && udzxg.kkptr(SymmetricKeyAlgorithmId.AES);
		bool tripleDes = HasEncryptionAlgorithm(SshEncryptionAlgorithm.TripleDES) && udzxg.kkptr(SymmetricKeyAlgorithmId.TripleDES);
		bool twofish = HasEncryptionAlgorithm(SshEncryptionAlgorithm.Twofish) && udzxg.kkptr(SymmetricKeyAlgorithmId.Twofish);
		bool blowfish = HasEncryptionAlgorithm(SshEncryptionAlgorithm.Blowfish) && udzxg.kkptr(SymmetricKeyAlgorithmId.Blowfish);
		bool rc4 = HasEncryptionAlgorithm(SshEncryptionAlgorithm.RC4) && udzxg.kkptr(SymmetricKeyAlgorithmId.ArcFour);
		// CTR names need the pfeks requirement bit, and either opufd.ukfab false or opufd.lxctj
		// true.
		bool ctrAllowed = HasRequirement(iezwu.pfeks) && (!opufd.ukfab || opufd.lxctj);
		bool cbcAllowed = HasRequirement(iezwu.ssots);
		bool aeadAllowed = HasRequirement(iezwu.cqygq);
		// GCM has no mask bit of its own. It needs the AEAD requirement bit and huglj.yxmqt, and
		// addGcm also requires aes.
		bool gcm = aeadAllowed && huglj.yxmqt();
		// ChaCha20 needs the AEAD requirement bit, its mask bit and opufd.ukfab false; no library
		// support check is made for it.
		bool chacha = aeadAllowed && HasEncryptionAlgorithm(SshEncryptionAlgorithm.Chacha20Poly1305) && !opufd.ukfab;

		// The lambdas all append to the same list, so the order in which the branch below calls
		// them becomes the priority order.
		Action addCtr = () =>
		{
			if (!ctrAllowed)
				return;
			if (aes)
				algs.AddRange(new[] { fs.gh(26877), fs.gh(26887), fs.gh(26921) });
			if (tripleDes)
				algs.Add(fs.gh(26863));
			if (twofish)
				algs.AddRange(new[] { fs.gh(27003), fs.gh(27025), fs.gh(27059) });
			if (blowfish)
				algs.Add(fs.gh(26973));
		};

		Action addGcm = () =>
		{
			if (gcm && aes)
				algs.AddRange(new[] { fs.gh(27110), fs.gh(27101) });
		};

		Action addCbc = () =>
		{
			if (!cbcAllowed)
				return;
			if (aes)
				algs.AddRange(new[] { fs.gh(26890), fs.gh(26908), fs.gh(26918) });
			if (tripleDes)
				algs.Add(fs.gh(26854));
			if (twofish)
				algs.AddRange(new[] { fs.gh(27008), fs.gh(27042), fs.gh(27084), fs.gh(26996) });
			if (blowfish)
				algs.Add(fs.gh(26984));
		};

		Action addRc4 = () =>
		{
			if (!rc4)
				return;
			algs.Add(fs.gh(26944));
			algs.Add(fs.gh(26955));
			// The third RC4 entry is added only when an explicit cipher list exists, which then
			// decides whether it survives the merge.
			if (_encryptionAlgorithms != null)
				algs.Add(fs.gh(26931));
		};

		// Server-string markers choose the group order: the first marker gives CBC, CTR, GCM;
		// either of the next two gives CTR, CBC, GCM; anything else, including an empty string,
		// gives GCM, CTR, CBC.
		if (serverServers.IndexOf(fs.gh(6661), StringComparison.Ordinal) >= 0)
		{
			addCbc();
			addCtr();
			addGcm();
		}
		else if (serverServers.IndexOf(fs.gh(6675), StringComparison.Ordinal) >= 0 || serverServers.IndexOf(fs.gh(6703), StringComparison.Ordinal) >= 0)
		{
			addCtr();
			addCbc();
			addGcm();
		}
		else
		{
			addGcm();
			addCtr();
			addCbc();
		}

		// ChaCha20 and then RC4 always come after the three groups, whichever order was chosen.
		if (chacha)
			algs.Add(fs.gh(27151));

		addRc4();

		algs = MergeAlgorithms(algs, _encryptionAlgorithms);
		return algs.ToArray();
	}

	private bool HasEncryptionAlgorithm(SshEncryptionAlgorithm mode)
	{
		return (_encryptionAlgorithm & mode) == mode;
	}

	private bool HasRequirement(iezwu flag)
	{
		// True only when every bit of flag is present in the requirement mask.
		return (_algorithmRequirements & flag) == flag;
	}

	/// <summary>
	/// Gets or sets algorithm requirements to be met during SSH key exchange.
	/// </summary>
	public iezwu pysba
	{
		get { return _algorithmRequirements; }
		set
		{
			CheckWritable();
			// Zero is rejected. Clearing a single bit, such as ssots, removes that whole group
			// from inhoc's output.
			if (value == 0)
			{
				throw new ArgumentException(fs.gh(6628), nameof(value));
			}

			_algorithmRequirements = value;
		}
	}

	#endregion

	#region Key exchange algorithms

	/// <summary>
	/// Stored after a zero check; none of the list builders in this class read it.
	/// </summary>
	public enjrq fvxnc
	{
		get { return _curvePreference; }
		set
		{
			CheckWritable();
			if (value == 0)
			{
				throw new ArgumentException(fs.gh(6628), nameof(value));
			}

			_curvePreference = value;
		}
	}

	/// <summary>
	/// Gets or sets key exchange algorithms to be used by the channel. It is possible
	/// to use several algorithms combined by bit OR operator.
	/// </summary>
	[DefaultValue(SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1 | SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1 | 
				  SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256 | SshKeyExchangeAlgorithm.ECDiffieHellmanNistP256 | 
				  SshKeyExchangeAlgorithm.Curve25519 | SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA256 | 
				  SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512)]
	public SshKeyExchangeAlgorithm oajfj
	{
		get { return _keyExchangeAlgorithm; }
		set
		{
			CheckWritable();
			if (value == SshKeyExchangeAlgorithm.None)
			{
				throw new ArgumentException(fs.gh(6628), nameof(value));
			}

			_keyExchangeAlgorithm = value;
		}
	}

	/// <summary>
	/// Returns a copy of the highest-priority list of key exchange algorithms.
	/// </summary>
	/// <returns>Returns a copy of the highest-priority list of key exchange algorithms.</returns>
	public string[]? xuhne()
	{
		if (_keyExchangeAlgorithms == null) return null;
		return (string[])_keyExchangeAlgorithms.Clone();
	}

	/// <summary>
	/// Explicitly specifies key exchange algorithms and their priority.
	/// </summary>
	/// <param name="algorithms">List of key exchange algorithms ordered by priority.</param>
	public void zazye(params string[]? algorithms)
	{
		CheckWritable();

		if ((algorithms == null) || (algorithms.Length == 0))
		{
			_keyExchangeAlgorithms = null;
			return;
		}

		_keyExchangeAlgorithms = (string[])algorithms.Clone();
	}

	/// <summary>
	/// True when x &lt;= test &lt;= ceiling. Example: with x 1024 and ceiling 2048, a test of 2048
	/// passes and a test of 3072 fails.
	/// </summary>
	private static bool IsInRange(int x, int test, int ceiling)
	{
		return x <= test && test <= ceiling;
	}

	/// <summary>
	/// Lists every key exchange name the runtime supports. Curves backed by an external library are
	/// included at the end, and no indicator name is added.
	/// </summary>
	public static String[] cgewi()
	{
		var config = new scqwu { oajfj = SshKeyExchangeAlgorithm.Any };
		return config.BuildKeyExchangeList(true, null);
	}

	internal string[] gdylh(bool addWorkaroundDummy, string? referName)
	{
		// The indicator is added unless _noKexIndicators is set or bracl.jlpii succeeds for
		// referName against its string-table entry.
		bool addIndicator = !_noKexIndicators && !bracl.jlpii(referName, fs.gh(6715), StringComparison.Ordinal);
		return BuildKeyExchangeList(addWorkaroundDummy, addIndicator ? fs.gh(6711) : null);
	}

	internal string[] sewvk()
	{
		// Always includes the external-curve names and uses a different indicator entry from
		// gdylh.
		return BuildKeyExchangeList(true, _noKexIndicators ? null : fs.gh(6732));
	}

	/// <summary>
	/// Order of the list: the Curve25519 pair, native NIST ECDH curves, SHA-256 DH names, SHA-512
	/// DH groups, SHA-1 group exchange, group14 SHA-1, externally backed curves, then group1. The
	/// merge comes next, and the indicator goes last.
	/// </summary>
	private string[] BuildKeyExchangeList(bool addWorkaroundDummy, string? extensionIndicator)
	{
		var algs = new List<string>();

		bool externalP256 = false;
		bool externalP384 = false;
		bool externalP521 = false;

		bool sha256 = jucgd.kwmxj(HashingAlgorithmId.SHA256);
		bool sha384 = jucgd.kwmxj(HashingAlgorithmId.SHA384);
		bool sha512 = jucgd.kwmxj(HashingAlgorithmId.SHA512);

		// The largest DH size is found by probing from 8192 down to 3072, with 2048 used when none
		// of them passes. Example: if the probes pass at 4096, groups up to 4096 bits can be
		// offered.
		int referSize = _minDhKeySize;
		int referSizeMax = 2048;
		if (srijd.khqgr(AsymmetricKeyAlgorithmId.DH, null, 8192))
			referSizeMax = 8192;
		else if (srijd.khqgr(AsymmetricKeyAlgorithmId.DH, null, 6144))
			referSizeMax = 6144;
		else if (srijd.khqgr(AsymmetricKeyAlgorithmId.DH, null, 4096))
			referSizeMax = 4096;
		else if (srijd.khqgr(AsymmetricKeyAlgorithmId.DH, null, 3072))
			referSizeMax = 3072;

		if (sha256)
		{
			if (HasKeyExchangeAlgorithm(SshKeyExchangeAlgorithm.Curve25519) && srijd.khqgr(AsymmetricKeyAlgorithmId.ECDH, fs.gh(215), 0))
			{
				algs.Add("curve25519-sha256");
				algs.Add("curve25519-sha256@libssh.org");
			}

			// A curve provided only through an external library fails this test. Its name can
			// still appear later, near the end of the list, when addWorkaroundDummy is true.
			if (HasKeyExchangeAlgorithm(SshKeyExchangeAlgorithm.ECDiffieHellmanNistP256) && TryGetCurveSupport(AsymmetricKeyAlgorithmId.ECDH, "nistp256", 0, out externalP256))
			{
				algs.Add("ecdh-sha2-nistp256");
			}
		}

		if (sha384 && HasKeyExchangeAlgorithm(SshKeyExchangeAlgorithm.ECDiffieHellmanNistP384) && TryGetCurveSupport(AsymmetricKeyAlgorithmId.ECDH, "nistp384", 0, out externalP384))
		{
			algs.Add("ecdh-sha2-nistp384");
		}
		if (sha512 && HasKeyExchangeAlgorithm(SshKeyExchangeAlgorithm.ECDiffieHellmanNistP521) && TryGetCurveSupport(AsymmetricKeyAlgorithmId.ECDH, "nistp521", 0, out externalP521))
		{
			algs.Add("ecdh-sha2-nistp521");
		}

		if (sha256)
		{
			if (HasKeyExchangeAlgorithm(SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256))
			{
				algs.Add("diffie-hellman-group-exchange-sha256");
			}

			if (HasKeyExchangeAlgorithm(SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA256) && IsInRange(referSize, 2048, referSizeMax))
			{
				algs.Add("diffie-hellman-group14-sha256");
			}
		}

		if (sha512)
		{
			if (HasKeyExchangeAlgorithm(SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512) && IsInRange(referSize, 3072, referSizeMax))
			{
				algs.Add("diffie-hellman-group15-sha512");
			}

			if (HasKeyExchangeAlgorithm(SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512) && IsInRange(referSize, 4096, referSizeMax))
			{
				algs.Add("diffie-hellman-group16-sha512");
			}
			// This name uses the same flag as the fixed SHA-512 groups and is offered only when
			// 6144 lies within the size range.
			if (HasKeyExchangeAlgorithm(SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512) && IsInRange(referSize, 6144, referSizeMax))
			{
				algs.Add("diffie-hellman-group-exchange-sha512");
			}
			if (HasKeyExchangeAlgorithm(SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512) && IsInRange(referSize, 8192, referSizeMax))
			{
				algs.Add("diffie-hellman-group17-sha512");
			}
		}

		if (HasKeyExchangeAlgorithm(SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1))
		{
			algs.Add("diffie-hellman-group-exchange-sha1");
		}

		if (HasKeyExchangeAlgorithm(SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1) && IsInRange(referSize, 2048, referSizeMax))
		{
			algs.Add("diffie-hellman-group14-sha1");
		}

		if (addWorkaroundDummy)
		{
			if (externalP256)
				algs.Add("ecdh-sha2-nistp256");
			if (externalP384)
				algs.Add("ecdh-sha2-nistp384");
			if (externalP521)
				algs.Add("ecdh-sha2-nistp521");
		}

		// Offered only when the minimum is at most 1024, which holds for the default value, and
		// when its flag is set. That flag is not part of the default mask.
		if (HasKeyExchangeAlgorithm(SshKeyExchangeAlgorithm.DiffieHellmanGroup1SHA1) && IsInRange(referSize, 1024, referSizeMax))
		{
			algs.Add("diffie-hellman-group1-sha1");
		}

		algs = MergeAlgorithms(algs, _keyExchangeAlgorithms);
		// The indicator is appended after the merge, so an explicit list cannot remove it.
		if (extensionIndicator != null)
			algs.Add(extensionIndicator);

		return algs.ToArray();
	}

	/// <summary>
	/// Maps the support level to two answers: Native gives true with external false,
	/// ExternalLibrary gives false with external true, and any other level gives false for both.
	/// </summary>
	private static bool TryGetCurveSupport(AsymmetricKeyAlgorithmId algorithm, string curve, int size, out bool external)
	{
		switch (srijd.zeuxx(algorithm, curve, size))
		{
			case buzwb.Native:
				{
					external = false;
					return true;
				}
			case buzwb.ExternalLibrary:
				{
					external = true;
					return false;
				}
		}
		external = false;
		return false;
	}

	/// <summary>
	/// Without a reference list, returns the client list unchanged. Otherwise returns the names
	/// present in both, in the reference list's order, keeping any duplicates from the reference
	/// list. Example: client [a, b, c] and reference [c, x, a] give [c, a]. The comparison is exact
	/// and case-sensitive, and no overlap gives an empty list.
	/// </summary>
	private static List<string> MergeAlgorithms(List<string> clientAlgs, string[]? refAlgs)
	{
		if (refAlgs == null)
			return clientAlgs;

		var algs = new List<string>();
		foreach (var alg in refAlgs)
		{
			if (clientAlgs.Contains(alg))
				algs.Add(alg);
		}
		return algs;
	}

	private bool HasKeyExchangeAlgorithm(SshKeyExchangeAlgorithm mode)
	{
		return (_keyExchangeAlgorithm & mode) == mode;
	}

	#endregion

	#region Host key algorithms

	/// <summary>
	/// Gets or sets host key algorithms to be used by the channel. It is possible
	/// to use several algorithms combined by bit OR operator.
	/// </summary>
	[DefaultValue(SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate |
				  SshHostKeyAlgorithm.ED25519 | SshHostKeyAlgorithm.ECDsaNistP256)]
	public SshHostKeyAlgorithm txaui
	{
		get { return _hostKeyAlgorithm; }
		set
		{
			CheckWritable();
			if (value == SshHostKeyAlgorithm.None)
			{
				throw new ArgumentException(fs.gh(6628), nameof(value));
			}

			_hostKeyAlgorithm = value;
		}
	}

	/// <summary>
	/// Returns a copy of the highest-priority list of host key algorithms.
	/// </summary>
	/// <returns>Returns a copy of the highest-priority list of host key algorithms.</returns>
	public string[]? bkcfi()
	{
		if (_hostKeyAlgorithms == null) return null;
		return (string[])_hostKeyAlgorithms.Clone();
	}

	/// <summary>
	/// Explicitly specifies host key algorithms and their priority.
	/// </summary>
	/// <param name="algorithms">List of host key algorithms ordered by priority.</param>
	public void yuuwg(params string[]? algorithms)
	{
		CheckWritable();

		if ((algorithms == null) || (algorithms.Length == 0))
		{
			_hostKeyAlgorithms = null;
			return;
		}

		_hostKeyAlgorithms = (string[])algorithms.Clone();
	}

	/// <summary>
	/// Gets or sets the preferred host key algorithm.
	/// </summary>
	public SshHostKeyAlgorithm izzrk
	{
		get { return _preferredHostKeyAlgorithm; }
		set
		{
			CheckWritable();
			switch (value)
			{
				case SshHostKeyAlgorithm.None:
					throw new ArgumentException(fs.gh(6628), nameof(value));
				case SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.DSS:
				case SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate:
				case SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate:
				case SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate:
					throw new ArgumentException(fs.gh(6745), nameof(value));
				case SshHostKeyAlgorithm.RSA:
				case SshHostKeyAlgorithm.DSS:
				case SshHostKeyAlgorithm.Certificate:
				case SshHostKeyAlgorithm.ED25519:
				case SshHostKeyAlgorithm.ECDsaNistP256:
				case SshHostKeyAlgorithm.ECDsaNistP384:
				case SshHostKeyAlgorithm.ECDsaNistP521:
					_preferredHostKeyAlgorithm = value;
					break;
				default:
					throw new ArgumentException(fs.gh(6745), nameof(value));

			}
		}
	}

	/// <summary>
	/// Certificate names are checked against requiredMask using their underlying key type, and
	/// plain names against serverAllow. Both must then pass the host key mask. Matches for the
	/// preferred algorithm are inserted in turn at the front, so they keep their relative order.
	/// </summary>
	internal string[] zarsj(SshHostKeyAlgorithm serverAllow, SshHostKeyAlgorithm requiredMask, int rsaKeyMinSize = 4096)
	{
		var all = PrepareHostKeyAlgorithmsWithHashFunction(true, rsaKeyMinSize);
		var algs = new List<string>();
		int index = 0;
		foreach (var pair in all)
		{
			string name = pair.Item1;
			SshHostKeyAlgorithm value = pair.Item2;

			if ((value & SshHostKeyAlgorithm.Certificate) != 0)
			{
				// After this step a certificate entry counts as plain Certificate, so it is moved
				// to the front only when the preferred algorithm is Certificate.
				value &= ~SshHostKeyAlgorithm.Certificate;
				if ((requiredMask & value) != value)
					continue;
				value = SshHostKeyAlgorithm.Certificate;
			}
			else
			{
				if ((serverAllow & value) != value)
					continue;
			}

			if (!HasHostKeyAlgorithm(value))
				continue;

			if (value == _preferredHostKeyAlgorithm)
				algs.Insert(index++, name);
			else
				algs.Add(name);
		}

		algs = MergeAlgorithms(algs, _hostKeyAlgorithms);
		return algs.ToArray();
	}

	/// <summary>
	/// Returns the list of supported host key algorithms.
	/// </summary>
	/// <returns>Returns the list of supported host key algorithms.</returns>
	public static String[] wryej()
	{
		var pairs = PrepareHostKeyAlgorithmsWithHashFunction(true);
		var algs = new List<string>();
		foreach (var pair in pairs)
		{
			string name = pair.Item1;
			algs.Add(name);
		}
		return algs.ToArray();
	}

	/// <summary>
	/// Passing false for all removes every hash-dependent name. The RSA 2048 certificate name also
	/// requires minKeySize of at least 2048.
	/// </summary>
	private static List<Tuple<string, SshHostKeyAlgorithm>> PrepareHostKeyAlgorithmsWithHashFunction(bool all, int minKeySize = 4096)
	{
		bool sha256 = all && jucgd.kwmxj(HashingAlgorithmId.SHA256);
		bool sha384 = all && jucgd.kwmxj(HashingAlgorithmId.SHA384);
		bool sha512 = all && jucgd.kwmxj(HashingAlgorithmId.SHA512);

		var algs = new List<Tuple<string, SshHostKeyAlgorithm>>();

		algs.Add(new ("ssh-dss", SshHostKeyAlgorithm.DSS));
		if (sha256)
		{
			algs.Add(new (fs.gh(251), SshHostKeyAlgorithm.RSA));
			algs.Add(new (fs.gh(257), SshHostKeyAlgorithm.RSA));
		}
		if (sha512)
			algs.Add(new ("rsa-sha2-512", SshHostKeyAlgorithm.RSA));
		algs.Add(new ("ssh-rsa", SshHostKeyAlgorithm.RSA));
		if (sha256)
		{
			if (minKeySize >= 2048)
				algs.Add(new ("x509v3-rsa2048-sha256", SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate));
			algs.Add(new ("x509v3-rsa4096-sha512", SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate));
		}
		algs.Add(new ("x509v3-ssh-rsa", SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate));

		algs.Add(new ("x509v3-ssh-dss", SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate));

		if (srijd.khqgr(AsymmetricKeyAlgorithmId.EdDsa, fs.gh(6777), 0))
		{
			algs.Add(new ("ssh-ed25519", SshHostKeyAlgorithm.ED25519));
		}

		if (srijd.khqgr(AsymmetricKeyAlgorithmId.ECDsa, "nistp256", 0))
		{
			algs.Add(new("ecdsa-sha2-nistp256", SshHostKeyAlgorithm.ECDsaNistP256));
			if (sha256)
				algs.Add(new("x509v3-ecdsa-sha2-nistp256", SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.ECDsaNistP256));
		}
		if (srijd.khqgr(AsymmetricKeyAlgorithmId.ECDsa, "nistp384", 0))
		{
			algs.Add(new ("ecdsa-sha2-nistp384", SshHostKeyAlgorithm.ECDsaNistP384));
			if (sha384)
				algs.Add(new ("x509v3-ecdsa-sha2-nistp384", SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.ECDsaNistP384));
		}
		if (srijd.khqgr(AsymmetricKeyAlgorithmId.ECDsa, "nistp521", 0))
		{
			algs.Add(new ("ecdsa-sha2-nistp521", SshHostKeyAlgorithm.ECDsaNistP521));
			if (sha512)
				algs.Add(new ("x509v3-ecdsa-sha2-nistp521", SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.ECDsaNistP521));
		}

		return algs;
	}

	private bool HasHostKeyAlgorithm(SshHostKeyAlgorithm mode)
	{
		return (_hostKeyAlgorithm & mode) == mode;
	}

	/// <summary>
	/// Returns the preferred key algorithm name for the given key.
	/// </summary>
	/// <param name="key">key.</param>
	/// <param name="serverAlgorithms">Algorithms to restrict the choice to.</param>
	/// <returns>Supported key algorithm if found, <see langword="null"/> otherwise.</returns>
	internal string? keast(jaqch key, string[]? serverAlgorithms)
	{
		// For a plain key, keyType stays None, so every certificate candidate fails zarsj's
		// requiredMask test. For a certificate, kind becomes Certificate and plain names fail the
		// serverAllow test.
		SshHostKeyAlgorithm kind = key.lnpcs;
		SshHostKeyAlgorithm keyType = SshHostKeyAlgorithm.None;
		int prefSize = 0;
		fmttg certificate = key.scmzi;

		if (certificate is not null)
		{
			kind = SshHostKeyAlgorithm.Certificate;
			switch (certificate.kmtps)
			{
				case KeyAlgorithm.DSA:
					keyType = SshHostKeyAlgorithm.DSS;
					break;
				case KeyAlgorithm.RSA:
					keyType = SshHostKeyAlgorithm.RSA;
					// Only RSA certificates pass a size, which decides whether the RSA 2048
					// certificate name is a candidate. Other kinds pass 0, which leaves it out.
					prefSize = certificate.jcghv();
					break;
				case KeyAlgorithm.ECDsa:
					string curve = certificate.olprf();
					switch (curve)
					{
						case "nistp256":
							keyType = SshHostKeyAlgorithm.ECDsaNistP256;
							break;
						case "nistp384":
							keyType = SshHostKeyAlgorithm.ECDsaNistP384;
							break;
						case "nistp521":
							keyType = SshHostKeyAlgorithm.ECDsaNistP521;
							break;
					}
					break;
				default:
					return null;
			}
		}

		var algs = new List<string>(zarsj(kind, keyType, prefSize));

		// The server list is applied first, then the client list. After the second merge, the
		// client list's order decides the pick.
		algs = MergeAlgorithms(algs, serverAlgorithms);

		if (_clientKeyAlgorithms != null)
			algs = MergeAlgorithms(algs, _clientKeyAlgorithms);

		foreach (var alg in algs)
		{
			// rsa-sha2-512 is skipped while key.ywsvl is below 768, and the next candidate is
			// tried.
			if (alg == "rsa-sha2-512" && key.ywsvl < 768)
				continue;
			return alg;
		}

		// Reached when no candidate survives. It returns the basic name for the key kind and
		// ignores the server and client lists.
		switch (kind)
		{
			case SshHostKeyAlgorithm.RSA:
				return "ssh-rsa";
			case SshHostKeyAlgorithm.DSS:
				return "ssh-dss";
			case SshHostKeyAlgorithm.ED25519:
				return "ssh-ed25519";
			case SshHostKeyAlgorithm.ECDsaNistP256:
				return "ecdsa-sha2-nistp256";
			case SshHostKeyAlgorithm.ECDsaNistP384:
				return "ecdsa-sha2-nistp384";
			case SshHostKeyAlgorithm.ECDsaNistP521:
				return "ecdsa-sha2-nistp521";
			case SshHostKeyAlgorithm.Certificate:
				switch (keyType)
				{
					case SshHostKeyAlgorithm.RSA:
						return "x509v3-ssh-rsa";
					case SshHostKeyAlgorithm.DSS:
						return "x509v3-ssh-dss";
					case SshHostKeyAlgorithm.ECDsaNistP256:
						return "x509v3-ecdsa-sha2-nistp256";
					case SshHostKeyAlgorithm.ECDsaNistP384:
						return "x509v3-ecdsa-sha2-nistp384";
					case SshHostKeyAlgorithm.ECDsaNistP521:
						return "x509v3-ecdsa-sha2-nistp521";
					default:
						return null;
				}
			default:
				return null;
		}
	}

	#endregion

	#region Client key algorithms

	/// <summary>
	/// Explicitly specifies allowed key algorithms and their priority.
	/// </summary>
	public void oghau(params string[]? algorithms)
	{
		CheckWritable();

		if ((algorithms == null) || (algorithms.Length == 0))
		{
			_clientKeyAlgorithms = null;
			return;
		}

		_clientKeyAlgorithms = (string[])algorithms.Clone();
	}

	/// <summary>
	/// Returns a copy of the allowed key algorithms.
	/// </summary>
	/// <returns>Returns a copy of the allowed key algorithms.</returns>
	public string[]? ilicz()
	{
		if (_clientKeyAlgorithms == null) return null;
		return (string[])_clientKeyAlgorithms.Clone();
	}

	/// <summary>
	/// Without an allowed list, returns every supported name. Otherwise returns the allowed names
	/// that are supported, in the allowed list's order. The mask settings play no part here.
	/// </summary>
	internal string[] ywfly()
	{
		var available = wryej();
		var allowed = _clientKeyAlgorithms;

		if (allowed == null)
		{
			return available;
		}

		var result = new List<string>();

		foreach (var alg in allowed)
		{
			if (System.Array.IndexOf(available, alg) < 0)
				continue;

			result.Add(alg);
		}
		return result.ToArray();
	}
	#endregion

	#region Sizes

	public int xammw
	{
		get { return _minDhKeySize; }
		set
		{
			// Accepts 512 to 16384 inclusive. A value above 1024 stops group1 from being offered,
			// and one above 2048 stops both group14 variants.
			if (value < 512 || value > 16384)
				throw ndtkf.vyepq(nameof(value), value, fs.gh(6773));
			_minDhKeySize = value;
		}
	}

	public int txtpy
	{
		get { return _secondaryKeySize; }
		set
		{
			if (value < 512 || value > 16384)
				throw ndtkf.vyepq(nameof(value), value, fs.gh(6773));
			_secondaryKeySize = value;
		}
	}

	#endregion

	#region Cipher preference

	public bool ieraz
	{
		get { return _preferGcm; }
		set { _preferGcm = value; }
	}

	#endregion

	#region Compression

	/// <summary>
	/// Gets or sets the compression level (0 to 9).
	/// </summary>
	public int ovbuz
	{
		get { return _compressionLevel; }
		set
		{
			// Accepts 0 to 9 inclusive.
			if (value < 0 || value > 9)
				throw ndtkf.vyepq(nameof(value), value, fs.gh(6815));
			_compressionLevel = value;
		}
	}

	#endregion

	#region Compatibility

	public bool? netje
	{
		get { return _compatibilityOverride; }
		set { _compatibilityOverride = value; }
	}

	/// <summary>
	/// Unlike the list builders, a null serverServer is not replaced with an empty string. A server
	/// is treated as old unless one of the version markers clears it. An old server then gives
	/// false if any of the client's three name lists holds a name with the listed suffixes, unless
	/// the exempt marker is present.
	/// </summary>
	internal bool pmdop(string serverServer, vlfee client)
	{
		bool? forced = _compatibilityOverride;
		if (forced.HasValue)
			return forced.Value;

		bool isOld = true;
		// Any of these three markers anywhere in the string marks the server as not old.
		if (serverServer.IndexOf("7.1.0.", StringComparison.Ordinal) >= 0)
			isOld = false;
		else if (serverServer.IndexOf("7.1.1.", StringComparison.Ordinal) >= 0)
			isOld = false;
		else if (serverServer.IndexOf("7.1.00003", StringComparison.OrdinalIgnoreCase) >= 0)
			isOld = false;
		else if (serverServer.Length >= 9)
		{
			int q = serverServer.IndexOf("SSH-2.0-7.0.0", StringComparison.Ordinal);
			if (q >= 0)
			{
				// Reads the character right after the matched prefix; digits 2 to 4 keep the
				// server old and any other character, or none, clears it. Example:
				// "SSH-2.0-7.0.03" gives '3' - '0' = 3, so the server stays old.
				int minor = (q + 13 < serverServer.Length) ? (serverServer[q + 13] - '0') : -1;
				if (minor < 2 || minor > 4)
					isOld = false;
			}
		}
		if (isOld)
		{
			bool exempt = false;
			if (serverServer.IndexOf("7.1.206354", StringComparison.Ordinal) >= 0)
				exempt = true;
			if (!exempt)
			{
				foreach (string alg in client.kuwmj)
				{
					if (alg.IndexOf("@openssh.com", System.StringComparison.Ordinal) >= 0)
						return false;
				}
				foreach (string alg in client.tkoye)
				{
					if (alg.IndexOf("@openssh.com", System.StringComparison.Ordinal) >= 0)
						return false;
				}
				foreach (string alg in client.ydpyb)
				{
					if (alg.IndexOf("libssh.org", System.StringComparison.Ordinal) >= 0)
						return false;
				}
			}
		}
		return isOld;
	}

	internal int mnyqf(int size, string serverServer)
	{
		// Example: a size of 65536 becomes 2097152 when the marker is present. Sizes already above
		// that value, or any size without the marker, are returned unchanged.
		if (serverServer.IndexOf(fs.gh(6922), StringComparison.Ordinal) >= 0)
			return Math.Max(size, 2097152);
		return size;
	}

	internal int qdqep(string serverServer)
	{
		// With the marker present, the default 129024 is capped to 32768, and smaller settings are
		// kept.
		if (serverServer.IndexOf(fs.gh(6940), StringComparison.Ordinal) >= 0)
			return Math.Min(_maxPacketSize, 32768);
		return _maxPacketSize;
	}

	public int svnob
	{
		get { return _maxPacketSize; }
		set
		{
			// Accepts 4096 to 131072 inclusive.
			if (value < 4096 || value > 131072)
				throw ndtkf.vyepq(nameof(value), value, fs.gh(6958));
			_maxPacketSize = value;
		}
	}

	#endregion

	#region Summarizer

	/// <summary>
	/// Gets a human-readable and log-friendly summary of what is configured.
	/// </summary>
	internal string sqooi()
	{
		string prefix = fs.gh(7043);
		int level = ovnem.kuath().gtora;
		// Uses the prefix with _summaryName when it is set. Otherwise it builds text from the
		// current ovnem.kuath().gtora value.
		return prefix + (_summaryName ?? "S=" + level.ToString() + fs.gh(7060));
	}

	internal static string qzpcf()
	{
		var defaults = new scqwu();
		// A fresh instance has no summary name, so the generated level-based text is always used.
		return defaults.sqooi();
	}

	#endregion

	#region GetOption/SetOption

	object? cjuot.zynlu(string p0)
	{
		// Returns the inverse of _noKexIndicators and the stored client array itself rather than a
		// clone. Any other key throws.
		if (p0 == fs.gh(6980))
			return !_noKexIndicators;
		if (p0 == fs.gh(7023))
			return _clientKeyAlgorithms;
		if (p0 == fs.gh(7027))
			return _summaryName;
		throw new InvalidOperationException(fs.gh(31119));
	}

	void cjuot.tmwdt(string p0, object? p1)
	{
		if (p0 == fs.gh(6980))
		{
			// Only a boxed true enables the indicators. Example: true enables them, while false,
			// null or the string "true" disable them.
			_noKexIndicators = !(p1 is bool b) || !b;
			return;
		}
		if (p0 == fs.gh(7023))
		{
			// Anything that is not a string array clears the list.
			_clientKeyAlgorithms = p1 as string[];
			return;
		}
		if (p0 == fs.gh(7027))
		{
			_summaryName = p1 as string;
			return;
		}
		throw new InvalidOperationException(fs.gh(31119));
	}

	#endregion




}

}
