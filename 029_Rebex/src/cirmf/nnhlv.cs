/*
 * Holds SSH negotiation settings and turns them into ordered algorithm-name lists. Each algorithm
 * family has a flag mask and an optional explicit name array. The Get*Names builders emit
 * candidate names gated by those flags and by capability checks in other classes.
 * FilterByPreference then limits and reorders the candidates to any explicit array. Setters that
 * call EnsureWritable throw once hbsce has produced a frozen copy through jhldm. Further members
 * adjust behaviour from peer strings (wrsux, qbfer, ocuvf) and expose a small named-option bag
 * through the smvyz interface.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Security.Cryptography;
using Rebex.Net;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;

namespace cirmf
{
	#pragma warning disable 1591
	/// <summary>
	/// Instances are writable until hbsce returns a frozen copy; name arrays stay null unless the
	/// caller supplied a non-empty list.
	/// </summary>
	public class nnhlv : smvyz
	{
		/// <summary>
		/// The name arrays are assigned by reference, so the copy shares them, but no member here
		/// writes into an array in place. isReadOnly is not copied, so the result is always
		/// writable.
		/// </summary>
		public nnhlv jhldm()
		{
			return new nnhlv()
			{
				macAlgorithms = this.macAlgorithms,
				macAlgorithmNames = this.macAlgorithmNames,
				encryptionAlgorithms = this.encryptionAlgorithms,
				encryptionAlgorithmNames = this.encryptionAlgorithmNames,
				keyExchangeAlgorithms = this.keyExchangeAlgorithms,
				keyExchangeAlgorithmNames = this.keyExchangeAlgorithmNames,
				hostKeyAlgorithms = this.hostKeyAlgorithms,
				hostKeyAlgorithmNames = this.hostKeyAlgorithmNames,
				preferredHostKeyAlgorithm = this.preferredHostKeyAlgorithm,
				clientKeyAlgorithmNames = this.clientKeyAlgorithmNames,
				useCompression = this.useCompression,
				compressionLevel = this.compressionLevel,
				cipherModes = this.cipherModes,
				securityOptions = this.securityOptions,
				minimumGroupSize = this.minimumGroupSize,
				minimumKeySize = this.minimumKeySize,
				disableExtensionNegotiation = this.disableExtensionNegotiation,
				strictKeyExchange = this.strictKeyExchange,
				softwareVersion = this.softwareVersion,
				compatibilityOverride = this.compatibilityOverride,
				maximumPacketSize = this.maximumPacketSize,
				wxpcy = this.wxpcy,
				intervalMilliseconds = this.intervalMilliseconds,
			};
		}

		/// <summary>
		/// Freezes a copy rather than this instance, so the caller keeps a writable original. Later
		/// changes to the original do not reach the snapshot. Only setters that call EnsureWritable
		/// are blocked on it; the size, compression, strict-exchange, compatibility, version and
		/// option setters do not call it.
		/// </summary>
		internal nnhlv hbsce()
		{
			nnhlv sn = this.jhldm();
			sn.isReadOnly = true;
			return sn;
		}

		private void EnsureWritable()
		{
			if (this.isReadOnly)
			{
				throw new InvalidOperationException(go.hd(2402));
			}
		}

		internal bool whnvs => this.isReadOnly;

		/// <summary>
		/// Ordinal, case-sensitive match against eight names this class also emits: the Blowfish
		/// CTR cipher, the three ArcFour entries, the MD5 MAC, the two extra MAC entries, and the
		/// 1024-bit group key-exchange entry. Null matches none and returns false.
		/// </summary>
		internal static bool fbzsb(string p0)
		{
			if (p0 == go.hd(29603)
				|| p0 == go.hd(29588)
				|| p0 == go.hd(29571)
				|| p0 == go.hd(29566)
				|| p0 == go.hd(29862)
				|| p0 == go.hd(29865)
				|| p0 == go.hd(29895)
				|| p0 == go.hd(873))
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Matches the two Curve25519 and three NIST-curve key-exchange names, plus the three NIST
		/// ECDSA host-key names, all as emitted by the builders below.
		/// </summary>
		internal static bool wpzvf(string p0)
		{
			if (p0 == go.hd(742)
				|| p0 == go.hd(724)
				|| p0 == go.hd(644)
				|| p0 == go.hd(657)
				|| p0 == go.hd(674)
				|| p0 == go.hd(508)
				|| p0 == go.hd(8)
				|| p0 == go.hd(36))
			{
				return true;
			}
			return false;
		}

		[DefaultValue(SshMacAlgorithm.SHA1 | SshMacAlgorithm.SHA256 | SshMacAlgorithm.SHA512)]
		public SshMacAlgorithm aujgu
		{
			get => this.macAlgorithms;
			// Zero is rejected because HasMac on an empty mask is false for every flag, which
			// would yield an empty MAC list.
			set
			{
				this.EnsureWritable();
				if (value == 0)
				{
					throw new ArgumentException(go.hd(2470), go.hd(26590));
				}
				this.macAlgorithms = value;
			}
		}

		/// <summary>
		/// Returns a copy so callers cannot change the stored list; null means no explicit list is
		/// set.
		/// </summary>
		public string[] owkub() =>
			this.macAlgorithmNames == null ? null : (string[])this.macAlgorithmNames.Clone();

		/// <summary>
		/// Null or empty resets to null, which turns filtering off rather than filtering everything
		/// out. The clone keeps later edits to the caller's array from leaking in.
		/// </summary>
		public void rypac(params string[] p0)
		{
			this.EnsureWritable();
			if (p0 == null || p0.Length == 0)
			{
				this.macAlgorithmNames = null;
			}
			else
			{
				this.macAlgorithmNames = (string[])p0.Clone();
			}
		}

		/// <summary>
		/// Uses a throwaway instance with every MAC flag and p1 true, so the two extra entries are
		/// included. The names are still subject to the cdiqt.vplwr and fequx.fvosf checks, and no
		/// explicit list applies.
		/// </summary>
		public static string[] songs()
		{
			nnhlv sn = new nnhlv();
			sn.macAlgorithms = SshMacAlgorithm.Any;
			return sn.GetMacAlgorithmNames(null, true);
		}

		/// <summary>
		/// The extra MAC entries are offered only when an explicit list exists, and
		/// FilterByPreference then keeps them only if that list names them.
		/// </summary>
		internal string[] mcwfy(string p0) => this.GetMacAlgorithmNames(p0, this.macAlgorithmNames != null);

		/// <summary>
		/// Emission order is the SHA-256 pair, the SHA-512 pair, SHA-1, MD5, then the extras. p1
		/// only controls whether the extras are added.
		/// </summary>
		private string[] GetMacAlgorithmNames(string p0, bool p1)
		{
			// Null becomes an empty string so the IndexOf call below cannot throw.
			if (p0 == null)
			{
				p0 = string.Empty;
			}
			List<string> list = new List<string>();
			// When p0 contains this marker, the first name of each SHA-2 pair is left out and only
			// the second is offered.
			bool serverQuirk = p0.IndexOf(go.hd(2483), StringComparison.Ordinal) >= 0;
			if (this.HasMac(SshMacAlgorithm.SHA256) &&
				cdiqt.vplwr(HashingAlgorithmId.SHA256))
			{
				if (!serverQuirk)
				{
					list.Add(go.hd(29934));
				}
				list.Add(go.hd(29898));
			}
			if (this.HasMac(SshMacAlgorithm.SHA512) &&
				cdiqt.vplwr(HashingAlgorithmId.SHA512))
			{
				if (!serverQuirk)
				{
					list.Add(go.hd(29452));
				}
				list.Add(go.hd(29912));
			}
			if (this.HasMac(SshMacAlgorithm.SHA1))
			{
				list.Add(go.hd(29885));
			}

			// While fequx.fvosf is true, MD5 and both extra entries are skipped regardless of
			// flags.
			if (!fequx.fvosf)
			{
				if (this.HasMac(SshMacAlgorithm.MD5))
				{
					list.Add(go.hd(29862));
				}
				if (p1)
				{
					if (this.HasMac(SshMacAlgorithm.SHA1))
					{
						list.Add(go.hd(29895));
					}
					if (this.HasMac(SshMacAlgorithm.MD5))
					{
						list.Add(go.hd(29865));
					}
				}
			}
			// Filtering runs last, so an explicit list can only pick and reorder names that passed
			// the gates above; unknown names are dropped.
			list = nnhlv.FilterByPreference(list, this.macAlgorithmNames);
			return list.ToArray();
		}

		/// <summary>
		/// True only when every bit of p0 is set in the mask; for a single flag, that flag is
		/// enabled.
		/// </summary>
		private bool HasMac(SshMacAlgorithm p0) =>
			(this.macAlgorithms & p0) == p0;

		/// <summary>
		/// Both branches hold the same three names; compression only moves the 27538 entry from
		/// first to last place.
		/// </summary>
		internal string[] ilecm() =>
			!this.useCompression ? new string[] { go.hd(27538), go.hd(6498), go.hd(6505) } :
			new string[] { go.hd(6498), go.hd(6505), go.hd(27538) };

		[DefaultValue(SshEncryptionAlgorithm.TripleDES | SshEncryptionAlgorithm.AES | SshEncryptionAlgorithm.Twofish | SshEncryptionAlgorithm.Chacha20Poly1305)]
		public SshEncryptionAlgorithm hokdt
		{
			get => this.encryptionAlgorithms;
			// A zero mask is rejected for the same reason as the MAC setter.
			set
			{
				this.EnsureWritable();
				if (value == 0)
				{
					throw new ArgumentException(go.hd(2470), go.hd(26590));
				}
				this.encryptionAlgorithms = value;
			}
		}

		public string[] ugqvq() =>
			this.encryptionAlgorithmNames == null ? null : (string[])this.encryptionAlgorithmNames.Clone();

		public void kfbcs(params string[] p0)
		{
			this.EnsureWritable();
			if (p0 == null || p0.Length == 0)
			{
				this.encryptionAlgorithmNames = null;
			}
			else
			{
				this.encryptionAlgorithmNames = (string[])p0.Clone();
			}
		}

		/// <summary>
		/// Enables every cipher and sets cipher modes to eevla.mokfi, the field's default, and
		/// passes null so the default group order applies.
		/// </summary>
		public static string[] kjudz()
		{
			nnhlv sn = new nnhlv();
			sn.encryptionAlgorithms = SshEncryptionAlgorithm.Any;
			sn.ggfjq = eevla.mokfi;
			return sn.wnrfd(null);
		}

		/// <summary>
		/// Gate flags are computed once and captured by the local functions below, which append to
		/// the shared list. ChaCha20 goes first, then three cipher-mode groups ordered by markers
		/// in p0, then ArcFour. Explicit-name filtering comes last.
		/// </summary>
		internal string[] wnrfd(string p0)
		{
			if (p0 == null)
			{
				p0 = string.Empty;
			}
			List<string> list = new List<string>();
			bool aes = this.HasEncryption(SshEncryptionAlgorithm.AES) && olpuj.mekiz(SymmetricKeyAlgorithmId.AES);
			bool tripleDes = this.HasEncryption(SshEncryptionAlgorithm.TripleDES) && olpuj.mekiz(SymmetricKeyAlgorithmId.TripleDES);
			bool twofish = this.HasEncryption(SshEncryptionAlgorithm.Twofish) && olpuj.mekiz(SymmetricKeyAlgorithmId.Twofish);
			bool blowfish = this.HasEncryption(SshEncryptionAlgorithm.Blowfish) && olpuj.mekiz(SymmetricKeyAlgorithmId.Blowfish);
			bool arcFour = this.HasEncryption(SshEncryptionAlgorithm.RC4) && olpuj.mekiz(SymmetricKeyAlgorithmId.ArcFour);
			// CBC also requires fequx.fvosf to be false or fequx.ymqyu to be true.
			bool cbc = this.HasCipherMode(eevla.irayj) && (!fequx.fvosf || fequx.ymqyu);
			bool ctr = this.HasCipherMode(eevla.quxwq);
			bool aead = this.HasCipherMode(eevla.hqbku);
			// GCM needs both the AEAD mode flag and xkkcm.vjtam(); only AES contributes GCM names.
			bool gcm = aead && xkkcm.vjtam();
			if (aead && this.HasEncryption(SshEncryptionAlgorithm.Chacha20Poly1305) && !fequx.fvosf)
			{
				list.Add(go.hd(29250));
			}
			// If p0 contains 2503, the order is CTR, CBC, GCM. Otherwise, if it contains 2505 or
			// 2525, the order is CBC, CTR, GCM. Failing both, it is GCM, CBC, CTR.
			if (p0.IndexOf(go.hd(2503), StringComparison.Ordinal) < 0)
			{
				if (p0.IndexOf(go.hd(2505), StringComparison.Ordinal) >= 0 ||
					p0.IndexOf(go.hd(2525), StringComparison.Ordinal) >= 0)
				{
					addCbcCiphers();
					addCtrCiphers();
					addGcmCiphers();
				}
				else
				{
					addGcmCiphers();
					addCbcCiphers();
					addCtrCiphers();
				}
			}
			else
			{
				addCtrCiphers();
				addCbcCiphers();
				addGcmCiphers();
			}
			// ArcFour is appended after every group regardless of the marker order chosen above.
			addArcFourCiphers();
			list = nnhlv.FilterByPreference(list, this.encryptionAlgorithmNames);
			return list.ToArray();
			void addCbcCiphers()
			{
				if (cbc)
				{
					if (aes)
					{
						list.AddRange(new string[]
						{
						go.hd(29500),
						go.hd(29505),
						go.hd(29514)
						});
					}
					if (tripleDes)
					{
						list.AddRange(new string[] { go.hd(29474) });
					}
					if (twofish)
					{
						list.AddRange(new string[]
						{
						go.hd(29622),
						go.hd(29652),
						go.hd(29674)
						});
					}
					if (blowfish)
					{
						list.AddRange(new string[] { go.hd(29596) });
					}
				}
			}
			void addGcmCiphers()
			{
				if (gcm)
				{
					if (aes)
					{
						list.AddRange(new string[]
						{
						go.hd(29237),
						go.hd(29212)
						});
					}
				}
			}
			void addCtrCiphers()
			{
				if (ctr)
				{
					if (aes)
					{
						list.AddRange(new string[]
						{
						go.hd(29535),
						go.hd(29536),
						go.hd(29557)
						});
					}
					if (tripleDes)
					{
						list.AddRange(new string[] { go.hd(29493) });
					}
					if (twofish)
					{
						list.AddRange(new string[]
						{
						go.hd(29639),
						go.hd(29669),
						go.hd(29691),
						go.hd(29192)
						});
					}
					if (blowfish)
					{
						list.AddRange(new string[] { go.hd(29603) });
					}
				}
			}
			void addArcFourCiphers()
			{
				if (arcFour)
				{
					list.Add(go.hd(29571));
					list.Add(go.hd(29566));
					// As with the MAC extras, this third ArcFour name is offered only when an
					// explicit encryption list exists.
					if (this.encryptionAlgorithmNames != null)
					{
						list.Add(go.hd(29588));
					}
				}
			}
		}

		private bool HasEncryption(SshEncryptionAlgorithm p0) =>
			(this.encryptionAlgorithms & p0) == p0;

		private bool HasCipherMode(eevla p0) =>
			(this.cipherModes & p0) == p0;

		public eevla ggfjq
		{
			get => this.cipherModes;
			// Zero is rejected because HasCipherMode would then fail for every mode, removing
			// every non-ChaCha group and ChaCha itself.
			set
			{
				this.EnsureWritable();
				if (value == 0)
				{
					throw new ArgumentException(go.hd(2470), go.hd(26590));
				}
				this.cipherModes = value;
			}
		}

		public zcmoa mpwmr
		{
			get => this.securityOptions;
			// Zero is rejected like the other masks.
			set
			{
				this.EnsureWritable();
				if (value == 0)
				{
					throw new ArgumentException(go.hd(2470), go.hd(26590));
				}
				this.securityOptions = value;
			}
		}

		[DefaultValue(SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1 | SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1 | SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256 | SshKeyExchangeAlgorithm.ECDiffieHellmanNistP256 | SshKeyExchangeAlgorithm.ECDiffieHellmanNistP384 | SshKeyExchangeAlgorithm.ECDiffieHellmanNistP521 | SshKeyExchangeAlgorithm.Curve25519 | SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA256 | SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512)]
		public SshKeyExchangeAlgorithm dbklm
		{
			get => this.keyExchangeAlgorithms;
			// Zero is rejected; an empty mask would leave only the marker entries appended after
			// filtering.
			set
			{
				this.EnsureWritable();
				if (value == 0)
				{
					throw new ArgumentException(go.hd(2470), go.hd(26590));
				}
				this.keyExchangeAlgorithms = value;
			}
		}

		public string[] ubeok() =>
			this.keyExchangeAlgorithmNames == null ? null : (string[])this.keyExchangeAlgorithmNames.Clone();

		public void loqup(params string[] p0)
		{
			this.EnsureWritable();
			if (p0 == null || p0.Length == 0)
			{
				this.keyExchangeAlgorithmNames = null;
			}
			else
			{
				this.keyExchangeAlgorithmNames = (string[])p0.Clone();
			}
		}

		/// <summary>
		/// Inclusive range check: p0 is the minimum, p1 the group size and p2 the maximum. For
		/// example, (1024, 2048, 4096) is true, while (3072, 2048, 4096) is false.
		/// </summary>
		private static bool IsGroupSizeAllowed(int p0, int p1, int p2)
		{
			return p0 <= p1 && p1 <= p2;
		}

		/// <summary>
		/// Goes through the dbklm setter, which passes because a new instance is writable.
		/// Fixed-size groups are still limited by the default 1024 minimum and by the dweux.bzxku
		/// probes.
		/// </summary>
		public static string[] vmmlv()
		{
			nnhlv sn = new nnhlv();
			sn.dbklm = SshKeyExchangeAlgorithm.Any;
			return sn.GetKeyExchangeAlgorithmNames(null, null);
		}

		/// <summary>
		/// The marker 6449 is appended only when extension negotiation is enabled and cvhrb.kyzcw
		/// returns false for p0. 6479 is passed as the strict-exchange marker.
		/// </summary>
		internal string[] aerbx(string p0)
		{
			bool addExtensionMarker = this.disableExtensionNegotiation ? false : !cvhrb.kyzcw(p0, go.hd(2529), StringComparison.Ordinal);
			return this.GetKeyExchangeAlgorithmNames(addExtensionMarker ? go.hd(6449) : null, go.hd(6479));
		}

		/// <summary>
		/// Uses different marker strings than aerbx, and adds the extension marker whenever
		/// negotiation is enabled, without inspecting a peer string.
		/// </summary>
		internal string[] htqoe() =>
			this.GetKeyExchangeAlgorithmNames(this.disableExtensionNegotiation ? null : go.hd(6458), go.hd(2549));

		/// <summary>
		/// p0 and p1 are optional trailing markers; the rest of the list comes from flags, hash
		/// availability and the group-size window.
		/// </summary>
		private string[] GetKeyExchangeAlgorithmNames(string p0, string p1)
		{
			List<string> list = new List<string>();
			bool sha256 = cdiqt.vplwr(HashingAlgorithmId.SHA256);
			bool sha384 = cdiqt.vplwr(HashingAlgorithmId.SHA384);
			bool sha512 = cdiqt.vplwr(HashingAlgorithmId.SHA512);
			int minimumSize = this.minimumGroupSize;
			// The maximum starts at 2048 and is raised to the largest of 8192, 6144, 4096 or 3072
			// that dweux.bzxku accepts for DH.
			int maximumSize = 2048;
			if (dweux.bzxku(AsymmetricKeyAlgorithmId.DH, (string)null, 8192))
			{
				maximumSize = 8192;
			}
			else if (dweux.bzxku(AsymmetricKeyAlgorithmId.DH, (string)null, 6144))
			{
				maximumSize = 6144;
			}
			else if (dweux.bzxku(AsymmetricKeyAlgorithmId.DH, (string)null, 4096))
			{
				maximumSize = 4096;
			}
			else if (dweux.bzxku(AsymmetricKeyAlgorithmId.DH, (string)null, 3072))
			{
				maximumSize = 3072;
			}
			if (sha256)
			{
				if (this.HasKeyExchange(SshKeyExchangeAlgorithm.Curve25519) &&
					dweux.bzxku(AsymmetricKeyAlgorithmId.ECDH, go.hd(318), 0))
				{
					list.Add(go.hd(724));
					list.Add(go.hd(742));
				}
				
				if (this.HasKeyExchange(SshKeyExchangeAlgorithm.ECDiffieHellmanNistP256) &&
					dweux.bzxku(AsymmetricKeyAlgorithmId.ECDH, go.hd(261), 0))
				{
					list.Add(go.hd(644));
				}
				if (this.HasKeyExchange(SshKeyExchangeAlgorithm.ECDiffieHellmanSecp256k1) &&
					dweux.bzxku(AsymmetricKeyAlgorithmId.ECDH, go.hd(299), 0))
				{
					list.Add(go.hd(703));
				}
			}
			if (sha384 && this.HasKeyExchange(SshKeyExchangeAlgorithm.ECDiffieHellmanNistP384) &&
				dweux.bzxku(AsymmetricKeyAlgorithmId.ECDH, go.hd(273), 0))
			{
				list.Add(go.hd(657));
			}
			if (sha512 && this.HasKeyExchange(SshKeyExchangeAlgorithm.ECDiffieHellmanNistP521) &&
				dweux.bzxku(AsymmetricKeyAlgorithmId.ECDH, go.hd(292), 0))
			{
				list.Add(go.hd(674));
			}
			// Group-exchange entries are not bounded by minimumGroupSize; only fixed-size groups
			// go through IsGroupSizeAllowed.
			if (sha256)
			{
				if (this.HasKeyExchange(SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256))
				{
					list.Add(go.hd(601));
				}
				if (this.HasKeyExchange(SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA256))
				{
					if (nnhlv.IsGroupSizeAllowed(minimumSize, 2048, maximumSize))
					{
						list.Add(go.hd(934));
					}
				}
			}
			// Example with minimum 1024 and maximum 4096: the 3072 and 4096 entries are added,
			// while 6144 and 8192 fail the upper bound.
			if (sha512)
			{
				if (this.HasKeyExchange(SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512))
				{
					if (nnhlv.IsGroupSizeAllowed(minimumSize, 3072, maximumSize))
					{
						list.Add(go.hd(964));
					}
					if (nnhlv.IsGroupSizeAllowed(minimumSize, 4096, maximumSize))
					{
						list.Add(go.hd(986));
					}
				}
				if (sha512 && this.HasKeyExchange(SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512))
				{
					if (nnhlv.IsGroupSizeAllowed(minimumSize, 6144, maximumSize))
					{
						list.Add(go.hd(1016));
					}
				}
				if (sha512 && this.HasKeyExchange(SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512))
				{
					if (nnhlv.IsGroupSizeAllowed(minimumSize, 8192, maximumSize))
					{
						list.Add(go.hd(542));
					}
				}
			}
			if (this.HasKeyExchange(SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1))
			{
				list.Add(go.hd(572));
			}
			if (this.HasKeyExchange(SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1))
			{
				if (nnhlv.IsGroupSizeAllowed(minimumSize, 2048, maximumSize))
				{
					list.Add(go.hd(898));
				}
			}
			// With the default minimum of 1024 the 1024-bit group passes; raising ivjcp to 2048
			// drops it.
			if (this.HasKeyExchange(SshKeyExchangeAlgorithm.DiffieHellmanGroup1SHA1))
			{
				if (nnhlv.IsGroupSizeAllowed(minimumSize, 1024, maximumSize))
				{
					list.Add(go.hd(873));
				}
			}
			// Filtering runs before the markers are appended, so the markers survive any explicit
			// list and always come last.
			list = nnhlv.FilterByPreference(list, this.keyExchangeAlgorithmNames);
			if (p0 != null)
			{
				list.Add(p0);
			}
			// The second marker also depends on strictKeyExchange, which defaults to true.
			if (this.strictKeyExchange && p1 != null)
			{
				list.Add(p1);
			}
			return list.ToArray();
		}

		/// <summary>
		/// The result follows p1's order and holds only names present in p0. For example, p0
		/// [a,b,c] with p1 [c,x,a] gives [c,a]. A null p1 returns p0 itself, an empty p1 gives an
		/// empty list, and duplicates in p1 repeat in the result.
		/// </summary>
		private static List<string> FilterByPreference(List<string> p0, string[] p1)
		{
			if (p1 == null)
			{
				return p0;
			}
			List<string> list = new List<string>();
			string[] preferred = p1;
			for (int i = 0; i < preferred.Length; i++)
			{
				string text = preferred[i];
				if (p0.Contains(text))
				{
					list.Add(text);
				}
			}
			return list;
		}

		private bool HasKeyExchange(SshKeyExchangeAlgorithm p0) =>
			(this.keyExchangeAlgorithms & p0) == p0;

		[DefaultValue(SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.ED25519 | SshHostKeyAlgorithm.ECDsaNistP256 | SshHostKeyAlgorithm.ECDsaNistP384 | SshHostKeyAlgorithm.ECDsaNistP521)]
		public SshHostKeyAlgorithm fmemv
		{
			get => this.hostKeyAlgorithms;
			set
			{
				// Zero is rejected like the other masks.
				this.EnsureWritable();
				if (value == 0)
				{
					throw new ArgumentException(go.hd(2470), go.hd(26590));
				}
				this.hostKeyAlgorithms = value;
			}
		}

		public string[] hjdzj() =>
			this.hostKeyAlgorithmNames == null ? null : (string[])this.hostKeyAlgorithmNames.Clone();

		public void jhait(params string[] p0)
		{
			this.EnsureWritable();
			if (p0 == null || p0.Length == 0)
			{
				this.hostKeyAlgorithmNames = null;
			}
			else
			{
				this.hostKeyAlgorithmNames = (string[])p0.Clone();
			}
		}

		/// <summary>
		/// Accepts exactly one listed value. None and any other value, including combined flags,
		/// throw with different messages.
		/// </summary>
		public SshHostKeyAlgorithm yvitf
		{
			get => this.preferredHostKeyAlgorithm;
			set
			{
				this.EnsureWritable();
				switch (value)
				{
					case SshHostKeyAlgorithm.None:
						throw new ArgumentException(go.hd(2470), go.hd(26590));
					case SshHostKeyAlgorithm.RSA:
					case SshHostKeyAlgorithm.DSS:
					case SshHostKeyAlgorithm.Certificate:
					case SshHostKeyAlgorithm.ED25519:
					case SshHostKeyAlgorithm.ECDsaNistP256:
					case SshHostKeyAlgorithm.ECDsaNistP384:
					case SshHostKeyAlgorithm.ECDsaNistP521:
					case SshHostKeyAlgorithm.ECDsaSecp256k1:
						this.preferredHostKeyAlgorithm = value;
						return;
					default:
						throw new ArgumentException(go.hd(2056), go.hd(26590));
				}
			}
		}

		/// <summary>
		/// p0 is the mask of allowed plain key types, p1 the allowed key types under a certificate,
		/// and p2 is passed on as the RSA key size.
		/// </summary>
		internal string[] xujtx(SshHostKeyAlgorithm p0, SshHostKeyAlgorithm p1, int p2 = 4096)
		{
			List<Tuple<string, SshHostKeyAlgorithm>> list = nnhlv.GetHostKeyAlgorithmList(true, p2);
			List<string> list2 = new List<string>();
			int preferredCount = 0;
			using (List<Tuple<string, SshHostKeyAlgorithm>>.Enumerator enumerator = list.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					Tuple<string, SshHostKeyAlgorithm> current = enumerator.Current;
					string item = current.Item1;
					SshHostKeyAlgorithm item2 = current.Item2;
					// Plain entries are kept when all their bits lie in p0. Certificate entries
					// are kept when their key bits, with Certificate stripped, lie in p1.
					if ((item2 & SshHostKeyAlgorithm.Certificate) == 0)
					{
						if ((p0 & item2) != item2)
						{
							continue;
						}
					}
					else
					{
						SshHostKeyAlgorithm keyAlgorithm = item2 & ~SshHostKeyAlgorithm.Certificate;
						if ((p1 & keyAlgorithm) != keyAlgorithm)
						{
							continue;
						}
					}
					// The check uses the full value, so a certificate entry needs both Certificate
					// and its key flag enabled in hostKeyAlgorithms.
					if (!this.HasHostKey(item2))
					{
						continue;
					}
					// Inserting at preferredCount moves matching entries to the front while
					// keeping their relative order. For example, with ECDsaNistP256 preferred, its
					// name leads the list.
					if (item2 == this.preferredHostKeyAlgorithm)
					{
						list2.Insert(preferredCount, item);
						preferredCount++;
					}
					else
					{
						list2.Add(item);
					}
				}
			}
			list2 = nnhlv.FilterByPreference(list2, this.hostKeyAlgorithmNames);
			return list2.ToArray();
		}

		/// <summary>
		/// Returns every name from the capability-gated table, with no flag mask, preferred
		/// algorithm or explicit list applied.
		/// </summary>
		public static string[] goozo()
		{
			List<Tuple<string, SshHostKeyAlgorithm>> list = nnhlv.GetHostKeyAlgorithmList(true, 4096);
			List<string> list2 = new List<string>();
			using (List<Tuple<string, SshHostKeyAlgorithm>>.Enumerator enumerator = list.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					Tuple<string, SshHostKeyAlgorithm> current = enumerator.Current;
					string item = current.Item1;
					list2.Add(item);
				}
			}
			return list2.ToArray();
		}

		/// <summary>
		/// Only true is passed for p0 here; false would drop every SHA-2 gated entry. p1 gates the
		/// 322 certificate entry, so a key size of 0 or 1024 omits it. The last two plain RSA and
		/// DSS entries are always present.
		/// </summary>
		private static List<Tuple<string, SshHostKeyAlgorithm>> GetHostKeyAlgorithmList(bool p0, int p1 = 4096)
		{
			bool sha256 = p0 ? cdiqt.vplwr(HashingAlgorithmId.SHA256) : false;
			bool sha384 = p0 ? cdiqt.vplwr(HashingAlgorithmId.SHA384) : false;
			bool sha512 = p0 ? cdiqt.vplwr(HashingAlgorithmId.SHA512) : false;
			List<Tuple<string, SshHostKeyAlgorithm>> list = new List<Tuple<string, SshHostKeyAlgorithm>>();
			if (sha256)
			{
				list.Add(new Tuple<string, SshHostKeyAlgorithm>(go.hd(6699), SshHostKeyAlgorithm.RSA));
				list.Add(new Tuple<string, SshHostKeyAlgorithm>(go.hd(6674), SshHostKeyAlgorithm.RSA));
			}
			if (sha512)
			{
				list.Add(new Tuple<string, SshHostKeyAlgorithm>(go.hd(6718), SshHostKeyAlgorithm.RSA));
			}
			if (sha256)
			{
				if (p1 >= 2048)
				{
					list.Add(new Tuple<string, SshHostKeyAlgorithm>(go.hd(322), SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate));
				}
				list.Add(new Tuple<string, SshHostKeyAlgorithm>(go.hd(376), SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate));
			}
			list.Add(new Tuple<string, SshHostKeyAlgorithm>(go.hd(344), SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate));
			list.Add(new Tuple<string, SshHostKeyAlgorithm>(go.hd(360), SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate));

			// The 261, 273, 292 and 299 arguments are the same strings that fmylf maps to
			// ECDsaNistP256, P384, P521 and Secp256k1.
			if (dweux.bzxku(AsymmetricKeyAlgorithmId.EdDsa, go.hd(2088), 0))
			{
				list.Add(new Tuple<string, SshHostKeyAlgorithm>(go.hd(488), SshHostKeyAlgorithm.ED25519));
			}
			if (dweux.bzxku(AsymmetricKeyAlgorithmId.ECDsa, go.hd(261), 0))
			{
				list.Add(new Tuple<string, SshHostKeyAlgorithm>(go.hd(508), SshHostKeyAlgorithm.ECDsaNistP256));
				if (sha256)
				{
					list.Add(new Tuple<string, SshHostKeyAlgorithm>(go.hd(409), SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.ECDsaNistP256));
				}
			}
			if (dweux.bzxku(AsymmetricKeyAlgorithmId.ECDsa, go.hd(273), 0))
			{
				list.Add(new Tuple<string, SshHostKeyAlgorithm>(go.hd(8), SshHostKeyAlgorithm.ECDsaNistP384));
				if (sha384)
				{
					list.Add(new Tuple<string, SshHostKeyAlgorithm>(go.hd(434), SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.ECDsaNistP384));
				}
			}
			if (dweux.bzxku(AsymmetricKeyAlgorithmId.ECDsa, go.hd(292), 0))
			{
				list.Add(new Tuple<string, SshHostKeyAlgorithm>(go.hd(36), SshHostKeyAlgorithm.ECDsaNistP521));
				if (sha512)
				{
					list.Add(new Tuple<string, SshHostKeyAlgorithm>(go.hd(471), SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.ECDsaNistP521));
				}
			}
			if (dweux.bzxku(AsymmetricKeyAlgorithmId.ECDsa, go.hd(299), 0))
			{
				list.Add(new Tuple<string, SshHostKeyAlgorithm>(go.hd(48), SshHostKeyAlgorithm.ECDsaSecp256k1));
			}
			list.Add(new Tuple<string, SshHostKeyAlgorithm>(go.hd(6658), SshHostKeyAlgorithm.RSA));
			list.Add(new Tuple<string, SshHostKeyAlgorithm>(go.hd(6666), SshHostKeyAlgorithm.DSS));
			return list;
		}

		private bool HasHostKey(SshHostKeyAlgorithm p0) =>
			(this.hostKeyAlgorithms & p0) == p0;

		/// <summary>
		/// Picks one host-key algorithm name for p0. When p0.apywl is set, the kind becomes
		/// Certificate and the key type comes from its rxjhb; key algorithms other than DSA, RSA
		/// and ECDsa return null.
		/// </summary>
		internal string fmylf(erwgg p0, string[] p1)
		{
			SshHostKeyAlgorithm sshHostKeyAlgorithm = p0.bnzpp;
			SshHostKeyAlgorithm keyAlgorithm = SshHostKeyAlgorithm.None;
			int keySize = 0;
			jxknj sshAlgorithmName = p0.apywl;
			List<string> list;
			if (!(sshAlgorithmName is null))
			{
				sshHostKeyAlgorithm = SshHostKeyAlgorithm.Certificate;
				switch (sshAlgorithmName.rxjhb)
				{
					case KeyAlgorithm.DSA:
						keyAlgorithm = SshHostKeyAlgorithm.DSS;
						break;
					case KeyAlgorithm.RSA:
						keyAlgorithm = SshHostKeyAlgorithm.RSA;
						// Only RSA certificates pass a real size, so the 322 entry can appear only
						// for RSA keys of at least 2048 bits.
						keySize = sshAlgorithmName.mrhbv();
						break;
					case KeyAlgorithm.ECDsa:
						{
							string name = sshAlgorithmName.xndzs();
							if (name == go.hd(261))
							{
								keyAlgorithm = SshHostKeyAlgorithm.ECDsaNistP256;
							}
							else if (name == go.hd(273))
							{
								keyAlgorithm = SshHostKeyAlgorithm.ECDsaNistP384;
							}
							else if (name == go.hd(292))
							{
								keyAlgorithm = SshHostKeyAlgorithm.ECDsaNistP521;
							}
							else if (name == go.hd(299))
							{
								keyAlgorithm = SshHostKeyAlgorithm.ECDsaSecp256k1;
							}
							// A curve name that matches none of the four leaves keyAlgorithm as
							// None. Without client names this removes every certificate candidate,
							// and the method ends in null.
							break;
						}
					default:
						return null;
				}
			}
			// Without client names, candidates come from xujtx and are ordered and limited by p1.
			// With client names, p1 is ignored and the full goozo table is filtered by those names
			// instead.
			if (this.clientKeyAlgorithmNames == null)
			{
				list = new List<string>(this.xujtx(sshHostKeyAlgorithm, keyAlgorithm, keySize));
				list = nnhlv.FilterByPreference(list, p1);
			}
			else
			{
				list = new List<string>(nnhlv.goozo());
				list = nnhlv.FilterByPreference(list, this.clientKeyAlgorithmNames);
			}
			foreach (string text in list)
			{
				// Skips 6658 always and skips 6718 when p0.najbr is below 768. For example, najbr
				// 512 skips it and 1024 accepts it.
				if (!(text == go.hd(6658)) && (!(text == go.hd(6718)) || p0.najbr >= 768))
				{
					return text;
				}
			}
			// Fallback when no candidate passed; for RSA this returns 6658, the name the loop
			// above always skips.
			switch (sshHostKeyAlgorithm)
			{
				case SshHostKeyAlgorithm.RSA:
					return go.hd(6658);
				case SshHostKeyAlgorithm.DSS:
					return go.hd(6666);
				case SshHostKeyAlgorithm.ED25519:
					return go.hd(488);
				case SshHostKeyAlgorithm.ECDsaNistP256:
					return go.hd(508);
				case SshHostKeyAlgorithm.ECDsaNistP384:
					return go.hd(8);
				case SshHostKeyAlgorithm.ECDsaNistP521:
					return go.hd(36);
				case SshHostKeyAlgorithm.ECDsaSecp256k1:
					return go.hd(48);
				case SshHostKeyAlgorithm.Certificate:
					switch (keyAlgorithm)
					{
						case SshHostKeyAlgorithm.RSA:
							return go.hd(344);
						case SshHostKeyAlgorithm.DSS:
							return go.hd(360);
						case SshHostKeyAlgorithm.ECDsaNistP256:
							return go.hd(409);
						case SshHostKeyAlgorithm.ECDsaNistP384:
							return go.hd(434);
						case SshHostKeyAlgorithm.ECDsaNistP521:
							return go.hd(471);
						default:
							return null;
					}
				default:
					return null;
			}
		}

		/// <summary>
		/// Null or empty clears the list, which makes fmylf use xujtx with p1 again.
		/// </summary>
		public void xcmws(params string[] p0)
		{
			this.EnsureWritable();
			if (p0 == null || p0.Length == 0)
			{
				this.clientKeyAlgorithmNames = null;
			}
			else
			{
				this.clientKeyAlgorithmNames = (string[])p0.Clone();
			}
		}

		public string[] fcitq() =>
			this.clientKeyAlgorithmNames == null ? null : (string[])this.clientKeyAlgorithmNames.Clone();

		/// <summary>
		/// Equivalent to filtering goozo by the configured names: configured order is kept, and
		/// names missing from the table are dropped.
		/// </summary>
		internal string[] yalfc()
		{
			string[] result = nnhlv.goozo();
			string[] configured = this.clientKeyAlgorithmNames;
			if (configured == null)
			{
				return result;
			}
			List<string> list = new List<string>();
			string[] names = this.clientKeyAlgorithmNames;
			int i = 0;
			while (i < names.Length)
			{
				string text = names[i];
				if (Array.IndexOf<string>(result, text) >= 0)
				{
					list.Add(text);
				}
				i++;
			}
			return list.ToArray();
		}

		public int ivjcp
		{
			get => this.minimumGroupSize;
			// Inclusive range 512 to 16384. This value bounds only the fixed-size key-exchange
			// groups.
			set
			{
				int size = value;
				if (size < 512 || value > 16384)
				{
					throw itkyj.fwwee(go.hd(26590), value, go.hd(2108));
				}
				this.minimumGroupSize = value;
			}
		}

		public int ztoar
		{
			get => this.minimumKeySize;
			// Same inclusive range 512 to 16384 as the group size.
			set
			{
				int size = value;
				if (size < 512 || value > 16384)
				{
					throw itkyj.fwwee(go.hd(26590), value, go.hd(2108));
				}
				this.minimumKeySize = value;
			}
		}

		/// <summary>
		/// Only changes the order of the three names returned by ilecm.
		/// </summary>
		public bool bebpm
		{
			get => this.useCompression;
			set => this.useCompression = value;
		}

		public int thinu
		{
			get => this.compressionLevel;
			// Inclusive range 0 to 9; the default is 5.
			set
			{
				int level = value;
				int minimum = 0;
				if (level < minimum || value > 9)
				{
					throw itkyj.fwwee(go.hd(26590), value, go.hd(2122));
				}
				this.compressionLevel = value;
			}
		}

		public bool lpydg
		{
			get => this.strictKeyExchange;
			set => this.strictKeyExchange = value;
		}

		/// <summary>
		/// Null lets wrsux decide from peer data; true or false is returned by wrsux directly.
		/// </summary>
		public bool? shtxl
		{
			get => this.compatibilityOverride;
			set => this.compatibilityOverride = value;
		}

		/// <summary>
		/// p0 and the three p1 arrays must be non-null, because IndexOf and Length are called on
		/// them. Any marker match below returns false before p1 is inspected.
		/// </summary>
		internal bool wrsux(string p0, vkoua p1)
		{
			bool? overrideValue = this.compatibilityOverride;
			if (overrideValue != null)
			{
				return overrideValue.Value;
			}
			bool result = true;
			if (p0.IndexOf(go.hd(2182), StringComparison.Ordinal) >= 0)
			{
				result = false;
			}
			else if (p0.IndexOf(go.hd(2188), StringComparison.Ordinal) >= 0)
			{
				result = false;
			}
			else if (p0.IndexOf(go.hd(2197), StringComparison.OrdinalIgnoreCase) >= 0)
			{
				result = false;
			}
			else if (p0.Length >= 9)
			{
				// Reads the character eight positions after the match start as a digit. '3' gives
				// 3 and keeps result true, '5' gives false, and 'a' gives 49, also false.
				int index = p0.IndexOf(go.hd(2201), StringComparison.Ordinal);
				if (index >= 0)
				{
					int version = (int)(p0[index + 8] - '0');
					if (version < 2 || version > 4)
					{
						result = false;
					}
				}
			}
			if (!result)
			{
				return result;
			}
			bool knownServer = false;
			// A 2208 match returns true without scanning p1's name lists.
			if (p0.IndexOf(go.hd(2208), StringComparison.Ordinal) >= 0)
			{
				knownServer = true;
			}
			if (knownServer)
			{
				return true;
			}
			string[] names = p1.auwlr;
			int j = 0;
			while (j < names.Length)
			{
				// Any name in auwlr or jvjod containing 2231, or in mlsuj containing 2226, gives
				// false.
				if (names[j].IndexOf(go.hd(2231), StringComparison.Ordinal) >= 0)
				{
					return false;
				}
				j++;
			}
			names = p1.jvjod;
			int k = 0;
			while (k < names.Length)
			{
				if (names[k].IndexOf(go.hd(2231), StringComparison.Ordinal) >= 0)
				{
					return false;
				}
				k++;
			}
			names = p1.mlsuj;
			for (int i = 0; i < names.Length; i++)
			{
				if (names[i].IndexOf(go.hd(2226), StringComparison.Ordinal) >= 0)
				{
					return false;
				}
			}
			return result;
		}

		/// <summary>
		/// Raises p0 to at least 2097152 when p1 has the marker. For example, 1048576 becomes
		/// 2097152, while 4194304 is returned unchanged.
		/// </summary>
		internal int qbfer(int p0, string p1)
		{
			if (p1.IndexOf(go.hd(2233), StringComparison.Ordinal) >= 0)
			{
				return Math.Max(p0, 2097152);
			}
			return p0;
		}

		/// <summary>
		/// Caps the configured size at 32768 when p0 has the marker; the default 129024 becomes
		/// 32768.
		/// </summary>
		internal int ocuvf(string p0)
		{
			if (p0.IndexOf(go.hd(2263), StringComparison.Ordinal) >= 0)
			{
				return Math.Min(this.maximumPacketSize, 32768);
			}
			return this.maximumPacketSize;
		}

		public int wqoeq
		{
			get => this.maximumPacketSize;
			// Inclusive range 4096 to 131072; the default 129024 lies inside it.
			set
			{
				int size = value;
				if (size < 4096 || value > 131072)
				{
					throw itkyj.fwwee(go.hd(26590), value, go.hd(2277));
				}
				this.maximumPacketSize = value;
			}
		}

		public int? zeoky
		{
			get => this.intervalMilliseconds;
			set
			{
				// Accepts null, -1, 0, or any value of at least 1000. For example, 500 and -2
				// throw.
				if (value != null && (value < -1 || (value > 0 && value < 1000)))
				{
					throw itkyj.fwwee(go.hd(26590), value, go.hd(27174));
				}
				this.intervalMilliseconds = value;
			}
		}

		/// <summary>
		/// The internal setter assigns as is. Values from the smvyz option setter are type-checked
		/// first, and their declaring assembly is passed to fequx.pkcbw.
		/// </summary>
		internal Func<bool, byte[], byte[], ICryptoTransform> wxpcy
		{
			get => this.aesCtrFactory;
			set => this.aesCtrFactory = value;
		}

		/// <summary>
		/// Recognizes four keys and throws for any other. The first key reports the inverse of
		/// disableExtensionNegotiation, and the client-name array is returned without a copy.
		/// </summary>
		object smvyz.zeuyj(string p0)
		{
			if (p0 == go.hd(14095))
			{
				return !this.disableExtensionNegotiation;
			}
			if (p0 == go.hd(14106))
			{
				return this.clientKeyAlgorithmNames;
			}
			if (p0 == go.hd(14134))
			{
				return this.softwareVersion;
			}
			if (p0 == go.hd(14150))
			{
				return this.wxpcy;
			}
			throw new InvalidOperationException(go.hd(25262));
		}

		void smvyz.aadji(string p0, object p1)
		{
			if (p0 == go.hd(14095))
			{
				// Only a boxed true keeps negotiation enabled. false, null or a non-bool value
				// such as a string all disable it.
				this.disableExtensionNegotiation = !(p1 is bool) || !(bool)p1;
				return;
			}
			if (p0 == go.hd(14106))
			{
				// A value that is not a string array becomes null. The array is stored without
				// cloning and without EnsureWritable.
				this.clientKeyAlgorithmNames = (p1 as string[]);
				return;
			}
			if (p0 == go.hd(14134))
			{
				// A non-string or null value stores null, so ysyrs falls back to the default
				// version.
				this.softwareVersion = (p1 as string);
				return;
			}
			if (p0 == go.hd(14150))
			{
				// Null clears the factory, a delegate of the right type is accepted, and any other
				// object throws.
				Func<bool, byte[], byte[], ICryptoTransform> func = p1 as Func<bool, byte[], byte[], ICryptoTransform>;
				if (func != null)
				{
					fequx.pkcbw(func.Method.DeclaringType.Assembly);
				}
				else if (p1 != null)
				{
					throw new ArgumentException(go.hd(14164));
				}

				this.wxpcy = func;
				return;
			}
			throw new InvalidOperationException(go.hd(25262));
		}

		/// <summary>
		/// Initial masks match the DefaultValue attributes on their properties.
		/// </summary>
		private SshMacAlgorithm macAlgorithms = SshMacAlgorithm.SHA1 | SshMacAlgorithm.SHA256 | SshMacAlgorithm.SHA512;

		private SshEncryptionAlgorithm encryptionAlgorithms = SshEncryptionAlgorithm.TripleDES | SshEncryptionAlgorithm.AES | SshEncryptionAlgorithm.Twofish | SshEncryptionAlgorithm.Chacha20Poly1305;

		private SshKeyExchangeAlgorithm keyExchangeAlgorithms = SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1 | SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1 | SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256 | SshKeyExchangeAlgorithm.ECDiffieHellmanNistP256 | SshKeyExchangeAlgorithm.ECDiffieHellmanNistP384 | SshKeyExchangeAlgorithm.ECDiffieHellmanNistP521 | SshKeyExchangeAlgorithm.Curve25519 | SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA256 | SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;

		private SshHostKeyAlgorithm hostKeyAlgorithms = SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.ED25519 | SshHostKeyAlgorithm.ECDsaNistP256 | SshHostKeyAlgorithm.ECDsaNistP384 | SshHostKeyAlgorithm.ECDsaNistP521;

		/// <summary>
		/// Makes plain RSA names lead xujtx's result by default.
		/// </summary>
		private SshHostKeyAlgorithm preferredHostKeyAlgorithm = SshHostKeyAlgorithm.RSA;

		private int compressionLevel = 5;

		/// <summary>
		/// Same value kjudz assigns, so the static list uses the default modes.
		/// </summary>
		private eevla cipherModes = eevla.mokfi;

		private zcmoa securityOptions = zcmoa.bnndv;

		/// <summary>
		/// Low enough that the 1024-bit group entry passes IsGroupSizeAllowed by default.
		/// </summary>
		private int minimumGroupSize = 1024;

		private int minimumKeySize = 1023;

		private bool strictKeyExchange = true;

		private int maximumPacketSize = 129024;

		public nnhlv()
		{
		}

		/// <summary>
		/// The getter returns the stored version or the default; assigning null restores the
		/// default.
		/// </summary>
		public string ysyrs
		{
			get => this.GetSoftwareVersion();
			set => this.softwareVersion = value;
		}

		private string GetSoftwareVersion() => this.softwareVersion ?? nnhlv.GetDefaultSoftwareVersion();

		/// <summary>
		/// Prefixes the version with a fixed string; it uses GetSoftwareVersion, so it reflects any
		/// fallback.
		/// </summary>
		internal string vqohs() => go.hd(14182) + this.GetSoftwareVersion();

		/// <summary>
		/// Builds the default from obity.tqmbx().xkaiw placed between two fixed strings.
		/// </summary>
		private static string GetDefaultSoftwareVersion()
		{
			int systemPlatform = obity.tqmbx().xkaiw;
			return go.hd(14185) + systemPlatform.ToString() + go.hd(14207);
		}

		private const SshEncryptionAlgorithm DefaultEncryptionAlgorithms = SshEncryptionAlgorithm.TripleDES | SshEncryptionAlgorithm.AES | SshEncryptionAlgorithm.Twofish | SshEncryptionAlgorithm.Chacha20Poly1305;

		private const SshHostKeyAlgorithm DefaultHostKeyAlgorithms = SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.ED25519 | SshHostKeyAlgorithm.ECDsaNistP256 | SshHostKeyAlgorithm.ECDsaNistP384 | SshHostKeyAlgorithm.ECDsaNistP521;

		private const SshKeyExchangeAlgorithm DefaultKeyExchangeAlgorithms = SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1 | SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1 | SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256 | SshKeyExchangeAlgorithm.ECDiffieHellmanNistP256 | SshKeyExchangeAlgorithm.ECDiffieHellmanNistP384 | SshKeyExchangeAlgorithm.ECDiffieHellmanNistP521 | SshKeyExchangeAlgorithm.Curve25519 | SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA256 | SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;

		private const SshMacAlgorithm DefaultMacAlgorithms = SshMacAlgorithm.SHA1 | SshMacAlgorithm.SHA256 | SshMacAlgorithm.SHA512;

		/// <summary>
		/// Set only on copies made by hbsce and never cleared afterwards.
		/// </summary>
		private bool isReadOnly;

		/// <summary>
		/// For each name array, null means no filtering; a non-null array restricts and orders that
		/// family's names.
		/// </summary>
		private string[] macAlgorithmNames;

		private string[] encryptionAlgorithmNames;

		private string[] keyExchangeAlgorithmNames;

		private string[] hostKeyAlgorithmNames;

		private string[] clientKeyAlgorithmNames;

		private bool useCompression;

		private bool? compatibilityOverride;

		private bool disableExtensionNegotiation;

		private string softwareVersion;

		private int? intervalMilliseconds;

		private Func<bool, byte[], byte[], ICryptoTransform> aesCtrFactory;

		private const string ExtensionNegotiationOption = "ExtensionNegotiation";

		private const string ClientKeyAlgorithmsOption = "ClientKeyAlgorithms";

		private const string SoftwareVersionOption = "SoftwareVersion";

		private const string AesCtrFactoryOption = "AesCtrFactory";
	}
	#pragma warning restore 1591
}
