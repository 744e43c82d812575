/*
 * Holds the settings for one TLS connection and turns them into the filtered values the handshake
 * reads. Public setters check input and call CheckFrozen, so a copy made by CloneFrozen rejects
 * changes that go through them. TLS 1.3 cipher suites, PSK exchange modes and named groups are
 * each kept as a public list alongside internal forms built once per setter call. Internal getters
 * then narrow these by FIPS mode, platform algorithm support and option flags. Static defaults are
 * built in the static constructor and shared by every new instance until a setter replaces the
 * reference.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using StandardCipherSuite = Rebex.Net.Tls13.StandardCipherSuite;
using AsymmetricKeyAlgorithmId = Rebex.Security.Cryptography.AsymmetricKeyAlgorithmId;
using SymmetricKeyAlgorithmId = Rebex.Security.Cryptography.SymmetricKeyAlgorithmId;
using SignatureHashAlgorithm = Rebex.Security.Certificates.SignatureHashAlgorithm;
using TlsAlertDescription = global::Rebex.Networking.Internal.TlsAlertDescription;
using PskKeyExchangeMode = global::idwzl.PskKeyExchangeMode;

namespace Rebex.Net
{
	/// <summary>
	/// Holds parameters used for establishing a TLS connection.
	/// </summary>
	public class TlsParameters : IOptionsAccessor
	{
		/// <summary>
		/// Shared empty arrays that getters hand out in place of null. Every instance uses the same
		/// object, so callers must not write into them.
		/// </summary>
		internal static readonly CertificateChain[] EmptyCertificateChains;
		internal static readonly DistinguishedName[] EmptyIssuers;
		internal static readonly string[] EmptyStrings;

		/// <summary>
		/// Option-name constants kept with the class. SetOption and GetOption compare names against
		/// StringResources entries, not against these literals.
		/// </summary>
		private const string PreferTaskBasedCoreOption = "TlsSocket12_PreferTaskBasedCore_Option";
		private const string AllowAsyncOperationResultInIOOption = "TLS13_AllowAsyncOperationResultInIO_Option";
		private const string UseSimpleDataFlowChannelOption = "TLS13_UseSimpleDataFlowChannel_Option";
		internal const string SupportedVersionsOrderOption = "TLS13_SupportedVersionExtension_TlsVersion_Order";

		/// <summary>
		/// ANDed into the legacy suite flags by GetEffectiveCipherSuites when
		/// AllowInsecureCipherSuites is false.
		/// </summary>
		private const long SecureCipherSuitesMask = -723354L;
		/// <summary>
		/// ANDed into the suite flags by GetEffectiveCipherSuites when
		/// AesGcmAvailability.IsSupported(16, 16) reports false.
		/// </summary>
		private const long NonGcmCipherSuitesMask = -4499201580859393L;
		private const SymmetricKeyAlgorithmId FipsSymmetricAlgorithm = (SymmetricKeyAlgorithmId)0;
		private const SignatureHashAlgorithm DefaultPreferredHashAlgorithm = (SignatureHashAlgorithm)4;

		/// <summary>
		/// Set only by CloneFrozen. Once true, every setter that calls CheckFrozen throws
		/// InvalidOperationException.
		/// </summary>
		private bool _IsFrozen;
		private TlsOptions _Options;
		private bool _AllowLegacyServers;
		private bool _AllowInsecureCipherSuites;

		/// <summary>
		/// Predicate used by GetCipherSuiteList in FIPS mode. It rejects ChaCha20-Poly1305, and it
		/// rejects every suite while AES-GCM is unavailable.
		/// </summary>
		private static readonly Func<StandardCipherSuite, bool> IsFipsAllowedSuite;
		/// <summary>
		/// Converts a suite to its 16-bit wire code by casting the enum value.
		/// </summary>
		private static readonly Func<StandardCipherSuite, ushort> ToRawCipherSuite;
		/// <summary>
		/// Built once by the static constructor and shared by reference with each new instance.
		/// </summary>
		private static StandardCipherSuite[] DefaultStandardCipherSuites;
		private static ushort[] DefaultRawCipherSuites;
		private static Tls13CipherSuite[] DefaultTls13CipherSuites;
		/// <summary>
		/// Static defaults read by the instance constructor. DefaultNamedGroups can later be
		/// swapped atomically by CreateDefaultNamedGroups.
		/// </summary>
		private static PskExchangeModeSet DefaultPskExchangeModes;
		private static NamedGroupSet DefaultNamedGroups;

		/// <summary>
		/// Wire codes in the same order as _StandardCipherSuites. Every setter replaces both arrays
		/// together so they stay in step.
		/// </summary>
		private ReadOnlyArray<ushort> _RawCipherSuites;
		/// <summary>
		/// Caller-facing copy of the TLS 1.3 suites, kept so the getter can return the caller's own
		/// objects.
		/// </summary>
		private Tls13CipherSuite[] _Tls13CipherSuites;
		private StandardCipherSuite[] _StandardCipherSuites;
		private PskExchangeModeSet _PskExchangeModes;
		private NamedGroupSet _NamedGroups;
		private TlsEllipticCurves _EnabledCurves;
		private string _CommonName;
		private CertificateRequestHandler _CertificateRequestHandler;
		private CertificateChain[] _Certificates;
		private TlsSession _Session;
		private string _SessionId;
		private DistinguishedName[] _AcceptableIssuers;
		private TlsCallbacks _Callbacks;
		private TlsCustomization _Customization;
		private System.Security.Cryptography.RSAParameters _RsaParameters;
		private bool _AllowRenegotiation;
		private TlsVersion[] _SupportedVersionsOrder;
		private TlsDiagnostics _Diagnostics;
		private SecurityProfile _SecurityProfile;
		private TlsSecurityLevel _SecurityLevel;
		private bool _ForcePskDheKe;
		/// <summary>
		/// True while EnabledCurves still holds the constructor's value. The EnabledCurves setter
		/// clears it even if the new value is equal.
		/// </summary>
		private bool _UsingDefaultCurves;
		private TlsSessionCache _SessionCache;

		private TlsVersion _Version = TlsVersion.Default;
		private TlsConnectionEnd _ConnectionEnd = TlsConnectionEnd.Client;
		/// <summary>
		/// Flag set for the non-TLS 1.3 suites. GetEffectiveCipherSuites narrows it further before
		/// use.
		/// </summary>
		private TlsCipherSuite _CipherSuites = TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CCM | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CCM | TlsCipherSuite.RSA_WITH_AES_128_CCM | TlsCipherSuite.RSA_WITH_AES_256_CCM;
		private TlsInteropOptions _InteropOptions = TlsInteropOptions.Default;
		private SignatureHashAlgorithm _PreferredHashAlgorithm = DefaultPreferredHashAlgorithm;
		private TlsCipherSuite[] _PreferredCipherSuites = new TlsCipherSuite[0];
		private ICertificateVerifier _CertificateVerifier = CertificateVerifiers.Default;
		private IRandomGenerator _RandomGenerator = RandomGenerators.Default;
		/// <summary>
		/// Range-checked to 512..16384 by the OutputBufferSize setter.
		/// </summary>
		private int _OutputBufferSize = 1024;
		private string[] _ApplicationProtocols = EmptyStrings;

		/// <summary>
		/// Shares the static default arrays instead of copying them. This works because setters
		/// only replace the references and getters return copies.
		/// </summary>
		public TlsParameters()
		{
			_StandardCipherSuites = DefaultStandardCipherSuites;
			_RawCipherSuites = (ReadOnlyArray<ushort>)DefaultRawCipherSuites;
			_Tls13CipherSuites = DefaultTls13CipherSuites;
			_EnabledCurves = TlsEllipticCurves.Nistp256 | TlsEllipticCurves.Nistp384 | TlsEllipticCurves.Nistp521 | TlsEllipticCurves.Curve25519;
			UsingDefaultCurves = true;
			_PskExchangeModes = DefaultPskExchangeModes;
			_NamedGroups = DefaultNamedGroups;
		}

		/// <summary>
		/// The order matters. ToRawCipherSuite must be assigned before
		/// InitializeDefaultCipherSuites uses it. CreateDefaultNamedGroups(null) stores its result
		/// only while DefaultNamedGroups is still null.
		/// </summary>
		static TlsParameters()
		{
			EmptyCertificateChains = new CertificateChain[0];
			EmptyIssuers = new DistinguishedName[0];
			EmptyStrings = new string[0];
			IsFipsAllowedSuite = suite => suite != StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256 && AesGcmAvailability.IsAvailable;
			ToRawCipherSuite = suite => (ushort)suite;
			InitializeDefaultCipherSuites();
			InitializeDefaultPskExchangeModes();
			CreateDefaultNamedGroups(null);
		}

		/// <summary>
		/// Shallow copy: arrays, sets, handlers and sessions are shared with the source. A default
		/// certificate request handler is dropped to null, so the clone's getter resolves the
		/// default instance lazily on first use.
		/// </summary>
		public TlsParameters Clone()
		{
			return new TlsParameters()
			{
				_Version = _Version,
				_ConnectionEnd = _ConnectionEnd,
				_Options = _Options,
				_AllowLegacyServers = _AllowLegacyServers,
				_AllowInsecureCipherSuites = _AllowInsecureCipherSuites,
				_CipherSuites = _CipherSuites,
				_EnabledCurves = _EnabledCurves,
				UsingDefaultCurves = UsingDefaultCurves,
				_CommonName = _CommonName,
				_CertificateVerifier = _CertificateVerifier,
				_CertificateRequestHandler = _CertificateRequestHandler == null || _CertificateRequestHandler.GetType() == typeof(DefaultCertificateRequestHandler) ? null : _CertificateRequestHandler,
				_Certificates = _Certificates,
				_RandomGenerator = _RandomGenerator,
				_Session = _Session,
				_SessionId = _SessionId,
				_AcceptableIssuers = _AcceptableIssuers,
				_Callbacks = _Callbacks,
				_RsaParameters = _RsaParameters,
				_Customization = _Customization,
				_OutputBufferSize = _OutputBufferSize,
				_PreferredCipherSuites = _PreferredCipherSuites,
				AllowRenegotiation = _AllowRenegotiation,
				_InteropOptions = _InteropOptions,
				_PreferredHashAlgorithm = _PreferredHashAlgorithm,
				_Diagnostics = _Diagnostics,
				_Tls13CipherSuites = _Tls13CipherSuites,
				_StandardCipherSuites = _StandardCipherSuites,
				_RawCipherSuites = _RawCipherSuites,
				_ApplicationProtocols = _ApplicationProtocols,
				_SecurityProfile = _SecurityProfile,
				_SecurityLevel = _SecurityLevel,
				_ForcePskDheKe = _ForcePskDheKe,
				_PskExchangeModes = _PskExchangeModes,
				_NamedGroups = _NamedGroups,
				SessionCache = SessionCache,
				_SupportedVersionsOrder = _SupportedVersionsOrder
			};
		}

		/// <summary>
		/// The flag is set after Clone, so the clone's own initialisation is not blocked, while
		/// later frozen-checked setters on it throw.
		/// </summary>
		internal TlsParameters CloneFrozen()
		{
			TlsParameters clone = Clone();
			clone._IsFrozen = true;
			return clone;
		}

		private void CheckFrozen()
		{
			if (_IsFrozen)
				throw new InvalidOperationException(StringResources.Get(40491));
		}

		internal bool IsFrozen
		{
			get { return _IsFrozen; }
		}

		public TlsVersion Version
		{
			get { return _Version; }
			set
			{
				CheckFrozen();
				_Version = value;
			}
		}

		public bool AllowLegacyServers
		{
			get { return _AllowLegacyServers; }
			set
			{
				CheckFrozen();
				_AllowLegacyServers = value;
			}
		}

		/// <summary>
		/// Picks among three resource names. The first is for a version exactly equal to Ssl30. The
		/// second is for a version without the Ssl30 bit. The third is for any mix that includes
		/// Ssl30, e.g. Ssl30|Tls12.
		/// </summary>
		internal string GetProtocolName()
		{
			if (_Version == TlsVersion.Ssl30)
				return StringResources.Get(35652);
			if ((_Version & TlsVersion.Ssl30) == 0)
				return StringResources.Get(26916);
			return StringResources.Get(35648);
		}

		/// <summary>
		/// Keeps only the known version bits. FIPS mode also drops Ssl30, so Ssl30|Tls12 becomes
		/// Tls12, and Ssl30 alone becomes no versions at all.
		/// </summary>
		internal TlsVersion GetEffectiveVersions()
		{
			if (!FipsMode.IsEnabled)
				return _Version & (TlsVersion.Ssl30 | TlsVersion.Tls10 | TlsVersion.Tls11 | TlsVersion.Tls12 | TlsVersion.Tls13);
			return _Version & (TlsVersion.Tls10 | TlsVersion.Tls11 | TlsVersion.Tls12 | TlsVersion.Tls13);
		}

		internal TlsDiagnostics Diagnostics
		{
			get { return _Diagnostics; }
			set { _Diagnostics = value; }
		}

		internal bool HasDiagnostics
		{
			get { return _Diagnostics != null; }
		}

		public TlsConnectionEnd ConnectionEnd
		{
			get { return _ConnectionEnd; }
			set
			{
				CheckFrozen();
				_ConnectionEnd = value;
			}
		}

		public TlsOptions Options
		{
			get { return _Options; }
			set { _Options = value; }
		}

		/// <summary>
		/// The masks apply in a fixed order. The insecure mask applies unless insecure suites are
		/// allowed. The GCM mask applies when AES-GCM is unsupported. In FIPS mode the result is
		/// then intersected with one of two fixed sets, chosen by whether FipsSymmetricAlgorithm is
		/// supported.
		/// </summary>
		internal TlsCipherSuite GetEffectiveCipherSuites()
		{
			TlsCipherSuite suites = _CipherSuites;
			if (!_AllowInsecureCipherSuites)
				suites = (TlsCipherSuite)((long)suites & SecureCipherSuitesMask);
			if (!AesGcmAvailability.IsSupported(16, 16))
				suites &= (TlsCipherSuite)NonGcmCipherSuitesMask;
			if (!FipsMode.IsEnabled)
				return suites;
			// Without that symmetric algorithm, only the short list below can remain. With it, the
			// longer list applies.
			if (!SymmetricAlgorithms.IsSupported(FipsSymmetricAlgorithm))
				return suites & (TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA);
			return suites & (TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.RSA_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_CBC_SHA384 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CBC_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CBC_SHA384 | TlsCipherSuite.RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.DHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_RSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.DHE_RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_RSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.DHE_DSS_WITH_AES_256_CBC_SHA256 | TlsCipherSuite.DHE_DSS_WITH_AES_128_GCM_SHA256 | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CCM | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_256_CCM | TlsCipherSuite.RSA_WITH_AES_128_CCM | TlsCipherSuite.RSA_WITH_AES_256_CCM | TlsCipherSuite.ECDHE_ECDSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.DHE_DSS_WITH_AES_256_GCM_SHA384 | TlsCipherSuite.ECDHE_RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.DHE_RSA_WITH_3DES_EDE_CBC_SHA | TlsCipherSuite.ECDHE_ECDSA_WITH_AES_128_CCM_8);
		}

		public bool AllowInsecureCipherSuites
		{
			get { return _AllowInsecureCipherSuites; }
			set
			{
				CheckFrozen();
				_AllowInsecureCipherSuites = value;
			}
		}

		public TlsCipherSuite CipherSuites
		{
			get { return _CipherSuites; }
			set
			{
				CheckFrozen();
				_CipherSuites = value;
			}
		}

		/// <summary>
		/// Callers that set this explicitly mark the curves as non-default through
		/// UsingDefaultCurves.
		/// </summary>
		public TlsEllipticCurves EnabledCurves
		{
			get { return _EnabledCurves; }
			set
			{
				CheckFrozen();
				_EnabledCurves = value;
				UsingDefaultCurves = false;
			}
		}

		internal bool UsingDefaultCurves
		{
			get { return _UsingDefaultCurves; }
			set { _UsingDefaultCurves = value; }
		}

		/// <summary>
		/// Every entry is checked before CheckFrozen runs, so a bad argument is reported even on a
		/// frozen instance. Null entries, suites without a standard mapping, and duplicates by
		/// standard value all throw ArgumentException. Nothing is stored unless all entries pass.
		/// </summary>
		public void SetTls13CipherSuites(params Tls13CipherSuite[] suites)
		{
			if (suites == null)
				throw new ArgumentNullException(StringResources.Get(35656));

			var standardSuites = new List<StandardCipherSuite>(suites.Length);
			for (int i = 0; i < suites.Length; i++)
			{
				Tls13CipherSuite suite = suites[i];
				if (suite == (Tls13CipherSuite)null)
					throw new ArgumentException(StringUtil.Format(StringResources.Get(35664), i), StringResources.Get(35656));

				Result<StandardCipherSuite> standard = suite.ToStandard();
				if (standard.IsError)
					throw new ArgumentException(StringUtil.Format(StringResources.Get(35727), suite), StringResources.Get(35656));

				StandardCipherSuite value = standard.GetValue();
				if (standardSuites.Contains(value))
					throw new ArgumentException(StringUtil.Format(StringResources.Get(35759), suite), StringResources.Get(35656));

				standardSuites.Add(value);
			}

			CheckFrozen();
			// The input array is cloned so later changes by the caller do not reach the stored
			// list.
			_Tls13CipherSuites = (Tls13CipherSuite[])suites.Clone();
			_StandardCipherSuites = standardSuites.ToArray();
			_RawCipherSuites = (ReadOnlyArray<ushort>)_StandardCipherSuites.Select(ToRawCipherSuite).ToArray();
		}

		public IEnumerable<Tls13CipherSuite> GetTls13CipherSuites()
		{
			return (Tls13CipherSuite[])_Tls13CipherSuites.Clone();
		}

		/// <summary>
		/// An empty list throws a fatal HandshakeFailure TlsException. Outside FIPS mode the stored
		/// arrays are returned unchanged.
		/// </summary>
		internal CipherSuiteList GetCipherSuiteList()
		{
			int count = _StandardCipherSuites.Length;
			if (count == 0)
				throw new TlsException(TlsAlertLevel.Fatal, TlsAlertDescription.HandshakeFailure, StringResources.Get(33289), null);

			if (!FipsMode.IsEnabled)
				return new CipherSuiteList((ReadOnlyArray<StandardCipherSuite>)_StandardCipherSuites, _RawCipherSuites);

			// In FIPS mode nothing needs filtering when ChaCha20 is absent and AES-GCM is
			// available, so the stored arrays are reused.
			if (Array.IndexOf(_StandardCipherSuites, StandardCipherSuite.TLS_CHACHA20_POLY1305_SHA256) <= -1 && AesGcmAvailability.IsAvailable)
				return new CipherSuiteList((ReadOnlyArray<StandardCipherSuite>)_StandardCipherSuites, _RawCipherSuites);

			// Example: [Aes128Gcm, ChaCha20] becomes [Aes128Gcm] with recomputed wire codes. With
			// AES-GCM unavailable every suite is dropped, and the empty result throws below.
			StandardCipherSuite[] filteredSuites = _StandardCipherSuites.Where(IsFipsAllowedSuite).ToArray();
			if (filteredSuites.Length == 0)
				throw new TlsException(TlsAlertLevel.Fatal, TlsAlertDescription.HandshakeFailure, StringResources.Get(33289), null);

			ushort[] rawSuites = filteredSuites.Select(ToRawCipherSuite).ToArray();
			return new CipherSuiteList((ReadOnlyArray<StandardCipherSuite>)filteredSuites, (ReadOnlyArray<ushort>)rawSuites);
		}

		public IEnumerable<TlsPskExchangeMode> GetPskExchangeModes()
		{
			return _PskExchangeModes.PublicModes.Copy();
		}

		/// <summary>
		/// A mode that repeats any earlier entry is rejected. The check compares converted internal
		/// modes against the slice already filled, so for each index i it only sees entries 0..i-1.
		/// </summary>
		public void SetPskExchangeModes(params TlsPskExchangeMode[] modes)
		{
			if (modes == null)
				throw new ArgumentNullException(StringResources.Get(35789));

			var internalModes = new PskKeyExchangeMode[modes.Length];
			for (int i = 0; i < modes.Length; i++)
			{
				TlsPskExchangeMode mode = modes[i];
				if (mode == null)
					throw new ArgumentException(StringUtil.Format(StringResources.Get(35801), i), StringResources.Get(35789));

				PskKeyExchangeMode internalMode = mode.ToInternal();
				if (ArrayUtil.Slice(internalModes, 0, i).Contains(internalMode))
					throw new ArgumentException(StringUtil.Format(StringResources.Get(35364), mode), StringResources.Get(35789));

				internalModes[i] = internalMode;
			}

			CheckFrozen();
			_PskExchangeModes = new PskExchangeModeSet((ReadOnlyArray<PskKeyExchangeMode>)internalModes, (ReadOnlyArray<TlsPskExchangeMode>)modes);
		}

		public IEnumerable<NamedGroup> GetNamedGroups()
		{
			return ResolveNamedGroups().PublicGroups.Copy();
		}

		/// <summary>
		/// Null entries and repeated group infos throw before CheckFrozen. Unsupported groups are
		/// allowed, but they stay only in the public list.
		/// </summary>
		public void SetNamedGroups(params NamedGroup[] groups)
		{
			if (groups == null)
				throw new ArgumentNullException(StringResources.Get(35395));

			var infos = new NamedGroupInfo[groups.Length];
			int supportedCount = 0;
			for (int i = 0; i < groups.Length; i++)
			{
				NamedGroup group = groups[i];
				if (group == null)
					throw new ArgumentException(StringUtil.Format(StringResources.Get(35415), i), StringResources.Get(35395));

				NamedGroupInfo info = group.GetInfo();
				if (infos.Contains(info))
					throw new ArgumentException(StringUtil.Format(StringResources.Get(35466), group.Name), StringResources.Get(35395));

				infos[i] = info;
				if (group.IsSupported)
					supportedCount++;
			}

			CheckFrozen();
			// Example: [X25519, G] where G is unsupported keeps both in the public lists, while
			// the filtered lists hold only X25519. A user-set list is never marked as the platform
			// default.
			if (supportedCount < groups.Length)
			{
				NamedGroup[] supportedGroups = groups.Where(g => g.IsSupported).ToArray();
				NamedGroupInfo[] supportedInfos = supportedGroups.Select(g => g.GetInfo()).ToArray();
				_NamedGroups = new NamedGroupSet((ReadOnlyArray<NamedGroup>)groups, (ReadOnlyArray<NamedGroupInfo>)infos, (ReadOnlyArray<NamedGroup>)supportedGroups, (ReadOnlyArray<NamedGroupInfo>)supportedInfos, false);
				return;
			}

			_NamedGroups = new NamedGroupSet((ReadOnlyArray<NamedGroup>)groups, (ReadOnlyArray<NamedGroupInfo>)infos, false);
		}

		/// <summary>
		/// Returns the set only if at least one usable group remains. Otherwise it throws one of
		/// two fatal HandshakeFailure messages: one when groups were configured but none is
		/// supported, the other when none was configured.
		/// </summary>
		internal NamedGroupSet GetSupportedNamedGroups()
		{
			NamedGroupSet groups = ResolveNamedGroups();
			if (groups.FilteredGroups.Count != 0)
				return groups;

			if (groups.PublicGroups.Count > 0)
				throw new TlsException(TlsAlertLevel.Fatal, TlsAlertDescription.HandshakeFailure, StringResources.Get(35503), null);

			throw new TlsException(TlsAlertLevel.Fatal, TlsAlertDescription.HandshakeFailure, StringResources.Get(35550), null);
		}

		/// <summary>
		/// ForcePskDheKe overrides the configured modes with the single PskDheKe mode.
		/// </summary>
		internal OneOrMore<PskKeyExchangeMode> GetPskModes()
		{
			if (!ForcePskDheKe)
				return (OneOrMore<PskKeyExchangeMode>)_PskExchangeModes.InternalModes;
			return (OneOrMore<PskKeyExchangeMode>)PskKeyExchangeMode.PskDheKe;
		}

		internal TlsInteropOptions InteropOptions
		{
			get { return _InteropOptions; }
			set
			{
				CheckFrozen();
				_InteropOptions = value;
			}
		}

		internal SignatureHashAlgorithm PreferredHashAlgorithm
		{
			get { return _PreferredHashAlgorithm; }
			set
			{
				CheckFrozen();
				_PreferredHashAlgorithm = value;
			}
		}

		public ICollection<TlsCipherSuite> GetPreferredCipherSuites()
		{
			return (TlsCipherSuite[])_PreferredCipherSuites.Clone();
		}

		/// <summary>
		/// Replaces the stored list with the given array; only null is rejected.
		/// </summary>
		public void SetPreferredCipherSuites(params TlsCipherSuite[] suites)
		{
			if (suites == null)
				throw new ArgumentNullException(StringResources.Get(35199));
			_PreferredCipherSuites = suites;
		}

		public string CommonName
		{
			get { return _CommonName; }
			set
			{
				CheckFrozen();
				_CommonName = value;
			}
		}

		/// <summary>
		/// Null is mapped to CertificateVerifiers.Empty, not to the default verifier.
		/// </summary>
		public ICertificateVerifier CertificateVerifier
		{
			get { return _CertificateVerifier; }
			set
			{
				CheckFrozen();
				if (value == null)
					value = CertificateVerifiers.Empty;
				_CertificateVerifier = value;
			}
		}

		/// <summary>
		/// The getter lazily stores DefaultCertificateRequestHandler.Instance when nothing is set,
		/// so it never returns null.
		/// </summary>
		internal CertificateRequestHandler CertificateRequestHandler
		{
			get
			{
				CertificateRequestHandler handler = _CertificateRequestHandler;
				if (handler == null)
				{
					handler = DefaultCertificateRequestHandler.Instance;
					_CertificateRequestHandler = handler;
				}
				return handler;
			}
			set
			{
				CheckFrozen();
				_CertificateRequestHandler = value;
			}
		}

		/// <summary>
		/// Exposes only the first chain of the list. Setting null stores the shared empty array,
		/// and setting a chain replaces all existing chains with that one.
		/// </summary>
		public CertificateChain Certificate
		{
			get
			{
				CertificateChain[] chains = _Certificates;
				if (chains == null || chains.Length == 0)
					return null;
				return chains[0];
			}
			set
			{
				CheckFrozen();
				if (value is null)
				{
					_Certificates = EmptyCertificateChains;
					return;
				}
				_Certificates = new CertificateChain[] { value };
			}
		}

		/// <summary>
		/// The getter replaces a null field with the shared empty array, so callers always get an
		/// array.
		/// </summary>
		internal CertificateChain[] Certificates
		{
			get
			{
				CertificateChain[] chains = _Certificates;
				if (chains == null)
				{
					chains = EmptyCertificateChains;
					_Certificates = chains;
				}
				return chains;
			}
			set
			{
				CheckFrozen();
				_Certificates = value;
			}
		}

		/// <summary>
		/// Null falls back to RandomGenerators.Default.
		/// </summary>
		public IRandomGenerator RandomGenerator
		{
			get { return _RandomGenerator; }
			set
			{
				CheckFrozen();
				if (value == null)
					value = RandomGenerators.Default;
				_RandomGenerator = value;
			}
		}

		[Browsable(false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Obsolete("SessionID property has been deprecated and will be removed. Use the Session property instead.", true)]
		public string SessionID
		{
			get { return _SessionId; }
			set
			{
				CheckFrozen();
				_SessionId = value;
			}
		}

		/// <summary>
		/// A directly set session takes precedence. Otherwise a session is rebuilt from the stored
		/// id on each read, and null is returned when neither is set.
		/// </summary>
		public TlsSession Session
		{
			get
			{
				if (_Session != null)
					return _Session;
				if (_SessionId != null)
					return TlsSession.FromId(_SessionId);
				return null;
			}
			set
			{
				CheckFrozen();
				_Session = value;
			}
		}

		public DistinguishedName[] AcceptableIssuers
		{
			get { return _AcceptableIssuers; }
			set
			{
				CheckFrozen();
				_AcceptableIssuers = value;
			}
		}

		/// <summary>
		/// Gives the handshake a non-null issuer list even when the public property was left null.
		/// </summary>
		internal DistinguishedName[] GetAcceptableIssuers()
		{
			return _AcceptableIssuers ?? EmptyIssuers;
		}

		public TlsCallbacks Callbacks
		{
			get { return _Callbacks; }
			set
			{
				CheckFrozen();
				_Callbacks = value;
			}
		}

		public TlsCustomization Customization
		{
			get { return _Customization; }
			set
			{
				CheckFrozen();
				_Customization = value;
			}
		}

		/// <summary>
		/// Valid range is 512 to 16384 inclusive; 511 or 16385 throws, and the stored value stays
		/// unchanged.
		/// </summary>
		public int OutputBufferSize
		{
			get { return _OutputBufferSize; }
			set
			{
				if (value < 512 || value > 16384)
					throw Exceptions.ValueOutOfRange(StringResources.Get(10018), value, StringResources.Get(19420));
				_OutputBufferSize = value;
			}
		}

		public System.Security.Cryptography.RSAParameters RsaParameters
		{
			get { return _RsaParameters; }
			set
			{
				CheckFrozen();
				_RsaParameters = value;
			}
		}

		/// <summary>
		/// Null becomes the shared empty array; any other input is stored as a copy.
		/// </summary>
		public void SetApplicationProtocols(params string[] protocols)
		{
			CheckFrozen();
			_ApplicationProtocols = (string[])(protocols == null ? EmptyStrings : protocols.Clone());
		}

		/// <summary>
		/// Returns a fresh copy when protocols exist, so callers cannot change the stored list.
		/// </summary>
		public string[] GetApplicationProtocols()
		{
			return (string[])(_ApplicationProtocols.Length == 0 ? EmptyStrings : _ApplicationProtocols.Clone());
		}

		internal bool AllowRenegotiation
		{
			get { return _AllowRenegotiation; }
			set { _AllowRenegotiation = value; }
		}

		internal bool ForcePskDheKe
		{
			get { return _ForcePskDheKe; }
			set { _ForcePskDheKe = value; }
		}

		/// <summary>
		/// The setter stores a copy of the array, or null.
		/// </summary>
		internal TlsVersion[] SupportedVersionsOrder
		{
			get { return _SupportedVersionsOrder; }
			set { _SupportedVersionsOrder = value == null ? null : value.ToArray(); }
		}

		/// <summary>
		/// The DisablePlatformCrypto option wins over platform availability.
		/// </summary>
		internal bool CanUsePlatformCrypto()
		{
			if ((_Options & TlsOptions.DisablePlatformCrypto) != 0)
				return false;
			return PlatformCrypto.IsAvailable();
		}

		internal bool IsPlatformAlgorithmSupported(AsymmetricKeyAlgorithmId algorithm, string parameter)
		{
			return PlatformCrypto.GetSupport(algorithm, parameter, 0) == SupportLevel.Supported;
		}

		/// <summary>
		/// The curve must map to a known flag, every bit of that flag must be in EnabledCurves, and
		/// the platform must support it. Example: with the constructor's curves, Nistp384 passes
		/// the mask, while BrainpoolP256r1 returns false.
		/// </summary>
		internal bool IsCurveSupported(EllipticCurve curve, CurveUsage usage)
		{
			TlsEllipticCurves curveFlag;
			string curveOid, curveName;
			int keySize;
			bool known = CurveInfo.TryGetCurveInfo(curve, out curveFlag, out curveOid, out curveName, out keySize);
			if (!known)
				return false;
			if ((curveFlag & EnabledCurves) != curveFlag)
				return false;
			return CurveInfo.IsPlatformSupported(usage, curveFlag, curveOid);
		}

		/// <summary>
		/// Three of the four names write process-wide TlsGlobalOptions, so they affect every
		/// instance. Only the version-order name changes this object. The value is cast directly,
		/// so a wrong type throws InvalidCastException, and an unknown name throws
		/// InvalidOperationException.
		/// </summary>
		void IOptionsAccessor.SetOption(string name, object value)
		{
			if (name == StringResources.Get(35206))
			{
				TlsGlobalOptions.PreferTaskBasedCore = (bool)value;
				return;
			}
			if (name == StringResources.Get(35245))
			{
				SupportedVersionsOrder = (TlsVersion[])value;
				return;
			}
			if (name == StringResources.Get(35294))
			{
				TlsGlobalOptions.AllowAsyncOperationResultInIO = (bool)value;
				return;
			}
			if (name == StringResources.Get(34817))
			{
				TlsGlobalOptions.UseSimpleDataFlowChannel = (bool)value;
				return;
			}
			throw new InvalidOperationException(StringResources.Get(8712));
		}

		object IOptionsAccessor.GetOption(string name)
		{
			if (name == StringResources.Get(35206))
				return TlsGlobalOptions.PreferTaskBasedCore;
			// Returns a copy so callers cannot change the stored order.
			if (name == StringResources.Get(35245))
			{
				if (SupportedVersionsOrder == null)
					return null;
				return SupportedVersionsOrder.ToArray();
			}
			if (name == StringResources.Get(35294))
				return TlsGlobalOptions.AllowAsyncOperationResultInIO;
			if (name == StringResources.Get(34817))
				return TlsGlobalOptions.UseSimpleDataFlowChannel;
			throw new InvalidOperationException(StringResources.Get(8712));
		}

		/// <summary>
		/// Applies only on the server side. Null chains and chains without a leaf are skipped, but
		/// a leaf lacking a private key raises a fatal HandshakeFailure.
		/// </summary>
		internal void ValidateServerCertificates()
		{
			if (ConnectionEnd != TlsConnectionEnd.Server)
				return;
			if (_Certificates == null)
				return;

			CertificateChain[] chains = _Certificates;
			for (int i = 0; i < chains.Length; i++)
			{
				CertificateChain chain = chains[i];
				if (chain is null || chain.LeafCertificate is null)
					continue;
				if (!chain.LeafCertificate.HasPrivateKey())
					throw new TlsException(TlsAlertLevel.Fatal, TlsAlertDescription.HandshakeFailure, StringResources.Get(34863), null);
			}
		}

		/// <summary>
		/// Server-only wrapper that makes every check failure a fatal HandshakeFailure
		/// TlsException.
		/// </summary>
		internal void ValidateCertificateChains(ReadOnlyArray<CertificateChain> chains)
		{
			if (ConnectionEnd != TlsConnectionEnd.Server)
				return;
			CheckCertificateChains(chains, message => new TlsException(TlsAlertLevel.Fatal, TlsAlertDescription.HandshakeFailure, message, null));
		}

		/// <summary>
		/// Stricter than ValidateServerCertificates. It rejects an empty list, a null chain, a
		/// chain holding any null certificate, and a leaf without a private key. The
		/// createException factory lets each caller choose the exception type, and messages carry
		/// the chain index.
		/// </summary>
		internal static void CheckCertificateChains(ReadOnlyArray<CertificateChain> chains, Func<string, Exception> createException)
		{
			if (chains.IsEmpty)
				throw createException(StringResources.Get(34915));

			for (int i = 0; i < chains.Count; i++)
			{
				CertificateChain chain = chains[i];
				if (chain is null)
					throw createException(StringUtil.Format(StringResources.Get(34953), i));
				if (chain.Any(certificate => certificate is null))
					throw createException(StringUtil.Format(StringResources.Get(34994), i));
				if (!chain.LeafCertificate.HasPrivateKey())
					throw createException(StringUtil.Format(StringResources.Get(35046), i));
			}
		}

		/// <summary>
		/// When no custom handler is set, or it is the default instance, the default chain is
		/// copied straight into args without calling any handler.
		/// </summary>
		internal void HandleCertificateRequest(CertificateRequestEventArgs args)
		{
			if (args == null)
				throw new ArgumentNullException(StringResources.Get(46885));

			if (_CertificateRequestHandler == null || ReferenceEquals(_CertificateRequestHandler, DefaultCertificateRequestHandler.Instance))
			{
				args.CertificateChain = args.DefaultCertificateChain;
				return;
			}

			// Going through the property means a handler is always present.
			CertificateRequestHandler.Handle(args);
		}

		/// <summary>
		/// Each level maps to one SecurityProfile. Out-of-range values throw before either field
		/// changes, so level and profile always stay in step.
		/// </summary>
		public TlsSecurityLevel SecurityLevel
		{
			get { return _SecurityLevel; }
			set
			{
				switch (value)
				{
					case TlsSecurityLevel.Low:
						_SecurityProfile = SecurityProfile.Low;
						break;
					case TlsSecurityLevel.Medium:
						_SecurityProfile = SecurityProfile.Medium;
						break;
					case TlsSecurityLevel.High:
						_SecurityProfile = SecurityProfile.High;
						break;
					default:
						throw Exceptions.ValueOutOfRange(StringResources.Get(10018), value, StringResources.Get(19067));
				}
				_SecurityLevel = value;
			}
		}

		internal SecurityProfile EffectiveSecurityProfile
		{
			get { return _SecurityProfile; }
		}

		internal TlsSessionCache SessionCache
		{
			get { return _SessionCache; }
			set { _SessionCache = value; }
		}

		/// <summary>
		/// DoNotCacheSessions disables caching entirely by returning null. Otherwise the instance
		/// cache is used, or the shared default when none is set.
		/// </summary>
		internal TlsSessionCache GetSessionCache()
		{
			if ((_Options & TlsOptions.DoNotCacheSessions) != 0)
				return null;
			return SessionCache ?? SessionCaches.Default;
		}

		/// <summary>
		/// The defaults are the two AES-GCM TLS 1.3 suites. All three arrays are derived from the
		/// same list, in the same order.
		/// </summary>
		private static void InitializeDefaultCipherSuites()
		{
			var suites = new StandardCipherSuite[]
			{
				Tls13CipherSuite.Aes128GcmSha256.ToStandard().GetValue(),
				Tls13CipherSuite.Aes256GcmSha384.ToStandard().GetValue()
			};
			DefaultStandardCipherSuites = suites;
			DefaultRawCipherSuites = DefaultStandardCipherSuites.Select(ToRawCipherSuite).ToArray();
			// Public wrappers are built from each suite's enum name.
			DefaultTls13CipherSuites = DefaultStandardCipherSuites.Select(suite => new Tls13CipherSuite(suite.ToString())).ToArray();
		}

		/// <summary>
		/// Ensures the four groups are initialized before any support check. The set is marked as
		/// platform default so ResolveNamedGroups can rebuild it later. CompareExchange replaces
		/// the shared default only if it still equals expected, so concurrent rebuilds do not
		/// overwrite a newer set.
		/// </summary>
		private static NamedGroupSet CreateDefaultNamedGroups(NamedGroupSet expected)
		{
			NamedGroup.X25519.EnsureInitialized();
			NamedGroup.Secp256r1.EnsureInitialized();
			NamedGroup.Secp384r1.EnsureInitialized();
			NamedGroup.Secp521r1.EnsureInitialized();

			NamedGroupSet result;
			if (!NamedGroup.IsAnySupported())
			{
				result = new NamedGroupSet(ReadOnlyArray<NamedGroup>.Empty, ReadOnlyArray<NamedGroupInfo>.Empty, true);
			}
			else
			{
				// At most three groups are chosen. If X25519 is supported, the list is X25519,
				// P-256 and P-384. Otherwise it is P-256, P-384 and P-521. Each entry is included
				// only if supported; e.g. only P-256 and P-384 supported gives count 2.
				var groups = new NamedGroup[3];
				int count = 0;
				if (NamedGroup.X25519.IsSupported)
				{
					groups[count++] = NamedGroup.X25519;
					if (NamedGroup.Secp256r1.IsSupported)
						groups[count++] = NamedGroup.Secp256r1;
					if (NamedGroup.Secp384r1.IsSupported)
						groups[count++] = new NamedGroup(NamedGroup.Secp384r1.Name, false);
				}
				else
				{
					if (NamedGroup.Secp256r1.IsSupported)
						groups[count++] = NamedGroup.Secp256r1;
					if (NamedGroup.Secp384r1.IsSupported)
						groups[count++] = new NamedGroup(NamedGroup.Secp384r1.Name, false);
					if (NamedGroup.Secp521r1.IsSupported)
						groups[count++] = new NamedGroup(NamedGroup.Secp521r1.Name, false);
				}

				// Only the `count` entries actually filled are kept, and infos are built for those.
				Array.Resize(ref groups, count);
				NamedGroupInfo[] infos = groups.Select(group => group.GetInfo()).ToArray();
				result = new NamedGroupSet((ReadOnlyArray<NamedGroup>)groups, (ReadOnlyArray<NamedGroupInfo>)infos, true);
			}

			// The result is returned even when the swap fails, so the caller always gets a freshly
			// built set.
			Interlocked.CompareExchange(ref DefaultNamedGroups, result, expected);
			return result;
		}

		/// <summary>
		/// The default accepts only the PskDheKe mode, with matching internal and public entries.
		/// </summary>
		private static void InitializeDefaultPskExchangeModes()
		{
			DefaultPskExchangeModes = new PskExchangeModeSet(
				(ReadOnlyArray<PskKeyExchangeMode>)new PskKeyExchangeMode[] { PskKeyExchangeMode.PskDheKe },
				(ReadOnlyArray<TlsPskExchangeMode>)new TlsPskExchangeMode[] { TlsPskExchangeMode.PskDheKe });
		}

		/// <summary>
		/// A platform-default set with no usable groups is rebuilt on each call, in case support
		/// has changed since. User-set lists are never rebuilt. The instance field takes the new
		/// set whether or not the shared default was swapped.
		/// </summary>
		private NamedGroupSet ResolveNamedGroups()
		{
			NamedGroupSet groups = _NamedGroups;
			if (groups.FilteredGroups.Count == 0 && groups.IsDefaultForPlatform)
				_NamedGroups = groups = CreateDefaultNamedGroups(groups);
			return groups;
		}

		/// <summary>
		/// Pairs the suites with their wire codes, index for index.
		/// </summary>
		internal struct CipherSuiteList
		{
			public ReadOnlyArray<StandardCipherSuite> CipherSuites;
			public ReadOnlyArray<ushort> RawCipherSuites;

			public CipherSuiteList(ReadOnlyArray<StandardCipherSuite> cipherSuites, ReadOnlyArray<ushort> rawCipherSuites)
			{
				CipherSuites = cipherSuites;
				RawCipherSuites = rawCipherSuites;
			}
		}

		/// <summary>
		/// Keeps the internal modes used on the wire together with the public modes handed back to
		/// callers.
		/// </summary>
		internal struct PskExchangeModeSet
		{
			public ReadOnlyArray<PskKeyExchangeMode> InternalModes;
			public ReadOnlyArray<TlsPskExchangeMode> PublicModes;

			public PskExchangeModeSet(ReadOnlyArray<PskKeyExchangeMode> internalPskExchangeModes, ReadOnlyArray<TlsPskExchangeMode> publicExchangeModes)
			{
				InternalModes = internalPskExchangeModes;
				PublicModes = publicExchangeModes;
			}
		}

		/// <summary>
		/// Holds the configured groups twice: as given and filtered to supported ones, each with
		/// matching infos. The three-argument constructor uses the same arrays for both when
		/// nothing needs filtering.
		/// </summary>
		internal class NamedGroupSet
		{
			[ReadOnlyData]
			private ReadOnlyArray<NamedGroupInfo> _InternalInfos;
			[ReadOnlyData]
			private ReadOnlyArray<NamedGroup> _PublicGroups;
			[ReadOnlyData]
			private ReadOnlyArray<NamedGroupInfo> _FilteredInfos;
			[ReadOnlyData]
			private ReadOnlyArray<NamedGroup> _FilteredGroups;
			[ReadOnlyData]
			private ReadOnlyArray<NamedGroupCode> _FilteredCodes;
			private bool _IsDefaultForPlatform;

			public NamedGroupSet(ReadOnlyArray<NamedGroup> publicNamedGroups, ReadOnlyArray<NamedGroupInfo> internalNamedGroupInfos, bool isDefaultForPlatform)
				: this(publicNamedGroups, internalNamedGroupInfos, publicNamedGroups, internalNamedGroupInfos, isDefaultForPlatform)
			{
			}

			public NamedGroupSet(ReadOnlyArray<NamedGroup> publicNamedGroups, ReadOnlyArray<NamedGroupInfo> internalNamedGroupInfos, ReadOnlyArray<NamedGroup> preFilteredPublicNamedGroups, ReadOnlyArray<NamedGroupInfo> preFilteredInternalNamedGroupInfos, bool isDefaultForPlatform)
			{
				_InternalInfos = internalNamedGroupInfos;
				_PublicGroups = publicNamedGroups;
				_FilteredInfos = preFilteredInternalNamedGroupInfos;
				_FilteredGroups = preFilteredPublicNamedGroups;
				// Codes are computed once from the filtered infos, so changing InternalInfos later
				// does not affect them.
				_FilteredCodes = (ReadOnlyArray<NamedGroupCode>)_FilteredInfos.Select(info => info.Code).ToArray();
				IsDefaultForPlatform = isDefaultForPlatform;
			}

			public bool IsDefaultForPlatform
			{
				get { return _IsDefaultForPlatform; }
				private set { _IsDefaultForPlatform = value; }
			}

			public ReadOnlyArray<NamedGroupInfo> FilteredInfos
			{
				get { return _FilteredInfos; }
			}

			public ReadOnlyArray<NamedGroupInfo> InternalInfos
			{
				get { return _InternalInfos; }
				set { _InternalInfos = value; }
			}

			public ReadOnlyArray<NamedGroup> PublicGroups
			{
				get { return _PublicGroups; }
			}

			public ReadOnlyArray<NamedGroup> FilteredGroups
			{
				get { return _FilteredGroups; }
			}

			public ReadOnlyArray<NamedGroupCode> FilteredCodes
			{
				get { return _FilteredCodes; }
			}
		}

		internal static class CurveInfo
		{
			private const AsymmetricKeyAlgorithmId EllipticCurveAlgorithm = (AsymmetricKeyAlgorithmId)6;

			public static bool IsSupported(CurveUsage usage, EllipticCurve curve)
			{
				TlsEllipticCurves curveFlag;
				string curveOid, curveName;
				int keySize;
				return TryGetCurveInfo(curve, out curveFlag, out curveOid, out curveName, out keySize) && IsPlatformSupported(usage, curveFlag, curveOid);
			}

			/// <summary>
			/// Conditional support counts only on Windows NT. Version 6.1 or later accepts any
			/// usage. Older versions accept every usage except Signature. Any other support level
			/// returns false.
			/// </summary>
			public static bool IsPlatformSupported(CurveUsage usage, TlsEllipticCurves curve, string curveOid)
			{
				SupportLevel support = PlatformCrypto.GetSupport(EllipticCurveAlgorithm, curveOid, 0);
				switch (support)
				{
					case SupportLevel.Supported:
						return true;
					case SupportLevel.Conditional:
						if (Environment.OSVersion.Platform != PlatformID.Win32NT)
							return false;
						Version version = Environment.OSVersion.Version;
						if (version.Major > 6)
							return true;
						if (version.Major == 6 && version.Minor >= 1)
							return true;
						return usage != CurveUsage.Signature;
					default:
						return false;
				}
			}

			/// <summary>
			/// Maps a curve to its TLS flag, OID, name and coordinate size in bytes; P-521 uses 66,
			/// which is 521 bits rounded up. Unknown curves return false with None, null and 0.
			/// </summary>
			internal static bool TryGetCurveInfo(EllipticCurve curve, out TlsEllipticCurves curveFlag, out string curveOid, out string curveName, out int keySize)
			{
				switch (curve)
				{
					case EllipticCurve.Nistp256:
						curveFlag = TlsEllipticCurves.Nistp256;
						curveOid = StringResources.Get(17477);
						curveName = StringResources.Get(46901);
						keySize = 32;
						return true;
					case EllipticCurve.Nistp384:
						curveFlag = TlsEllipticCurves.Nistp384;
						curveOid = StringResources.Get(17489);
						keySize = 48;
						curveName = StringResources.Get(46918);
						return true;
					case EllipticCurve.Nistp521:
						curveFlag = TlsEllipticCurves.Nistp521;
						curveOid = StringResources.Get(17510);
						keySize = 66;
						curveName = StringResources.Get(46935);
						return true;
					case EllipticCurve.BrainpoolP256r1:
						curveFlag = TlsEllipticCurves.BrainpoolP256r1;
						curveOid = StringResources.Get(46944);
						curveName = StringResources.Get(46973);
						keySize = 32;
						return true;
					case EllipticCurve.BrainpoolP384r1:
						curveFlag = TlsEllipticCurves.BrainpoolP384r1;
						curveOid = StringResources.Get(46998);
						keySize = 48;
						curveName = StringResources.Get(47020);
						return true;
					case EllipticCurve.BrainpoolP512r1:
						curveFlag = TlsEllipticCurves.BrainpoolP512r1;
						curveOid = StringResources.Get(47045);
						keySize = 64;
						curveName = StringResources.Get(47059);
						return true;
					case EllipticCurve.Curve25519:
						curveFlag = TlsEllipticCurves.Curve25519;
						curveOid = StringResources.Get(47092);
						keySize = 32;
						curveName = StringResources.Get(47103);
						return true;
					default:
						curveFlag = TlsEllipticCurves.None;
						curveOid = null;
						keySize = 0;
						curveName = null;
						return false;
				}
			}
		}
	}
}
