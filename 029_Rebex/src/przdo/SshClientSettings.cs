/*
 * Holds the options of an SSH client session and turns them into ordered algorithm-name lists for
 * the handshake. Flag sets for MAC, encryption, key exchange and host key choose which families
 * are offered. Each list builder adds names in a fixed preference order, gated by flag bits and by
 * runtime capability checks, and DedupeWithPreferredList then narrows and reorders the result by
 * an optional caller-supplied name list. Host key lists also move names of the HostKeyPreferred
 * type to the front, and GetKeyAlgorithmPreferred picks a single name for a given key. Clone and
 * AsReadOnly make copies, and on a read-only copy the setters that call CheckIsNotReadOnly throw.
 * A string-keyed interface exposes a few more options.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Rebex.Security.Cryptography;
using Rebex.Security.Certificates;
using Rebex.Net;

namespace przdo {
	/// <summary>
	/// SSH client settings.
	/// </summary>
	public class SshClientSettings : vhzez {
		#region Default values

		/// <summary>
		/// Used both as field initial values and in the DefaultValue attributes. Blowfish and RC4
		/// are left out, so their names are offered only when a caller sets those flags.
		/// </summary>
		private const SshEncryptionAlgorithm DefaultEncryption =
			SshEncryptionAlgorithm.TripleDES | SshEncryptionAlgorithm.AES | SshEncryptionAlgorithm.Twofish | SshEncryptionAlgorithm.Chacha20Poly1305;

		private const SshHostKeyAlgorithm DefaultHostKey =
			SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.ED25519
			| SshHostKeyAlgorithm.ECDsaNistP256 | SshHostKeyAlgorithm.ECDsaNistP384 | SshHostKeyAlgorithm.ECDsaNistP521;

		/// <summary>
		/// DiffieHellmanGroup1SHA1 and ECDiffieHellmanSecp256k1 are not in the default set.
		/// </summary>
		private const SshKeyExchangeAlgorithm DefaultKeyExchange =
			SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1 | SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1 |
			SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256 | SshKeyExchangeAlgorithm.ECDiffieHellmanNistP256 |
			SshKeyExchangeAlgorithm.ECDiffieHellmanNistP384 | SshKeyExchangeAlgorithm.ECDiffieHellmanNistP521 | SshKeyExchangeAlgorithm.Curve25519 |
			SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA256 |
			SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512;

		/// <summary>
		/// MD5 is not in the default set, so no hmac-md5 names are offered unless the flag is
		/// added.
		/// </summary>
		private const SshMacAlgorithm DefaultMac =
			SshMacAlgorithm.SHA1 | SshMacAlgorithm.SHA256 | SshMacAlgorithm.SHA512;

		#endregion

		/// <summary>
		/// Set only by AsReadOnly on the copy it returns. Setters that call CheckIsNotReadOnly
		/// throw while it is true.
		/// </summary>
		private bool _isReadOnly;

		/// <summary>
		/// In this field and the three after it, null means no fine-grained list, and the built
		/// list is used as is. Otherwise the built list is filtered and reordered to this list.
		/// </summary>
		private string[] _macPreferredList;

		private string[] _encryptionPreferredList;

		private string[] _keyExchangePreferredList;

		private string[] _hostKeyPreferredList;

		/// <summary>
		/// When non-null, GetKeyAlgorithmPreferred and GetFilteredHostKeyAlgorithms take their
		/// candidates from this list instead of from the key type.
		/// </summary>
		private string[] _hostKeyFilter;

		private bool _preferAlternativeOrder;

		/// <summary>
		/// Null means IsStrictKeyExchangeRequested decides from the peer data, and a value
		/// overrides that decision.
		/// </summary>
		private bool? _strictKeyExchange;

		private bool _extensionNegotiationDisabled;

		private string _softwareVersion;

		/// <summary>
		/// Null means GetMaxIncomingPacketSize returns the caller's default.
		/// </summary>
		private int? _maxIncomingPacketSizeOverride;

		private int? _timeout;

		private Func<bool, byte[], byte[], System.Security.Cryptography.ICryptoTransform> _aesCtrTransformProvider;

		/// <summary>
		/// Keys for the vhzez get and set members. Matching is exact and case-sensitive, because a
		/// C# string switch compares ordinally.
		/// </summary>
		private const string ExtensionNegotiationKey = "ExtensionNegotiation";
		private const string ClientKeyAlgorithmsKey = "ClientKeyAlgorithms";
		private const string SoftwareVersionKey = "SoftwareVersion";
		private const string MaximumIncomingPacketSizeKey = "MaximumIncomingPacketSize";
		private const string AesCtrFactoryKey = "AesCtrFactory";

		private SshMacAlgorithm _macPreferred = DefaultMac;

		private SshEncryptionAlgorithm _encryption = DefaultEncryption;

		private SshKeyExchangeAlgorithm _keyExchange = DefaultKeyExchange;

		private SshHostKeyAlgorithm _hostKey = DefaultHostKey;

		/// <summary>
		/// Must hold one of the single values accepted by the HostKeyPreferred setter.
		/// </summary>
		private SshHostKeyAlgorithm _hostKeyPreferred = SshHostKeyAlgorithm.RSA;

		private int _reloadUpperBound = 5;

		private calqh _encryptionModes = calqh.rtnez;

		private jcxsi _authenticationMethods = jcxsi.ugexx;

		/// <summary>
		/// Together with the max below and the nlgdm.qgolg() cap, this bounds which fixed
		/// Diffie-Hellman groups BuildHandshakePrefPacket offers.
		/// </summary>
		private int _minDHGroupExchangeKeyLength = 1024;

		private int _maxDHGroupExchangeKeyLength = 4096;

		private int _messageQueueLength = 1023;

		private bool _sendKeyExchangeMarker = true;

		private int _channelReceiveWindowSwitchThreshold = 129024;

		/// <summary>
		/// Creates and populates a new instance of the <see cref="SshClientSettings"/> class, which is a deep copy of this instance.
		/// </summary>
		/// <returns>
		/// A new instance of the <see cref="SshClientSettings"/> class that is a deep copy of this instance.
		/// </returns>
		public SshClientSettings Clone() {
			// Private fields can be assigned in the initializer because this code is inside the
			// class. _isReadOnly is not copied, so the copy is writable even when this instance is
			// read-only. The preferred-list arrays and _hostKeyFilter are shared by reference. The
			// public list setters replace these fields with a fresh array, and the getters return
			// copies.
			return new SshClientSettings() {
				_macPreferred = _macPreferred,
				_macPreferredList = _macPreferredList,
				_encryption = _encryption,
				_encryptionPreferredList = _encryptionPreferredList,
				_keyExchange = _keyExchange,
				_keyExchangePreferredList = _keyExchangePreferredList,
				_hostKey = _hostKey,
				_hostKeyPreferredList = _hostKeyPreferredList,
				_hostKeyPreferred = _hostKeyPreferred,
				_hostKeyFilter = _hostKeyFilter,
				_preferAlternativeOrder = _preferAlternativeOrder,
				_reloadUpperBound = _reloadUpperBound,
				_encryptionModes = _encryptionModes,
				_authenticationMethods = _authenticationMethods,
				_minDHGroupExchangeKeyLength = _minDHGroupExchangeKeyLength,
				_maxDHGroupExchangeKeyLength = _maxDHGroupExchangeKeyLength,
				_messageQueueLength = _messageQueueLength,
				_extensionNegotiationDisabled = _extensionNegotiationDisabled,
				_sendKeyExchangeMarker = _sendKeyExchangeMarker,
				_softwareVersion = _softwareVersion,
				_strictKeyExchange = _strictKeyExchange,
				_channelReceiveWindowSwitchThreshold = _channelReceiveWindowSwitchThreshold,
				_maxIncomingPacketSizeOverride = _maxIncomingPacketSizeOverride,
				AesCtrTransformProvider = AesCtrTransformProvider,
				_timeout = _timeout,
			};
		}

		/// <summary>
		/// Creates and populates a new instance of the <see cref="SshClientSettings"/> class, which is a read-only copy of this instance.
		/// </summary>
		internal SshClientSettings AsReadOnly() {
			// Clone leaves _isReadOnly false on the copy, so it is set here. The instance it was
			// called on stays writable.
			SshClientSettings clone = Clone();
			clone._isReadOnly = true;
			return clone;
		}

		/// <summary>
		/// Checks whether this instance is read only. Throws an exception if it is.
		/// </summary>
		private void CheckIsNotReadOnly() {
			// Called first in the guarded setters, so a read-only copy never changes state, not
			// even partly.
			if (_isReadOnly) throw new InvalidOperationException("Settings are read-only.");
		}

		internal bool IsReadOnly { get { return _isReadOnly; } }

		/// <summary>
		/// Determines whether an algorithm name denotes a legacy algorithm.
		/// </summary>
		internal static bool IsLegacyAlgorithm(string name) {
			// Matches the name exactly and case-sensitively. A null name matches no case and falls
			// through to false.
			switch (name) {
				case "arcfour":
				case "hmac-md5":
				case "arcfour128":
				case "arcfour256":
				case "hmac-md5-96":
				case "hmac-sha1-96":
				case "blowfish-cbc":
				case "diffie-hellman-group1-sha1":
					return true;
			}

			return false;
		}

		/// <summary>
		/// Determines whether an algorithm name denotes an elliptic curve algorithm.
		/// </summary>
		internal static bool IsEllipticCurveAlgorithm(string name) {
			// Both spellings of curve25519 are covered. Null or unknown names return false.
			switch (name) {
				case "curve25519-sha256":
				case "ecdh-sha2-nistp256":
				case "ecdh-sha2-nistp384":
				case "ecdh-sha2-nistp521":
				case "ecdsa-sha2-nistp256":
				case "ecdsa-sha2-nistp384":
				case "ecdsa-sha2-nistp521":
				case "curve25519-sha256@libssh.org":
					return true;
			}

			return false;
		}

		/// <summary>
		/// Gets or sets the set of MAC algorithms enabled for the SSH channel.
		/// </summary>
		/// <value>
		/// The default value is <c>SshMacAlgorithm.SHA1 | SshMacAlgorithm.SHA256 | SshMacAlgorithm.SHA512</c>.
		/// </value>
		/// <seealso cref="SshMacAlgorithm"/>
		[DefaultValue(DefaultMac)]
		public SshMacAlgorithm MacPreferred {
			get { return _macPreferred; }
			set {
				// The check comes before the assignment, so a read-only copy keeps its value when
				// the setter throws.
				CheckIsNotReadOnly();
				_macPreferred = value;
			}
		}

		/// <summary>
		/// Gets the optional fine-grained definition of the supported MAC algorithm names.
		/// </summary>
		/// <remarks>
		/// Use the <see cref="MacPreferredList"/> method to change the value.
		/// </remarks>
		public string[] GetMacPreferredList() {
			// Returns a copy, so changes by the caller do not reach the stored list. Null means no
			// list has been set.
			return _macPreferredList == null ? null : (string[])_macPreferredList.Clone();
		}

		/// <summary>
		/// Optional fine-grained definition of the supported MAC algorithm names, in order of preference.
		/// </summary>
		/// <param name="values">MAC algorithm names, such as "hmac-sha2-256-etm@openssh.com". Null or empty resets the list.</param>
		public void MacPreferredList(params string[] values) {
			CheckIsNotReadOnly();

			// A null or zero-length argument clears the list. Any other input is copied, so later
			// edits to the caller's array have no effect.
			if (values == null || values.Length == 0) _macPreferredList = null;
			else _macPreferredList = (string[])values.Clone();
		}

		/// <summary>
		/// Gets available MAC algorithms.
		/// </summary>
		/// <returns>Available algorithms from the point of view of client.</returns>
		public static string[] GetAvailableMacAlgorithms() {
			// A temporary instance with every MAC flag set. It passes true for hasSetMacList so
			// the -96 variants are listed. Because no preferred list is set, nothing is filtered
			// out.
			return new SshClientSettings { MacPreferred = SshMacAlgorithm.Any }.GetMacPreferences(null, true);
		}

		internal string[] GetMacPreferences(string clientVersion) {
			// The -96 variants are built only when a preferred MAC list exists.
			return GetMacPreferences(clientVersion, _macPreferredList != null);
		}

		private string[] GetMacPreferences(string clientVersion, bool hasSetMacList) {
			// A null version becomes empty, so the IndexOf below cannot throw and the " Sentinel"
			// check is false.
			if (clientVersion == null) clientVersion = "";

			var mac = new List<string>();

			// When the client version contains " Sentinel", the etm variants of SHA-2 are left out
			// and only the plain hmac-sha2 names are offered.
			bool isIsleOfOrlyMockingLegacyClient = clientVersion.IndexOf(" Sentinel", StringComparison.Ordinal) >= 0;

			// Needs both the flag bit and a true result from kudfu.seidc for the hash. If either
			// is false, both SHA-256 names are skipped.
			if (HasFlag(SshMacAlgorithm.SHA256) && kudfu.seidc(HashingAlgorithmId.SHA256)) {
				if (!isIsleOfOrlyMockingLegacyClient) mac.Add("hmac-sha2-256-etm@openssh.com");
				mac.Add("hmac-sha2-256");
			}

			if (HasFlag(SshMacAlgorithm.SHA512) && kudfu.seidc(HashingAlgorithmId.SHA512)) {
				if (!isIsleOfOrlyMockingLegacyClient) mac.Add("hmac-sha2-512-etm@openssh.com");
				mac.Add("hmac-sha2-512");
			}

			if (HasFlag(SshMacAlgorithm.SHA1)) mac.Add("hmac-sha1");

			// MD5 and every -96 name are built only when nlgdm.xmtxv is false.
			if (!nlgdm.xmtxv) {
				if (HasFlag(SshMacAlgorithm.MD5)) {
					mac.Add("hmac-md5");
				}

				// These truncated variants appear only when a preferred list exists. The dedupe
				// step below then keeps them only if that list names them.
				if (hasSetMacList) {
					if (HasFlag(SshMacAlgorithm.SHA1)) {
						mac.Add("hmac-sha1-96");
					}

					if (HasFlag(SshMacAlgorithm.MD5)) {
						mac.Add("hmac-md5-96");
					}
				}
			}

			// Example: with default flags, working SHA-2 and no list, the result is 256-etm, 256,
			// 512-etm, 512, sha1. With the list {"hmac-sha1","hmac-sha2-256"} it becomes exactly
			// those two, in that order.
			mac = DedupeWithPreferredList(mac, _macPreferredList);

			return mac.ToArray();
		}

		private bool HasFlag(SshMacAlgorithm flag) {
			// True only when every bit of flag is set in _macPreferred.
			return (_macPreferred & flag) == flag;
		}

		internal string[] GetAlternativeList() {
			// Both branches return the same three values. Setting _preferAlternativeOrder moves
			// the first value to the end.
			if (!_preferAlternativeOrder) return new string[] { gp.he(26475), gp.he(5566), gp.he(5563) };
			return new string[] { gp.he(5566), gp.he(5563), gp.he(26475) };
		}

		/// <summary>
		/// Gets or sets the set of encryption algorithms enabled for the SSH channel.
		/// </summary>
		/// <value>
		/// The default value is <c>SshEncryptionAlgorithm.TripleDES | SshEncryptionAlgorithm.AES | SshEncryptionAlgorithm.Twofish | SshEncryptionAlgorithm.Chacha20Poly1305</c>.
		/// </value>
		/// <seealso cref="SshEncryptionAlgorithm"/>
		[DefaultValue(DefaultEncryption)]
		public SshEncryptionAlgorithm Encryption {
			get { return _encryption; }
			set {
				CheckIsNotReadOnly();
				_encryption = value;
			}
		}

		/// <summary>
		/// Gets the optional fine-grained definition of the supported encryption algorithm names.
		/// </summary>
		/// <remarks>
		/// Use the <see cref="EncryptionPreferredList"/> method to change the value.
		/// </remarks>
		public string[] GetEncryptionPreferredList() {
			return _encryptionPreferredList == null ? null : (string[])_encryptionPreferredList.Clone();
		}

		/// <summary>
		/// Optional fine-grained definition of the supported encryption algorithm names, in order of preference.
		/// </summary>
		/// <param name="values">Encryption algorithm names, such as "aes256-ctr". Null or empty resets the list.</param>
		public void EncryptionPreferredList(params string[] values) {
			CheckIsNotReadOnly();

			if (values == null || values.Length == 0) _encryptionPreferredList = null;
			else _encryptionPreferredList = (string[])values.Clone();
		}

		/// <summary>
		/// Gets available encryption algorithms.
		/// </summary>
		/// <returns>Available algorithms from point of view of client.</returns>
		public static string[] GetAvailableEncryptionAlgorithms() {
			// A temporary instance with all cipher flags and the rtnez mode set. The null version
			// gives the default GCM, CTR, CBC order, and arcfour is left out because no preferred
			// list is set.
			return new SshClientSettings { Encryption = SshEncryptionAlgorithm.Any, EncryptionModes = calqh.rtnez }.GetEncryptionPreferences(null);
		}

		internal string[] GetEncryptionPreferences(string clientVersion) {
			if (clientVersion == null) clientVersion = "";

			var enc = new List<string>();

			// Each cipher needs both its flag bit and a true result from rshtq.frlht. CTR also
			// needs nlgdm.xmtxv false or nlgdm.degyg true, and AES-GCM needs vohik.twppe() as well
			// as the aftzz mode bit.
			bool aes = HasFlag(SshEncryptionAlgorithm.AES) && rshtq.frlht(SymmetricKeyAlgorithmId.AES);
			bool des3 = HasFlag(SshEncryptionAlgorithm.TripleDES) && rshtq.frlht(SymmetricKeyAlgorithmId.TripleDES);
			bool twofish = HasFlag(SshEncryptionAlgorithm.Twofish) && rshtq.frlht(SymmetricKeyAlgorithmId.Twofish);
			bool blowfish = HasFlag(SshEncryptionAlgorithm.Blowfish) && rshtq.frlht(SymmetricKeyAlgorithmId.Blowfish);
			bool rc4 = HasFlag(SshEncryptionAlgorithm.RC4) && rshtq.frlht(SymmetricKeyAlgorithmId.ArcFour);
			bool ctr = HasFlag(calqh.pzrbd) && (!nlgdm.xmtxv || nlgdm.degyg);
			bool cbc = HasFlag(calqh.bllbf);
			bool gcmMode = HasFlag(calqh.aftzz);
			bool gcm = gcmMode && vohik.twppe();

			// This name goes first whenever it is offered. It depends on the aftzz mode bit, not
			// on the GCM capability check.
			if (gcmMode && HasFlag(SshEncryptionAlgorithm.Chacha20Poly1305) && !nlgdm.xmtxv) enc.Add("chacha20-poly1305@openssh.com");

			// The four lambdas append to the same enc list. The order in which they are called
			// below sets the order of the cipher families in the result.
			Action addCtr = () => {
				if (!ctr) return;
				if (aes) {
					enc.AddRange(new string[] { "aes256-ctr", "aes192-ctr", "aes128-ctr" });
				}
				if (des3) {
					enc.AddRange(new string[] { "3des-ctr" });
				}
				if (twofish) {
					enc.AddRange(new string[] { "twofish256-ctr", "twofish192-ctr", "twofish128-ctr" });
				}
				if (blowfish) {
					enc.AddRange(new string[] { "blowfish-ctr" });
				}
			};

			Action addGcm = () => {
				if (gcm && aes) {
					enc.AddRange(new string[] {
						"aes256-gcm@openssh.com",
						"aes128-gcm@openssh.com",
					});
				}
			};

			Action addCbc = () => {
				if (!cbc) return;
				if (aes) {
					enc.AddRange(new string[] { "aes256-cbc", "aes192-cbc", "aes128-cbc" });
				}
				if (des3) {
					enc.AddRange(new string[] { "3des-cbc" });
				}
				if (twofish) {
					// Twofish in CBC mode adds a fourth name after the three sized ones.
					enc.AddRange(new string[] { "twofish256-cbc", "twofish192-cbc", "twofish128-cbc", gp.he(32711) });
				}
				if (blowfish) {
					enc.AddRange(new string[] { "blowfish-cbc" });
				}
			};

			Action addRc4 = () => {
				if (!rc4) return;
				enc.Add("arcfour256");
				enc.Add("arcfour128");
				// Plain arcfour is added only when a preferred encryption list exists. The dedupe
				// step then keeps it only if that list names it.
				if (_encryptionPreferredList != null) enc.Add("arcfour");
			};

			// The client version picks the family order. A match on the first value gives CBC,
			// CTR, GCM. A match on either of the next two gives CTR, CBC, GCM. Anything else,
			// including an empty version, gives GCM, CTR, CBC.
			if (clientVersion.IndexOf(gp.he(1337), StringComparison.Ordinal) >= 0) {
				addCbc();
				addCtr();
				addGcm();
			} else if (clientVersion.IndexOf(gp.he(1331), StringComparison.Ordinal) >= 0 || clientVersion.IndexOf(gp.he(1287), StringComparison.Ordinal) >= 0) {
				addCtr();
				addCbc();
				addGcm();
			} else {
				addGcm();
				addCtr();
				addCbc();
			}
			// RC4 names always come last, after the ordered families.
			addRc4();

			// A preferred list overrides the order chosen above and drops every name it does not
			// contain.
			enc = DedupeWithPreferredList(enc, _encryptionPreferredList);

			return enc.ToArray();
		}

		private bool HasFlag(SshEncryptionAlgorithm flag) {
			return (_encryption & flag) == flag;
		}

		private bool HasFlag(calqh flag) {
			return (_encryptionModes & flag) == flag;
		}

		public calqh EncryptionModes {
			get { return _encryptionModes; }
			set {
				CheckIsNotReadOnly();
				_encryptionModes = value;
			}
		}

		public jcxsi AuthenticationMethods {
			get { return _authenticationMethods; }
			set {
				CheckIsNotReadOnly();
				_authenticationMethods = value;
			}
		}

		/// <summary>
		/// Gets or sets the set of key exchange algorithms enabled for the SSH channel.
		/// </summary>
		/// <value>
		/// The default value
		/// is <c>SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1 | SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1 |
		/// SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256 | SshKeyExchangeAlgorithm.ECDiffieHellmanNistP256 |
		/// SshKeyExchangeAlgorithm.ECDiffieHellmanNistP384 | SshKeyExchangeAlgorithm.ECDiffieHellmanNistP521
		/// | SshKeyExchangeAlgorithm.Curve25519 | SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA256
		/// | SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512</c>.
		/// </value>
		/// <seealso cref="SshKeyExchangeAlgorithm"/>
		[DefaultValue(DefaultKeyExchange)]
		public SshKeyExchangeAlgorithm KeyExchange {
			get { return _keyExchange; }
			set {
				CheckIsNotReadOnly();
				_keyExchange = value;
			}
		}

		/// <summary>
		/// Gets the optional fine-grained definition of the supported key exchange algorithm names.
		/// </summary>
		/// <remarks>
		/// Use the <see cref="KeyExchangePreferredList"/> method to change the value.
		/// </remarks>
		public string[] GetKeyExchangePreferredList() {
			return _keyExchangePreferredList == null ? null : (string[])_keyExchangePreferredList.Clone();
		}

		/// <summary>
		/// Optional fine-grained definition of the supported key exchange algorithm names, in order of preference.
		/// </summary>
		/// <param name="values">Key exchange algorithm names, such as "curve25519-sha256@libssh.org". Null or empty resets the list.</param>
		public void KeyExchangePreferredList(params string[] values) {
			CheckIsNotReadOnly();

			if (values == null || values.Length == 0) _keyExchangePreferredList = null;
			else _keyExchangePreferredList = (string[])values.Clone();
		}

		private static bool IsBitLengthInRange(int minLength, int length, int maxLength) {
			return minLength <= length && length <= maxLength;
		}

		/// <summary>
		/// Gets available key exchange algorithms.
		/// </summary>
		/// <returns>Available algorithms from point of view of client.</returns>
		public static string[] GetAvailableKeyExchangeAlgorithms() {
			// Uses all flags and the widest group range. It passes null markers, so the result
			// holds only algorithm names.
			return new SshClientSettings { KeyExchange = SshKeyExchangeAlgorithm.Any, MinDHGroupExchangeKeyLength = 1024, MaxDHGroupExchangeKeyLength = 8192 }.BuildHandshakePrefPacket(null, null);
		}

		internal string[] GetKeyExchangePreferences(string clientVersion) {
			// The extension marker is left out when negotiation is disabled or when roihn.akcyv
			// returns true for the client version.
			bool addExtension = _extensionNegotiationDisabled ? false : !roihn.akcyv(clientVersion, gp.he(1307), StringComparison.Ordinal);

			return BuildHandshakePrefPacket(addExtension ? gp.he(5235) : null, gp.he(5209));
		}

		internal string[] GetKeyExchangePreferences() {
			// The same builder with a different pair of marker values. Disabling extension
			// negotiation drops only the first marker.
			return BuildHandshakePrefPacket(_extensionNegotiationDisabled ? null : gp.he(5190), gp.he(1391));
		}

		private string[] BuildHandshakePrefPacket(string extensionMarker, string keyExchangeMarker) {
			var kex = new List<string>();
			bool sha256 = kudfu.seidc(HashingAlgorithmId.SHA256);
			bool sha384 = kudfu.seidc(HashingAlgorithmId.SHA384);
			bool sha512 = kudfu.seidc(HashingAlgorithmId.SHA512);
			// Example: with the default 1024 to 4096 and nlgdm.qgolg() at or above 4096, maxLen is
			// 4096. The groups checked at 2048, 3072 and 4096 pass, and those at 6144 and 8192
			// fail. If min is set above maxLen, every fixed-group check fails.
			int packageLen = _minDHGroupExchangeKeyLength;
			int maxLen = Math.Min(_maxDHGroupExchangeKeyLength, nlgdm.qgolg());
			if (sha256) {
				// Each elliptic-curve entry needs its flag bit, SHA-256 support and a true result
				// from ltfaq.iuydv for that curve. Both curve25519 names are added together.
				if (HasFlag(SshKeyExchangeAlgorithm.Curve25519) && ltfaq.iuydv(AsymmetricKeyAlgorithmId.ECDH, "curve25519", 0)) {
					kex.Add("curve25519-sha256@libssh.org");
					kex.Add("curve25519-sha256");
				}
				if (HasFlag(SshKeyExchangeAlgorithm.ECDiffieHellmanNistP256) && ltfaq.iuydv(AsymmetricKeyAlgorithmId.ECDH, "secp256r1", 0)) {
					kex.Add("ecdh-sha2-nistp256");
				}
				if (HasFlag(SshKeyExchangeAlgorithm.ECDiffieHellmanSecp256k1) && ltfaq.iuydv(AsymmetricKeyAlgorithmId.ECDH, "secp256k1", 0)) {
					kex.Add("ecdh-sha2-secp256k1@vendor.example");
				}
			}
			if (sha384 && HasFlag(SshKeyExchangeAlgorithm.ECDiffieHellmanNistP384) && ltfaq.iuydv(AsymmetricKeyAlgorithmId.ECDH, "secp384r1", 0)) {
				kex.Add("ecdh-sha2-nistp384");
			}
			if (sha512 && HasFlag(SshKeyExchangeAlgorithm.ECDiffieHellmanNistP521) && ltfaq.iuydv(AsymmetricKeyAlgorithmId.ECDH, "secp521r1", 0)) {
				kex.Add("ecdh-sha2-nistp521");
			}
			if (sha256) {
				// Group exchange names are not range-checked here. Only the fixed-size groups
				// below are checked against packageLen and maxLen.
				if (HasFlag(SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA256)) {
					kex.Add("diffie-hellman-group-exchange-sha256");
				}
				if (HasFlag(SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA256) && IsBitLengthInRange(packageLen, 2048, maxLen)) {
					kex.Add("diffie-hellman-group14-sha256");
				}
			}
			if (sha512) {
				// The four entries in this block share the DiffieHellmanOakleyGroupSHA512 flag and
				// differ only in the bit length that must fit in the range.
				if (HasFlag(SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512) && IsBitLengthInRange(packageLen, 3072, maxLen)) {
					kex.Add("diffie-hellman-group16-sha512");
				}
				if (HasFlag(SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512) && IsBitLengthInRange(packageLen, 4096, maxLen)) {
					kex.Add(gp.he(3878));
				}
				if (sha512 && HasFlag(SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512) && IsBitLengthInRange(packageLen, 6144, maxLen)) {
					kex.Add("diffie-hellman-group18-sha256");
				}
				if (sha512 && HasFlag(SshKeyExchangeAlgorithm.DiffieHellmanOakleyGroupSHA512) && IsBitLengthInRange(packageLen, 8192, maxLen)) {
					kex.Add("diffie-hellman-group18-sha512");
				}
			}
			// Needs no hash check and no range check, so it is offered whenever its flag is set.
			if (HasFlag(SshKeyExchangeAlgorithm.DiffieHellmanGroupExchangeSHA1)) {
				kex.Add("diffie-hellman-group-exchange-sha1");
			}
			if (HasFlag(SshKeyExchangeAlgorithm.DiffieHellmanGroup14SHA1) && IsBitLengthInRange(packageLen, 2048, maxLen)) {
				kex.Add("diffie-hellman-group14-sha1");
			}
			// The 1024-bit group passes the range check with the default minimum of 1024, but its
			// flag is not in the default set.
			if (HasFlag(SshKeyExchangeAlgorithm.DiffieHellmanGroup1SHA1) && IsBitLengthInRange(packageLen, 1024, maxLen)) {
				kex.Add("diffie-hellman-group1-sha1");
			}

			// Markers are appended after the dedupe step, so a preferred list cannot drop them.
			// The extension marker always comes before the key exchange marker.
			kex = DedupeWithPreferredList(kex, _keyExchangePreferredList);

			if (extensionMarker != null) {
				kex.Add(extensionMarker);
			}

			// Setting SendKeyExchangeMarker to false drops only this marker.
			if (_sendKeyExchangeMarker && keyExchangeMarker != null) {
				kex.Add(keyExchangeMarker);
			}

			return kex.ToArray();
		}

		private static List<string> DedupeWithPreferredList(List<string> items, string[] preferenceList) {
			// Returns the same list instance when no preference is set. Otherwise it builds a new
			// list in the preference order, keeping only the names found in items. A name repeated
			// in the preference list is added once for each time it appears.
			if (preferenceList == null) return items;
			var list = new List<string>();
			foreach (var it in preferenceList) if (items.Contains(it)) list.Add(it);
			return list;
		}

		private bool HasFlag(SshKeyExchangeAlgorithm flag) {
			return (_keyExchange & flag) == flag;
		}

		/// <summary>
		/// Gets or sets the set of host key algorithms enabled for the SSH channel.
		/// </summary>
		/// <value>
		/// The default value is <c>SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.ED25519
		/// | SshHostKeyAlgorithm.ECDsaNistP256 | SshHostKeyAlgorithm.ECDsaNistP384 | SshHostKeyAlgorithm.ECDsaNistP521</c>.
		/// </value>
		/// <seealso cref="HostKeyPreferred"/>
		/// <seealso cref="SshHostKeyAlgorithm"/>
		[DefaultValue(DefaultHostKey)]
		public SshHostKeyAlgorithm HostKey {
			get {
				return _hostKey;
			}
			set {
				CheckIsNotReadOnly();
				_hostKey = value;
			}
		}

		/// <summary>
		/// Gets the optional fine-grained definition of the supported host key algorithm names.
		/// </summary>
		/// <remarks>
		/// Use the <see cref="HostKeyPreferredList"/> method to change the value.
		/// </remarks>
		public string[] GetHostKeyPreferredList() {
			return _hostKeyPreferredList == null ? null : (string[])_hostKeyPreferredList.Clone();
		}

		/// <summary>
		/// Optional fine-grained definition of the supported host key algorithm names, in order of preference.
		/// </summary>
		/// <param name="values">Host key algorithm names, such as "ssh-ed25519". Null or empty resets the list.</param>
		/// <seealso cref="GetHostKeyPreferredList"/>
		public void HostKeyPreferredList(params string[] values) {
			CheckIsNotReadOnly();

			if (values == null || values.Length == 0) _hostKeyPreferredList = null;
			else _hostKeyPreferredList = (string[])values.Clone();
		}

		/// <summary>
		/// Gets or sets the preferred host key algorithm. Only one flag is allowed.
		/// </summary>
		/// <seealso cref="HostKey"/>
		/// <seealso cref="SshHostKeyAlgorithm"/>
		public SshHostKeyAlgorithm HostKeyPreferred {
			get { return _hostKeyPreferred; }
			set {
				CheckIsNotReadOnly();
				// Accepts exactly one of the eight listed values. None gets its own message, and
				// any other value, such as a combination of bits, is rejected. The read-only check
				// runs first.
				switch (value) {
					case SshHostKeyAlgorithm.RSA:
					case SshHostKeyAlgorithm.DSS:
					case SshHostKeyAlgorithm.Certificate:
					case SshHostKeyAlgorithm.ED25519:
					case SshHostKeyAlgorithm.ECDsaNistP256:
					case SshHostKeyAlgorithm.ECDsaNistP384:
					case SshHostKeyAlgorithm.ECDsaNistP521:
					case SshHostKeyAlgorithm.ECDsaSecp256k1:
						break;

					case SshHostKeyAlgorithm.None:
						throw new ArgumentException("Setting None flag does not make sense.", "value");

					default:
						throw new ArgumentException("There is at most one flag allowed.", "value");
				}

				_hostKeyPreferred = value;
			}
		}

		/// <summary>
		/// keyType selects plain entries and certificateKeyType selects certificate entries.
		/// keyBits is passed on so that the certificate entry needing at least 2048 bits can be
		/// left out.
		/// </summary>
		internal string[] GetHostKeyPreferences(SshHostKeyAlgorithm keyType, SshHostKeyAlgorithm certificateKeyType, int keyBits = 4096) {
			List<Tuple<string, SshHostKeyAlgorithm>> set = GetHostKeyPreferredFullList(true, keyBits);
			var list = new List<string>();
			int preferredIdx = 0;
			foreach (Tuple<string, SshHostKeyAlgorithm> it in set) {
				string name = it.Item1;
				SshHostKeyAlgorithm flag = it.Item2;

				// A plain entry is kept if keyType contains its bits. A certificate entry is kept
				// if certificateKeyType contains the key type that remains after the Certificate
				// bit is removed.
				if ((flag & SshHostKeyAlgorithm.Certificate) == 0) {
					if ((keyType & flag) != flag) continue;
				} else {
					SshHostKeyAlgorithm certifiedKeyType = flag & ~SshHostKeyAlgorithm.Certificate;
					if ((certificateKeyType & certifiedKeyType) != certifiedKeyType) continue;
				}

				// Checks the full flag against _hostKey, so a certificate entry also needs the
				// Certificate bit enabled.
				if (!IsKeyAlgorithmAvailable(flag)) continue;

				// The comparison is for exact equality. Example: with keyType ED25519|RSA and
				// ED25519 preferred, ssh-ed25519 moves before every RSA name. When RSA is
				// preferred, the RSA names keep their relative order at the front.
				if (flag == _hostKeyPreferred) {
					list.Insert(preferredIdx, name); // preferred algorithm goes after previously inserted preferred ones
					preferredIdx++;
					continue;
				}

				list.Add(name);
			}

			// A preferred list overrides the ordering above, including the move to the front.
			list = DedupeWithPreferredList(list, _hostKeyPreferredList);

			return list.ToArray();
		}

		public static string[] GetSupportedHostKeyAlgorithms() {
			// Static, so it ignores the flags and lists of any instance. It lists every name
			// allowed by the runtime capability checks, using 4096 bits so that the 2048-bit
			// certificate entry is included.
			List<Tuple<string, SshHostKeyAlgorithm>> set = GetHostKeyPreferredFullList(true, 4096);
			var list = new List<string>();
			foreach (Tuple<string, SshHostKeyAlgorithm> it in set) {
				string name = it.Item1;
				list.Add(name);
			}
			return list.ToArray();
		}

		private static List<Tuple<string, SshHostKeyAlgorithm>> GetHostKeyPreferredFullList(bool filterNonAttemptable, int keyBits = 4096) {
			// With filterNonAttemptable false, all three values are false, so no SHA-2 RSA names
			// or ECDSA certificate names are produced.
			bool rsaSHA256 = filterNonAttemptable ? kudfu.seidc(HashingAlgorithmId.SHA256) : false;
			bool rsaSHA384 = filterNonAttemptable ? kudfu.seidc(HashingAlgorithmId.SHA384) : false;
			bool rsaSHA512 = filterNonAttemptable ? kudfu.seidc(HashingAlgorithmId.SHA512) : false;

			var keyTypes = new List<Tuple<string, SshHostKeyAlgorithm>>();

			// The SHA-2 RSA names come first, so they are preferred over the plain ssh-rsa entry,
			// which is added last.
			if (rsaSHA256) {
				keyTypes.Add(new Tuple<string, SshHostKeyAlgorithm>(gp.he(6005), SshHostKeyAlgorithm.RSA));
				keyTypes.Add(new Tuple<string, SshHostKeyAlgorithm>(gp.he(5998), SshHostKeyAlgorithm.RSA));
			}

			if (rsaSHA512) {
				keyTypes.Add(new Tuple<string, SshHostKeyAlgorithm>(gp.he(5962), SshHostKeyAlgorithm.RSA));
			}

			if (rsaSHA256) {
				// This certificate name is offered only for keys of at least 2048 bits.
				// GetKeyAlgorithmPreferred passes 0 unless the key is an RSA certificate.
				if (keyBits >= 2048) {
					keyTypes.Add(new Tuple<string, SshHostKeyAlgorithm>(gp.he(3166), SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate));
				}
				keyTypes.Add(new Tuple<string, SshHostKeyAlgorithm>(gp.he(3460), SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate));
			}

			// The two legacy certificate names are always added, without any capability check.
			keyTypes.Add(new Tuple<string, SshHostKeyAlgorithm>("ssh-rsa-cert-v01@openssh.com", SshHostKeyAlgorithm.RSA | SshHostKeyAlgorithm.Certificate));
			keyTypes.Add(new Tuple<string, SshHostKeyAlgorithm>("ssh-dss-cert-v01@openssh.com", SshHostKeyAlgorithm.DSS | SshHostKeyAlgorithm.Certificate));

			if (ltfaq.iuydv(AsymmetricKeyAlgorithmId.EdDsa, gp.he(15039), 0))
				keyTypes.Add(new Tuple<string, SshHostKeyAlgorithm>("ssh-ed25519", SshHostKeyAlgorithm.ED25519));

			// ECDSA

			if (ltfaq.iuydv(AsymmetricKeyAlgorithmId.ECDsa, "secp256r1", 0)) {
				// Each ECDSA curve is listed only if ltfaq.iuydv accepts it. Its certificate name
				// also needs the matching SHA size.
				keyTypes.Add(new Tuple<string, SshHostKeyAlgorithm>("ecdsa-sha2-nistp256", SshHostKeyAlgorithm.ECDsaNistP256));
				if (rsaSHA256) {
					keyTypes.Add(new Tuple<string, SshHostKeyAlgorithm>("ecdsa-sha2-nistp256-cert-v01@openssh.com", SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.ECDsaNistP256));
				}
			}

			if (ltfaq.iuydv(AsymmetricKeyAlgorithmId.ECDsa, "secp384r1", 0)) {
				keyTypes.Add(new Tuple<string, SshHostKeyAlgorithm>("ecdsa-sha2-nistp384", SshHostKeyAlgorithm.ECDsaNistP384));
				if (rsaSHA384) {
					keyTypes.Add(new Tuple<string, SshHostKeyAlgorithm>("ecdsa-sha2-nistp384-cert-v01@openssh.com", SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.ECDsaNistP384));
				}
			}

			if (ltfaq.iuydv(AsymmetricKeyAlgorithmId.ECDsa, "secp521r1", 0)) {
				keyTypes.Add(new Tuple<string, SshHostKeyAlgorithm>("ecdsa-sha2-nistp521", SshHostKeyAlgorithm.ECDsaNistP521));
				if (rsaSHA512) {
					keyTypes.Add(new Tuple<string, SshHostKeyAlgorithm>("ecdsa-sha2-nistp521-cert-v01@openssh.com", SshHostKeyAlgorithm.Certificate | SshHostKeyAlgorithm.ECDsaNistP521));
				}
			}

			if (ltfaq.iuydv(AsymmetricKeyAlgorithmId.ECDsa, "secp256k1", 0)) {
				keyTypes.Add(new Tuple<string, SshHostKeyAlgorithm>("ecdsa-sha2-secp256k1@vendor.example", SshHostKeyAlgorithm.ECDsaSecp256k1));
			}

			// Plain ssh-rsa and ssh-dss are always added, and always last.
			keyTypes.Add(new Tuple<string, SshHostKeyAlgorithm>("ssh-rsa", SshHostKeyAlgorithm.RSA));
			keyTypes.Add(new Tuple<string, SshHostKeyAlgorithm>("ssh-dss", SshHostKeyAlgorithm.DSS));

			return keyTypes;
		}

		private bool IsKeyAlgorithmAvailable(SshHostKeyAlgorithm algorithm) {
			// True only when every bit of algorithm is enabled in _hostKey.
			return (_hostKey & algorithm) == algorithm;
		}

		internal string GetKeyAlgorithmPreferred(yxfeb ki, string[] keyAlgsSupported) {
			// ki.fkwdh supplies the key type. For a certificate it is replaced below by the
			// Certificate flag, and the certified key type is recorded separately.
			SshHostKeyAlgorithm flag = ki.fkwdh;
			SshHostKeyAlgorithm certificateKeyType = SshHostKeyAlgorithm.None;
			vvfjp certificate = ki.wtkxg;
			int keyBits = 0;

			if (certificate is not null) {
				flag = SshHostKeyAlgorithm.Certificate;
				// Only the RSA case reads a bit length, so DSA and ECDSA certificates pass 0 and
				// skip the certificate entry that needs 2048 bits.
				switch (certificate.voalp) {
					case KeyAlgorithm.DSA: {
						certificateKeyType = SshHostKeyAlgorithm.DSS;
						break;
					}
					case KeyAlgorithm.RSA: {
						certificateKeyType = SshHostKeyAlgorithm.RSA;
						keyBits = certificate.gbeoe();
						break;
					}
					case KeyAlgorithm.ECDsa: {
						string curve = certificate.yiusb();
						// An unknown curve leaves certificateKeyType as None, so no certificate
						// entry matches and the switch at the end returns null.
						if (curve == "secp256r1") certificateKeyType = SshHostKeyAlgorithm.ECDsaNistP256;
						else if (curve == "secp384r1") certificateKeyType = SshHostKeyAlgorithm.ECDsaNistP384;
						else if (curve == "secp521r1") certificateKeyType = SshHostKeyAlgorithm.ECDsaNistP521;
						else if (curve == "secp256k1") certificateKeyType = SshHostKeyAlgorithm.ECDsaSecp256k1;
						break;
					}
					// A certificate whose algorithm is not DSA, RSA or ECDSA gets no name at all.
					default: {
						return null;
					}
				}
			}

			List<string> preferredList;

			if (_hostKeyFilter == null) {
				// Without a filter, the key-type preferences are filtered and reordered by
				// keyAlgsSupported. A null keyAlgsSupported leaves the list unchanged.
				preferredList = new List<string>(GetHostKeyPreferences(flag, certificateKeyType, keyBits));
				preferredList = DedupeWithPreferredList(preferredList, keyAlgsSupported);
			} else {
				// With a filter, the candidates are every supported name, ordered by
				// _hostKeyFilter, whatever the key type.
				preferredList = new List<string>(GetSupportedHostKeyAlgorithms());
				preferredList = DedupeWithPreferredList(preferredList, _hostKeyFilter);
			}

			foreach (var it in preferredList) {
				// Plain ssh-rsa is never returned from the loop. It is reached only through the
				// RSA fallback below, so any other match wins over it.
				if (it == "ssh-rsa") {
					continue;
				}
				// This name is skipped when ki.hsmgq is below 768. Example: a value of 512 moves
				// the choice on to the next candidate.
				if (it == gp.he(5962) && ki.hsmgq < 768) {
					continue;
				}
				return it;
			}

			// Reached when no candidate survives the loop. It returns the base name for the flag,
			// or null for flags and certificate types it does not cover, such as secp256k1
			// certificates.
			switch (flag) {
				case SshHostKeyAlgorithm.RSA: return "ssh-rsa";
				case SshHostKeyAlgorithm.DSS: return "ssh-dss";
				case SshHostKeyAlgorithm.ED25519: return "ssh-ed25519";
				case SshHostKeyAlgorithm.ECDsaNistP256: return "ecdsa-sha2-nistp256";
				case SshHostKeyAlgorithm.ECDsaNistP384: return "ecdsa-sha2-nistp384";
				case SshHostKeyAlgorithm.ECDsaNistP521: return "ecdsa-sha2-nistp521";
				case SshHostKeyAlgorithm.ECDsaSecp256k1: return "ecdsa-sha2-secp256k1@vendor.example";
				case SshHostKeyAlgorithm.Certificate: {
					switch (certificateKeyType) {
						case SshHostKeyAlgorithm.RSA: return "ssh-rsa-cert-v01@openssh.com";
						case SshHostKeyAlgorithm.DSS: return "ssh-dss-cert-v01@openssh.com";
						case SshHostKeyAlgorithm.ECDsaNistP256: return "ecdsa-sha2-nistp256-cert-v01@openssh.com";
						case SshHostKeyAlgorithm.ECDsaNistP384: return "ecdsa-sha2-nistp384-cert-v01@openssh.com";
						case SshHostKeyAlgorithm.ECDsaNistP521: return "ecdsa-sha2-nistp521-cert-v01@openssh.com";
					}
					return null;
				}
			}

			return null;
		}

		public void HostKeyFilter(params string[] values) {
			CheckIsNotReadOnly();

			// The same reset-or-copy rule as the preferred-list setters. While set, the filter
			// replaces key-type matching in GetKeyAlgorithmPreferred.
			if (values == null || values.Length == 0) _hostKeyFilter = null;
			else _hostKeyFilter = (string[])values.Clone();
		}

		public string[] GetHostKeyFilter() {
			return _hostKeyFilter == null ? null : (string[])_hostKeyFilter.Clone();
		}

		/// <summary>
		/// The result is in filter order. Filter names that are not supported are dropped, and with
		/// no filter every supported name is returned.
		/// </summary>
		internal string[] GetFilteredHostKeyAlgorithms() {
			string[] all = GetSupportedHostKeyAlgorithms();
			if (_hostKeyFilter == null) return all;

			var list = new List<string>();
			foreach (string it in _hostKeyFilter) {
				if (Array.IndexOf(all, it) >= 0) list.Add(it);
			}
			return list.ToArray();
		}

		public int MinDHGroupExchangeKeyLength {
			get { return _minDHGroupExchangeKeyLength; }
			set {
				// The two bounds are checked separately. A min larger than the effective max is
				// accepted here, but then no fixed group passes the range check.
				if (value < 512 || value > 16384) throw khwxb.sirmd("value", value, "can be in range from 512 to 16384");
				_minDHGroupExchangeKeyLength = value;
			}
		}

		public int MaxDHGroupExchangeKeyLength {
			get { return _maxDHGroupExchangeKeyLength; }
			set {
				if (value < 512 || value > 16384) throw khwxb.sirmd("value", value, "can be in range from 512 to 16384");
				_maxDHGroupExchangeKeyLength = value;
			}
		}

		internal int GetEffectiveMaxDHGroupExchangeKeyLength() {
			// Applies the same cap as BuildHandshakePrefPacket, so callers see the maximum that
			// was actually offered.
			return Math.Min(_maxDHGroupExchangeKeyLength, nlgdm.qgolg());
		}

		public int MaximumMessageQueue {
			get { return _messageQueueLength; }
			set {
				// The default of 1023 lies inside the accepted range of 512 to 16384.
				if (value < 512 || value > 16384) throw khwxb.sirmd("value", value, "can be in range from 512 to 16384");
				_messageQueueLength = value;
			}
		}

		public bool PreferAlternativeOrder {
			get { return _preferAlternativeOrder; }
			set { _preferAlternativeOrder = value; }
		}

		public int KeyReExchangeThreshold {
			get { return _reloadUpperBound; }
			set {
				// Accepts 0 to 9 inclusive, and the default is 5.
				if (value < 0 || value > 9) throw khwxb.sirmd("value", value, "can be in range from 0 to 9");
				_reloadUpperBound = value;
			}
		}

		public bool SendKeyExchangeMarker {
			get { return _sendKeyExchangeMarker; }
			set { _sendKeyExchangeMarker = value; }
		}

		public bool? StrictKeyExchange {
			get { return _strictKeyExchange; }
			set { _strictKeyExchange = value; }
		}

		internal bool IsStrictKeyExchangeRequested(string firstKeyExchange, krfrj traceParams) {
			// An explicit true or false set through StrictKeyExchange skips every check below.
			if (_strictKeyExchange.HasValue) return _strictKeyExchange.Value;

			bool requested = true;
			// A match on either Diffie-Hellman group prefix turns strict mode off, as does a match
			// on the next value, which is compared ignoring case.
			if (firstKeyExchange.IndexOf("diffie-hellman-group1-", StringComparison.Ordinal) >= 0) requested = false;
			else if (firstKeyExchange.IndexOf("diffie-hellman-group14-", StringComparison.Ordinal) >= 0) requested = false;
			else if (firstKeyExchange.IndexOf(gp.he(15066), StringComparison.OrdinalIgnoreCase) >= 0) requested = false;
			else if (firstKeyExchange.Length >= 9) {
				// When the value is found, the character eight positions after its start is read
				// as a digit.
				int versionStart = firstKeyExchange.IndexOf(gp.he(14894), StringComparison.Ordinal);
				if (versionStart >= 0) {
					// Example: '3' gives 3, which is kept. '7' gives 7, which turns strict mode
					// off. A non-digit such as 'a' gives 49, which also turns it off.
					int versionNumber = firstKeyExchange[versionStart + 8] - '0';
					if (versionNumber < 2 || versionNumber > 4) requested = false;
				}
			}

			if (!requested) return false;

			// A match here requests strict mode without looking at the cipher lists.
			if (firstKeyExchange.IndexOf(gp.he(14887), StringComparison.Ordinal) >= 0) return true;

			// Otherwise, any entry containing "-ctr" in either of the first two lists, or "3des"
			// in the third, turns strict mode off.
			foreach (var e in traceParams.zdjrc) {
				if (e.IndexOf("-ctr", StringComparison.Ordinal) >= 0) return false;
			}
			foreach (var e in traceParams.luhcm) {
				if (e.IndexOf("-ctr", StringComparison.Ordinal) >= 0) return false;
			}
			foreach (var e in traceParams.ykyua) {
				if (e.IndexOf("3des", StringComparison.Ordinal) >= 0) return false;
			}
			return true;
		}

		internal int GetMaxIncomingPacketSizeLimit(int limit, string rxData) {
			// The raise applies only when rxData contains that string. Example: a limit of 262144
			// becomes 2097152, while 4194304 stays unchanged.
			if (rxData.IndexOf("foshedShellshockers-", StringComparison.Ordinal) >= 0) return Math.Max(limit, 2048 * 1024);
			return limit;
		}

		internal int GetChannelReceiveWindowSwitchThreshold(string rxData) {
			// Example: the default 129024 is capped to 32768, and a setting of 4096 stays 4096.
			if (rxData.IndexOf("idaho-with-a-hat", StringComparison.Ordinal) >= 0)
				return Math.Min(_channelReceiveWindowSwitchThreshold, 32768);
			return _channelReceiveWindowSwitchThreshold;
		}

		internal int GetMaxIncomingPacketSize(int defaultSize) {
			// The override, when set, replaces defaultSize entirely, even if it is smaller.
			return _maxIncomingPacketSizeOverride.GetValueOrDefault(defaultSize);
		}

		/// <summary>
		/// Gets or sets the channel receive window threshold, default is 129024.
		/// </summary>
		/// <remarks>
		/// The value must be in range from 4096 to 131072.
		/// </remarks>
		public int ChannelReceiveWindowSwitchThreshold {
			get { return _channelReceiveWindowSwitchThreshold; }
			set {
				// The accepted range is 4096 to 131072 inclusive.
				if (value < 4096 || value > 131072) throw khwxb.sirmd("value", value, "can be in range from 4096 to 131072");
				_channelReceiveWindowSwitchThreshold = value;
			}
		}

		/// <summary>
		/// Gets or sets the timeout. Allowed values are null, -1, 0 and values not less than 1000.
		/// </summary>
		public int? Timeout {
			get { return _timeout; }
			set {
				if (value.HasValue) {
					int val = value.Value;
					// Example: -1, 0 and 1000 are accepted. -2 and 500 throw. Null clears the
					// value.
					if (val < -1 || (val > 0 && val < 1000)) throw khwxb.sirmd("value", value, gp.he(25855));
				}

				_timeout = value;
			}
		}

		internal Func<bool, byte[], byte[], System.Security.Cryptography.ICryptoTransform> AesCtrTransformProvider {
			get {
				return _aesCtrTransformProvider;
			}
			set {
				_aesCtrTransformProvider = value;
			}
		}

		/// <summary>
		/// Reads the extra options by key. ExtensionNegotiation returns the inverse of the stored
		/// flag, and ClientKeyAlgorithms returns the filter array itself.
		/// </summary>
		object vhzez.bbsxf(string key) {
			switch (key) {
				case ExtensionNegotiationKey:
					return !_extensionNegotiationDisabled;
				case ClientKeyAlgorithmsKey:
					return _hostKeyFilter;
				case SoftwareVersionKey:
					return _softwareVersion;
				case MaximumIncomingPacketSizeKey:
					return _maxIncomingPacketSizeOverride;
				case AesCtrFactoryKey:
					return AesCtrTransformProvider;
			}

			// Any key not listed above throws, for both reading and writing.
			throw new InvalidOperationException(gp.he(27850));
		}

		void vhzez.kblaj(string key, object value) {
			switch (key) {
				case ExtensionNegotiationKey: {
					// Only a boxed true enables negotiation. False, null or a value of any other
					// type disables it.
					_extensionNegotiationDisabled = !(value is bool) || !((bool)value);
					return;
				}
				case ClientKeyAlgorithmsKey: {
					// The array reference is kept as given. A value of another type becomes null
					// and clears the filter.
					_hostKeyFilter = value as string[];
					return;
				}
				case SoftwareVersionKey: {
					_softwareVersion = value as string;
					return;
				}
				case MaximumIncomingPacketSizeKey: {
					// A boxed int is stored. Null or a value of another type clears the override.
					_maxIncomingPacketSizeOverride = value as int?;
					return;
				}
				case AesCtrFactoryKey: {
					// A delegate of the exact type is passed to nlgdm.mjsgy together with the
					// assembly that declares its method. Null clears the provider, and any other
					// type throws.
					Func<bool, byte[], byte[], System.Security.Cryptography.ICryptoTransform> checkAesCtrProvider = value as Func<bool, byte[], byte[], System.Security.Cryptography.ICryptoTransform>;
					if (checkAesCtrProvider != null) {
						nlgdm.mjsgy(checkAesCtrProvider.Method.DeclaringType.Assembly);
					} else if (value != null) {
						throw new ArgumentException("Value type mismatch");
					}
					AesCtrTransformProvider = checkAesCtrProvider;
					return;
				}
			}

			throw new InvalidOperationException(gp.he(27850));
		}

		public string SoftwareVersion {
			get {
				// Returns the default version when none has been set. Setting null restores the
				// default.
				return GetSoftwareVersion();
			}
			set {
				_softwareVersion = value;
			}
		}

		private string GetSoftwareVersion() {
			return _softwareVersion ?? GetDefaultSoftwareVersion();
		}

		internal string GetVersion() {
			// Prefixes the version with a fixed value. A custom SoftwareVersion is used in place
			// of the default.
			return gp.he(15311) + GetSoftwareVersion();
		}

		private static string GetDefaultSoftwareVersion() {
			// Builds the default from fixed parts around the hazdk number returned by
			// xrtnb.fcdeb().
			int minVer = xrtnb.fcdeb().hazdk;
			return gp.he(15296) + minVer.ToString() + gp.he(15318);
		}
	}
}
