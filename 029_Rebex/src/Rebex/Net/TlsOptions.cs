/*
 * Holds the settings for one TLS endpoint: protocol versions, cipher suites, signature schemes,
 * named groups, PSK modes, certificates and callbacks. Most setters refuse changes once an
 * instance is frozen, and internal code works on a frozen snapshot taken through clone(). Internal
 * readers get effective values filtered by FIPS policy and crypto support. Named groups and
 * signature schemes start as empty default placeholders. Under syncRoot they are filled or
 * re-stamped whenever CryptoPolicy reports a new version, and Interlocked.CompareExchange
 * publishes refreshed defaults to the shared static fields. The IOverridable members handle five
 * extra option names, and four of them write process-wide or static state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using Rebex.Net;
using Rebex.Net.Tls13;
using Rebex.Net.Tls13.HandshakeProtocol.Extensions;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using Rebex;
using TlsAlertDescription = global::Rebex.Networking.Internal.TlsAlertDescription;

namespace Rebex.Net
{
	/// <summary>
	/// Represents a set of protocol options.
	/// </summary>
	public class TlsOptions : IOverridable
	{
		/// <summary>
		/// Shared empty arrays that getters return in place of null, so callers never need a null
		/// check and no new array is allocated each time.
		/// </summary>
		internal static readonly CertificateChain[] emptyCertificateChains = new CertificateChain[0];
		internal static readonly DiffieHellmanParameters[] emptyDHParameters = new DiffieHellmanParameters[0];
		internal static readonly string[] emptyStrings = new string[0];
		/// <summary>
		/// Version tag given to the static default named-group and signature-scheme placeholders
		/// before any policy-based refresh has stamped a real version.
		/// </summary>
		internal const int UnknownPolicyVersion = -1;
		private const string PreferTaskBasedCoreOption = "TlsSocket12_PreferTaskBasedCore_Option";
		private const string AllowAsyncOperationResultInIOOption = "TLS13_AllowAsyncOperationResultInIO_Option";
		private const string UseSimpleDataFlowChannelOption = "TLS13_UseSimpleDataFlowChannel_Option";
		private const string ClientHelloMinSizeOption = "TLS_ClientHello_Min_Size_Option";
		/// <summary>
		/// Padding value that the constructor applies to every new instance through the clamping
		/// ClientHelloRandomPadding setter.
		/// </summary>
		private const int DefaultClientHelloRandomPadding = 2;
		internal const string SupportedVersionsOrderOption = "TLS13_SupportedVersionExtension_TlsVersion_Order";

		/// <summary>
		/// Static default that each new instance copies in its constructor. SetExtraOption can
		/// change it, and the change affects only instances created afterwards.
		/// </summary>
		private static int defaultClientHelloMinSize = 512;
		/// <summary>
		/// FIPS filter for cipher suites: ChaCha20 is always rejected, and when
		/// CryptoSupport.IsAesAllowed is false every suite is rejected, so the filtered list ends
		/// up empty.
		/// </summary>
		private static readonly Func<StandardCipherSuite, bool> isAllowedInFipsMode =
			suite => suite != StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256 && CryptoSupport.IsAesAllowed;
		/// <summary>
		/// Maps a suite enum to its numeric wire id by a plain cast; the aux id arrays are built
		/// with it, in the same order as the suite arrays.
		/// </summary>
		private static readonly Func<StandardCipherSuite, ushort> toCipherSuiteId = suite => (ushort)suite;

		/// <summary>
		/// Static defaults shared by reference with every new instance until a setter or a refresh
		/// replaces the instance's own field.
		/// </summary>
		private static StandardCipherSuite[] defaultCipherSuiteIds;
		private static ushort[] defaultCipherSuiteIdsAux;
		private static TlsCipher[] defaultCipherSuites;
		private static PskModeList defaultPskModes;
		private static NamedGroupSettings defaultNamedGroups;
		private static SignatureSchemeSettings defaultSignatureSchemes;

		/// <summary>
		/// Set only on the copy returned by clone(); once true, check_not_frozen makes the guarded
		/// setters throw.
		/// </summary>
		private bool frozen;
		private TlsOptionFlags options;
		private bool checkCertificateRevocation;
		private bool allowVulnerableSuites;
		/// <summary>
		/// Numeric ids that run parallel to cipherSuiteIds, index for index, and are recomputed
		/// whenever the suite list is replaced.
		/// </summary>
		private ReadOnlyArray<ushort> cipherSuiteIdsAux;
		private TlsCipher[] cipherSuites;
		private StandardCipherSuite[] cipherSuiteIds;
		private PskModeList pskKeyExchangeModes;
		/// <summary>
		/// Replaced under syncRoot, both by SetNamedGroupList and by the policy refresh in
		/// GetCurrentSettings.
		/// </summary>
		private NamedGroupSettings namedGroupList;
		private SignatureSchemeSettings signatureSchemes;
		private TlsCertificateFlags certFlags;
		private string commonName;
		private NegotiationHandler negotiationHandler;
		private CertificateChain[] certificates;
		private TlsSession session;
		private string sessionId;
		private DiffieHellmanParameters[] dhParameters;
		private TlsCertificateResolver certificateResolver;
		private TlsPskResolver pskResolver;
		private RSAParameters temporaryRsaKey;
		private bool reuseSession;
		private TlsProtocol[] supportedVersionsOrder;
		private TlsDiagnostics diagnostics;
		private CompatibilityMode compatibilityMode;
		private TlsCompatibilityLevel compatibilityLevel;
		private bool forceDheKeyExchange;
		private int clientHelloRandomPadding;
		private TlsExtensionSet customExtensions;
		private bool isDefaultCertificateFlags;
		private int clientHelloMinSize;
		private TlsExtensionSet clientHelloExtensions;

		private TlsProtocol tlsprotocol = TlsProtocol.Default;
		private TlsConnectionEnd connectionEnd = TlsConnectionEnd.Client;
		/// <summary>
		/// Default legacy suite mask. GetEffectiveFeatures later narrows it by vulnerability,
		/// crypto support and FIPS policy before use.
		/// </summary>
		private TlsFeatures features =
			TlsFeatures.RSA_WITH_AES_128_CBC_SHA | TlsFeatures.RSA_WITH_AES_256_CBC_SHA |
			TlsFeatures.DHE_DSS_WITH_AES_128_CBC_SHA | TlsFeatures.DHE_DSS_WITH_AES_256_CBC_SHA |
			TlsFeatures.RSA_WITH_AES_128_CBC_SHA256 | TlsFeatures.RSA_WITH_AES_256_CBC_SHA256 |
			TlsFeatures.DHE_DSS_WITH_AES_128_CBC_SHA256 | TlsFeatures.DHE_DSS_WITH_AES_256_CBC_SHA256 |
			TlsFeatures.RSA_WITH_AES_128_GCM_SHA256 | TlsFeatures.RSA_WITH_AES_256_GCM_SHA384 |
			TlsFeatures.DHE_DSS_WITH_AES_128_GCM_SHA256 | TlsFeatures.DHE_DSS_WITH_AES_256_GCM_SHA384 |
			TlsFeatures.DHE_RSA_WITH_AES_128_CBC_SHA | TlsFeatures.DHE_RSA_WITH_AES_256_CBC_SHA |
			TlsFeatures.DHE_RSA_WITH_AES_128_CBC_SHA256 | TlsFeatures.DHE_RSA_WITH_AES_256_CBC_SHA256 |
			TlsFeatures.ECDHE_RSA_WITH_AES_128_CBC_SHA | TlsFeatures.ECDHE_RSA_WITH_AES_256_CBC_SHA |
			TlsFeatures.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | TlsFeatures.ECDHE_RSA_WITH_AES_256_CBC_SHA384 |
			TlsFeatures.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | TlsFeatures.ECDHE_RSA_WITH_AES_256_GCM_SHA384 |
			TlsFeatures.DHE_RSA_WITH_AES_128_GCM_SHA256 | TlsFeatures.DHE_RSA_WITH_AES_256_GCM_SHA384 |
			TlsFeatures.ECDHE_RSA_WITH_CHACHA20_POLY1305_SHA256 | TlsFeatures.ECDHE_ECDSA_WITH_CHACHA20_POLY1305_SHA256 |
			TlsFeatures.DHE_RSA_WITH_CHACHA20_POLY1305_SHA256;
		private SignatureHashAlgorithm sighash = SignatureHashAlgorithm.SHA256;
		private TlsFeatures[] preferredSuites = new TlsFeatures[0];
		private ICertificateVerifier certificateVerifier = CertificateVerifiers.Default;
		private ICertificateRequestHandler certificateRequestHandler = CertificateRequestHandlers.Default;
		/// <summary>
		/// Lower bound on RSA key size; the setter accepts only values from 512 to 16384.
		/// </summary>
		private int minimumRsaKeySize = 1024;
		/// <summary>
		/// Guards namedGroupList and signatureSchemes, which readers may re-stamp when CryptoPolicy
		/// changes and setters may replace at the same time.
		/// </summary>
		private readonly object syncRoot = new object();
		private bool useServerNameIndication = true;
		private string[] applicationProtocols = emptyStrings;
		private bool enableSessionTickets = true;

		/// <summary>
		/// Makes a shallow, unfrozen copy. Arrays and reference-typed settings are shared with the
		/// source, and frozen is not copied. Property setters used in the initializer run on the
		/// new, unfrozen object, so their freeze checks pass. ClientHelloRandomPadding goes through
		/// its clamping setter.
		/// </summary>
		public TlsOptions Clone()
		{
			// A DefaultNegotiationHandler is copied as null, so the copy resolves the default
			// lazily through the NegotiationHandler getter and Negotiate takes its fast path.
			return new TlsOptions
			{
				tlsprotocol = tlsprotocol,
				connectionEnd = connectionEnd,
				options = options,
				checkCertificateRevocation = checkCertificateRevocation,
				allowVulnerableSuites = allowVulnerableSuites,
				features = features,
				certFlags = certFlags,
				IsDefaultCertificateFlags = IsDefaultCertificateFlags,
				commonName = commonName,
				certificateVerifier = certificateVerifier,
				negotiationHandler = negotiationHandler == null || negotiationHandler.GetType() == typeof(DefaultNegotiationHandler) ? null : negotiationHandler,
				certificates = certificates,
				certificateRequestHandler = certificateRequestHandler,
				session = session,
				sessionId = sessionId,
				dhParameters = dhParameters,
				certificateResolver = certificateResolver,
				temporaryRsaKey = temporaryRsaKey,
				pskResolver = pskResolver,
				minimumRsaKeySize = minimumRsaKeySize,
				preferredSuites = preferredSuites,
				ReuseSession = reuseSession,
				sighash = sighash,
				signatureSchemes = signatureSchemes,
				diagnostics = diagnostics,
				cipherSuites = cipherSuites,
				cipherSuiteIds = cipherSuiteIds,
				cipherSuiteIdsAux = cipherSuiteIdsAux,
				applicationProtocols = applicationProtocols,
				compatibilityMode = compatibilityMode,
				compatibilityLevel = compatibilityLevel,
				forceDheKeyExchange = forceDheKeyExchange,
				pskKeyExchangeModes = pskKeyExchangeModes,
				namedGroupList = namedGroupList,
				ClientHelloRandomPadding = ClientHelloRandomPadding,
				enableSessionTickets = enableSessionTickets,
				useServerNameIndication = useServerNameIndication,
				customExtensions = customExtensions,
				ClientHelloExtensions = ClientHelloExtensions,
				supportedVersionsOrder = supportedVersionsOrder,
				ClientHelloMinSize = ClientHelloMinSize,
			};
		}

		/// <summary>
		/// Frozen snapshot for internal use. Because arrays are shared with the source,
		/// SetCipherSuites and similar setters replace fields rather than mutate arrays, which
		/// keeps an existing snapshot stable.
		/// </summary>
		internal TlsOptions clone()
		{
			TlsOptions n = this.Clone();
			n.frozen = true;
			return n;
		}

		private void check_not_frozen()
		{
			if (frozen)
				throw new InvalidOperationException(Internal.GetString(51781));
		}

		internal bool is_frozen
		{
			get { return frozen; }
		}

		/// <summary>
		/// TLS protocol versions.
		/// </summary>
		public TlsProtocol TlsProtocol
		{
			get { return tlsprotocol; }
			set
			{
				check_not_frozen();
				tlsprotocol = value;
			}
		}

		public bool CheckCertificateRevocation
		{
			get { return checkCertificateRevocation; }
			set
			{
				check_not_frozen();
				checkCertificateRevocation = value;
			}
		}

		/// <summary>
		/// Picks one of three names. Exactly Ssl30 gives the first; no Ssl30 bit at all (for
		/// example Tls12|Tls13) gives the second; Ssl30 combined with any other version (for
		/// example Ssl30|Tls12) gives the third.
		/// </summary>
		internal string GetProtocolName()
		{
			TlsProtocol current = tlsprotocol;
			if (current == TlsProtocol.Ssl30)
				return Internal.GetString(63986);

			if ((tlsprotocol & TlsProtocol.Ssl30) == 0)
				return Internal.GetString(55376);

			return Internal.GetString(63950);
		}

		/// <summary>
		/// Keeps only the known version bits. Under FIPS, Ssl30 is also removed, so Ssl30|Tls12
		/// becomes Tls12, and a value of only Ssl30 becomes zero.
		/// </summary>
		internal TlsProtocol GetEffectiveProtocol()
		{
			if (!CryptoPolicy.IsFipsEnabled)
				return tlsprotocol & (TlsProtocol.Ssl30 | TlsProtocol.Tls10 | TlsProtocol.Tls11 | TlsProtocol.Tls12 | TlsProtocol.Tls13);

			return tlsprotocol & (TlsProtocol.Tls10 | TlsProtocol.Tls11 | TlsProtocol.Tls12 | TlsProtocol.Tls13);
		}

		internal TlsDiagnostics Diagnostics
		{
			get { return diagnostics; }
			set { diagnostics = value; }
		}

		internal TlsExtensionSet CustomExtensions
		{
			get { return customExtensions; }
			set
			{
				check_not_frozen();
				customExtensions = value;
			}
		}

		internal bool HasDiagnostics
		{
			get { return diagnostics != null; }
		}

		/// <summary>
		/// Type of profile used for TLS end-point, i.e. if TLS will be
		/// used by TLS Server or TLS Client.
		/// </summary>
		public TlsConnectionEnd ConnectionEnd
		{
			get { return connectionEnd; }
			set
			{
				check_not_frozen();
				connectionEnd = value;
			}
		}

		/// <summary>
		/// Flags consulted by ShouldUseSessionCache and GetClientHelloExtensions.
		/// </summary>
		public TlsOptionFlags Options
		{
			get { return options; }
			set { options = value; }
		}

		/// <summary>
		/// Narrows the configured legacy suites in stages. Unless vulnerable suites are allowed, a
		/// fixed bit mask is cleared. A second mask is cleared when CryptoSupport.IsSupported(16,
		/// 16) is false. Outside FIPS the result is returned at that point. Under FIPS the result
		/// is intersected with an allow-list.
		/// </summary>
		internal TlsFeatures GetEffectiveFeatures()
		{
			TlsFeatures suites = features;
			if (!allowVulnerableSuites)
				suites = (TlsFeatures)((long)suites & -723354L);

			if (!CryptoSupport.IsSupported(16, 16))
				suites &= (TlsFeatures)(-4499201580859393L);

			if (!CryptoPolicy.IsFipsEnabled)
				return suites;

			// Under FIPS, when the default symmetric algorithm id is not allowed, only the 3DES
			// suites can remain.
			if (!SymmetricAlgorithms.IsAllowed(default(SymmetricKeyAlgorithmId)))
			{
				return suites & (TlsFeatures.RSA_WITH_3DES_EDE_CBC_SHA | TlsFeatures.DH_DSS_WITH_3DES_EDE_CBC_SHA |
					TlsFeatures.DHE_DSS_WITH_3DES_EDE_CBC_SHA | TlsFeatures.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
					TlsFeatures.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | TlsFeatures.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA);
			}

			// Under FIPS, the AES and 3DES suites listed here are kept; ChaCha20 suites are not in
			// the list, so they are always dropped in this mode.
			return suites & (TlsFeatures.RSA_WITH_3DES_EDE_CBC_SHA | TlsFeatures.RSA_WITH_AES_128_CBC_SHA |
				TlsFeatures.RSA_WITH_AES_256_CBC_SHA | TlsFeatures.DH_DSS_WITH_3DES_EDE_CBC_SHA |
				TlsFeatures.DH_DSS_WITH_AES_128_CBC_SHA | TlsFeatures.DH_DSS_WITH_AES_256_CBC_SHA |
				TlsFeatures.DHE_DSS_WITH_3DES_EDE_CBC_SHA | TlsFeatures.DHE_DSS_WITH_AES_128_CBC_SHA |
				TlsFeatures.DHE_DSS_WITH_AES_256_CBC_SHA | TlsFeatures.RSA_WITH_AES_128_CBC_SHA256 |
				TlsFeatures.RSA_WITH_AES_256_CBC_SHA256 | TlsFeatures.DH_DSS_WITH_AES_128_CBC_SHA256 |
				TlsFeatures.DHE_DSS_WITH_AES_128_CBC_SHA256 | TlsFeatures.DH_DSS_WITH_AES_256_CBC_SHA256 |
				TlsFeatures.DHE_DSS_WITH_AES_256_CBC_SHA256 | TlsFeatures.RSA_WITH_AES_128_GCM_SHA256 |
				TlsFeatures.RSA_WITH_AES_256_GCM_SHA384 | TlsFeatures.DHE_DSS_WITH_AES_128_GCM_SHA256 |
				TlsFeatures.DHE_DSS_WITH_AES_256_GCM_SHA384 | TlsFeatures.DHE_RSA_WITH_3DES_EDE_CBC_SHA |
				TlsFeatures.DHE_RSA_WITH_AES_128_CBC_SHA | TlsFeatures.DHE_RSA_WITH_AES_256_CBC_SHA |
				TlsFeatures.DHE_RSA_WITH_AES_128_CBC_SHA256 | TlsFeatures.DHE_RSA_WITH_AES_256_CBC_SHA256 |
				TlsFeatures.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | TlsFeatures.ECDHE_RSA_WITH_AES_128_CBC_SHA |
				TlsFeatures.ECDHE_RSA_WITH_AES_256_CBC_SHA | TlsFeatures.ECDHE_RSA_WITH_AES_128_CBC_SHA256 |
				TlsFeatures.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | TlsFeatures.ECDH_RSA_WITH_AES_128_CBC_SHA |
				TlsFeatures.ECDH_RSA_WITH_AES_256_CBC_SHA | TlsFeatures.ECDHE_RSA_WITH_AES_128_GCM_SHA256 |
				TlsFeatures.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | TlsFeatures.DHE_RSA_WITH_AES_128_GCM_SHA256 |
				TlsFeatures.DHE_RSA_WITH_AES_256_GCM_SHA384 | TlsFeatures.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA |
				TlsFeatures.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | TlsFeatures.ECDHE_ECDSA_WITH_AES_256_CBC_SHA |
				TlsFeatures.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | TlsFeatures.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384);
		}

		public bool AllowVulnerableSuites
		{
			get { return allowVulnerableSuites; }
			set
			{
				check_not_frozen();
				allowVulnerableSuites = value;
			}
		}

		/// <summary>
		/// Supported cipher suites.
		/// </summary>
		public TlsFeatures Features
		{
			get { return features; }
			set
			{
				check_not_frozen();
				features = value;
			}
		}

		/// <summary>
		/// Any explicit assignment, even of the current value, marks the flags as no longer the
		/// constructor default.
		/// </summary>
		public TlsCertificateFlags CertificateFlags
		{
			get { return certFlags; }
			set
			{
				check_not_frozen();
				certFlags = value;
				IsDefaultCertificateFlags = false;
			}
		}

		internal bool IsDefaultCertificateFlags
		{
			get { return isDefaultCertificateFlags; }
			set { isDefaultCertificateFlags = value; }
		}

		/// <summary>
		/// Negative values are stored as 0; for example, -5 becomes 0.
		/// </summary>
		internal int ClientHelloRandomPadding
		{
			get { return clientHelloRandomPadding; }
			set
			{
				this.check_not_frozen();
				this.clientHelloRandomPadding = (value < 0) ? 0 : value;
			}
		}

		/// <summary>
		/// Sets the ordered list of ciphers to use.
		/// </summary>
		public void SetCipherSuites(params TlsCipher[] p0)
		{
			// Every entry is validated before the freeze check, so bad input raises
			// ArgumentException even on a frozen instance and no field changes on failure.
			if (p0 == null)
				throw new ArgumentNullException("ciphers");

			var n = new StandardCipherSuite[p0.Length];
			// bh is the set of suites seen so far; an entry that is already in it is rejected as a
			// duplicate, naming the offending cipher.
			var bh = SetUtils.FromList<StandardCipherSuite>((ReadOnlyArray<StandardCipherSuite>)n);
			for (var by = 0; by < p0.Length; by++)
			{
				var bq = p0[by];

				if (bq == null)
					throw new ArgumentException(ExtensionMethods.Format(Internal.GetString(63966), by), "ciphers");

				var cmp = bq.ToStandardSuite();

				// A TlsCipher that has no standard suite mapping is rejected with its value in the
				// message.
				if (cmp.IsError)
					throw new ArgumentException(ExtensionMethods.Format(Internal.GetString(63749), bq), "ciphers");

				var cs = cmp.GetValue();
				if (bh.Contains(cs))
					throw new ArgumentException(ExtensionMethods.Format(Internal.GetString(63845), bq), "ciphers");

				bh.Add(cs);
				n[by] = cs;
			}

			this.check_not_frozen();

			// Stores a copy, so later edits to the caller's array do not change these options.
			this.cipherSuites = (TlsCipher[])p0.Clone();

			this.cipherSuiteIds = n;
			// Rebuilt in the same order as cipherSuiteIds so that the two arrays stay
			// index-aligned for CipherSuiteList.
			this.cipherSuiteIdsAux = (ReadOnlyArray<ushort>)this.cipherSuiteIds
				.Select(toCipherSuiteId)
				.ToArray();
		}

		/// <summary>
		/// Gets the ordered list of ciphers to use.
		/// </summary>
		public IEnumerable<TlsCipher> GetCipherSuites()
		{
			// Returns a copy so callers cannot reorder the stored list.
			return (TlsCipher[])this.cipherSuites.Clone();
		}

		internal CipherSuiteList GetNormalizedSupportedCipherSuites()
		{
			// An empty suite list fails the handshake with a fatal HandshakeFailure before any
			// FIPS check.
			var n = this.cipherSuiteIds.Length;
			if (n == 0)
				throw new TlsException(TlsAlertLevel.Fatal, TlsAlertDescription.HandshakeFailure, Internal.GetString(50710), null);

			if (!CryptoPolicy.IsFipsEnabled)
				return new CipherSuiteList((ReadOnlyArray<StandardCipherSuite>)this.cipherSuiteIds, this.cipherSuiteIdsAux);

			// Under FIPS, when no ChaCha20 suite is present and AES is allowed, the filter would
			// remove nothing, so the stored arrays are returned without copying.
			if (Array.IndexOf(this.cipherSuiteIds, StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256) < 0 && CryptoSupport.IsAesAllowed)
				return new CipherSuiteList((ReadOnlyArray<StandardCipherSuite>)this.cipherSuiteIds, this.cipherSuiteIdsAux);

			// Otherwise the list is filtered. For example, [Aes128Gcm, ChaCha20] with AES allowed
			// becomes [Aes128Gcm] and gets freshly computed ids; if AES is not allowed the result
			// is empty and the next check throws.
			var allowed = this.cipherSuiteIds.Where(isAllowedInFipsMode).ToArray();
			if (allowed.Length == 0)
				throw new TlsException(TlsAlertLevel.Fatal, TlsAlertDescription.HandshakeFailure, Internal.GetString(50710), null);

			var cipherIds = allowed.Select(toCipherSuiteId).ToArray();
			return new CipherSuiteList((ReadOnlyArray<StandardCipherSuite>)allowed, (ReadOnlyArray<ushort>)cipherIds);
		}

		/// <summary>
		/// Gets the set of registered PSK key exchange modes.
		/// </summary>
		public IEnumerable<TlsPskMode> GetPskKeyExchangeModes()
		{
			// Returns a copy of the public-facing mode objects, not the wire-level ids.
			return this.pskKeyExchangeModes.Items.Copy();
		}

		/// <summary>
		/// Sets the ordered list of PSK key exchange modes.
		/// </summary>
		public void SetPskKeyExchangeModes(params TlsPskMode[] p0)
		{
			if (p0 == null)
				throw new ArgumentNullException("keyExchangeModes");

			var items = new PskKeyExchangeMode[p0.Length];
			for (int i = 0; i < p0.Length; i++)
			{
				var mode = p0[i];
				if (mode == null)
					throw new ArgumentException(ExtensionMethods.Format(Internal.GetString(63831), i), "keyExchangeModes");

				var modeId = mode.ToPskKeyExchangeMode();
				// Duplicates are detected by comparing the converted id against the entries
				// already filled, items[0..i).
				if (items.Slice(0, i).Contains(modeId))
					throw new ArgumentException(ExtensionMethods.Format(Internal.GetString(65170), mode), "keyExchangeModes");

				items[i] = modeId;
			}

			this.check_not_frozen();

			// Keeps both the wire-level ids and the caller's objects, index-aligned, in one
			// PskModeList.
			this.pskKeyExchangeModes = new PskModeList((ReadOnlyArray<PskKeyExchangeMode>)items, (ReadOnlyArray<TlsPskMode>)p0);
		}

		/// <summary>
		/// Gets the set of supported groups of named key exchange types.
		/// </summary>
		public IEnumerable<TlsNamedGroup> GetNamedGroupList()
		{
			// Reading goes through GetCurrentSettings, so a default placeholder is filled in or
			// re-stamped first if CryptoPolicy has changed.
			return this.CurrentNamedGroups().Groups.Copy();
		}

		/// <summary>
		/// Sets the set of supported groups of named key exchange types.
		/// </summary>
		public void SetNamedGroupList(params TlsNamedGroup[] p0)
		{
			if (p0 == null)
				throw new ArgumentNullException("namedGroups");

			var by = new NamedGroupId[p0.Length];
			for (var n = 0; n < p0.Length; n++)
			{
				var item = p0[n];

				if (item == null)
					throw new ArgumentException(ExtensionMethods.Format(Internal.GetString(65245), n), "namedGroups");

				var cs = item.ToNamedGroupId();

				if (by.Contains(cs))
					throw new ArgumentException(ExtensionMethods.Format(Internal.GetString(65024), item.Name), "namedGroups");

				by[n] = cs;
			}

			this.check_not_frozen();

			lock (this.syncRoot)
			{
				// The new list is marked non-default but keeps the previous policy Version, so a
				// later refresh only re-stamps it and does not replace it with defaults.
				this.namedGroupList = new NamedGroupSettings((ReadOnlyArray<TlsNamedGroup>)p0, (ReadOnlyArray<NamedGroupId>)by, false, this.namedGroupList.Version);
			}
		}

		/// <summary>
		/// Gets the set of supported signature schemes.
		/// </summary>
		public IEnumerable<TlsSignatureScheme> GetSignatureSchemes()
		{
			return this.CurrentSignatureSchemes().Schemes.Copy();
		}

		/// <summary>
		/// Sets the set of supported signature schemes.
		/// </summary>
		public void SetSignatureSchemes(params TlsSignatureScheme[] p0)
		{
			if (p0 == null)
				throw new ArgumentNullException("schemes");

			// Each scheme is checked for null and then against the slice of earlier entries, so
			// the first repeat is reported.
			for (var n = 0; n < p0.Length; n++)
			{
				var as1 = p0[n];

				if (as1 == null)
					throw new ArgumentException(ExtensionMethods.Format(Internal.GetString(65142), n), "schemes");

				if (n > 0)
				{
					var previous = p0.Slice(0, n);
					if (previous.Contains(as1))
						throw new ArgumentException(ExtensionMethods.Format(Internal.GetString(65462), as1), "schemes");
				}
			}

			this.check_not_frozen();

			lock (this.syncRoot)
			{
				// Built as non-default with the old Version, so later policy refreshes keep the
				// caller's schemes and only update the version.
				this.signatureSchemes = new SignatureSchemeSettings((ReadOnlyArray<TlsSignatureScheme>)p0, false, this.signatureSchemes.Version);
			}
		}

		internal NamedGroupSettings GetNamedGroupSettings()
		{
			return this.CurrentNamedGroups();
		}

		/// <summary>
		/// Replaces the whole settings object under the same lock that GetCurrentSettings uses, so
		/// readers see either the old or the new object, never a mix.
		/// </summary>
		internal void SetNamedGroupSettings(NamedGroupSettings p0)
		{
			lock (this.syncRoot)
			{
				this.namedGroupList = p0;
			}
		}

		internal ValueList<PskKeyExchangeMode> GetPskKeyExchangeModeList()
		{
			// When DHE is forced, the configured modes are ignored and only psk_dhe_ke is offered.
			if (!this.forceDheKeyExchange)
				return (ValueList<PskKeyExchangeMode>)this.pskKeyExchangeModes.Modes;

			return (ValueList<PskKeyExchangeMode>)PskKeyExchangeMode.psk_dhe_ke;
		}

		internal SignatureSchemeSettings GetSignatureSchemeSettings()
		{
			return this.CurrentSignatureSchemes();
		}

		internal SignatureHashAlgorithm signatureHashAlgorithm
		{
			get { return sighash; }
			set
			{
				check_not_frozen();
				sighash = value;
			}
		}

		/// <summary>
		/// Returns a copy of the stored array.
		/// </summary>
		public ICollection<TlsFeatures> GetPreferredSuites()
		{
			return (TlsFeatures[])preferredSuites.Clone();
		}

		public void SetPreferredSuites(params TlsFeatures[] p0)
		{
			if (p0 == null)
				throw new ArgumentNullException(Internal.GetString(65424));

			preferredSuites = p0;
		}

		public string CommonName
		{
			get { return commonName; }
			set
			{
				check_not_frozen();
				commonName = value;
			}
		}

		public ICertificateVerifier CertificateVerifier
		{
			get { return certificateVerifier; }
			set
			{
				check_not_frozen();
				if (value == null)
					value = CertificateVerifiers.Standard;
				certificateVerifier = value;
			}
		}

		internal NegotiationHandler NegotiationHandler
		{
			// Lazily caches the default handler on first read. That write does not go through the
			// freeze check, so it also happens on frozen snapshots.
			get
			{
				var handler = negotiationHandler;
				if (handler == null)
					negotiationHandler = handler = DefaultNegotiationHandler.Instance;
				return handler;
			}
			set
			{
				check_not_frozen();
				negotiationHandler = value;
			}
		}

		internal int ClientHelloMinSize
		{
			get { return this.clientHelloMinSize; }
			set { this.clientHelloMinSize = value; }
		}

		public bool UseServerNameIndication
		{
			get { return useServerNameIndication; }
			set
			{
				check_not_frozen();
				useServerNameIndication = value;
			}
		}

		public CertificateChain Certificate
		{
			// Returns only the first chain; when several chains are stored through Certificates,
			// the others are not visible here.
			get
			{
				var chains = certificates;
				if (chains == null || chains.Length == 0)
					return null;
				return chains[0];
			}
			set
			{
				check_not_frozen();
				// Null clears all chains to the shared empty array; any other value replaces
				// whatever chains were set with a single-element array.
				if (value is null)
				{
					certificates = emptyCertificateChains;
					return;
				}
				certificates = new CertificateChain[] { value };
			}
		}

		internal CertificateChain[] Certificates
		{
			// A null field is replaced with the shared empty array on first read, so callers
			// always get an array.
			get
			{
				var chains = certificates;
				if (chains == null)
					certificates = chains = emptyCertificateChains;
				return chains;
			}
			set
			{
				check_not_frozen();
				certificates = value;
			}
		}

		public ICertificateRequestHandler CertificateRequestHandler
		{
			get { return certificateRequestHandler; }
			set
			{
				check_not_frozen();
				// Null is mapped back to CertificateRequestHandlers.Default, the same object the
				// field starts with.
				if (value == null)
					value = CertificateRequestHandlers.Default;
				certificateRequestHandler = value;
			}
		}

		/// <summary>
		/// Marked obsolete with error set, so code that uses it no longer compiles; the Session
		/// getter still reads the stored value.
		/// </summary>
		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("SessionID property has been deprecated and will be removed. Use the Session property instead.", true)]
		public string SessionID
		{
			get { return sessionId; }
			set
			{
				check_not_frozen();
				sessionId = value;
			}
		}

		public TlsSession Session
		{
			get
			{
				// An explicit Session takes priority; otherwise a stored sessionId is turned into
				// a new TlsSession on every read.
				if (session != null)
					return session;
				if (sessionId != null)
					return TlsSession.FromSessionId(sessionId);
				return null;
			}
			set
			{
				check_not_frozen();
				session = value;
			}
		}

		public DiffieHellmanParameters[] DHParameters
		{
			get { return dhParameters; }
			set
			{
				check_not_frozen();
				dhParameters = value;
			}
		}

		internal DiffieHellmanParameters[] GetDHParameters()
		{
			// Returns the shared empty array when nothing has been set.
			return dhParameters ?? emptyDHParameters;
		}

		public TlsCertificateResolver CertificateResolver
		{
			get { return certificateResolver; }
			set
			{
				check_not_frozen();
				certificateResolver = value;
			}
		}

		public TlsPskResolver PskResolver
		{
			get { return pskResolver; }
			set
			{
				check_not_frozen();
				pskResolver = value;
			}
		}

		public int MinimumRsaKeySize
		{
			get { return minimumRsaKeySize; }
			set
			{
				// The inclusive range is 512 to 16384; for example, 511 or 16385 throws an
				// out-of-range error and leaves the current value in place.
				if (value < 512 || value > 16384)
					throw Errors.OutOfRange(Internal.GetString(27632), value, Internal.GetString(15027));
				minimumRsaKeySize = value;
			}
		}

		public RSAParameters TemporaryRsaKey
		{
			get { return temporaryRsaKey; }
			set
			{
				check_not_frozen();
				temporaryRsaKey = value;
			}
		}

		public void SetApplicationProtocols(params string[] p0)
		{
			check_not_frozen();
			// Null clears the list. Other input is copied, so the caller's array stays independent
			// of these options.
			applicationProtocols = p0 == null ? emptyStrings : (string[])p0.Clone();
		}

		public string[] GetApplicationProtocols()
		{
			// Returns the shared empty array when there are no entries, and otherwise a fresh
			// copy.
			return applicationProtocols.Length == 0 ? emptyStrings : (string[])applicationProtocols.Clone();
		}

		internal bool ReuseSession
		{
			get { return reuseSession; }
			set { reuseSession = value; }
		}

		internal bool ForceDheKeyExchange
		{
			get { return forceDheKeyExchange; }
			set { forceDheKeyExchange = value; }
		}

		internal TlsProtocol[] SupportedVersionsOrder
		{
			get { return supportedVersionsOrder; }
			// Stores a copy of the given order, or null to clear it.
			set { supportedVersionsOrder = value == null ? null : value.ToArray(); }
		}

		internal bool EnableSessionTickets
		{
			get { return enableSessionTickets; }
			set
			{
				check_not_frozen();
				enableSessionTickets = value;
			}
		}

		internal bool ShouldUseSessionCache()
		{
			// The DisableSessionCache flag wins; otherwise the result depends on whether a session
			// cache is available.
			if ((options & TlsOptionFlags.DisableSessionCache) != 0)
				return false;

			return TlsSessionCache.IsAvailable();
		}

		/// <summary>
		/// The algorithm must parse, all of its required certificate flags must be enabled in
		/// CertificateFlags, and the key and hash must then pass SignatureAlgorithms.IsAllowed. For
		/// example, parsed flags of Ecdsa against CertificateFlags of Rsa|Dsa fail the subset test
		/// and return false.
		/// </summary>
		internal bool IsSignatureAlgorithmAllowed(SignatureAlgorithmInfo p0, PublicKeyInfo p1)
		{
			TlsCertificateFlags flags;
			string hashName;
			string paddingName;
			int keySize;
			if (!SignatureAlgorithms.TryParse(p0, out flags, out hashName, out paddingName, out keySize))
				return false;

			if ((flags & CertificateFlags) != flags)
				return false;

			return SignatureAlgorithms.IsAllowed(p1, flags, hashName);
		}

		public TlsOptions()
		{
			// Starts from the shared static defaults by reference. The named-group and
			// signature-scheme entries are still empty placeholders until the first policy check
			// refreshes them.
			this.cipherSuiteIds = defaultCipherSuiteIds;
			this.cipherSuiteIdsAux = (ReadOnlyArray<ushort>)defaultCipherSuiteIdsAux;
			this.cipherSuites = defaultCipherSuites;
			this.signatureSchemes = defaultSignatureSchemes;
			this.certFlags = TlsCertificateFlags.Rsa | TlsCertificateFlags.Dsa | TlsCertificateFlags.Ecdsa | TlsCertificateFlags.EdDsa;
			this.IsDefaultCertificateFlags = true;
			// Copies the static default at construction time, so a later SetExtraOption change
			// does not reach this instance.
			this.ClientHelloMinSize = defaultClientHelloMinSize;
			this.pskKeyExchangeModes = defaultPskModes;
			this.namedGroupList = defaultNamedGroups;
			this.ClientHelloRandomPadding = DefaultClientHelloRandomPadding;
		}

		/// <summary>
		/// Static field initializers such as toCipherSuiteId run before this body, which is why
		/// InitializeDefaultCipherSuites can use them.
		/// </summary>
		static TlsOptions()
		{
			InitializeDefaultCipherSuites();
			InitializeDefaultPskModes();
			int version = UnknownPolicyVersion;
			// Empty placeholders flagged as default and tagged UnknownPolicyVersion;
			// RefreshNamedGroups and RefreshSignatureSchemes fill them in when a policy check
			// reports a change.
			defaultNamedGroups = new NamedGroupSettings(ReadOnlyArray<TlsNamedGroup>.Empty, ReadOnlyArray<NamedGroupId>.Empty, true, version);
			defaultSignatureSchemes = new SignatureSchemeSettings(ReadOnlyArray<TlsSignatureScheme>.Empty, true, version);
		}

		/// <summary>
		/// Each recognized name casts optionValue to its expected type, so a value of the wrong
		/// type throws InvalidCastException. Any unrecognized name throws
		/// InvalidOperationException. Only the supported-versions order is stored on this instance,
		/// and it is stored without a freeze check.
		/// </summary>
		void IOverridable.SetExtraOption(string optionName, object optionValue)
		{
			if (optionName == Internal.GetString(65519))
			{
				TlsGlobalSettings.PreferTaskBasedCore = (bool)optionValue;
				return;
			}

			if (optionName == Internal.GetString(65478))
			{
				SupportedVersionsOrder = (TlsProtocol[])optionValue;
				return;
			}

			if (optionName == Internal.GetString(65335))
			{
				TlsGlobalSettings.AllowAsyncOperationResultInIO = (bool)optionValue;
				return;
			}

			if (optionName == Internal.GetString(65386))
			{
				TlsGlobalSettings.UseSimpleDataFlowChannel = (bool)optionValue;
				return;
			}

			if (optionName == Internal.GetString(65344))
			{
				// Values below -1 are raised to -1; for example, -10 is stored as -1.
				defaultClientHelloMinSize = Math.Max(-1, (int)optionValue);
				return;
			}

			throw new InvalidOperationException(Internal.GetString(27850));
		}

		object IOverridable.GetExtraOption(string p0)
		{
			if (p0 == Internal.GetString(65519))
				return TlsGlobalSettings.PreferTaskBasedCore;

			if (p0 == Internal.GetString(65478))
				return SupportedVersionsOrder == null ? null : SupportedVersionsOrder.ToArray();

			if (p0 == Internal.GetString(65335))
				return TlsGlobalSettings.AllowAsyncOperationResultInIO;

			if (p0 == Internal.GetString(65386))
				return TlsGlobalSettings.UseSimpleDataFlowChannel;

			if (p0 == Internal.GetString(65344))
				return defaultClientHelloMinSize;

			throw new InvalidOperationException(Internal.GetString(27850));
		}

		/// <summary>
		/// Runs only for the server side. Null chains and chains without a leaf are skipped, and
		/// the first leaf found without a private key fails the handshake with a fatal alert.
		/// </summary>
		internal void ValidateCertificates()
		{
			if (this.ConnectionEnd != TlsConnectionEnd.Server)
				return;

			if (this.certificates == null)
				return;

			var chains = this.certificates;
			for (int i = 0; i < chains.Length; i++)
			{
				var chain = chains[i];
				if (chain is null || chain.LeafCertificate is null)
					continue;

				if (!chain.LeafCertificate.HasPrivateKey())
					throw new TlsException(TlsAlertLevel.Fatal, TlsAlertDescription.HandshakeFailure, Internal.GetString(64672), null);
			}
		}

		/// <summary>
		/// Same server-only gate, but applies the strict chain checks to the given list and turns
		/// every failure into a fatal HandshakeFailure TlsException.
		/// </summary>
		internal void ValidateCertificates(ReadOnlyArray<CertificateChain> p0)
		{
			if (this.ConnectionEnd != TlsConnectionEnd.Server)
				return;

			ValidateCertificateChains(p0, message => new TlsException(TlsAlertLevel.Fatal, TlsAlertDescription.HandshakeFailure, message, null));
		}

		/// <summary>
		/// The caller chooses the exception type through p1. The list must be non-empty, and every
		/// chain must be non-null, contain no null certificate and have a leaf with a private key.
		/// The null checks run before LeafCertificate is accessed.
		/// </summary>
		internal static void ValidateCertificateChains(ReadOnlyArray<CertificateChain> p0, Func<string, Exception> p1)
		{
			if (p0.IsEmpty)
				throw p1(Internal.GetString(64740));

			for (var n = 0; n < p0.Length; n++)
			{
				var one = p0[n];
				if (one is null)
					throw p1(ExtensionMethods.Format(Internal.GetString(64706), n));

				if (one.Any(certificate => certificate is null))
					throw p1(ExtensionMethods.Format(Internal.GetString(64571), n));

				if (!one.LeafCertificate.HasPrivateKey())
					throw p1(ExtensionMethods.Format(Internal.GetString(64623), n));
			}
		}

		internal void Negotiate(NegotiationContext p0)
		{
			if (p0 == null)
				throw new ArgumentNullException(Internal.GetString(64942));

			// With no custom handler, the proposal is accepted as it stands, without going through
			// the lazy getter.
			if (negotiationHandler == null || ReferenceEquals(negotiationHandler, DefaultNegotiationHandler.Instance))
			{
				p0.Selected = p0.Proposed;
				return;
			}

			NegotiationHandler.Negotiate(p0);
		}

		public TlsCompatibilityLevel CompatibilityLevel
		{
			get { return compatibilityLevel; }
			set
			{
				// Each level maps to one internal mode. Any other value throws before either field
				// is written, so the mode and the level never disagree.
				switch (value)
				{
					case TlsCompatibilityLevel.Strict:
						compatibilityMode = CompatibilityMode.Strict;
						break;
					case TlsCompatibilityLevel.Standard:
						compatibilityMode = CompatibilityMode.Standard;
						break;
					case TlsCompatibilityLevel.Relaxed:
						compatibilityMode = CompatibilityMode.Relaxed;
						break;
					default:
						throw Errors.OutOfRange(Internal.GetString(27632), value, Internal.GetString(14954));
				}
				compatibilityLevel = value;
			}
		}

		internal CompatibilityMode CompatibilityMode
		{
			get { return compatibilityMode; }
		}

		internal TlsExtensionSet ClientHelloExtensions
		{
			get { return clientHelloExtensions; }
			set { clientHelloExtensions = value; }
		}

		internal TlsExtensionSet GetClientHelloExtensions()
		{
			// DisableExtensions makes this return null. Otherwise an explicitly set extension set
			// is used, or the library default when none is set.
			if ((options & TlsOptionFlags.DisableExtensions) != 0)
				return null;

			return ClientHelloExtensions ?? TlsExtensionSets.Default;
		}

		private static void InitializeDefaultCipherSuites()
		{
			// The default preference order is Aes128GcmSha256, Aes256GcmSha384, then
			// ChaCha20Poly1305Sha256.
			defaultCipherSuiteIds = new StandardCipherSuite[]
			{
				TlsCipher.Aes128GcmSha256.ToStandardSuite().GetValue(),
				TlsCipher.Aes256GcmSha384.ToStandardSuite().GetValue(),
				TlsCipher.ChaCha20Poly1305Sha256.ToStandardSuite().GetValue(),
			};
			defaultCipherSuiteIdsAux = defaultCipherSuiteIds.Select(toCipherSuiteId).ToArray();
			// TlsCipher objects are rebuilt from each suite's name so that they stay index-aligned
			// with the ids.
			defaultCipherSuites = defaultCipherSuiteIds.Select(suite => new TlsCipher(suite.ToString())).ToArray();
		}

		/// <summary>
		/// p0 is the stale settings object being replaced and p1 is the new policy version. The
		/// result is published to the static default only if that field still holds p0, so a
		/// refresh already published by another instance is not overwritten.
		/// </summary>
		private static NamedGroupSettings CreateDefaultNamedGroups(NamedGroupSettings p0, int p1)
		{
			NamedGroupSettings contenido;
			if (!TlsNamedGroup.IsAvailable())
			{
				contenido = new NamedGroupSettings(ReadOnlyArray<TlsNamedGroup>.Empty, ReadOnlyArray<NamedGroupId>.Empty, true, p1);
			}
			else
			{
				// Each branch adds at most three groups, so three slots are enough; Array.Resize
				// trims the array to the number actually added.
				var groups = new TlsNamedGroup[3];
				int count = 0;
				// When X25519 sends a key share, the list is X25519 followed by the NIST curves
				// that also do. For example, if Secp384r1 does not send one, the result is
				// [X25519, Secp256r1]. Secp384r1 and Secp521r1 enter as new instances built from
				// their names with false as the second argument.
				if (TlsNamedGroup.X25519.SendKeyShare)
				{
					groups[count++] = TlsNamedGroup.X25519;
					if (TlsNamedGroup.Secp256r1.SendKeyShare)
						groups[count++] = TlsNamedGroup.Secp256r1;
					if (TlsNamedGroup.Secp384r1.SendKeyShare)
						groups[count++] = new TlsNamedGroup(TlsNamedGroup.Secp384r1.Name, false);
				}
				else
				{
					if (TlsNamedGroup.Secp256r1.SendKeyShare)
						groups[count++] = TlsNamedGroup.Secp256r1;
					if (TlsNamedGroup.Secp384r1.SendKeyShare)
						groups[count++] = new TlsNamedGroup(TlsNamedGroup.Secp384r1.Name, false);
					if (TlsNamedGroup.Secp521r1.SendKeyShare)
						groups[count++] = new TlsNamedGroup(TlsNamedGroup.Secp521r1.Name, false);
				}

				Array.Resize(ref groups, count);
				var ids = groups.Select(group => group.ToNamedGroupId()).ToArray();
				contenido = new NamedGroupSettings((ReadOnlyArray<TlsNamedGroup>)groups, (ReadOnlyArray<NamedGroupId>)ids, true, p1);
			}

			Interlocked.CompareExchange(ref defaultNamedGroups, contenido, p0);
			return contenido;
		}

		private static void InitializeDefaultPskModes()
		{
			defaultPskModes = new PskModeList(
				(ReadOnlyArray<PskKeyExchangeMode>)new PskKeyExchangeMode[] { PskKeyExchangeMode.psk_dhe_ke },
				(ReadOnlyArray<TlsPskMode>)new TlsPskMode[] { TlsPskMode.PskDheKe });
		}

		/// <summary>
		/// Fixed default order, ECDSA first, then EdDSA, RSA-PSS and finally RSA PKCS#1. It is
		/// published the same way as the named-group default, only if the static field still holds
		/// p0.
		/// </summary>
		private static SignatureSchemeSettings CreateDefaultSignatureSchemes(SignatureSchemeSettings p0, int p1)
		{
			var contenido = new SignatureSchemeSettings((ReadOnlyArray<TlsSignatureScheme>)new TlsSignatureScheme[]
			{
				TlsSignatureScheme.EcdsaSecp256r1Sha256,
				TlsSignatureScheme.EcdsaSecp384r1Sha384,
				TlsSignatureScheme.EcdsaSecp521r1Sha512,
				TlsSignatureScheme.Ed25519,
				TlsSignatureScheme.Ed448,
				TlsSignatureScheme.RsaPssPssSha256,
				TlsSignatureScheme.RsaPssPssSha384,
				TlsSignatureScheme.RsaPssPssSha512,
				TlsSignatureScheme.RsaPssRsaeSha256,
				TlsSignatureScheme.RsaPssRsaeSha384,
				TlsSignatureScheme.RsaPssRsaeSha512,
				TlsSignatureScheme.RsaPkcs1Sha256,
				TlsSignatureScheme.RsaPkcs1Sha384,
				TlsSignatureScheme.RsaPkcs1Sha512,
				TlsSignatureScheme.RsaPkcs1Sha1,
			}, true, p1);

			Interlocked.CompareExchange(ref defaultSignatureSchemes, contenido, p0);
			return contenido;
		}

		private NamedGroupSettings CurrentNamedGroups()
		{
			return GetCurrentSettings().NamedGroups;
		}

		/// <summary>
		/// Checks and refreshes named groups first and signature schemes second, all under
		/// syncRoot. CryptoPolicy.HasChanged updates the local version in place, and the refresh
		/// stamps that version on the new settings.
		/// </summary>
		private CurrentSettings GetCurrentSettings()
		{
			lock (this.syncRoot)
			{
				var groups = this.namedGroupList;
				int groupsVersion = groups.Version;
				if (CryptoPolicy.HasChanged(ref groupsVersion))
					groups = RefreshNamedGroups(groupsVersion);

				var schemes = this.signatureSchemes;
				int schemesVersion = schemes.Version;
				if (CryptoPolicy.HasChanged(ref schemesVersion))
					schemes = RefreshSignatureSchemes(schemesVersion);

				return new CurrentSettings(groups, schemes);
			}
		}

		private SignatureSchemeSettings RefreshSignatureSchemes(int p0)
		{
			var current = this.signatureSchemes;
			// The scheme definitions are loaded before the default list that refers to them is
			// built.
			TlsSignatureScheme.EnsureLoaded();

			SignatureSchemeSettings updated;
			// Only an empty default placeholder is replaced by the full default list; user-set or
			// already filled lists keep their schemes and only get the new version.
			if (current.Schemes.IsEmpty && current.IsDefault)
				updated = CreateDefaultSignatureSchemes(current, p0);
			else
				updated = current.WithVersion(p0);

			if (updated.IsDefault)
				Interlocked.CompareExchange(ref defaultSignatureSchemes, this.signatureSchemes, current);

			this.signatureSchemes = updated;
			return updated;
		}

		private NamedGroupSettings RefreshNamedGroups(int p0)
		{
			var current = this.namedGroupList;
			TlsNamedGroup.EnsureLoaded();

			NamedGroupSettings updated;
			// Same rule as for signature schemes: an empty default placeholder is filled from the
			// available groups, and any other list only gets the new version.
			if (current.IsDefault && current.Groups.IsEmpty)
				updated = this.namedGroupList = CreateDefaultNamedGroups(current, p0);
			else
				updated = this.namedGroupList.WithVersion(p0);

			// A refreshed default is offered back to the shared static field, again only if that
			// field still holds the object this refresh started from.
			if (updated.IsDefault)
				Interlocked.CompareExchange(ref defaultNamedGroups, updated, current);

			this.namedGroupList = updated;
			return updated;
		}

		private SignatureSchemeSettings CurrentSignatureSchemes()
		{
			return GetCurrentSettings().SignatureSchemes;
		}

		/// <summary>
		/// A pair of named-group and signature-scheme settings read under one lock, so the two are
		/// consistent with each other.
		/// </summary>
		internal struct CurrentSettings
		{
			public SignatureSchemeSettings SignatureSchemes;
			public NamedGroupSettings NamedGroups;

			public CurrentSettings(NamedGroupSettings namedGroups, SignatureSchemeSettings signatureSchemes)
			{
				SignatureSchemes = signatureSchemes;
				NamedGroups = namedGroups;
			}
		}

		/// <summary>
		/// Suites and their numeric ids, index-aligned.
		/// </summary>
		internal struct CipherSuiteList
		{
			public ReadOnlyArray<StandardCipherSuite> Suites;
			public ReadOnlyArray<ushort> Ids;

			public CipherSuiteList(ReadOnlyArray<StandardCipherSuite> suites, ReadOnlyArray<ushort> ids)
			{
				Suites = suites;
				Ids = ids;
			}
		}

		/// <summary>
		/// Wire-level PSK mode ids and the matching public objects, index-aligned.
		/// </summary>
		internal struct PskModeList
		{
			public ReadOnlyArray<PskKeyExchangeMode> Modes;
			public ReadOnlyArray<TlsPskMode> Items;

			public PskModeList(ReadOnlyArray<PskKeyExchangeMode> modes, ReadOnlyArray<TlsPskMode> items)
			{
				Modes = modes;
				Items = items;
			}
		}

		/// <summary>
		/// Derives the TLS 1.3 id list and a legacy lookup table from the scheme list at
		/// construction, so both stay in sync with Schemes.
		/// </summary>
		internal class SignatureSchemeSettings
		{
			[Immutable]
			public ReadOnlyArray<TlsSignatureScheme> Schemes;
			[Immutable]
			public ReadOnlyArray<SignatureSchemeId> Tls13Schemes;
			[Immutable]
			public Dictionary<HashSignaturePair, TlsSignatureScheme> LegacySchemes;

			public SignatureSchemeSettings(ReadOnlyArray<TlsSignatureScheme> schemes, bool isDefault, int version)
			{
				Schemes = schemes;
				Tls13Schemes = (ReadOnlyArray<SignatureSchemeId>)Schemes
					.Where(scheme => scheme.HasTls13Id)
					.Select(scheme => scheme.Tls13Id.GetValue())
					.ToArray();
				// Keyed by legacy id; ToDictionary throws ArgumentException if two schemes share
				// the same legacy id.
				LegacySchemes = schemes
					.Where(scheme => scheme.LegacyId.HasValue)
					.ToDictionary(scheme => scheme.LegacyId.GetValue());
				IsDefault = isDefault;
				Version = version;
			}

			public bool IsDefault { get; set; }

			public int Version { get; private set; }

			/// <summary>
			/// Returns a new object with the same schemes and default flag, recomputing the derived
			/// lists.
			/// </summary>
			public SignatureSchemeSettings WithVersion(int version)
			{
				return new SignatureSchemeSettings(Schemes, IsDefault, version);
			}
		}

		/// <summary>
		/// Keeps the full group list plus derived subsets for the groups that send key shares:
		/// their objects, their ids and their key-exchange algorithms.
		/// </summary>
		internal class NamedGroupSettings
		{
			[Immutable]
			private ReadOnlyArray<NamedGroupId> allIds;
			[Immutable]
			private ReadOnlyArray<TlsNamedGroup> groups;
			[Immutable]
			private ReadOnlyArray<NamedGroupId> keyShareIds;
			[Immutable]
			private ReadOnlyArray<TlsNamedGroup> keyShareGroups;
			[Immutable]
			private ReadOnlyArray<KeyExchangeAlgorithm> keyExchanges;

			public NamedGroupSettings(ReadOnlyArray<TlsNamedGroup> groups, ReadOnlyArray<NamedGroupId> ids, bool isDefault, int version)
			{
				allIds = ids;
				this.groups = groups;
				// The key-share subsets are derived from the group objects, not from the ids
				// argument, so they follow each group's SendKeyShare.
				keyShareGroups = (ReadOnlyArray<TlsNamedGroup>)groups.Where(group => group.SendKeyShare).ToArray();
				keyShareIds = (ReadOnlyArray<NamedGroupId>)keyShareGroups.Select(group => group.ToNamedGroupId()).ToArray();
				keyExchanges = (ReadOnlyArray<KeyExchangeAlgorithm>)keyShareIds.Select(id => id.KeyExchange).ToArray();
				IsDefault = isDefault;
				Version = version;
			}

			public bool IsDefault { get; private set; }

			public ReadOnlyArray<NamedGroupId> KeyShareIds
			{
				get { return keyShareIds; }
			}

			public ReadOnlyArray<NamedGroupId> AllIds
			{
				get { return allIds; }
				// Replacing AllIds does not recompute the key-share subsets, which come only from
				// groups.
				set { allIds = value; }
			}

			public ReadOnlyArray<TlsNamedGroup> Groups
			{
				get { return groups; }
			}

			public ReadOnlyArray<TlsNamedGroup> KeyShareGroups
			{
				get { return keyShareGroups; }
			}

			public ReadOnlyArray<KeyExchangeAlgorithm> KeyExchanges
			{
				get { return keyExchanges; }
			}

			public int Version { get; private set; }

			/// <summary>
			/// Returns a new object with the same groups, ids and default flag under a new version;
			/// the key-share subsets are recomputed from groups.
			/// </summary>
			public NamedGroupSettings WithVersion(int version)
			{
				return new NamedGroupSettings(groups, allIds, IsDefault, version);
			}
		}
	}
}
