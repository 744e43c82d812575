/*
 * Holds the negotiable settings of an SSH connection and turns them into the ordered
 * algorithm-name lists offered during negotiation. The settings are flag sets of enabled
 * algorithms, optional explicit orderings and numeric limits. Setters check their input, and most
 * of them call EnsureUnlocked so that a copy locked by ivphw cannot change. Each list builder
 * (GetMacAlgorithms, pwfrp, GetKeyExchangeAlgorithms, gmcpe) adds candidates in a fixed preference
 * order, gated by the enabled flags and by availability checks in other classes. FilterByOrder
 * then replaces that order with the explicit one when one is set. cflbd picks a key algorithm name
 * for a given key, jbjee, cgthu and qnbgk adapt results to substrings of a supplied name string,
 * and the kbaih methods read and write four settings by key.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Security.Cryptography;

namespace ubalp
{
	/// <summary>
	/// Negotiable SSH options.
	/// </summary>
	public class yvgof : kbaih
	{
		/// <summary>
		/// Default encryption flag set, equal to the initializer of encryptionAlgorithms and to the
		/// DefaultValue on fnilt.
		/// </summary>
		private const Rebex.Net.SshEncryptionAlgorithm DefaultEncryptionAlgorithms = (
			Rebex.Net.SshEncryptionAlgorithm.TripleDES
			| Rebex.Net.SshEncryptionAlgorithm.AES
			| Rebex.Net.SshEncryptionAlgorithm.Twofish
			| Rebex.Net.SshEncryptionAlgorithm.Chacha20Poly1305
			);

		/// <summary>
		/// Default host key flag set, equal to the initializer of hostKeyAlgorithms and to the
		/// DefaultValue on dytjw.
		/// </summary>
		private const Rebex.Net.SshHostKeyAlgorithm DefaultHostKeyAlgorithms = (
			Rebex.Net.SshHostKeyAlgorithm.RSA
			| Rebex.Net.SshHostKeyAlgorithm.DSS
			| Rebex.Net.SshHostKeyAlgorithm.Certificate
			| Rebex.Net.SshHostKeyAlgorithm.ED25519
			| Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256
			| Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384
			| Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521
			);

		/// <summary>
		/// Default key exchange flag set, equal to the initializer of keyExchangeAlgorithms and to
		/// the DefaultValue on ewylp.
		/// </summary>
		private const Rebex.Net.SshKeyExchangeAlgorithm DefaultKeyExchangeAlgorithms = (
			Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1
			| Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1
			| Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256
			| Rebex.Net.SshKeyExchangeAlgorithm.ECDiffieHellmanNistP256
			| Rebex.Net.SshKeyExchangeAlgorithm.ECDiffieHellmanNistP384
			| Rebex.Net.SshKeyExchangeAlgorithm.ECDiffieHellmanNistP521
			| Rebex.Net.SshKeyExchangeAlgorithm.Curve25519
			| Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA256
			| Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512
			);

		/// <summary>
		/// Default MAC flag set, equal to the initializer of macAlgorithms and to the DefaultValue
		/// on wzndd.
		/// </summary>
		private const Rebex.Net.SshMacAlgorithm DefaultMacAlgorithms = (
			Rebex.Net.SshMacAlgorithm.SHA1
			| Rebex.Net.SshMacAlgorithm.SHA256
			| Rebex.Net.SshMacAlgorithm.SHA512
			);

		/// <summary>
		/// Set only on the copy returned by ivphw and never cleared; once it is true, every setter
		/// that calls EnsureUnlocked throws InvalidOperationException.
		/// </summary>
		private bool isLocked;

		/// <summary>
		/// Explicit MAC ordering. Null means the built-in preference order; otherwise FilterByOrder
		/// rebuilds the list in this array's order, keeping only names that are also available.
		/// </summary>
		private string[] macOrder;
		/// <summary>
		/// Explicit encryption ordering, applied by FilterByOrder at the end of pwfrp; a non-null
		/// value also lets the third RC4 entry be offered.
		/// </summary>
		private string[] encryptionOrder;
		/// <summary>
		/// Explicit key exchange ordering; filtering happens before the extension and additional
		/// indicators are appended, so these indicators cannot be removed by it.
		/// </summary>
		private string[] keyExchangeOrder;
		/// <summary>
		/// Explicit host key ordering, applied last in gmcpe after the preferred algorithm has been
		/// moved to the front.
		/// </summary>
		private string[] hostKeyOrder;
		/// <summary>
		/// When non-null, cflbd and vovok ignore local flags and server lists and take names from
		/// uluni in this array's order.
		/// </summary>
		private string[] clientKeyAlgorithmOrder;
		/// <summary>
		/// Read only by mqzqw, where it moves one of three IDs from first place to last.
		/// </summary>
		private bool preferAlternateOrder;
		/// <summary>
		/// When it has a value, jbjee returns that value without inspecting any names.
		/// </summary>
		private bool? checkOverride;
		/// <summary>
		/// Stored inverted: lllom reports its negation under the first key it handles, and when set
		/// this field suppresses the extension indicator in ottjs and dbidv.
		/// </summary>
		private bool disableExtensionNegotiation;

		/// <summary>
		/// Null means GetSoftwareVersion falls back to GetDefaultSoftwareVersion.
		/// </summary>
		private string softwareVersion;
		/// <summary>
		/// Validated by pypau to be null, -1, 0 or at least 1000.
		/// </summary>
		private int? optionalLimit;
		/// <summary>
		/// Reached through zvaef and through the kbaih lookup methods.
		/// </summary>
		private Func<bool, byte[], byte[], ICryptoTransform> transformFactory;

		private const string ExtensionNegotiationKey = "ExtensionNegotiation";
		private const string ClientKeyAlgorithmsKey = "ClientKeyAlgorithms";
		private const string SoftwareVersionKey = "SoftwareVersion";
		private const string AesCtrFactoryKey = "AesCtrFactory";

		/// <summary>
		/// Copies every setting into a new, unlocked instance; isLocked is the only field left at
		/// its default. The fields are assigned directly rather than through their setters, so
		/// validation and EnsureUnlocked are bypassed, which lets a locked instance be copied too.
		/// The order arrays are copied by reference, not cloned.
		/// </summary>
		public yvgof edzay()
		{
			return new yvgof
			{
				macAlgorithms = macAlgorithms,

				macOrder = macOrder,

				encryptionAlgorithms = encryptionAlgorithms,
				encryptionOrder = encryptionOrder,
				keyExchangeAlgorithms = keyExchangeAlgorithms,
				keyExchangeOrder = keyExchangeOrder,
				hostKeyAlgorithms = hostKeyAlgorithms,
				hostKeyOrder = hostKeyOrder,

				preferredHostKeyAlgorithm = preferredHostKeyAlgorithm,
				clientKeyAlgorithmOrder = clientKeyAlgorithmOrder,
				preferAlternateOrder = preferAlternateOrder,

				levelValue = levelValue,
				cipherModes = cipherModes,
				compressionMode = compressionMode,
				minimumGroupSize = minimumGroupSize,
				secondaryKeySize = secondaryKeySize,
				disableExtensionNegotiation = disableExtensionNegotiation,
				appendMarker = appendMarker,

				softwareVersion = softwareVersion,
				checkOverride = checkOverride,
				maxDataLength = maxDataLength,
				zvaef = zvaef,
				optionalLimit = optionalLimit,
			};
		}

		/// <summary>
		/// Returns a locked copy, leaving this instance mutable; setters on the copy that call
		/// EnsureUnlocked will throw from then on.
		/// </summary>
		internal yvgof ivphw()
		{
			var ivphw = edzay();
			ivphw.isLocked = true;
			return ivphw;
		}

		/// <summary>
		/// Guard called first by the lock-aware setters, so a rejected assignment leaves the field
		/// unchanged.
		/// </summary>
		private void EnsureUnlocked()
		{
			if (isLocked)
			{
				throw new InvalidOperationException(global::go.hd(2979));
			}
		}

		/// <summary>
		/// Exposes whether this instance is a locked copy produced by ivphw.
		/// </summary>
		internal bool xgfko
		{
			get { return isLocked; }
		}

		#region MAC selection

		/// <summary>
		/// Returns true when the name equals one of eight fixed IDs, and false for null or any
		/// other name. The same IDs are produced elsewhere in this class: the MD5 and legacy MAC
		/// entries, the Blowfish CBC entry, the three RC4 entries and the group-1 key exchange
		/// entry.
		/// </summary>
		internal static bool tpqvn(string name)
		{
			if (name == null)
				return false;

			return name == global::go.hd(30404)
				|| name == global::go.hd(29152)
				|| name == global::go.hd(30439)
				|| name == global::go.hd(30462)
				|| name == global::go.hd(29077)
				|| name == global::go.hd(446)
				|| name == global::go.hd(29056)
				|| name == global::go.hd(29071);
		}

		/// <summary>
		/// Returns true when the name equals one of eight fixed IDs, and false for null or any
		/// other name. Among the names produced in this class, these IDs are both Curve25519 key
		/// exchange entries, the three NIST-curve key exchange entries and the three NIST-curve
		/// ECDSA host key entries.
		/// </summary>
		internal static bool edokw(string name)
		{
			if (name == null)
				return false;

			return name == global::go.hd(213)
				|| name == global::go.hd(133)
				|| name == global::go.hd(150)
				|| name == global::go.hd(227)
				|| name == global::go.hd(525)
				|| name == global::go.hd(537)
				|| name == global::go.hd(613)
				|| name == global::go.hd(807);
		}

		/// <summary>
		/// Gets or sets MAC algorithms used by server and client.
		/// </summary>
		[DefaultValue(Rebex.Net.SshMacAlgorithm.SHA1 | Rebex.Net.SshMacAlgorithm.SHA256 | Rebex.Net.SshMacAlgorithm.SHA512)]
		public Rebex.Net.SshMacAlgorithm wzndd
		{
			get { return macAlgorithms; }
			set
			{
				EnsureUnlocked();
				// A zero flag set would make every IsMacEnabled check false and the list empty, so
				// it is rejected; any non-zero combination is accepted, even one whose algorithms
				// are all unavailable.
				if (value == 0)
				{
					throw new ArgumentException(global::go.hd(3047), global::go.hd(25647));
				}
				macAlgorithms = value;
			}
		}

		/// <summary>
		/// Gets or sets explicit MAC algorithms ordering.
		/// </summary>
		public string[] djqdl()
		{
			// Returns a clone, so a caller editing the result cannot change the stored order.
			if (this.macOrder == null)
				return null;
			return (string[])this.macOrder.Clone();
		}
		/// <summary>
		/// A null or empty argument clears the explicit order and restores the built-in one;
		/// otherwise the array is cloned, so later edits by the caller have no effect.
		/// </summary>
		public void qutge(params string[] value)
		{
			EnsureUnlocked();
			if (value == null || value.Length == 0)
				this.macOrder = null;
			else
				this.macOrder = (string[])value.Clone();
		}

		/// <summary>
		/// Gets list of supported MAC algorithm IDs.
		/// </summary>
		/// <returns>List of SSH IDs of MAC algorithms that are available and supported by Rebex SFTP.</returns>
		public static string[] frlsz()
		{
			// Uses a temporary instance with every MAC flag set and includeLegacy true. A null
			// names string never excludes the first entry of each SHA-2 pair, and the order is
			// null, so nothing is filtered. The result still depends on the availability checks
			// inside GetMacAlgorithms.
			return new yvgof
			{
				wzndd = Rebex.Net.SshMacAlgorithm.Any,
			}.GetMacAlgorithms(null, true);
		}

		/// <summary>
		/// Legacy entries are included only when an explicit MAC order exists, so they are offered
		/// only if that order names them.
		/// </summary>
		internal string[] bowhw(string names)
		{
			return GetMacAlgorithms(names, this.macOrder != null);
		}

		/// <summary>
		/// Builds the list in this preference order: SHA-256 pair, SHA-512 pair, SHA-1, then MD5
		/// and legacy entries, and finally the explicit order if set. For example, with flags
		/// SHA1|SHA256, SHA-256 available, names containing the exclusion substring and roeoy.ksfii
		/// false with includeLegacy true, the result is 30427, 30450, 30404.
		/// </summary>
		private string[] GetMacAlgorithms(string names, bool includeLegacy)
		{
			if (names == null)
				names = string.Empty;
			var list = new List<string>();
			// If the fixed substring occurs in names, the first ID of each SHA-2 pair (28991,
			// 28957) is left out; a null names string counts as empty, so nothing is left out.
			bool etmExcluded = (names.IndexOf(global::go.hd(3056), StringComparison.Ordinal) >= 0);

			if (IsMacEnabled(Rebex.Net.SshMacAlgorithm.SHA256))
			{
				// Each SHA-2 pair is added only when bzoev.kgygm returns true for its hash,
				// regardless of the flag.
				if (bzoev.kgygm(Rebex.Security.Cryptography.HashingAlgorithmId.SHA256))
				{
					if (!etmExcluded)
					{
						list.Add(global::go.hd(28991));
					}
					list.Add(global::go.hd(30427));
				}
			}

			if (IsMacEnabled(Rebex.Net.SshMacAlgorithm.SHA512))
			{
				if (bzoev.kgygm(Rebex.Security.Cryptography.HashingAlgorithmId.SHA512))
				{
					if (!etmExcluded)
					{
						list.Add(global::go.hd(28957));
					}
					list.Add(global::go.hd(28969));
				}
			}

			if (IsMacEnabled(Rebex.Net.SshMacAlgorithm.SHA1))
			{
				list.Add(global::go.hd(30450));
			}

			// MD5 and all legacy entries are added only while roeoy.ksfii is false.
			if (!roeoy.ksfii)
			{
				if (IsMacEnabled(Rebex.Net.SshMacAlgorithm.MD5))
					list.Add(global::go.hd(30439));
				if (includeLegacy)
				{
					if (IsMacEnabled(Rebex.Net.SshMacAlgorithm.SHA1))
					{
						list.Add(global::go.hd(30404));
					}
					if (IsMacEnabled(Rebex.Net.SshMacAlgorithm.MD5))
						list.Add(global::go.hd(30462));
				}
			}

			list = FilterByOrder(list, this.macOrder);

			return list.ToArray();
		}

		/// <summary>
		/// True only when every bit of the given flag is set in macAlgorithms.
		/// </summary>
		private bool IsMacEnabled(Rebex.Net.SshMacAlgorithm algorithm)
		{
			return ((macAlgorithms & algorithm) == algorithm);
		}
		#endregion

		#region Encryption selection

		/// <summary>
		/// Returns the same three IDs in one of two orders. By default 27027 comes first; with
		/// preferAlternateOrder it moves to the end, giving 7075, 7102, 27027.
		/// </summary>
		internal string[] mqzqw()
		{
			if (!preferAlternateOrder)
			{
				return new[] { global::go.hd(27027), global::go.hd(7075), global::go.hd(7102) };
			}

			return new[] { global::go.hd(7075), global::go.hd(7102), global::go.hd(27027) };
		}

		/// <summary>
		/// Gets or sets encryption algorithms used by server and client.
		/// </summary>
		[DefaultValue(Rebex.Net.SshEncryptionAlgorithm.TripleDES | Rebex.Net.SshEncryptionAlgorithm.AES | Rebex.Net.SshEncryptionAlgorithm.Twofish | Rebex.Net.SshEncryptionAlgorithm.Chacha20Poly1305)]
		public Rebex.Net.SshEncryptionAlgorithm fnilt
		{
			get { return encryptionAlgorithms; }
			set
			{
				EnsureUnlocked();
				if (value == 0)
				{
					// Zero is rejected because no encryption group could then be added; any
					// non-zero combination is stored as given.
					throw new ArgumentException(global::go.hd(3047), global::go.hd(25647));
				}
				encryptionAlgorithms = value;
			}
		}

		/// <summary>
		/// Gets or sets explicit encryption algorithms ordering.
		/// </summary>
		public string[] byhxu()
		{
			// Returns a clone, so callers cannot alter the stored order.
			if (this.encryptionOrder == null)
				return null;
			return (string[])this.encryptionOrder.Clone();
		}
		/// <summary>
		/// A null or empty argument clears the explicit order; otherwise a clone is stored.
		/// </summary>
		public void xcmhv(params string[] value)
		{
			EnsureUnlocked();
			if (value == null || value.Length == 0)
				this.encryptionOrder = null;
			else
				this.encryptionOrder = (string[])value.Clone();
		}

		/// <summary>
		/// Gets list of supported encryption algorithm IDs.
		/// </summary>
		/// <returns>List of SSH IDs of encryption algorithms that are available and supported by Rebex SFTP.</returns>
		public static string[] mvfpz()
		{
			// Enables every encryption flag with cipher mode set sgnew.cfbwd, the same as the
			// cipherModes default. Because the order is null, the third RC4 ID is never included.
			return new yvgof
			{
				fnilt = Rebex.Net.SshEncryptionAlgorithm.Any,
				mznsl = sgnew.cfbwd,
			}.pwfrp(null);
		}

		/// <summary>
		/// Each algorithm family counts as usable only if its flag is set and rzutq.ulzmr returns
		/// true for it. The first entry can be the ChaCha ID, and the RC4 entries always come last.
		/// The order of the GCM, CTR and CBC groups between them depends on substrings of names.
		/// Within the CTR and CBC groups the order is AES, TripleDES, Twofish, Blowfish. Blowfish
		/// and RC4 are not in the default flags, so their entries appear only after fnilt enables
		/// them.
		/// </summary>
		internal string[] pwfrp(string names)
		{
			if (names == null)
				names = string.Empty;
			var list = new List<string>();

			var useAes = (IsEncryptionEnabled(Rebex.Net.SshEncryptionAlgorithm.AES)
				&& rzutq.ulzmr(Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.AES));
			var useTripleDes = (IsEncryptionEnabled(Rebex.Net.SshEncryptionAlgorithm.TripleDES) &&
				rzutq.ulzmr(Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.TripleDES));
			var useTwofish = (IsEncryptionEnabled(Rebex.Net.SshEncryptionAlgorithm.Twofish)
				&& rzutq.ulzmr(Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.Twofish));
			var useBlowfish = (IsEncryptionEnabled(Rebex.Net.SshEncryptionAlgorithm.Blowfish) &&
				rzutq.ulzmr(Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.Blowfish));
			var useRc4 = (IsEncryptionEnabled(Rebex.Net.SshEncryptionAlgorithm.RC4)
				&& rzutq.ulzmr(Rebex.Security.Cryptography.SymmetricKeyAlgorithmId.ArcFour));

			// The CTR group needs its cipher mode flag, and also either roeoy.ksfii false or
			// roeoy.oyssg true.
			var useCtr = (IsCipherModeEnabled(sgnew.sjsfo) && (!roeoy.ksfii || roeoy.oyssg));
			var useCbc = IsCipherModeEnabled(sgnew.znxtx);
			var useAead = IsCipherModeEnabled(sgnew.xndjy);

			// GCM entries also need hcoox.sxhcu() to return true, and addGcm emits them only
			// together with AES.
			var useGcm = (useAead && hcoox.sxhcu());
			// ChaCha is added before any group, so when it is enabled it leads every ordering
			// unless an explicit order moves it.
			if (useAead && IsEncryptionEnabled(Rebex.Net.SshEncryptionAlgorithm.Chacha20Poly1305) && (!roeoy.ksfii))
			{
				list.Add(global::go.hd(28739));
			}

			Action addCtr = () =>
			{
				if (!useCtr)
					return;
				if (useAes)
					list.AddRange(new[] { global::go.hd(29005), global::go.hd(28998), global::go.hd(29019) });
				if (useTripleDes)
					list.AddRange(new[] { global::go.hd(29027) });
				if (useTwofish)
					list.AddRange(new[] { global::go.hd(29175), global::go.hd(29141), global::go.hd(28731) });
				if (useBlowfish)
					list.AddRange(new[] { global::go.hd(29165) });
			};
			Action addGcm = () =>
			{
				if (useGcm && useAes)
					list.AddRange(new[] { global::go.hd(28794), global::go.hd(28781) });
			};
			Action addCbc = () =>
			{
				if (!useCbc)
					return;
				if (useAes)
					list.AddRange(new[] { global::go.hd(29100), global::go.hd(29089), global::go.hd(29114) });
				if (useTripleDes)
					list.AddRange(new[] { global::go.hd(29050) });
				if (useTwofish)
					list.AddRange(new[] { global::go.hd(29124), global::go.hd(28714), global::go.hd(28680), global::go.hd(28697) });
				if (useBlowfish)
					list.AddRange(new[] { global::go.hd(29152) });
			};
			Action addRc4 = () =>
			{
				if (!useRc4)
					return;
				list.Add(global::go.hd(29056));
				list.Add(global::go.hd(29071));
				// The third RC4 ID is offered only when an explicit encryption order exists.
				if (this.encryptionOrder != null)
					list.Add(global::go.hd(29077));
			};

			// Chooses the group order. The first substring gives CBC, CTR, GCM; either of the
			// other two gives CTR, CBC, GCM; anything else, including null names, gives GCM, CTR,
			// CBC. For example, with default settings and empty names, AES GCM entries come before
			// the AES CTR entries.
			if (names.IndexOf(global::go.hd(3012), StringComparison.Ordinal) >= 0)
			{
				addCbc();
				addCtr();
				addGcm();
			}
			else if (names.IndexOf(global::go.hd(3038), StringComparison.Ordinal) >= 0 ||
				names.IndexOf(global::go.hd(3026), StringComparison.Ordinal) >= 0)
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

			// RC4 is appended after every group, whichever ordering was chosen.
			addRc4();

			list = FilterByOrder(list, this.encryptionOrder);

			return list.ToArray();
		}

		private bool IsEncryptionEnabled(Rebex.Net.SshEncryptionAlgorithm algorithm)
		{
			return ((encryptionAlgorithms & algorithm) == algorithm);
		}
		#endregion

		#region Cipher mode selection

		/// <summary>
		/// True only when all bits of mode are set in cipherModes.
		/// </summary>
		private bool IsCipherModeEnabled(sgnew mode)
		{
			return ((cipherModes & mode) == mode);
		}

		/// <summary>
		/// Gets or sets preferred cipher mode of encryption algorithms used by server and client.
		/// </summary>
		public sgnew mznsl
		{
			get { return cipherModes; }
			set
			{
				// Zero is rejected: with no mode bit set, IsCipherModeEnabled is false for every
				// mode and pwfrp could add no group.
				EnsureUnlocked();
				if (value == 0)
				{
					throw new ArgumentException(global::go.hd(3047), global::go.hd(25647));
				}
				cipherModes = value;
			}
		}
		#endregion

		#region Compression
		/// <summary>
		/// Gets or sets enabled transport compression mode.
		/// </summary>
		public kujkk jnkmk
		{
			get { return compressionMode; }
			set
			{
				// A zero compression mode is rejected; any other value is stored as given.
				EnsureUnlocked();
				if (value == 0)
				{
					throw new ArgumentException(global::go.hd(3047), global::go.hd(25647));
				}
				compressionMode = value;
			}
		}

		#endregion

		#region Key exchange algorithm selection
		/// <summary>
		/// Gets or sets key exchange algorithms used by server and client.
		/// </summary>
		[DefaultValue(Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1 | Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1 | Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256 | Rebex.Net.SshKeyExchangeAlgorithm.ECDiffieHellmanNistP256 | Rebex.Net.SshKeyExchangeAlgorithm.ECDiffieHellmanNistP384 | Rebex.Net.SshKeyExchangeAlgorithm.ECDiffieHellmanNistP521 | Rebex.Net.SshKeyExchangeAlgorithm.Curve25519 | Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA256 | Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512)]
		public Rebex.Net.SshKeyExchangeAlgorithm ewylp
		{
			get { return keyExchangeAlgorithms; }
			set
			{
				// Zero is rejected because no key exchange entry could then be produced, leaving
				// only the indicators.
				EnsureUnlocked();
				if (value == 0)
				{
					throw new ArgumentException(global::go.hd(3047), global::go.hd(25647));
				}
				keyExchangeAlgorithms = value;
			}
		}

		/// <summary>
		/// Gets or sets explicit key exchange algorithms ordering.
		/// </summary>
		public string[] ewwgl()
		{
			// Returns a clone, so callers cannot alter the stored order.
			if (this.keyExchangeOrder == null)
				return null;
			return (string[])this.keyExchangeOrder.Clone();
		}
		/// <summary>
		/// A null or empty argument clears the explicit order; otherwise a clone is stored.
		/// </summary>
		public void hsrym(params string[] value)
		{
			EnsureUnlocked();
			if (value == null || value.Length == 0)
				this.keyExchangeOrder = null;
			else
				this.keyExchangeOrder = (string[])value.Clone();
		}

		/// <summary>
		/// Inclusive on both ends; for example, InRange(1024, 2048, 2048) is true and InRange(4096,
		/// 2048, 8192) is false.
		/// </summary>
		private static bool InRange(int minimum, int value, int maximum)
		{
			return minimum <= value && value <= maximum;
		}

		/// <summary>
		/// Gets list of supported KEX algorithm IDs.
		/// </summary>
		/// <returns>List of SSH IDs of KEX algorithms that are available and supported by Rebex SFTP.</returns>
		public static string[] idvjt()
		{
			// Uses all key exchange flags and passes no indicators, so nothing is appended even
			// though appendMarker defaults to true.
			return new yvgof
			{
				ewylp = Rebex.Net.SshKeyExchangeAlgorithm.Any,
			}.GetKeyExchangeAlgorithms(null, null);
		}

		/// <summary>
		/// The extension indicator is offered unless extension negotiation is disabled or
		/// ojmla.owasj returns true for names and a fixed value. The second indicator is always
		/// passed, but GetKeyExchangeAlgorithms appends it only while appendMarker is set.
		/// </summary>
		internal string[] ottjs(string names)
		{
			bool offerExtension;
			if (this.disableExtensionNegotiation)
				offerExtension = false;
			else
				offerExtension = !ojmla.owasj(names, global::go.hd(2598), StringComparison.Ordinal);

			return GetKeyExchangeAlgorithms(
				offerExtension ? global::go.hd(7030) : null,
				global::go.hd(7004)
			);
		}

		internal string[] dbidv()
		{
			// Same as ottjs but with different fixed indicators and no check of a names string.
			return GetKeyExchangeAlgorithms(this.disableExtensionNegotiation ? null : global::go.hd(6987), global::go.hd(2618));
		}

		/// <summary>
		/// Adds entries in this order: elliptic-curve entries gated by SHA-256, then P-384 under
		/// SHA-384 and P-521 under SHA-512, then group exchange SHA-256, then fixed groups whose
		/// bit size lies within the size bounds, and finally the SHA-1 based entries. The list is
		/// filtered by the explicit order, and only then are the indicators appended.
		/// </summary>
		private string[] GetKeyExchangeAlgorithms(string extensionIndicator, string additionalIndicator)
		{
			var list = new List<string>();

			var sha256 = bzoev.kgygm(Rebex.Security.Cryptography.HashingAlgorithmId.SHA256);
			var sha384 = bzoev.kgygm(Rebex.Security.Cryptography.HashingAlgorithmId.SHA384);
			var sha512 = bzoev.kgygm(Rebex.Security.Cryptography.HashingAlgorithmId.SHA512);

			// The lower bound comes from wcaps; the upper bound starts at 2048 and is raised below
			// to the largest size accepted by leuqr.gipne for Diffie-Hellman.
			int minSize = this.minimumGroupSize;
			int maxSize = 2048;
			// The checks run from 8192 down, and the first success wins. For example, if
			// leuqr.gipne accepts 4096 but not 6144, maxSize is 4096; if it accepts none of them,
			// maxSize stays 2048.
			if (leuqr.gipne(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DiffieHellman, null, 8192))
			{
				maxSize = 8192;
			}
			else if (leuqr.gipne(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DiffieHellman, null, 6144))
			{
				maxSize = 6144;
			}
			else if (leuqr.gipne(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DiffieHellman, null, 4096))
			{
				maxSize = 4096;
			}
			else if (leuqr.gipne(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.DiffieHellman, null, 3072))
			{
				maxSize = 3072;
			}

			if (sha256)
			{
				// The Curve25519 flag adds two IDs, 213 and then 807, when leuqr.gipne accepts
				// ECDH for the given curve.
				if (IsKeyExchangeEnabled(Rebex.Net.SshKeyExchangeAlgorithm.Curve25519) && leuqr.gipne(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDH, global::go.hd(847), 0))
				{
					list.Add(global::go.hd(213));
					list.Add(global::go.hd(807));
				}

				if (IsKeyExchangeEnabled(Rebex.Net.SshKeyExchangeAlgorithm.ECDiffieHellmanNistP256) && leuqr.gipne(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDH, global::go.hd(778), 0))
				{
					list.Add(global::go.hd(133));
				}

				// The secp256k1 flag is not part of the default set, so this entry appears only
				// after ewylp enables it.
				if (IsKeyExchangeEnabled(Rebex.Net.SshKeyExchangeAlgorithm.ECDiffieHellmanSecp256k1) && leuqr.gipne(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDH, global::go.hd(888), 0))
				{
					list.Add(global::go.hd(204));
				}
			}

			if (sha384 && IsKeyExchangeEnabled(Rebex.Net.SshKeyExchangeAlgorithm.ECDiffieHellmanNistP384) && leuqr.gipne(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDH, global::go.hd(790), 0))
			{
				list.Add(global::go.hd(150));
			}
			if (sha512 && IsKeyExchangeEnabled(Rebex.Net.SshKeyExchangeAlgorithm.ECDiffieHellmanNistP521) && leuqr.gipne(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDH, global::go.hd(869), 0))
			{
				list.Add(global::go.hd(227));
			}

			if (sha256)
			{
				// Group exchange entries are not bounded by minSize or maxSize; only the
				// fixed-size groups are.
				if (IsKeyExchangeEnabled(Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256))
				{
					list.Add(global::go.hd(174));
				}
				// Fixed-group example with minSize 1024 and maxSize 4096: the 2048, 3072 and 4096
				// entries (487, 453, 43) are added, and the 6144 and 8192 entries are skipped.
				// With wcaps at 4096, only the 4096 entry remains.
				if (IsKeyExchangeEnabled(Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA256) && InRange(minSize, 2048, maxSize))
				{
					list.Add(global::go.hd(487));
				}
			}
			if (sha512)
			{
				if (IsKeyExchangeEnabled(Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512) && InRange(minSize, 3072, maxSize))
				{
					list.Add(global::go.hd(453));
				}
				if (IsKeyExchangeEnabled(Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512) && InRange(minSize, 4096, maxSize))
				{
					list.Add(global::go.hd(43));
				}
				if (sha512 && IsKeyExchangeEnabled(Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512) && InRange(minSize, 6144, maxSize))
				{
					list.Add(global::go.hd(9));
				}
				if (sha512 && IsKeyExchangeEnabled(Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512) && InRange(minSize, 8192, maxSize))
				{
					list.Add(global::go.hd(111));
				}
			}
			if (IsKeyExchangeEnabled(Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1))
			{
				list.Add(global::go.hd(77));
			}
			if (IsKeyExchangeEnabled(Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1) && InRange(minSize, 2048, maxSize))
			{
				list.Add(global::go.hd(387));
			}
			// Group 1 is not in the default flags; when enabled it is still dropped whenever wcaps
			// is above 1024.
			if (IsKeyExchangeEnabled(Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanGroup1SHA1) && InRange(minSize, 1024, maxSize))
			{
				list.Add(global::go.hd(446));
			}

			// The explicit order can reorder or drop algorithm entries, but the indicators added
			// next are never filtered.
			list = FilterByOrder(list, this.keyExchangeOrder);

			if (extensionIndicator != null)
				list.Add(extensionIndicator);
			if (this.appendMarker)
			{
				if (additionalIndicator != null)
					list.Add(additionalIndicator);
			}

			return list.ToArray();
		}

		/// <summary>
		/// With a null order, the same list instance is returned unchanged. Otherwise the result
		/// follows the order array: available [a, b, c] with order [c, x, a] gives [c, a]. Names
		/// listed twice in order appear twice, and an empty order gives an empty list.
		/// </summary>
		private static List<string> FilterByOrder(List<string> available, string[] order)
		{
			if (order == null)
				return available;

			var list = new List<string>();
			foreach (string name in order)
			{
				if (available.Contains(name))
					list.Add(name);
			}
			return list;
		}

		/// <summary>
		/// True only when every bit of the flag is set in keyExchangeAlgorithms.
		/// </summary>
		private bool IsKeyExchangeEnabled(Rebex.Net.SshKeyExchangeAlgorithm algorithm)
		{
			return ((keyExchangeAlgorithms & algorithm) == algorithm);
		}
		#endregion

		#region Server host key algorithm
		/// <summary>
		/// Gets or sets server host key algorithms used by client.
		/// </summary>
		[DefaultValue(Rebex.Net.SshHostKeyAlgorithm.RSA | Rebex.Net.SshHostKeyAlgorithm.DSS | Rebex.Net.SshHostKeyAlgorithm.Certificate
			| Rebex.Net.SshHostKeyAlgorithm.ED25519
			| Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256 | Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384 | Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521)]
		public Rebex.Net.SshHostKeyAlgorithm dytjw
		{
			get { return hostKeyAlgorithms; }
			set
			{
				EnsureUnlocked();
				if (value == 0)
				{
					// Zero is rejected because gmcpe could then accept no candidate.
					throw new ArgumentException(global::go.hd(3047), global::go.hd(25647));
				}
				this.hostKeyAlgorithms = value;
			}
		}

		/// <summary>
		/// Gets or sets explicit ordering of server host key algorithms.
		/// </summary>
		public string[] gwjed()
		{
			// Returns a clone, so callers cannot alter the stored order.
			if (this.hostKeyOrder == null)
				return null;
			return (string[])this.hostKeyOrder.Clone();
		}
		/// <summary>
		/// A null or empty argument clears the explicit order; otherwise a clone is stored.
		/// </summary>
		public void ctltv(params string[] value)
		{
			EnsureUnlocked();
			if (value == null || value.Length == 0)
				this.hostKeyOrder = null;
			else
				this.hostKeyOrder = (string[])value.Clone();
		}

		/// <summary>
		/// Gets or sets host key algorithm preferred when exchanging host key with SSH server.
		/// </summary>
		public Rebex.Net.SshHostKeyAlgorithm xirmj
		{
			get { return preferredHostKeyAlgorithm; }
			set
			{
				EnsureUnlocked();
				// Accepts only a single listed algorithm. None throws one message; combined flags
				// or any other value throw another. The field keeps its old value when the setter
				// throws.
				switch (value)
				{
					case Rebex.Net.SshHostKeyAlgorithm.None:
						throw new ArgumentException(global::go.hd(3047), global::go.hd(25647));
					case Rebex.Net.SshHostKeyAlgorithm.RSA:
					case Rebex.Net.SshHostKeyAlgorithm.DSS:
					case Rebex.Net.SshHostKeyAlgorithm.Certificate:
					case Rebex.Net.SshHostKeyAlgorithm.ED25519:
					case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256:
					case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384:
					case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521:
					case Rebex.Net.SshHostKeyAlgorithm.ECDsaSecp256k1:
						break;
					default:
						throw new ArgumentException(global::go.hd(2585), global::go.hd(25647));
				}

				this.preferredHostKeyAlgorithm = value;
			}
		}

		/// <summary>
		/// Filters the full candidate list. Plain entries must lie entirely inside
		/// hostKeyAlgorithmsAllowed, and certificate entries are checked by their base algorithm
		/// against certificateKeyAlgorithms. Every entry, Certificate bit included, must also be
		/// enabled in hostKeyAlgorithms. Entries exactly equal to the preferred algorithm are moved
		/// to the front, keeping their relative order. For example, with RSA preferred, 6264, 6163,
		/// 6223 and 6147 lead, while RSA certificate entries keep their place because their value
		/// also carries the Certificate bit.
		/// </summary>
		internal string[] gmcpe(
			Rebex.Net.SshHostKeyAlgorithm hostKeyAlgorithmsAllowed,
			Rebex.Net.SshHostKeyAlgorithm certificateKeyAlgorithms,
			int keySize = 4096)
		{
			var candidates = GetHostKeyAlgorithmList(
				true,
				keySize);
			var list = new List<string>();
			int insertIndex = 0;
			foreach (var candidate in candidates)
			{
				string name = candidate.Item1;
				var algorithm = candidate.Item2;

				if ((algorithm & Rebex.Net.SshHostKeyAlgorithm.Certificate) == 0)
				{
					if ((hostKeyAlgorithmsAllowed & algorithm) != algorithm)
						continue;
				}
				else
				{
					// Clears the Certificate bit to get the key type inside the certificate; a
					// certificateKeyAlgorithms of None therefore rejects every certificate entry.
					var baseAlgorithm = algorithm & ~Rebex.Net.SshHostKeyAlgorithm.Certificate;
					if ((certificateKeyAlgorithms & baseAlgorithm) != baseAlgorithm)
						continue;
				}

				if (!IsHostKeyEnabled(algorithm))
					continue;

				if (algorithm == this.preferredHostKeyAlgorithm)
				{
					list.Insert(insertIndex, name);
					insertIndex++;
					continue;
				}

				list.Add(name);
			}

			// The explicit host key order is applied after the preferred entries are moved, so
			// when it is set it decides the final order.
			list = FilterByOrder(list, this.hostKeyOrder);
			return list.ToArray();
		}

		/// <summary>
		/// Gets list of supported public key algorithm IDs.
		/// </summary>
		/// <returns>List of SSH IDs of public key algorithms that are available and supported by Rebex SFTP.</returns>
		public static string[] uluni()
		{
			// Lists every candidate name that passes the hash and curve checks at key size 4096,
			// without consulting any of this instance's flags, so it can be static.
			var candidates = GetHostKeyAlgorithmList(
				true,
				4096);
			var list = new List<string>();
			foreach (var candidate in candidates)
			{
				string name = candidate.Item1;

				list.Add(name);
			}
			return list.ToArray();
		}

		/// <summary>
		/// With checkHashes false, every entry gated by SHA-2 is omitted. Entry 835 also needs
		/// keySize of at least 2048, so a keySize of 0 drops it. Entries 937 and 953, and the final
		/// 6147 and 6171 entries, are always present. Curve entries need leuqr.gipne to accept the
		/// matching curve.
		/// </summary>
		private static List<Tuple<string, Rebex.Net.SshHostKeyAlgorithm>> GetHostKeyAlgorithmList(bool checkHashes, int keySize = 4096)
		{
			var sha256 = false;
			if (checkHashes)
				sha256 = bzoev.kgygm(Rebex.Security.Cryptography.HashingAlgorithmId.SHA256);
			var sha384 = false;
			if (checkHashes)
				sha384 = bzoev.kgygm(Rebex.Security.Cryptography.HashingAlgorithmId.SHA384);
			var sha512 = checkHashes && bzoev.kgygm(Rebex.Security.Cryptography.HashingAlgorithmId.SHA512);

			var list = new List<Tuple<string, Rebex.Net.SshHostKeyAlgorithm>>();
			if (sha256)
			{
				list.Add(new Tuple<string, Rebex.Net.SshHostKeyAlgorithm>(global::go.hd(6264), Rebex.Net.SshHostKeyAlgorithm.RSA));
				list.Add(new Tuple<string, Rebex.Net.SshHostKeyAlgorithm>(global::go.hd(6163), Rebex.Net.SshHostKeyAlgorithm.RSA));
			}
			if (sha512)
			{
				list.Add(new Tuple<string, Rebex.Net.SshHostKeyAlgorithm>(global::go.hd(6223), Rebex.Net.SshHostKeyAlgorithm.RSA));
			}
			if (sha256)
			{
				if (keySize >= 2048)
					list.Add(new Tuple<string, Rebex.Net.SshHostKeyAlgorithm>(global::go.hd(835), Rebex.Net.SshHostKeyAlgorithm.RSA | Rebex.Net.SshHostKeyAlgorithm.Certificate));
				list.Add(new Tuple<string, Rebex.Net.SshHostKeyAlgorithm>(global::go.hd(905), Rebex.Net.SshHostKeyAlgorithm.RSA | Rebex.Net.SshHostKeyAlgorithm.Certificate));
			}

			list.Add(new Tuple<string, Rebex.Net.SshHostKeyAlgorithm>(global::go.hd(937), Rebex.Net.SshHostKeyAlgorithm.RSA | Rebex.Net.SshHostKeyAlgorithm.Certificate));
			list.Add(new Tuple<string, Rebex.Net.SshHostKeyAlgorithm>(global::go.hd(953), Rebex.Net.SshHostKeyAlgorithm.DSS | Rebex.Net.SshHostKeyAlgorithm.Certificate));

			if (leuqr.gipne(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.EdDsa, global::go.hd(2681), 0))
			{
				list.Add(new Tuple<string, Rebex.Net.SshHostKeyAlgorithm>(global::go.hd(569), Rebex.Net.SshHostKeyAlgorithm.ED25519));
			}

			if (leuqr.gipne(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa, global::go.hd(778), 0))
			{
				list.Add(new Tuple<string, Rebex.Net.SshHostKeyAlgorithm>(global::go.hd(525), Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256));
				if (sha256)
				{
					list.Add(new Tuple<string, Rebex.Net.SshHostKeyAlgorithm>(global::go.hd(1006), Rebex.Net.SshHostKeyAlgorithm.Certificate | Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256));
				}
			}
			if (leuqr.gipne(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa, global::go.hd(790), 0))
			{
				list.Add(new Tuple<string, Rebex.Net.SshHostKeyAlgorithm>(global::go.hd(537), Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384));
				if (sha384)
				{
					list.Add(new Tuple<string, Rebex.Net.SshHostKeyAlgorithm>(global::go.hd(1011), Rebex.Net.SshHostKeyAlgorithm.Certificate | Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384));
				}
			}
			if (leuqr.gipne(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa, global::go.hd(869), 0))
			{
				list.Add(new Tuple<string, Rebex.Net.SshHostKeyAlgorithm>(global::go.hd(613), Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521));
				if (sha512)
				{
					list.Add(new Tuple<string, Rebex.Net.SshHostKeyAlgorithm>(global::go.hd(980), Rebex.Net.SshHostKeyAlgorithm.Certificate | Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521));
				}
			}
			if (leuqr.gipne(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId.ECDsa, global::go.hd(888), 0))
			{
				list.Add(
					new Tuple<string, Rebex.Net.SshHostKeyAlgorithm>(
						global::go.hd(625),
						Rebex.Net.SshHostKeyAlgorithm.ECDsaSecp256k1));
			}

			list.Add(new Tuple<string, Rebex.Net.SshHostKeyAlgorithm>(global::go.hd(6147), Rebex.Net.SshHostKeyAlgorithm.RSA));
			list.Add(new Tuple<string, Rebex.Net.SshHostKeyAlgorithm>(global::go.hd(6171), Rebex.Net.SshHostKeyAlgorithm.DSS));
			return list;
		}

		/// <summary>
		/// Certificate entries carry two bits, so they pass only when Certificate and their base
		/// algorithm are both enabled.
		/// </summary>
		private bool IsHostKeyEnabled(Rebex.Net.SshHostKeyAlgorithm algorithm)
		{
			return ((hostKeyAlgorithms & algorithm) == algorithm);
		}

		/// <summary>
		/// Derives the key's algorithm, or for a certificate the Certificate flag plus the
		/// certificate's key type, then takes the first acceptable candidate. If no candidate is
		/// acceptable, it falls back to a fixed ID for that algorithm. keySize is filled in only
		/// for RSA certificates and stays 0 otherwise.
		/// </summary>
		internal string cflbd(ddljh key, string[] serverAlgorithms)
		{
			var hostKeyAlgorithm = key.ogdew;
			var certificateKeyAlgorithm = Rebex.Net.SshHostKeyAlgorithm.None;
			var certificate = key.eljgr;
			int keySize = 0;
			if (certificate != null)
			{
				hostKeyAlgorithm = Rebex.Net.SshHostKeyAlgorithm.Certificate;
				switch (certificate.kviif)
				{
					case Rebex.Security.Certificates.KeyAlgorithm.DSA:
						certificateKeyAlgorithm = Rebex.Net.SshHostKeyAlgorithm.DSS;
						break;

					case Rebex.Security.Certificates.KeyAlgorithm.RSA:
						certificateKeyAlgorithm = Rebex.Net.SshHostKeyAlgorithm.RSA;
						keySize = certificate.juvmo();
						break;

					// A curve that matches none of the four IDs leaves certificateKeyAlgorithm as
					// None; gmcpe then drops every certificate entry, and the fallback switch
					// returns null.
					case Rebex.Security.Certificates.KeyAlgorithm.ECDsa:
						string curve = certificate.tclfk();
						if (curve == global::go.hd(778))
							certificateKeyAlgorithm = Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256;
						else if (curve == global::go.hd(790))
							certificateKeyAlgorithm = Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384;
						else if (curve == global::go.hd(869))
							certificateKeyAlgorithm = Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521;
						else if (curve == global::go.hd(888))
							certificateKeyAlgorithm = Rebex.Net.SshHostKeyAlgorithm.ECDsaSecp256k1;
						break;

					// A certificate key type outside DSA, RSA and ECDsa ends the method with null
					// before any list is built.
					default:
						return null;
				}
			}

			List<string> candidates;
			// Without a client order, the locally allowed candidates are reordered and filtered by
			// serverAlgorithms, so the server's sequence decides. With a client order, the key
			// type is not used in building the list; all supported names are taken in the client
			// order.
			if (this.clientKeyAlgorithmOrder == null)
			{
				candidates = new List<string>(this.gmcpe(hostKeyAlgorithm, certificateKeyAlgorithm, keySize));
				candidates = FilterByOrder(candidates, serverAlgorithms);
			}
			else
			{
				candidates = new List<string>(uluni());
				candidates = FilterByOrder(candidates, this.clientKeyAlgorithmOrder);
			}
			// 6147 is always skipped here, and 6223 is taken only when key.knhnw is at least 768.
			// Any other candidate is returned at once.
			foreach (var candidate in candidates)
			{
				if (candidate == global::go.hd(6147))
					continue;
				if (candidate != global::go.hd(6223) || key.knhnw >= 768)
					return candidate;
			}

			// Fallback when the loop found nothing. It returns 6147 for RSA even though the loop
			// skipped it. Certificates with an ED25519, secp256k1 or None base reach the break and
			// return null.
			switch (hostKeyAlgorithm)
			{
				case Rebex.Net.SshHostKeyAlgorithm.RSA:
					return global::go.hd(6147);
				case Rebex.Net.SshHostKeyAlgorithm.DSS:
					return global::go.hd(6171);
				case Rebex.Net.SshHostKeyAlgorithm.ED25519:
					return global::go.hd(569);
				case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256:
					return global::go.hd(525);
				case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384:
					return global::go.hd(537);
				case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521:
					return global::go.hd(613);
				case Rebex.Net.SshHostKeyAlgorithm.ECDsaSecp256k1:
					return global::go.hd(625);
				case Rebex.Net.SshHostKeyAlgorithm.Certificate:
					switch (certificateKeyAlgorithm)
					{
						case Rebex.Net.SshHostKeyAlgorithm.RSA:
							return global::go.hd(937);
						case Rebex.Net.SshHostKeyAlgorithm.DSS:
							return global::go.hd(953);
						case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256:
							return global::go.hd(1006);
						case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384:
							return global::go.hd(1011);
						case Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521:
							return global::go.hd(980);
					}
					break;
			}
			return null;
		}

		/// <summary>
		/// Sets explicit ordering of host key algorithms when negotiating host key used by server.
		/// </summary>
		/// <param name="value"></param>
		public void hwbga(params string[] value)
		{
			// A null or empty argument clears the client order, so cflbd uses gmcpe and the server
			// list again; otherwise a clone is stored.
			EnsureUnlocked();
			if (value == null || value.Length == 0)
				this.clientKeyAlgorithmOrder = null;
			else
				this.clientKeyAlgorithmOrder = (string[])value.Clone();
		}

		/// <summary>
		/// Gets explicit order of host key algorithms when negotiating host key used by server or null if not set.
		/// </summary>
		/// <returns></returns>
		public string[] yzrqf()
		{
			// Returns a clone, or null when no client order is set.
			if (this.clientKeyAlgorithmOrder == null)
				return null;
			return (string[])this.clientKeyAlgorithmOrder.Clone();
		}

		internal string[] vovok()
		{
			// Without a client order, returns every supported name. With one, returns the
			// supported names in the client's order, dropping unknown ones and keeping duplicates.
			string[] supported = uluni();

			if (this.clientKeyAlgorithmOrder == null)
				return supported; // same as default

			var list = new List<string>();
			foreach (string name in this.clientKeyAlgorithmOrder)
			{
				if (Array.IndexOf(supported, name) < 0)
					continue;
				list.Add(name);
			}

			return list.ToArray();
		}
		#endregion

		#region Sizes
		/// <summary>
		/// Gets or sets minimum size of Diffie-Hellman groups in bits (512 to 16384).
		/// </summary>
		public int wcaps
		{
			get
			{
				return minimumGroupSize;
			}
			set
			{
				// The range is inclusive, 512 to 16384. This bound becomes minSize in
				// GetKeyExchangeAlgorithms; for example, 2048 removes the group-1 entry, and 4096
				// also removes group 14 and the 2048 and 3072 fixed groups.
				if ((value < 512) || (value > 16384))
				{
					throw vbvzl.CreateArgumentException(global::go.hd(25647), value, global::go.hd(2637));
				}
				minimumGroupSize = value;
			}
		}

		/// <summary>
		/// Gets or sets a key size value (512 to 16384).
		/// </summary>
		public int tiihk
		{
			get
			{
				return secondaryKeySize;
			}
			set
			{
				// Inclusive range 512 to 16384; out-of-range values throw, and the field is left
				// unchanged.
				if ((value < 512) || (value > 16384))
				{
					throw vbvzl.CreateArgumentException(global::go.hd(25647), value, global::go.hd(2637));
				}
				secondaryKeySize = value;
			}

		}

		#endregion

		#region Order preference
		/// <summary>
		/// Gets or sets whether the alternate order of the preference list is used.
		/// </summary>
		public bool pvcnj
		{
			get
			{
				return this.preferAlternateOrder;
			}
			// Not guarded by EnsureUnlocked; only mqzqw reads this value.
			set
			{
				this.preferAlternateOrder = value;
			}
		}
		#endregion

		#region Level
		/// <summary>
		/// Gets or sets a level value from 0 to 9.
		/// </summary>
		public int mgsth
		{
			get
			{
				return levelValue;
			}
			set
			{
				// Inclusive range 0 to 9; other values throw, and the previous level is kept.
				if ((value < 0) || (value > 9))
				{
					throw vbvzl.CreateArgumentException(global::go.hd(25647), value, global::go.hd(2651));
				}
				levelValue = value;
			}
		}
		#endregion

		#region Miscellaneous settings
		/// <summary>
		/// Gets or sets whether an additional indicator is appended to the key exchange algorithm list.
		/// </summary>
		public bool xfwrm
		{
			get
			{
				return appendMarker;
			}
			// When false, ottjs and dbidv still pass their additional indicator, but
			// GetKeyExchangeAlgorithms does not append it.
			set
			{
				appendMarker = value;
			}
		}

		/// <summary>
		/// Gets or sets an explicit result of the key exchange compatibility check; null means automatic.
		/// </summary>
		public bool? ucjog
		{
			get
			{
				return this.checkOverride;
			}
			// Setting true or false makes jbjee return that value unconditionally; null restores
			// the checks based on names.
			set
			{
				this.checkOverride = value;
			}
		}

		/// <summary>
		/// Without an override, the result starts as true. It becomes false if keyExchangeNames
		/// contains either of two substrings or, ignoring case, a third one. For names of at least
		/// nine characters, it also becomes false when a fourth substring is followed eight
		/// positions later by anything other than 2, 3 or 4. If the result is still true and a
		/// fifth substring is absent, the three negotiated lists are scanned, and any match returns
		/// false.
		/// </summary>
		internal bool jbjee(string keyExchangeNames, arrva negotiation)
		{
			bool? explicitValue = this.checkOverride;
			if (explicitValue.HasValue)
				return explicitValue.Value;

			var result = true;

			if (keyExchangeNames.IndexOf(global::go.hd(2695), StringComparison.Ordinal) >= 0)
			{
				result = false;
			}
			else if (keyExchangeNames.IndexOf(global::go.hd(2717), StringComparison.Ordinal) >= 0)
			{
				result = false;
			}
			else if (keyExchangeNames.IndexOf(global::go.hd(2714), StringComparison.OrdinalIgnoreCase) >= 0)
			{
				result = false;
			}
			else if (keyExchangeNames.Length >= 9)
			{
				int index = keyExchangeNames.IndexOf(global::go.hd(2798), StringComparison.Ordinal);
				if (index >= 0)
				{
					// Character minus '0' gives the digit; for example '5' gives 5, which rejects,
					// while any non-digit also falls outside 2 to 4 and rejects.
					int digit = keyExchangeNames[index + 8] - '0';
					if (digit < 2 || digit > 4)
					{
						result = false;
					}
				}
			}

			if (result)
			{
				bool found = false;
				if (keyExchangeNames.IndexOf(global::go.hd(2785), StringComparison.Ordinal) >= 0)
					found = true;

				if (!found)
				{
					// The first two lists are checked for one substring and the third list for
					// another; the first hit ends the method with false.
					foreach (var name in negotiation.tggij)
					{
						if (name.IndexOf(global::go.hd(2804), StringComparison.Ordinal) >= 0)
							return false;
					}
					foreach (var name in negotiation.wqlpw)
					{
						if (name.IndexOf(global::go.hd(2804), StringComparison.Ordinal) >= 0)
							return false;
					}

					foreach (var name in negotiation.lcfwa)
					{
						if (name.IndexOf(global::go.hd(2803), StringComparison.Ordinal) >= 0)
						{
							return false;
						}
					}
				}
			}

			return result;
		}

		internal int cgthu(int size, string names)
		{
			// When the substring is present, raises size to at least 2 MiB: 1,048,576 becomes
			// 2,097,152, while 4,194,304 is returned unchanged.
			if (names.IndexOf(global::go.hd(2766), StringComparison.Ordinal) >= 0)
			{
				return Math.Max(size, 2 * 1024 * 1024);
			}

			return size;
		}

		/// <summary>
		/// Gets or sets data length from 4 KB to 128 KB.
		/// </summary>
		public int xpuor
		{
			get
			{
				return maxDataLength;
			}
			set
			{
				// Inclusive range 4096 to 131072 bytes; the default 129024 lies inside it.
				if ((value < 4 * 1024) || (value > 128 * 1024))
				{
					throw vbvzl.CreateArgumentException(global::go.hd(25647), value, global::go.hd(13610));
				}
				maxDataLength = value;
			}
		}

		internal int qnbgk(string names)
		{
			// When the substring is present, caps the length at 32768; the default 129024 then
			// yields 32768, while a set value of 16384 is returned unchanged.
			if (names.IndexOf(global::go.hd(2772), StringComparison.Ordinal) >= 0)
			{
				return Math.Min(maxDataLength, 32 * 1024);
			}

			return maxDataLength;
		}

		/// <summary>
		/// Gets or sets an optional value: null, -1, 0 or at least 1000.
		/// </summary>
		public int? pypau
		{
			get
			{
				return optionalLimit;
			}
			set
			{
				if (value != null)
				{
					// Accepts null, -1, 0 and values of 1000 or more. For example, -2 and 500
					// throw, while 1000 is stored.
					if (value < -1 || (value > 0 && value < 1000))
					{
						throw vbvzl.CreateArgumentException(global::go.hd(25647), value, global::go.hd(26727));
					}
				}
				optionalLimit = value;
			}
		}
		#endregion

		#region Internals
		/// <summary>
		/// Internal factory of cryptographic transforms.
		/// </summary>
		internal Func<bool, byte[], byte[], ICryptoTransform> zvaef
		{
			get { return transformFactory; }
			set { transformFactory = value; }
		}
		#endregion

		#region Option lookup

		/// <summary>
		/// Maps four keys to settings, reporting the inverse of disableExtensionNegotiation for the
		/// first one; any other key throws InvalidOperationException.
		/// </summary>
		object kbaih.lllom(string name)
		{
			if (name == global::go.hd(13596))
				return !this.disableExtensionNegotiation;
			if (name == global::go.hd(13675))
				return this.clientKeyAlgorithmOrder;
			if (name == global::go.hd(13687))
				return this.softwareVersion;
			if (name == global::go.hd(13639))
				return this.zvaef;

			throw new InvalidOperationException(global::go.hd(24831));
		}

		void kbaih.gravj(string name, object value)
		{
			if (name == global::go.hd(13596))
			{
				// Only a boxed true enables negotiation; false, null or a value of any other type
				// disables it.
				this.disableExtensionNegotiation = (value as bool?) != true;
			}
			else if (name == global::go.hd(13675))
			{
				// A value that is not a string array becomes null, which clears the client order;
				// the array is stored without cloning.
				this.clientKeyAlgorithmOrder = value as string[];
			}
			else if (name == global::go.hd(13687))
			{
				this.softwareVersion = value as string;
			}
			else if (name == global::go.hd(13639))
			{
				// A null value clears the factory. A non-null value of another type throws before
				// anything is stored. A matching delegate has the assembly of its method's
				// declaring type passed to roeoy.kypkr before it is stored.
				var factory = value as Func<bool, byte[], byte[], ICryptoTransform>;
				if (factory != null)
				{
					roeoy.kypkr(factory.Method.DeclaringType.Assembly);
				}
				else if (value != null)
				{
					throw new ArgumentException(global::go.hd(13653));
				}

				this.zvaef = factory;
			}
			else
			{
				throw new InvalidOperationException(global::go.hd(24831));
			}
		}

		#endregion
		#region private fields
		#region MAC selection
		/// <summary>
		/// Default MAC flags: SHA1, SHA256 and SHA512, with MD5 left out.
		/// </summary>
		private Rebex.Net.SshMacAlgorithm macAlgorithms
			= Rebex.Net.SshMacAlgorithm.SHA1 | Rebex.Net.SshMacAlgorithm.SHA256 | Rebex.Net.SshMacAlgorithm.SHA512;
		#endregion
		#region Encryption selection
		/// <summary>
		/// Default encryption flags: Blowfish and RC4 are left out, so pwfrp emits their entries
		/// only after fnilt enables them.
		/// </summary>
		private Rebex.Net.SshEncryptionAlgorithm encryptionAlgorithms
			= Rebex.Net.SshEncryptionAlgorithm.TripleDES | Rebex.Net.SshEncryptionAlgorithm.AES | Rebex.Net.SshEncryptionAlgorithm.Twofish | Rebex.Net.SshEncryptionAlgorithm.Chacha20Poly1305;
		#endregion		
		#region Key exchange algorithm selection
		/// <summary>
		/// Default key exchange flags; Group1SHA1 and Secp256k1 are not included.
		/// </summary>
		private Rebex.Net.SshKeyExchangeAlgorithm keyExchangeAlgorithms
			= Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1 | Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1 | Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256 | Rebex.Net.SshKeyExchangeAlgorithm.ECDiffieHellmanNistP256 | Rebex.Net.SshKeyExchangeAlgorithm.ECDiffieHellmanNistP384 | Rebex.Net.SshKeyExchangeAlgorithm.ECDiffieHellmanNistP521 | Rebex.Net.SshKeyExchangeAlgorithm.Curve25519 | Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA256 | Rebex.Net.SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;
		#endregion
		#region Server host key algorithm
		private Rebex.Net.SshHostKeyAlgorithm hostKeyAlgorithms
			= Rebex.Net.SshHostKeyAlgorithm.RSA | Rebex.Net.SshHostKeyAlgorithm.DSS | Rebex.Net.SshHostKeyAlgorithm.Certificate | Rebex.Net.SshHostKeyAlgorithm.ED25519 | Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP256 | Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP384 | Rebex.Net.SshHostKeyAlgorithm.ECDsaNistP521;
		/// <summary>
		/// RSA is preferred by default, so gmcpe moves plain RSA entries to the front unless xirmj
		/// changes it.
		/// </summary>
		private Rebex.Net.SshHostKeyAlgorithm preferredHostKeyAlgorithm = Rebex.Net.SshHostKeyAlgorithm.RSA;
		#endregion

		#region Level
		/// <summary>
		/// Default level 5, in the middle of the 0 to 9 range that mgsth accepts.
		/// </summary>
		private int levelValue = 5;
		#endregion
		#region Cipher mode selection
		/// <summary>
		/// Default cipher mode set, also used by mvfpz.
		/// </summary>
		private sgnew cipherModes = sgnew.cfbwd;
		#endregion

		#region Compression
		private kujkk compressionMode = kujkk.hkwru;
		#endregion
		#region Sizes
		/// <summary>
		/// With the default of 1024 and a maxSize of at least 2048, the 2048-bit fixed groups pass
		/// the range check.
		/// </summary>
		private int minimumGroupSize = 1024;
		private int secondaryKeySize = 1023;
		#endregion
		#region Miscellaneous settings
		/// <summary>
		/// True by default, so the additional indicator is appended unless xfwrm clears it.
		/// </summary>
		private bool appendMarker = true;
		/// <summary>
		/// 129024 is 126 × 1024, inside the 4 KB to 128 KB range of xpuor.
		/// </summary>
		private int maxDataLength = 129024;
		#endregion
		#endregion
		#region user agent..

		/// <summary>
		/// Gets or sets the software version string that the client will use.
		/// If set to null, a default value is used.
		/// </summary>
		public string prdnf
		{
			get
			{
				// Never returns the raw null field; a null setting yields the default version
				// string.
				return GetSoftwareVersion();
			}
			set
			{
				// No lock check or validation; assigning null restores the default version string.
				this.softwareVersion = value;
			}
		}

		private string GetSoftwareVersion()
		{
			string version;
			if (this.softwareVersion != null)
				version = this.softwareVersion;
			else
				version = GetDefaultSoftwareVersion();
			return version;
		}

		internal string dulbu()
		{
			// Prepends fixed text to the effective version string, whether it was set explicitly
			// or built by default.
			return global::go.hd(13735) + this.GetSoftwareVersion();
		}

		private static string GetDefaultSoftwareVersion()
		{
			// Builds the default from the integer gqcph.entzv().hbzsz placed between two fixed
			// pieces of text.
			int version = gqcph.entzv().hbzsz;
			return global::go.hd(13758) + version.ToString() + global::go.hd(13708);
		}
		#endregion
	}
}
