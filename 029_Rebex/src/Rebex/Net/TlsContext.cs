/*
 * Holds the settings for one TLS client or server connection and turns them into the effective
 * values the handshake uses, adjusting them for the current crypto policy and platform algorithm
 * support. Callers set properties and lists on a mutable instance. Internal code takes a copy from
 * CloneAndFreeze, and after that any setter that calls VerifyNotFrozen throws. Named groups and
 * signature schemes are kept as settings objects stamped with an availability version. GetSettings
 * compares that version with CryptoPolicy under syncRoot and rebuilds the settings when
 * availability has changed. Process-wide defaults live in static fields that every new instance
 * starts from.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Security.Cryptography;
using System.Threading;
using Rebex.Net.Tls13;
using AlertDescription = global::Rebex.Net.Tls13.AlertProtocol.AlertDescription;
using AlertLevel = global::Rebex.Net.Tls13.AlertProtocol.AlertLevel;

namespace Rebex.Net
{
	/// <summary>
	/// Provides properties for controlling TLS.
	/// </summary>
	public class TlsContext : ITlsOptionHost
	{
		/// <summary>
		/// Shared empty arrays used in place of null. The Certificate setter, the Certificates
		/// getter, GetTrustedAuthoritiesOrEmpty and the application-protocol methods return or
		/// store these instead of allocating new arrays.
		/// </summary>
		internal static readonly ServerCertificateChain[] s_emptyCertificateChains = new ServerCertificateChain[0];
		internal static readonly CertificateAuthority[] s_emptyAuthorities = new CertificateAuthority[0];
		internal static readonly string[] s_emptyProtocols = new string[0];

		/// <summary>
		/// Version stamp for the initial default settings built in the static constructor. It marks
		/// them as not yet checked against CryptoPolicy, so that GetSettings can rebuild them the
		/// first time HasAvailabilityChanged reports a change.
		/// </summary>
		internal const int UnknownAvailabilityVersion = -1;

		/// <summary>
		/// Option names recognized by ITlsOptionHost.SetOption and GetOption. Any other name makes
		/// either method throw InvalidOperationException.
		/// </summary>
		const string PreferTaskBasedCoreOption = "TlsSocket12_PreferTaskBasedCore_Option";
		const string AllowAsyncOperationResultInIOOption = "TLS13_AllowAsyncOperationResultInIO_Option";
		const string UseSimpleDataFlowChannelOption = "TLS13_UseSimpleDataFlowChannel_Option";
		const string ClientHelloMinSizeOption = "TLS_ClientHello_Min_Size_Option";
		const int DefaultMaxHandshakeRetries = 2;
		/// <summary>
		/// SetOption and GetOption match on this name too, but it is stored per context in
		/// SupportedVersionsOrder. The other option names write static or TlsGlobalOptions state.
		/// </summary>
		internal const string SupportedVersionsOrderOption = "TLS13_SupportedVersionExtension_TlsVersion_Order";

		/// <summary>
		/// Masks applied to TlsOptions after casting it to long. GetEffectiveOptions clears the
		/// ExtendedOptionsMask bits unless EnableExtendedOptions is set, and clears the
		/// GcmOptionsMask bits when GCM with 16-byte parameters is unavailable.
		/// </summary>
		const long ExtendedOptionsMask = 0xB0999;
		const long GcmOptionsMask = 0x000FFC0000000000;
		const Rebex.Security.Certificates.SignatureHashAlgorithm DefaultSignatureHashAlgorithm = (Rebex.Security.Certificates.SignatureHashAlgorithm)4;

		/// <summary>
		/// Set only by CloneAndFreeze on a fresh copy. Once it is true, every setter that calls
		/// VerifyNotFrozen throws InvalidOperationException.
		/// </summary>
		bool isFrozen;
		TlsEngineOptions engineOptions;
		bool strictMode;
		bool extendedOptions;

		/// <summary>
		/// Process-wide default that the instance constructor copies into ClientHelloMinSize. A
		/// change made through SetOption therefore affects only contexts constructed afterwards,
		/// while existing contexts and their clones keep their own value.
		/// </summary>
		static int s_clientHelloMinSize = 512;

		/// <summary>
		/// Filter used by GetActiveCipherSuites under a restricted crypto policy. It always drops
		/// ChaCha20-Poly1305 and keeps any other suite only when AES-GCM is supported, so without
		/// AES-GCM every suite is dropped.
		/// </summary>
		static readonly Func<StandardCipherSuite, bool> s_isSuiteUsable = suite =>
		{
			if (suite == StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256)
				return false;
			return CryptoSupport.IsAesGcmSupported;
		};

		static readonly Func<StandardCipherSuite, ushort> s_toRawValue = suite => (ushort)suite;

		/// <summary>
		/// Built once by the static constructor and shared by reference with each new instance
		/// until SetCipherSuites or the other setters replace the instance fields.
		/// </summary>
		static StandardCipherSuite[] s_defaultCipherSuites;
		static ushort[] s_defaultRawCipherSuites;
		static CipherSuiteSpec[] s_defaultPublicCipherSuites;
		/// <summary>
		/// The named-group and signature-scheme defaults below can later be swapped for
		/// platform-specific defaults through Interlocked.CompareExchange. New contexts then start
		/// from the refreshed objects.
		/// </summary>
		static PskExchangeModeSet s_defaultPskExchangeModes;
		static NamedGroupSettings s_defaultNamedGroups;

		/// <summary>
		/// rawCipherSuites, publicCipherSuites and cipherSuites describe the same suites in the
		/// same order. SetCipherSuites replaces all three together, and GetActiveCipherSuites
		/// relies on rawCipherSuites matching cipherSuites index for index.
		/// </summary>
		ReadOnlyArray<ushort> rawCipherSuites;
		CipherSuiteSpec[] publicCipherSuites;
		StandardCipherSuite[] cipherSuites;
		PskExchangeModeSet pskExchangeModes;
		NamedGroupSettings namedGroups;

		static SignatureSchemeSettings s_defaultSignatureSchemes;

		SignatureSchemeSettings signatureSchemes;
		TlsKeyAlgorithms keyAlgorithms;
		string serverName;
		TlsRequestHandler requestHandler;
		ServerCertificateChain[] certificates;
		SessionInfo session;
		string sessionId;
		CertificateAuthority[] trustedAuthorities;
		TlsDHParameters dhParameters;
		TlsEcdhParameters ecdhParameters;
		RSAParameters rsaParameters;
		bool compatibilityMode;
		TlsProtocolVersion[] supportedVersionsOrder;
		TlsKeyLog keyLog;
		StatusRequestMode statusRequest;
		CertificateInfoMode certificateInfoMode;
		bool forcePskDheKe;
		int maxHandshakeRetries;
		bool usesDefaultKeyAlgorithms;
		int clientHelloMinSize;
		TlsSessionCache sessionCache;

		TlsProtocolVersion version = TlsProtocolVersion.Default;
		TlsConnectionEnd connectionEnd = TlsConnectionEnd.Client;
		/// <summary>
		/// Starting option set. GetEffectiveOptions may clear further bits from it depending on
		/// EnableExtendedOptions, GCM availability and the crypto policy.
		/// </summary>
		TlsOptions options = TlsOptions.AllowSecureRenegotiation | TlsOptions.AllowSessionResumption | TlsOptions.SendCloseNotify | TlsOptions.WaitForCloseNotify | TlsOptions.AllowEncryptThenMac | TlsOptions.SendSignatureAlgorithms | TlsOptions.SendSupportedGroups | TlsOptions.SendEcPointFormats | TlsOptions.SendRenegotiationInfo | TlsOptions.VerifyServerCertificate | TlsOptions.VerifyServerName | TlsOptions.AllowSha1Signatures | TlsOptions.AllowDheKeyExchange | TlsOptions.AllowEcdheKeyExchange | TlsOptions.AllowRsaKeyExchange | TlsOptions.SendCertificateStatusRequest | TlsOptions.SendFallbackSignaling | TlsOptions.AllowOcspStapling | TlsOptions.AllowKeyUpdate | TlsOptions.AllowPostHandshakeAuthentication | TlsOptions.SendPskKeyExchangeModes | TlsOptions.SendSupportedVersions | TlsOptions.SendKeyShare | TlsOptions.UseMiddleboxCompatibility | TlsOptions.SendPadding | TlsOptions.SendSessionIdInClientHello | TlsOptions.SendTicketExtension;
		Rebex.Security.Certificates.SignatureHashAlgorithm signatureHashAlgorithm = DefaultSignatureHashAlgorithm;
		TlsOptions[] fallbackOptions = new TlsOptions[0];
		/// <summary>
		/// The initial verifier is CertificateValidators.Default, but assigning null through
		/// CertificateVerifier stores CertificateValidators.Basic instead.
		/// </summary>
		CertificateValidator certificateVerifier = CertificateValidators.Default;
		ClientCertificateSelector certificateRequestHandler = CertificateRequestHandlers.Default;
		int minimumKeySize = 1024;
		/// <summary>
		/// Guards namedGroups and signatureSchemes. GetSettings may replace both during a read, so
		/// SetNamedGroups, SetSignatureSchemes and SetNamedGroupSettings take the same lock when
		/// they write them.
		/// </summary>
		readonly object syncRoot = new object();
		string[] applicationProtocols = s_emptyProtocols;

		/// <summary>
		/// Starts every instance from the shared static defaults. Key algorithms start as RSA, DSA,
		/// ECDSA and EdDSA, flagged as defaults until the public KeyAlgorithms setter runs.
		/// </summary>
		public TlsContext()
		{
			cipherSuites = s_defaultCipherSuites;
			rawCipherSuites = s_defaultRawCipherSuites;
			publicCipherSuites = s_defaultPublicCipherSuites;
			signatureSchemes = s_defaultSignatureSchemes;
			keyAlgorithms = TlsKeyAlgorithms.Rsa | TlsKeyAlgorithms.Dsa | TlsKeyAlgorithms.Ecdsa | TlsKeyAlgorithms.EdDsa;
			UsesDefaultKeyAlgorithms = true;
			ClientHelloMinSize = s_clientHelloMinSize;
			pskExchangeModes = s_defaultPskExchangeModes;
			namedGroups = s_defaultNamedGroups;
			MaxHandshakeRetries = DefaultMaxHandshakeRetries;
		}

		/// <summary>
		/// Builds the static defaults. Named groups and signature schemes start as empty,
		/// platform-default settings stamped with UnknownAvailabilityVersion. RefreshNamedGroups
		/// and RefreshSignatureSchemes fill in real lists later, once GetSettings detects an
		/// availability change.
		/// </summary>
		static TlsContext()
		{
			InitializeDefaultCipherSuites();
			InitializeDefaultPskExchangeModes();
			int version = UnknownAvailabilityVersion;
			s_defaultNamedGroups = new NamedGroupSettings(ReadOnlyArray<NamedGroup>.Empty, ReadOnlyArray<NamedGroupInfo>.Empty, true, version);
			s_defaultSignatureSchemes = new SignatureSchemeSettings(ReadOnlyArray<SignatureScheme>.Empty, true, version);
		}

		/// <summary>
		/// Creates a copy of this <see cref="TlsContext"/>.
		/// </summary>
		/// <returns>A copy of this <see cref="TlsContext"/>.</returns>
		public TlsContext Clone()
		{
			// The new instance is not frozen, so the property setters in the initializer succeed,
			// and a clone is mutable even when the source is frozen. Arrays and settings objects
			// are shared by reference, not copied. A request handler that is the built-in default
			// becomes null, so the clone resolves the default lazily itself.
			return new TlsContext
			{
				version = version,
				connectionEnd = connectionEnd,
				engineOptions = engineOptions,
				strictMode = strictMode,
				extendedOptions = extendedOptions,
				options = options,
				keyAlgorithms = keyAlgorithms,
				UsesDefaultKeyAlgorithms = UsesDefaultKeyAlgorithms,
				serverName = serverName,
				certificateVerifier = certificateVerifier,
				requestHandler = requestHandler == null || requestHandler.GetType() == typeof(DefaultTlsRequestHandler) ? null : requestHandler,
				certificates = certificates,
				certificateRequestHandler = certificateRequestHandler,
				session = session,
				sessionId = sessionId,
				trustedAuthorities = trustedAuthorities,
				dhParameters = dhParameters,
				rsaParameters = rsaParameters,
				ecdhParameters = ecdhParameters,
				minimumKeySize = minimumKeySize,
				fallbackOptions = fallbackOptions,
				CompatibilityMode = compatibilityMode,
				signatureHashAlgorithm = signatureHashAlgorithm,
				signatureSchemes = signatureSchemes,
				keyLog = keyLog,
				publicCipherSuites = publicCipherSuites,
				cipherSuites = cipherSuites,
				rawCipherSuites = rawCipherSuites,
				applicationProtocols = applicationProtocols,
				statusRequest = statusRequest,
				certificateInfoMode = certificateInfoMode,
				forcePskDheKe = forcePskDheKe,
				pskExchangeModes = pskExchangeModes,
				namedGroups = namedGroups,
				MaxHandshakeRetries = MaxHandshakeRetries,
				SessionCache = SessionCache,
				supportedVersionsOrder = supportedVersionsOrder,
				ClientHelloMinSize = ClientHelloMinSize
			};
		}

		/// <summary>
		/// Only the copy is frozen; the source instance stays mutable. Internal callers therefore
		/// work from a snapshot that later changes to the original cannot affect.
		/// </summary>
		internal TlsContext CloneAndFreeze()
		{
			TlsContext copy = Clone();
			copy.isFrozen = true;
			return copy;
		}

		void VerifyNotFrozen()
		{
			if (isFrozen)
				throw new InvalidOperationException("The TLS context cannot be changed.");
		}

		internal bool IsFrozen { get { return isFrozen; } }

		/// <summary>
		/// Gets or sets the enabled protocol versions.
		/// </summary>
		public TlsProtocolVersion Version
		{
			get { return version; }
			set
			{
				VerifyNotFrozen();
				version = value;
			}
		}

		public bool StrictMode
		{
			get { return strictMode; }
			set
			{
				VerifyNotFrozen();
				strictMode = value;
			}
		}

		/// <summary>
		/// Example: Ssl30 alone gives "SSL", Tls12|Tls13 gives "TLS", and Ssl30|Tls12 gives
		/// "TLS/SSL". Because the first check compares the whole value, any value with the SSL 3.0
		/// bit plus another version lands in the mixed case.
		/// </summary>
		internal string GetProtocolName()
		{
			TlsProtocolVersion current = version;
			if (current == TlsProtocolVersion.Ssl30)
				return "SSL";

			if ((version & TlsProtocolVersion.Ssl30) == 0)
				return "TLS";

			return "TLS/SSL";
		}

		/// <summary>
		/// Masks Version down to the known protocol bits. Under a restricted crypto policy, SSL 3.0
		/// is removed as well; for example, Ssl30|Tls12 becomes Tls12.
		/// </summary>
		internal TlsProtocolVersion GetEffectiveVersions()
		{
			if (!CryptoPolicy.IsRestricted)
				return version & (TlsProtocolVersion.Ssl30 | TlsProtocolVersion.Tls10 | TlsProtocolVersion.Tls11 | TlsProtocolVersion.Tls12 | TlsProtocolVersion.Tls13);

			return version & (TlsProtocolVersion.Tls10 | TlsProtocolVersion.Tls11 | TlsProtocolVersion.Tls12 | TlsProtocolVersion.Tls13);
		}

		internal TlsKeyLog KeyLog
		{
			get { return keyLog; }
			set { keyLog = value; }
		}

		internal bool HasKeyLog
		{
			get { return keyLog != null; }
		}

		/// <summary>
		/// Gets or sets the mode for TLS connection negotiation.
		/// </summary>
		public TlsConnectionEnd ConnectionEnd
		{
			get { return connectionEnd; }
			set
			{
				VerifyNotFrozen();
				connectionEnd = value;
			}
		}

		/// <summary>
		/// Read by UsePlatformCrypto (NoPlatformCrypto flag) and GetEffectiveSessionCache
		/// (NoSessionCache flag).
		/// </summary>
		public TlsEngineOptions EngineOptions
		{
			get { return engineOptions; }
			set { engineOptions = value; }
		}

		/// <summary>
		/// Computes the option set the handshake actually uses from Options. First it strips
		/// extended-only bits unless EnableExtendedOptions is set, then GCM-related bits when GCM
		/// is unavailable. Under a restricted crypto policy it finally intersects the result with
		/// one of two fixed allow-lists.
		/// </summary>
		internal TlsOptions GetEffectiveOptions()
		{
			TlsOptions result = options;

			if (!extendedOptions)
				result = (TlsOptions)((long)result & ~ExtendedOptionsMask);

			if (!CryptoSupport.IsGcmAvailable(16, 16))
				result = (TlsOptions)((long)result & ~GcmOptionsMask);

			if (!CryptoPolicy.IsRestricted)
				return result;

			// When the algorithm named by the default SymmetricKeyAlgorithmId value is
			// unavailable, only a few Disable/Require/Skip-style flags survive. Every Allow and
			// Send flag is cleared in that case.
			if (!SymmetricAlgorithmSupport.IsAvailable(default(Rebex.Security.Cryptography.SymmetricKeyAlgorithmId)))
				return result & (TlsOptions.DisableServerNameIndication | TlsOptions.SkipRollbackDetection | TlsOptions.DoNotInsertEmptyFragments | TlsOptions.RequireServerNameIndication | TlsOptions.DisableFallbackSignaling | TlsOptions.DisableTls13);

			// Otherwise a long allow-list applies. Flags missing from it are cleared even when set
			// by default; for example, SendPadding, SendSessionIdInClientHello and
			// SendTicketExtension from the initial options do not appear here.
			return result & (TlsOptions.DisableServerNameIndication | TlsOptions.AllowSecureRenegotiation | TlsOptions.AllowSessionResumption | TlsOptions.SkipRollbackDetection | TlsOptions.DisableSessionTickets | TlsOptions.DisableExtendedMasterSecret | TlsOptions.DoNotInsertEmptyFragments | TlsOptions.SendCloseNotify | TlsOptions.WaitForCloseNotify | TlsOptions.AllowEncryptThenMac | TlsOptions.SendSignatureAlgorithms | TlsOptions.RequireExtendedMasterSecret | TlsOptions.SendSupportedGroups | TlsOptions.AllowUnsafeRenegotiation | TlsOptions.SendEcPointFormats | TlsOptions.SendRenegotiationInfo | TlsOptions.VerifyServerCertificate | TlsOptions.VerifyServerName | TlsOptions.AllowSha1Signatures | TlsOptions.RequireServerNameIndication | TlsOptions.AllowDheKeyExchange | TlsOptions.AllowEcdheKeyExchange | TlsOptions.AllowRsaKeyExchange | TlsOptions.SendCertificateStatusRequest | TlsOptions.DisableFallbackSignaling | TlsOptions.SendFallbackSignaling | TlsOptions.AllowOcspStapling | TlsOptions.AllowKeyUpdate | TlsOptions.AllowPostHandshakeAuthentication | TlsOptions.AllowEarlyData | TlsOptions.AllowEmptyRecords | TlsOptions.SendPskKeyExchangeModes | TlsOptions.SendSupportedVersions | TlsOptions.SendKeyShare | TlsOptions.UseMiddleboxCompatibility | TlsOptions.DisableTls13 | TlsOptions.AllowLegacyServerKeyExchange | TlsOptions.AllowStaticDh | TlsOptions.AllowMd5Signatures | TlsOptions.AllowCloseWithoutNotify);
		}

		public bool EnableExtendedOptions
		{
			get { return extendedOptions; }
			set
			{
				VerifyNotFrozen();
				extendedOptions = value;
			}
		}

		/// <summary>
		/// Gets or sets additional options for TLS connection negotiation.
		/// </summary>
		public TlsOptions Options
		{
			get { return options; }
			set
			{
				VerifyNotFrozen();
				options = value;
			}
		}

		/// <summary>
		/// Consumed by IsKeyAllowed as a bit mask. Setting it through this setter also clears
		/// UsesDefaultKeyAlgorithms, even if the value equals the initial one.
		/// </summary>
		public TlsKeyAlgorithms KeyAlgorithms
		{
			get { return keyAlgorithms; }
			set
			{
				VerifyNotFrozen();
				keyAlgorithms = value;
				UsesDefaultKeyAlgorithms = false;
			}
		}

		internal bool UsesDefaultKeyAlgorithms
		{
			get { return usesDefaultKeyAlgorithms; }
			set { usesDefaultKeyAlgorithms = value; }
		}

		/// <summary>
		/// Negative values are clamped, so -3 is stored as 0. The constructor sets this to
		/// DefaultMaxHandshakeRetries.
		/// </summary>
		internal int MaxHandshakeRetries
		{
			get { return maxHandshakeRetries; }
			set
			{
				VerifyNotFrozen();
				maxHandshakeRetries = value < 0 ? 0 : value;
			}
		}

		/// <summary>
		/// Validates every entry before changing any state: a null entry, an invalid suite or a
		/// repeated suite throws ArgumentException with parameter name "value". A null array throws
		/// ArgumentNullException. Only after all checks pass are the three parallel suite fields
		/// replaced together.
		/// </summary>
		public void SetCipherSuites(params CipherSuiteSpec[] suites)
		{
			if (suites == null)
				throw new ArgumentNullException("value");

			var internalSuites = new StandardCipherSuite[suites.Length];
			var writer = ArrayWriter.Create<StandardCipherSuite>(internalSuites);

			for (int i = 0; i < suites.Length; i++)
			{
				CipherSuiteSpec suite = suites[i];
				if (suite == null)
					throw new ArgumentException(StringUtil.Format("CipherSuite at index {0} is null.", i), "value");

				var internalSuite = suite.ToInternal();
				if (internalSuite.IsInvalid)
					throw new ArgumentException(StringUtil.Format("{0} is an invalid suite.", suite), "value");

				StandardCipherSuite value = internalSuite.GetValue();
				// The writer holds only the suites added so far, so this rejects a second entry
				// that maps to the same internal suite.
				if (writer.Contains(value))
					throw new ArgumentException(StringUtil.Format("{0} has already been added.", suite), "value");

				writer.Add(value);
			}

			// The frozen check comes after validation, so invalid arguments are reported even on a
			// frozen context.
			VerifyNotFrozen();
			// Copies the caller's array so later edits to it do not change the stored list;
			// GetCipherSuites likewise hands out a copy.
			publicCipherSuites = (CipherSuiteSpec[])suites.Clone();
			cipherSuites = internalSuites;
			rawCipherSuites = cipherSuites.Select(s_toRawValue).ToArray();
		}

		public IEnumerable<CipherSuiteSpec> GetCipherSuites()
		{
			return (CipherSuiteSpec[])publicCipherSuites.Clone();
		}

		/// <summary>
		/// Returns the suites for negotiation. An empty list throws a fatal HandshakeFailure.
		/// Without a crypto restriction, the stored arrays are returned unchanged.
		/// </summary>
		internal CipherSuiteSet GetActiveCipherSuites()
		{
			if (cipherSuites.Length == 0)
				throw new TlsProtocolException(AlertLevel.Fatal, AlertDescription.HandshakeFailure, "No supported cipher suite is enabled.", null);

			if (!CryptoPolicy.IsRestricted)
				return new CipherSuiteSet(cipherSuites, rawCipherSuites);

			// Fast path under restriction: if ChaCha20-Poly1305 is absent and AES-GCM is
			// supported, the filter would keep everything, so the stored arrays are reused.
			if (Array.IndexOf(cipherSuites, StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256) < 0 && CryptoSupport.IsAesGcmSupported)
				return new CipherSuiteSet(cipherSuites, rawCipherSuites);

			// Example: for {AES128-GCM, ChaCha20} with AES-GCM supported, only AES128-GCM remains.
			// Without AES-GCM, nothing remains and the second HandshakeFailure is thrown.
			StandardCipherSuite[] usable = cipherSuites.Where(s_isSuiteUsable).ToArray();
			if (usable.Length == 0)
				throw new TlsProtocolException(AlertLevel.Fatal, AlertDescription.HandshakeFailure, "No supported cipher suite is enabled.", null);

			ushort[] raw = usable.Select(s_toRawValue).ToArray();
			return new CipherSuiteSet(usable, raw);
		}

		public IEnumerable<PskExchangeMode> GetPskExchangeModes()
		{
			return pskExchangeModes.PublicModes.Enumerate();
		}

		/// <summary>
		/// Same all-or-nothing pattern as SetCipherSuites. Null entries and duplicates throw
		/// ArgumentException before the frozen check, and the public and internal forms are stored
		/// together as one PskExchangeModeSet.
		/// </summary>
		public void SetPskExchangeModes(params PskExchangeMode[] modes)
		{
			if (modes == null)
				throw new ArgumentNullException("modes");

			var internalModes = new PskExchangeModeId[modes.Length];
			for (int i = 0; i < modes.Length; i++)
			{
				PskExchangeMode mode = modes[i];
				if (mode == null)
					throw new ArgumentException(StringUtil.Format("PSK exchange mode at index {0} is null.", i), "modes");

				PskExchangeModeId id = mode.ToInternal();
				// Compares only against the ids already placed at indexes 0 to i-1, so the first
				// entry is never treated as a duplicate.
				if (ArrayUtil.Slice(internalModes, 0, i).Contains(id))
					throw new ArgumentException(StringUtil.Format("PSK exchange mode {0} has already been added.", mode), "modes");

				internalModes[i] = id;
			}

			VerifyNotFrozen();
			pskExchangeModes = new PskExchangeModeSet(internalModes, modes);
		}

		public IEnumerable<NamedGroup> GetNamedGroups()
		{
			// Goes through GetSettings, so the list reflects any refresh triggered by a crypto
			// availability change.
			return CurrentNamedGroups().NamedGroups.Enumerate();
		}

		/// <summary>
		/// Converts each group to its internal info, rejecting null entries and repeated infos. It
		/// then stores new settings marked as not platform-default, which stops RefreshNamedGroups
		/// from replacing them with defaults.
		/// </summary>
		public void SetNamedGroups(params NamedGroup[] groups)
		{
			if (groups == null)
				throw new ArgumentNullException("groups");

			var infos = new NamedGroupInfo[groups.Length];
			for (int i = 0; i < groups.Length; i++)
			{
				NamedGroup group = groups[i];
				if (group == null)
					throw new ArgumentException(StringUtil.Format("Named group at index {0} is null.", i), "groups");

				NamedGroupInfo info = group.ToInternal();
				if (infos.Contains(info))
					throw new ArgumentException(StringUtil.Format("Named group {0} has already been added.", group.Name), "groups");

				infos[i] = info;
			}

			VerifyNotFrozen();

			lock (syncRoot)
			{
				// Keeps the current availability version, so GetSettings only rebuilds these
				// settings when CryptoPolicy reports a change after that version.
				namedGroups = new NamedGroupSettings(groups, infos, false, namedGroups.CryptoAlgorithmAvailabilityVersion);
			}
		}

		public IEnumerable<SignatureScheme> GetSignatureSchemes()
		{
			return CurrentSignatureSchemes().PublicSignatureSchemes.Enumerate();
		}

		/// <summary>
		/// Rejects null entries and repeated schemes, checking each against the slice of earlier
		/// entries. The new settings are marked not platform-default, so RefreshSignatureSchemes
		/// keeps this list instead of building defaults.
		/// </summary>
		public void SetSignatureSchemes(params SignatureScheme[] schemes)
		{
			if (schemes == null)
				throw new ArgumentNullException("schemes");

			for (int i = 0; i < schemes.Length; i++)
			{
				SignatureScheme scheme = schemes[i];
				if (scheme == null)
					throw new ArgumentException(StringUtil.Format("Signature scheme at index {0} is null.", i), "schemes");

				if (i > 0)
				{
					ReadOnlyArray<SignatureScheme> previous = ArrayUtil.Slice(schemes, 0, i);
					if (previous.Contains(scheme))
						throw new ArgumentException(StringUtil.Format("Signature scheme {0} has already been added.", scheme), "schemes");
				}
			}

			VerifyNotFrozen();

			lock (syncRoot)
			{
				signatureSchemes = new SignatureSchemeSettings(schemes, false, signatureSchemes.CryptoAlgorithmAvailabilityVersion);
			}
		}

		internal NamedGroupSettings GetNamedGroupSettings()
		{
			return CurrentNamedGroups();
		}

		/// <summary>
		/// Replaces the whole settings object under the lock shared with GetSettings. The version
		/// stored in the given settings decides whether the next read refreshes them.
		/// </summary>
		internal void SetNamedGroupSettings(NamedGroupSettings settings)
		{
			lock (syncRoot)
			{
				namedGroups = settings;
			}
		}

		/// <summary>
		/// With ForcePskDheKe set, the configured modes are ignored and only PskDheKe is offered.
		/// </summary>
		internal ValueList<PskExchangeModeId> GetPskExchangeModeIds()
		{
			if (!ForcePskDheKe)
				return pskExchangeModes.InternalModes;

			return PskExchangeModeId.PskDheKe;
		}

		internal SignatureSchemeSettings GetSignatureSchemeSettings()
		{
			return CurrentSignatureSchemes();
		}

		internal Rebex.Security.Certificates.SignatureHashAlgorithm PreferredSignatureHashAlgorithm
		{
			get { return signatureHashAlgorithm; }
			set
			{
				VerifyNotFrozen();
				signatureHashAlgorithm = value;
			}
		}

		/// <summary>
		/// Returns a copy, so callers cannot change the stored fallback list through the returned
		/// collection.
		/// </summary>
		public ICollection<TlsOptions> GetFallbackOptions()
		{
			return (TlsOptions[])fallbackOptions.Clone();
		}

		/// <summary>
		/// Stores the given array itself rather than a copy.
		/// </summary>
		public void SetFallbackOptions(params TlsOptions[] options)
		{
			if (options == null)
				throw new ArgumentNullException("options");

			fallbackOptions = options;
		}

		public string ServerName
		{
			get { return serverName; }
			set
			{
				VerifyNotFrozen();
				serverName = value;
			}
		}

		/// <summary>
		/// Assigning null selects CertificateValidators.Basic, not the initial
		/// CertificateValidators.Default.
		/// </summary>
		public CertificateValidator CertificateVerifier
		{
			get { return certificateVerifier; }
			set
			{
				VerifyNotFrozen();
				if (value == null)
					value = CertificateValidators.Basic;
				certificateVerifier = value;
			}
		}

		/// <summary>
		/// The getter stores the shared default instance on first use when none is set. Clone and
		/// HandleRequest treat that instance the same as null.
		/// </summary>
		internal TlsRequestHandler RequestHandler
		{
			get
			{
				TlsRequestHandler handler = requestHandler;
				if (handler == null)
					handler = requestHandler = DefaultTlsRequestHandler.Instance;
				return handler;
			}
			set
			{
				VerifyNotFrozen();
				requestHandler = value;
			}
		}

		internal int ClientHelloMinSize
		{
			get { return clientHelloMinSize; }
			set { clientHelloMinSize = value; }
		}

		/// <summary>
		/// The getter returns the first chain, or null when none is set. The setter replaces the
		/// whole list with a single chain, or with the shared empty array for null, discarding any
		/// extra chains assigned through Certificates.
		/// </summary>
		public ServerCertificateChain Certificate
		{
			get
			{
				ServerCertificateChain[] chains = certificates;
				if (chains == null || chains.Length == 0)
					return null;
				return chains[0];
			}
			set
			{
				VerifyNotFrozen();
				if (value is null)
				{
					certificates = s_emptyCertificateChains;
					return;
				}
				certificates = new ServerCertificateChain[] { value };
			}
		}

		/// <summary>
		/// Never returns null: a null field is replaced by the shared empty array on read. The
		/// setter stores the given array as is.
		/// </summary>
		internal ServerCertificateChain[] Certificates
		{
			get
			{
				ServerCertificateChain[] chains = certificates;
				if (chains == null)
					chains = certificates = s_emptyCertificateChains;
				return chains;
			}
			set
			{
				VerifyNotFrozen();
				certificates = value;
			}
		}

		public ClientCertificateSelector CertificateRequestHandler
		{
			get { return certificateRequestHandler; }
			set
			{
				VerifyNotFrozen();
				if (value == null)
					value = CertificateRequestHandlers.Default;
				certificateRequestHandler = value;
			}
		}

		/// <summary>
		/// Marked obsolete as an error, so new code cannot compile against it. The value it stores
		/// is still read by the Session getter.
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		[Obsolete("SessionID property has been deprecated and will be removed. Use the Session property instead.", true)]
		public string SessionID
		{
			get { return sessionId; }
			set
			{
				VerifyNotFrozen();
				if (value == null)
				{
					sessionId = null;
					return;
				}
				sessionId = value;
			}
		}

		/// <summary>
		/// Prefers the SessionInfo object. Otherwise it parses the legacy sessionId on each read,
		/// so every such read returns a new parsed instance.
		/// </summary>
		public SessionInfo Session
		{
			get
			{
				if (session != null)
					return session;
				if (sessionId != null)
					return SessionInfo.Parse(sessionId);
				return null;
			}
			set
			{
				VerifyNotFrozen();
				if (value == null)
				{
					session = null;
					return;
				}
				session = value;
			}
		}

		public CertificateAuthority[] TrustedAuthorities
		{
			get { return trustedAuthorities; }
			set
			{
				VerifyNotFrozen();
				trustedAuthorities = value;
			}
		}

		/// <summary>
		/// Lets callers iterate the trusted authorities without a null check.
		/// </summary>
		internal CertificateAuthority[] GetTrustedAuthoritiesOrEmpty()
		{
			return trustedAuthorities ?? s_emptyAuthorities;
		}

		public TlsDHParameters DHParameters
		{
			get { return dhParameters; }
			set
			{
				VerifyNotFrozen();
				dhParameters = value;
			}
		}

		public TlsEcdhParameters ECDHParameters
		{
			get { return ecdhParameters; }
			set
			{
				VerifyNotFrozen();
				ecdhParameters = value;
			}
		}

		/// <summary>
		/// Accepts 512 through 16384 inclusive; 511 or 16385 throws an out-of-range exception and
		/// leaves the current value unchanged.
		/// </summary>
		public int MinimumKeySize
		{
			get { return minimumKeySize; }
			set
			{
				if (value < 512 || value > 16384)
					throw ExceptionHelper.CreateOutOfRange("value", value, "Key size must be between 512 and 16384 bits.");
				minimumKeySize = value;
			}
		}

		public RSAParameters RSAParameters
		{
			get { return rsaParameters; }
			set
			{
				VerifyNotFrozen();
				rsaParameters = value;
			}
		}

		/// <summary>
		/// Null clears the list, using the shared empty array. Otherwise the caller's array is
		/// copied so later edits to it have no effect.
		/// </summary>
		public void SetApplicationProtocols(params string[] protocols)
		{
			VerifyNotFrozen();
			applicationProtocols = protocols == null ? s_emptyProtocols : (string[])protocols.Clone();
		}

		/// <summary>
		/// An empty list returns the shared empty array; any other list returns a fresh copy.
		/// </summary>
		public string[] GetApplicationProtocols()
		{
			return applicationProtocols.Length == 0 ? s_emptyProtocols : (string[])applicationProtocols.Clone();
		}

		internal bool CompatibilityMode
		{
			get { return compatibilityMode; }
			set { compatibilityMode = value; }
		}

		internal bool ForcePskDheKe
		{
			get { return forcePskDheKe; }
			set { forcePskDheKe = value; }
		}

		/// <summary>
		/// The setter copies the given array with ToArray, and GetOption copies it again when
		/// reading.
		/// </summary>
		internal TlsProtocolVersion[] SupportedVersionsOrder
		{
			get { return supportedVersionsOrder; }
			set { supportedVersionsOrder = value == null ? null : value.ToArray(); }
		}

		/// <summary>
		/// Platform crypto is used only when EngineOptions does not include NoPlatformCrypto and
		/// PlatformCrypto reports it is available.
		/// </summary>
		internal bool UsePlatformCrypto()
		{
			if ((engineOptions & TlsEngineOptions.NoPlatformCrypto) != 0)
				return false;

			return PlatformCrypto.IsAvailable();
		}

		internal bool IsPlatformKeySupported(Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId algorithm, string parameter)
		{
			return PlatformCrypto.GetSupport(algorithm, parameter, 0) == KeySupport.Supported;
		}

		/// <summary>
		/// Parses the certificate key, then requires its algorithm bits to be a subset of
		/// KeyAlgorithms. For example, Ecdsa passes when KeyAlgorithms is Rsa|Ecdsa. A key that
		/// fails to parse is rejected, and the last check asks whether the key suits the given
		/// usage context.
		/// </summary>
		internal bool IsKeyAllowed(CertificateKeyInfo key, TlsKeyContext context)
		{
			TlsKeyAlgorithms algorithm;
			string name;
			string parameter;
			int size;
			if (!KeyAlgorithmResolver.TryParse(key, out algorithm, out name, out parameter, out size))
				return false;

			if ((algorithm & KeyAlgorithms) != algorithm)
				return false;

			return KeyAlgorithmResolver.IsCompatible(context, algorithm, name);
		}

		/// <summary>
		/// Every option except the supported-versions order writes process-wide state, so it
		/// affects every context. An unknown name throws InvalidOperationException, and a value of
		/// the wrong type fails at the cast.
		/// </summary>
		void ITlsOptionHost.SetOption(string name, object value)
		{
			if (name == PreferTaskBasedCoreOption)
			{
				TlsGlobalOptions.PreferTaskBasedCore = (bool)value;
				return;
			}

			if (name == SupportedVersionsOrderOption)
			{
				SupportedVersionsOrder = (TlsProtocolVersion[])value;
				return;
			}

			if (name == AllowAsyncOperationResultInIOOption)
			{
				TlsGlobalOptions.AllowAsyncOperationResultInIO = (bool)value;
				return;
			}

			if (name == UseSimpleDataFlowChannelOption)
			{
				TlsGlobalOptions.UseSimpleDataFlowChannel = (bool)value;
				return;
			}

			if (name == ClientHelloMinSizeOption)
			{
				// Values below -1 are clamped; for example, -5 is stored as -1. Only contexts
				// constructed afterwards pick up the new minimum.
				s_clientHelloMinSize = Math.Max(-1, (int)value);
				return;
			}

			throw new InvalidOperationException("Unknown option.");
		}

		object ITlsOptionHost.GetOption(string name)
		{
			if (name == PreferTaskBasedCoreOption)
				return TlsGlobalOptions.PreferTaskBasedCore;

			if (name == SupportedVersionsOrderOption)
				return SupportedVersionsOrder == null ? null : SupportedVersionsOrder.ToArray();

			if (name == AllowAsyncOperationResultInIOOption)
				return TlsGlobalOptions.AllowAsyncOperationResultInIO;

			if (name == UseSimpleDataFlowChannelOption)
				return TlsGlobalOptions.UseSimpleDataFlowChannel;

			if (name == ClientHelloMinSizeOption)
				return s_clientHelloMinSize;

			throw new InvalidOperationException("Unknown option.");
		}

		/// <summary>
		/// Applies only to server contexts. Null chains and chains without a leaf certificate are
		/// skipped, but a leaf that lacks a private key fails the handshake with HandshakeFailure.
		/// </summary>
		internal void VerifyServerCertificates()
		{
			if (ConnectionEnd != TlsConnectionEnd.Server)
				return;

			if (certificates == null)
				return;

			ServerCertificateChain[] chains = certificates;
			for (int i = 0; i < chains.Length; i++)
			{
				ServerCertificateChain chain = chains[i];
				if (chain is null || chain.LeafCertificate is null)
					continue;

				if (!chain.LeafCertificate.HasPrivateKey())
					throw new TlsProtocolException(AlertLevel.Fatal, AlertDescription.HandshakeFailure, "Server certificate has no private key.", null);
			}
		}

		/// <summary>
		/// Server-only check that turns any chain problem into a fatal HandshakeFailure
		/// TlsProtocolException. Client contexts return without checking.
		/// </summary>
		internal void ValidateServerCertificates(ReadOnlyArray<ServerCertificateChain> chains)
		{
			if (ConnectionEnd != TlsConnectionEnd.Server)
				return;

			ValidateCertificateChains(chains, message => new TlsProtocolException(AlertLevel.Fatal, AlertDescription.HandshakeFailure, message, null));
		}

		/// <summary>
		/// Stricter than VerifyServerCertificates. An empty list, a null chain, a null certificate
		/// inside a chain or a leaf without a private key each throw, and the caller's factory
		/// decides the exception type.
		/// </summary>
		internal static void ValidateCertificateChains(ReadOnlyArray<ServerCertificateChain> chains, Func<string, Exception> createException)
		{
			if (chains.IsEmpty)
				throw createException("No server certificate specified.");

			for (int i = 0; i < chains.Count; i++)
			{
				ServerCertificateChain chain = chains[i];
				if (chain is null)
					throw createException(StringUtil.Format("Certificate chain at index {0} is null.", i));

				if (chain.Any(certificate => certificate is null))
					throw createException(StringUtil.Format("Certificate chain at index {0} contains a null certificate.", i));

				if (!chain.LeafCertificate.HasPrivateKey())
					throw createException(StringUtil.Format("Certificate at index {0} has no private key.", i));
			}
		}

		/// <summary>
		/// When no custom handler is set, or the set handler is the shared default, the request
		/// gets its DefaultResult directly. Only a custom handler is invoked.
		/// </summary>
		internal void HandleRequest(TlsRequest request)
		{
			if (request == null)
				throw new ArgumentNullException("request");

			if (requestHandler == null || ReferenceEquals(requestHandler, DefaultTlsRequestHandler.Instance))
			{
				request.Result = request.DefaultResult;
				return;
			}

			RequestHandler.Handle(request);
		}

		/// <summary>
		/// Also sets the matching status request mode: None gives None, Cached gives Request, and
		/// ForceValidation gives Require. An unknown value throws before either field changes.
		/// </summary>
		public CertificateInfoMode CertificateInfoMode
		{
			get { return certificateInfoMode; }
			set
			{
				switch (value)
				{
					case CertificateInfoMode.None:
						statusRequest = StatusRequestMode.None;
						break;
					case CertificateInfoMode.Cached:
						statusRequest = StatusRequestMode.Request;
						break;
					case CertificateInfoMode.ForceValidation:
						statusRequest = StatusRequestMode.Require;
						break;
					default:
						throw ExceptionHelper.CreateOutOfRange("value", value, "Invalid certificate info mode requested.");
				}
				certificateInfoMode = value;
			}
		}

		internal StatusRequestMode StatusRequest
		{
			get { return statusRequest; }
		}

		internal TlsSessionCache SessionCache
		{
			get { return sessionCache; }
			set { sessionCache = value; }
		}

		/// <summary>
		/// NoSessionCache in EngineOptions disables caching entirely. Otherwise the context's own
		/// cache is used, falling back to the process-wide default cache.
		/// </summary>
		internal TlsSessionCache GetEffectiveSessionCache()
		{
			if ((engineOptions & TlsEngineOptions.NoSessionCache) != 0)
				return null;

			TlsSessionCache cache = SessionCache;
			if (cache == null)
				cache = TlsSessionCaches.Default;
			return cache;
		}

		/// <summary>
		/// The default list is AES-128-GCM, AES-256-GCM and ChaCha20-Poly1305, in that order. The
		/// public specs are new CipherSuiteSpec objects built from each internal value's name.
		/// </summary>
		static void InitializeDefaultCipherSuites()
		{
			s_defaultCipherSuites = new StandardCipherSuite[]
			{
				CipherSuiteSpec.TlsAes128GcmSha256.ToInternal().GetValue(),
				CipherSuiteSpec.TlsAes256GcmSha384.ToInternal().GetValue(),
				CipherSuiteSpec.TlsChaCha20Poly1305Sha256.ToInternal().GetValue(),
			};
			s_defaultRawCipherSuites = s_defaultCipherSuites.Select(s_toRawValue).ToArray();
			s_defaultPublicCipherSuites = s_defaultCipherSuites.Select(it => new CipherSuiteSpec(it.ToString())).ToArray();
		}

		/// <summary>
		/// Builds up to three default groups. With Curve25519 available the list is X25519, then
		/// P-256 and P-384 when supported; otherwise it is P-256, P-384 and P-521 when supported.
		/// When no group is supported, it produces empty settings that are still marked
		/// platform-default.
		/// </summary>
		static NamedGroupSettings CreateDefaultNamedGroups(NamedGroupSettings current, int cryptoAlgorithmAvailabilityVersion)
		{
			NamedGroupSettings result;

			if (NamedGroup.AnySupported())
			{
				var groups = new NamedGroup[3];
				int count = 0;

				if (NamedGroup.Curve25519.IsSupported)
				{
					groups[count++] = NamedGroup.Curve25519;
					if (NamedGroup.NistP256.IsSupported)
						groups[count++] = NamedGroup.NistP256;
					if (NamedGroup.NistP384.IsSupported)
						groups[count++] = new NamedGroup(NamedGroup.NistP384.Name, false);
				}
				else
				{
					if (NamedGroup.NistP256.IsSupported)
						groups[count++] = NamedGroup.NistP256;
					if (NamedGroup.NistP384.IsSupported)
						groups[count++] = new NamedGroup(NamedGroup.NistP384.Name, false);
					if (NamedGroup.NistP521.IsSupported)
						groups[count++] = new NamedGroup(NamedGroup.NistP521.Name, false);
				}

				// Trims unused slots. For example, with Curve25519 and P-256 supported but not
				// P-384, count is 2 and the array shrinks to two entries.
				Array.Resize(ref groups, count);
				NamedGroupInfo[] infos = groups.Select(it => it.ToInternal()).ToArray();
				result = new NamedGroupSettings(groups, infos, true, cryptoAlgorithmAvailabilityVersion);
			}
			else
			{
				result = new NamedGroupSettings(ReadOnlyArray<NamedGroup>.Empty, ReadOnlyArray<NamedGroupInfo>.Empty, true, cryptoAlgorithmAvailabilityVersion);
			}

			// Publishes the result as the shared default only if the static still holds the
			// settings this rebuild started from, so a concurrent rebuild that already replaced it
			// is not overwritten.
			Interlocked.CompareExchange(ref s_defaultNamedGroups, result, current);
			return result;
		}

		static void InitializeDefaultPskExchangeModes()
		{
			s_defaultPskExchangeModes = new PskExchangeModeSet(new PskExchangeModeId[] { PskExchangeModeId.PskDheKe }, new PskExchangeMode[] { PskExchangeMode.PskDheKe });
		}

		/// <summary>
		/// Fixed default list in the order given: EdDSA first, then ECDSA, RSA-PSS and RSA PKCS#1,
		/// ending with SHA-1. It is published to the static default only if that static still
		/// equals current.
		/// </summary>
		static SignatureSchemeSettings CreateDefaultSignatureSchemes(SignatureSchemeSettings current, int cryptoAlgorithmAvailabilityVersion)
		{
			var result = new SignatureSchemeSettings(new SignatureScheme[]
			{
				SignatureScheme.Ed25519,
				SignatureScheme.Ed448,
				SignatureScheme.EcdsaSecp256r1Sha256,
				SignatureScheme.EcdsaSecp384r1Sha384,
				SignatureScheme.EcdsaSecp521r1Sha512,
				SignatureScheme.RsaPssRsaeSha256,
				SignatureScheme.RsaPssRsaeSha384,
				SignatureScheme.RsaPssRsaeSha512,
				SignatureScheme.RsaPssPssSha256,
				SignatureScheme.RsaPssPssSha384,
				SignatureScheme.RsaPssPssSha512,
				SignatureScheme.RsaPkcs1Sha256,
				SignatureScheme.RsaPkcs1Sha384,
				SignatureScheme.RsaPkcs1Sha512,
				SignatureScheme.RsaPkcs1Sha1,
			}, true, cryptoAlgorithmAvailabilityVersion);

			Interlocked.CompareExchange(ref s_defaultSignatureSchemes, result, current);
			return result;
		}

		NamedGroupSettings CurrentNamedGroups()
		{
			return GetSettings().NamedGroups;
		}

		/// <summary>
		/// Holds syncRoot while checking both settings objects against CryptoPolicy.
		/// HasAvailabilityChanged receives each stored version by ref, and a changed result
		/// triggers a rebuild stamped with the version it leaves there. The returned pair is a
		/// consistent snapshot of both settings.
		/// </summary>
		NegotiationSettings GetSettings()
		{
			lock (syncRoot)
			{
				NamedGroupSettings groups = namedGroups;
				int groupsVersion = groups.CryptoAlgorithmAvailabilityVersion;
				if (CryptoPolicy.HasAvailabilityChanged(ref groupsVersion))
					groups = RefreshNamedGroups(groupsVersion);

				SignatureSchemeSettings schemes = signatureSchemes;
				int schemesVersion = schemes.CryptoAlgorithmAvailabilityVersion;
				if (CryptoPolicy.HasAvailabilityChanged(ref schemesVersion))
					schemes = RefreshSignatureSchemes(schemesVersion);

				return new NegotiationSettings(groups, schemes);
			}
		}

		/// <summary>
		/// An empty list still marked platform-default is replaced by the full default scheme list.
		/// Any other list is rebuilt unchanged with the new version, so the supported subset is
		/// recomputed. The caller holds syncRoot.
		/// </summary>
		SignatureSchemeSettings RefreshSignatureSchemes(int cryptoAlgorithmAvailabilityVersion)
		{
			SignatureSchemeSettings current = signatureSchemes;
			SignatureScheme.EnsureInitialized();

			SignatureSchemeSettings updated;
			if (current.PublicSignatureSchemes.IsEmpty && current.IsDefaultForPlatform)
				updated = CreateDefaultSignatureSchemes(current, cryptoAlgorithmAvailabilityVersion);
			else
				updated = current.WithAvailabilityVersion(cryptoAlgorithmAvailabilityVersion);

			if (updated.IsDefaultForPlatform)
				Interlocked.CompareExchange(ref s_defaultSignatureSchemes, signatureSchemes, current);

			// Stores the rebuilt settings so the next GetSettings call compares against the new
			// version instead of rebuilding again.
			signatureSchemes = updated;
			return updated;
		}

		/// <summary>
		/// Same pattern as RefreshSignatureSchemes for named groups. Empty default settings become
		/// platform defaults from CreateDefaultNamedGroups; user-set groups keep their list with
		/// the new version and a recomputed supported subset.
		/// </summary>
		NamedGroupSettings RefreshNamedGroups(int cryptoAlgorithmAvailabilityVersion)
		{
			NamedGroupSettings current = namedGroups;
			NamedGroup.EnsureInitialized();

			NamedGroupSettings updated;
			if (current.IsDefaultForPlatform && current.NamedGroups.IsEmpty)
				updated = namedGroups = CreateDefaultNamedGroups(current, cryptoAlgorithmAvailabilityVersion);
			else
				updated = namedGroups.WithAvailabilityVersion(cryptoAlgorithmAvailabilityVersion);

			if (updated.IsDefaultForPlatform)
				Interlocked.CompareExchange(ref s_defaultNamedGroups, updated, current);

			namedGroups = updated;
			return updated;
		}

		SignatureSchemeSettings CurrentSignatureSchemes()
		{
			return GetSettings().SignatureSchemes;
		}

		/// <summary>
		/// Pair of named-group and signature-scheme settings returned together by GetSettings, so
		/// one call yields values refreshed under a single lock.
		/// </summary>
		internal struct NegotiationSettings
		{
			public SignatureSchemeSettings SignatureSchemes;
			public NamedGroupSettings NamedGroups;

			public NegotiationSettings(NamedGroupSettings namedGroups, SignatureSchemeSettings signatureSchemes)
			{
				SignatureSchemes = signatureSchemes;
				NamedGroups = namedGroups;
			}
		}

		/// <summary>
		/// Suites and their raw values, index-aligned, as produced by GetActiveCipherSuites.
		/// </summary>
		internal struct CipherSuiteSet
		{
			public ReadOnlyArray<StandardCipherSuite> CipherSuites;
			public ReadOnlyArray<ushort> RawCipherSuites;

			public CipherSuiteSet(ReadOnlyArray<StandardCipherSuite> cipherSuites, ReadOnlyArray<ushort> rawCipherSuites)
			{
				CipherSuites = cipherSuites;
				RawCipherSuites = rawCipherSuites;
			}
		}

		/// <summary>
		/// Keeps the internal ids used in negotiation alongside the public objects returned by
		/// GetPskExchangeModes.
		/// </summary>
		internal struct PskExchangeModeSet
		{
			public ReadOnlyArray<PskExchangeModeId> InternalModes;
			public ReadOnlyArray<PskExchangeMode> PublicModes;

			public PskExchangeModeSet(ReadOnlyArray<PskExchangeModeId> internalPskExchangeModes, ReadOnlyArray<PskExchangeMode> publicExchangeModes)
			{
				InternalModes = internalPskExchangeModes;
				PublicModes = publicExchangeModes;
			}
		}

		/// <summary>
		/// Immutable-by-convention snapshot of a signature scheme list. It derives the supported
		/// internal schemes and a code lookup at construction, and carries the availability version
		/// GetSettings compares against.
		/// </summary>
		internal class SignatureSchemeSettings
		{
			[TlsPubliclyVisible]
			public ReadOnlyArray<SignatureScheme> PublicSignatureSchemes;
			[TlsPubliclyVisible]
			public ReadOnlyArray<SignatureSchemeInfo> InternalSignatureSchemes;
			[TlsPubliclyVisible]
			public Dictionary<SignatureSchemeCode, SignatureScheme> CodeToSignatureScheme;
			bool isDefaultForPlatform;
			int cryptoAlgorithmAvailabilityVersion;

			public SignatureSchemeSettings(ReadOnlyArray<SignatureScheme> publicSignatureSchemes, bool isDefaultForPlatform, int cryptoAlgorithmAvailabilityVersion)
			{
				PublicSignatureSchemes = publicSignatureSchemes;
				// Only schemes reporting IsSupported at construction time go into the internal
				// list. That is why WithAvailabilityVersion rebuilds the object rather than
				// reusing it.
				InternalSignatureSchemes = PublicSignatureSchemes.Where(it => it.IsSupported).Select(it => it.InternalValue.GetValue()).ToArray();
				// Schemes without a code are left out of the lookup. Two schemes sharing a code
				// make ToDictionary throw ArgumentException.
				CodeToSignatureScheme = publicSignatureSchemes.Where(it => it.Code.HasValue).ToDictionary(it => it.Code.GetValue());
				IsDefaultForPlatform = isDefaultForPlatform;
				CryptoAlgorithmAvailabilityVersion = cryptoAlgorithmAvailabilityVersion;
			}

			public bool IsDefaultForPlatform
			{
				get { return isDefaultForPlatform; }
				set { isDefaultForPlatform = value; }
			}

			public int CryptoAlgorithmAvailabilityVersion
			{
				get { return cryptoAlgorithmAvailabilityVersion; }
				private set { cryptoAlgorithmAvailabilityVersion = value; }
			}

			/// <summary>
			/// Re-runs the constructor on the same public list, re-evaluating IsSupported under the
			/// current availability.
			/// </summary>
			public SignatureSchemeSettings WithAvailabilityVersion(int cryptoAlgorithmAvailabilityVersion)
			{
				return new SignatureSchemeSettings(PublicSignatureSchemes, IsDefaultForPlatform, cryptoAlgorithmAvailabilityVersion);
			}
		}

		/// <summary>
		/// Snapshot of a named group list plus its supported subset and curves, derived at
		/// construction. It is stamped with the availability version GetSettings uses to decide
		/// when to rebuild.
		/// </summary>
		internal class NamedGroupSettings
		{
			[TlsPubliclyVisible]
			ReadOnlyArray<NamedGroupInfo> namedGroupInfos;
			[TlsPubliclyVisible]
			ReadOnlyArray<NamedGroup> namedGroups;
			[TlsPubliclyVisible]
			ReadOnlyArray<NamedGroupInfo> supportedNamedGroupInfos;
			[TlsPubliclyVisible]
			ReadOnlyArray<NamedGroup> supportedNamedGroups;
			[TlsPubliclyVisible]
			ReadOnlyArray<CurveInfo> curves;
			bool isDefaultForPlatform;
			int cryptoAlgorithmAvailabilityVersion;

			public NamedGroupSettings(ReadOnlyArray<NamedGroup> publicNamedGroups, ReadOnlyArray<NamedGroupInfo> internalNamedGroupInfos, bool isDefaultForPlatform, int cryptoAlgorithmAvailabilityVersion)
			{
				namedGroupInfos = internalNamedGroupInfos;
				namedGroups = publicNamedGroups;
				// The supported groups, their infos and curves form three index-aligned lists.
				// They are recomputed only by constructing new settings.
				supportedNamedGroups = publicNamedGroups.Where(it => it.IsSupported).ToArray();
				supportedNamedGroupInfos = supportedNamedGroups.Select(it => it.ToInternal()).ToArray();
				curves = supportedNamedGroupInfos.Select(it => it.Curve).ToArray();
				IsDefaultForPlatform = isDefaultForPlatform;
				CryptoAlgorithmAvailabilityVersion = cryptoAlgorithmAvailabilityVersion;
			}

			public bool IsDefaultForPlatform
			{
				get { return isDefaultForPlatform; }
				private set { isDefaultForPlatform = value; }
			}

			public ReadOnlyArray<NamedGroupInfo> SupportedNamedGroupInfos
			{
				get { return supportedNamedGroupInfos; }
			}

			public ReadOnlyArray<NamedGroupInfo> NamedGroupInfos
			{
				get { return namedGroupInfos; }
				set { namedGroupInfos = value; }
			}

			public ReadOnlyArray<NamedGroup> NamedGroups
			{
				get { return namedGroups; }
			}

			public ReadOnlyArray<NamedGroup> SupportedNamedGroups
			{
				get { return supportedNamedGroups; }
			}

			public ReadOnlyArray<CurveInfo> Curves
			{
				get { return curves; }
			}

			public int CryptoAlgorithmAvailabilityVersion
			{
				get { return cryptoAlgorithmAvailabilityVersion; }
				private set { cryptoAlgorithmAvailabilityVersion = value; }
			}

			/// <summary>
			/// Reuses the stored groups and infos and rebuilds the derived supported lists for the
			/// new version, keeping the platform-default flag.
			/// </summary>
			public NamedGroupSettings WithAvailabilityVersion(int cryptoAlgorithmAvailabilityVersion)
			{
				return new NamedGroupSettings(namedGroups, namedGroupInfos, IsDefaultForPlatform, cryptoAlgorithmAvailabilityVersion);
			}
		}
	}
}
