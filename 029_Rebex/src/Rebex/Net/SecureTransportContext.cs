/*
 * Holds the TLS settings that secure connections start from. Most public properties read and write
 * a private SecurityOptions template directly, while certificate acceptance, renegotiation mode,
 * validation options and core selection live in fields of the context itself.
 * CreateSecurityOptions clones the template and folds the renegotiation mode and the
 * request-protocol preference into the clone's method flags. PrepareSecurityOptions takes that
 * result or a caller's options, checks them, fills in the common name and wraps the verifier in a
 * CertificateVerifierProxy bound to the owner. Derived classes supply the default transport core,
 * and a string-keyed IGenericParametrizable interface exposes four further settings.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Rebex.Net.Security;
using TlsSignatureScheme = global::Rebex.Networking.Internal.TlsSignatureScheme;

namespace Rebex.Net
{
	/// <summary>
	/// Base abstract class for secure transport context options.
	/// </summary>
	public abstract class SecureTransportContext : IGenericParametrizable
	{
		/// <summary>
		/// Template behind most properties. CreateSecurityOptions and PrepareSecurityOptions hand
		/// out clones of it, so changing a prepared copy never reaches the template, and changing
		/// the template only affects options created afterwards.
		/// </summary>
		SecurityOptions m_securityOptions;
		bool m_acceptAllCertificates;
		/// <summary>
		/// Kept outside the template; it reaches the method flags only when CreateSecurityOptions
		/// builds a copy.
		/// </summary>
		TlsRenegotiationMode m_sslRenegotiationMode;
		CertificateValidationOptions m_validationOptions;
		bool m_useExtendedCertificateVerification;
		/// <summary>
		/// Null means the setting was never set, and CreateSecurityOptions treats it the same as
		/// false.
		/// </summary>
		bool? m_useDefaultSslProtocolsForRequest;
		/// <summary>
		/// Null falls back to DefaultPreferences.PreferAsyncIO in the PreferTaskBasedCore getter.
		/// </summary>
		bool? m_preferTaskBasedCore;
		/// <summary>
		/// The Core setter keeps this and m_useSecureTransportCore in step, but setting
		/// UseSecureTransportCore to false leaves the existing core object in place.
		/// </summary>
		ISecureTransportCore m_core;
		bool m_useSecureTransportCore;
		Func<object, SecurityOptions, System.IO.Stream, System.IO.Stream> m_customSecureTransportLayerFunc;
		bool m_useDefaultDomain;

		/// <summary>
		/// Keys of the IGenericParametrizable interface. The "TlsOptions" key maps only to the
		/// template's method flags, not to the whole options object.
		/// </summary>
		const string GetCustomSecureTransportLayerFuncValue = "CustomSecureTransportLayerFunc";
		const string GetSecurityOptionsValue = "TlsOptions";
		const string GetTaskBasedPreferenceValue = "SslPreferTaskBasedCore";
		const string GetUseDefaultDomainValue = "UseDefaultDomain";

		/// <summary>
		/// The constructor calls this through UseSecureTransportCore, so an override runs before
		/// the derived constructor body and must not depend on state that body sets.
		/// </summary>
		internal abstract ISecureTransportCore CreateDefaultCore();

		protected SecurityOptions CreateSecurityOptions()
		{
			// Working on a clone leaves the template untouched, so repeated calls do not
			// accumulate flags.
			SecurityOptions options = m_securityOptions.Clone();
			SecureTransportMethodFlags methods = options.MethodFlags;

			// A null preference counts as false, so the flag is added only when the preference was
			// explicitly set to true.
			if (UseDefaultSslProtocolsForRequest ?? false)
			{
				/* use systems defaults for requests */
				methods |= SecureTransportMethodFlags.UseDefaultSslProtocolsForRequest;
			}

			/* renegotiation flags are set according to the renegotiation mode */
			methods &= ~(SecureTransportMethodFlags.DisableRenegotiation | SecureTransportMethodFlags.DisableLegacyRenegotiation | SecureTransportMethodFlags.RequireSecureRenegotiation);
			// The three renegotiation flags were cleared on the copy just before this switch, so
			// only the mode decides them. AllowRenegotiation still reads the template's
			// DisableRenegotiation bit, so that bit keeps influencing the result. Example: with
			// that bit set and the mode AllowSecure, AllowRenegotiation is false and the copy gets
			// DisableLegacyRenegotiation alone.
			switch (this.SslRenegotiationMode)
			{
				// Default leaves renegotiation on unless the template disables it, in which case
				// only DisableRenegotiation is added.
				case TlsRenegotiationMode.Default:
					if (!this.AllowRenegotiation)
						methods |= SecureTransportMethodFlags.DisableRenegotiation;
					break;

				// AllowSecure requires secure renegotiation when renegotiation is allowed, and
				// otherwise blocks only the legacy form.
				case TlsRenegotiationMode.AllowSecure:
					if (!this.AllowRenegotiation)
						methods |= SecureTransportMethodFlags.DisableLegacyRenegotiation;
					else
						methods |= SecureTransportMethodFlags.RequireSecureRenegotiation;
					break;

				// Never and any unrecognized mode value both disable both kinds of renegotiation.
				case TlsRenegotiationMode.Never:
				default:
					methods |= SecureTransportMethodFlags.DisableRenegotiation | SecureTransportMethodFlags.DisableLegacyRenegotiation;
					break;
			}

			options.MethodFlags = methods;

			return options;
		}

		/// <summary>
		/// With null options the copy comes from owner.Context, which may be a different context
		/// from this one. Caller options are cloned, so they are never modified. The version and
		/// cipher checks run only when a createException factory is passed, and the exception
		/// thrown is whatever that factory returns.
		/// </summary>
		internal SecurityOptions PrepareSecurityOptions(SecurityOptions options, SecureTransportOwner owner, string commonName, Func<string, Exception> createException)
		{
			if (options == null)
				options = owner.Context.CreateSecurityOptions();
			else
				options = options.Clone();

			if (createException != null)
			{
				// A version value of 0 means no protocol bit is set at all.
				if (options.Version == 0)
					throw createException("At least one of available TLS/SSL protocol versions must be specified.");

				if (options.AllowedSuites == 0)
					throw createException("No TLS/SSL cipher was specified, or none of the specified ciphers is currently usable.");
			}

			// The commonName argument is used only when the options carry no name of their own, so
			// an explicit name in the options takes precedence.
			if (options.CommonName == null || options.CommonName.Length == 0)
				options.CommonName = commonName;

			// Each prepared copy gets a new proxy, so the proxy's remembered accepted certificate
			// is tracked per prepared options object. A null verifier is wrapped as well, and the
			// proxy then falls back to the context's verifier at verification time.
			options.CertificateVerifier = new CertificateVerifierProxy(owner, options.CertificateVerifier);

			// Any options that allow SSL 3.0, even alongside newer versions, get the SSL 3.0
			// workarounds turned on.
			if ((options.Version & TlsVersion.SSL30) != 0)
				options.EnableSsl30Workarounds = true;

			return options;
		}

		#region constructors
		/// <summary>
		/// Initializes a new instance of the <see cref="SecureTransportContext"/> class. 
		/// </summary>
		public SecureTransportContext()
		{
			this.m_securityOptions = new SecurityOptions();
			this.m_securityOptions.CompatibilityMode = TlsCompatibilityMode.Default;
			// Setting this to true creates the default core immediately through the abstract
			// CreateDefaultCore.
			this.UseSecureTransportCore = true;
			this.SslRenegotiationMode = TlsRenegotiationMode.Default;
		}
		#endregion

		#region options
		/// <summary>
		/// Gets or sets a value indicating whether all certificates are accepted without validation.
		/// </summary>
		public bool AcceptAllCertificates
		{
			get { return m_acceptAllCertificates; }
			set { m_acceptAllCertificates = value; }
		}

		/// <summary>
		/// Gets or sets the allowed protocol versions.
		/// </summary>
		public TlsVersion Version
		{
			// These pass-through properties change the shared template, so they affect only
			// options created after the change.
			get { return m_securityOptions.Version; }
			set { m_securityOptions.Version = value; }
		}

		public bool AllowVulnerableSuites
		{
			get { return m_securityOptions.AllowVulnerableSuites; }
			set { m_securityOptions.AllowVulnerableSuites = value; }
		}

		/// <summary>
		/// Gets or sets the common name of the remote party.
		/// </summary>
		public string CommonName
		{
			get { return m_securityOptions.CommonName; }
			set { m_securityOptions.CommonName = value; }
		}

		public ICollection<TlsCipherSuite> GetPreferredSuites()
		{
			return m_securityOptions.GetPreferredSuites();
		}

		public void SetPreferredSuites(params TlsCipherSuite[] suites)
		{
			m_securityOptions.SetPreferredSuites(suites);
		}

		/// <summary>
		/// Gets or sets the allowed cipher suites.
		/// </summary>
		public TlsCipherSuite AllowedSuites
		{
			get { return m_securityOptions.AllowedSuites; }
			set { m_securityOptions.AllowedSuites = value; }
		}

		public void SetEnabledEllipticCurves(params TlsEllipticCurve[] curves)
		{
			m_securityOptions.SetEnabledEllipticCurves(curves);
		}

		public IEnumerable<TlsEllipticCurve> GetEnabledEllipticCurves()
		{
			return m_securityOptions.GetEnabledEllipticCurves();
		}

		public void SetEnabledSignatureSchemes(params TlsSignatureScheme[] schemes)
		{
			m_securityOptions.SetEnabledSignatureSchemes(schemes);
		}

		public IEnumerable<TlsSignatureScheme> GetEnabledSignatureSchemes()
		{
			return m_securityOptions.GetEnabledSignatureSchemes();
		}

		public void SetEnabledCompressionMethods(params TlsCompressionMethod[] methods)
		{
			m_securityOptions.SetEnabledCompressionMethods(methods);
		}

		public IEnumerable<TlsCompressionMethod> GetEnabledCompressionMethods()
		{
			return m_securityOptions.GetEnabledCompressionMethods();
		}

		public void SetEnabledKeyExchangeAlgorithms(params TlsKeyExchangeAlgorithm[] algorithms)
		{
			m_securityOptions.SetEnabledKeyExchangeAlgorithms(algorithms);
		}

		public IEnumerable<TlsKeyExchangeAlgorithm> GetEnabledKeyExchangeAlgorithms()
		{
			return m_securityOptions.GetEnabledKeyExchangeAlgorithms();
		}

		public TlsSession Session
		{
			get { return m_securityOptions.Session; }
			set { m_securityOptions.Session = value; }
		}

		public bool AllowSessionResumption
		{
			get { return m_securityOptions.AllowSessionResumption; }
			set { m_securityOptions.AllowSessionResumption = value; }
		}

		public bool AllowSessionTickets
		{
			// Session tickets are stored as a single bit in the template's method flags, not as a
			// separate field.
			get { return (m_securityOptions.MethodFlags & SecureTransportMethodFlags.SessionTickets) != 0; }
			set
			{
				if (value)
				{
					m_securityOptions.MethodFlags |= SecureTransportMethodFlags.SessionTickets;
					return;
				}
				m_securityOptions.MethodFlags &= ~SecureTransportMethodFlags.SessionTickets;
			}
		}

		[Obsolete("This option is deprecated, use SslRenegotiationMode instead.", false)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[Browsable(false)]
		public bool AllowRenegotiation
		{
			// True while the template's DisableRenegotiation bit is clear. CreateSecurityOptions
			// combines this value with SslRenegotiationMode.
			get { return (m_securityOptions.MethodFlags & SecureTransportMethodFlags.DisableRenegotiation) == 0; }
			set
			{
				if (value)
				{
					m_securityOptions.MethodFlags &= ~SecureTransportMethodFlags.DisableRenegotiation;
					return;
				}
				m_securityOptions.MethodFlags |= SecureTransportMethodFlags.DisableRenegotiation;
			}
		}

		/// <summary>
		/// Gets or sets the renegotiation mode.
		/// </summary>
		public TlsRenegotiationMode SslRenegotiationMode
		{
			get { return m_sslRenegotiationMode; }
			set { m_sslRenegotiationMode = value; }
		}

		public bool EnableServerNameIndication
		{
			// An inverted flag: enabling clears DisableServerNameIndication and disabling sets it.
			// EnableExtendedMasterSecret below follows the same pattern.
			get { return (m_securityOptions.MethodFlags & SecureTransportMethodFlags.DisableServerNameIndication) == 0; }
			set
			{
				if (value)
				{
					m_securityOptions.MethodFlags &= ~SecureTransportMethodFlags.DisableServerNameIndication;
					return;
				}
				m_securityOptions.MethodFlags |= SecureTransportMethodFlags.DisableServerNameIndication;
			}
		}

		public bool EnableExtendedMasterSecret
		{
			get { return (m_securityOptions.MethodFlags & SecureTransportMethodFlags.DisableExtendedMasterSecret) == 0; }
			set
			{
				if (value)
				{
					m_securityOptions.MethodFlags &= ~SecureTransportMethodFlags.DisableExtendedMasterSecret;
					return;
				}
				m_securityOptions.MethodFlags |= SecureTransportMethodFlags.DisableExtendedMasterSecret;
			}
		}

		/// <summary>
		/// Gets or sets the certificate verifier.
		/// </summary>
		public ICertificateVerifier CertificateVerifier
		{
			get { return m_securityOptions.CertificateVerifier; }
			set { m_securityOptions.CertificateVerifier = value; }
		}

		/// <summary>
		/// Gets or sets the handler that provides client certificates.
		/// </summary>
		public ICertificateRequestHandler CertificateRequestHandler
		{
			get { return m_securityOptions.CertificateRequestHandler; }
			set { m_securityOptions.CertificateRequestHandler = value; }
		}

		public int MinimumRsaKeySize
		{
			get { return m_securityOptions.MinimumRsaKeySize; }
			set { m_securityOptions.MinimumRsaKeySize = value; }
		}

		public TlsDebugLevel DebugLevel
		{
			get { return m_securityOptions.DebugLevel; }
			set { m_securityOptions.DebugLevel = value; }
		}

		internal bool SendFallbackSignal
		{
			get { return m_securityOptions.SendFallbackSignal; }
			set { m_securityOptions.SendFallbackSignal = value; }
		}

		internal TlsVersion[] FallbackVersions
		{
			get { return m_securityOptions.FallbackVersions; }
			set { m_securityOptions.FallbackVersions = value; }
		}

		/// <summary>
		/// Gets or sets the certificate validation options.
		/// </summary>
		public CertificateValidationOptions ValidationOptions
		{
			get { return m_validationOptions; }
			set { m_validationOptions = value; }
		}

		public bool UseExtendedCertificateVerification
		{
			get { return m_useExtendedCertificateVerification; }
			set { m_useExtendedCertificateVerification = value; }
		}

		public bool UseSecureTransportCore
		{
			get { return m_useSecureTransportCore; }
			set
			{
				m_useSecureTransportCore = value;
				// Enabling creates a default core only if there is none yet. Disabling keeps the
				// current core, so Core can still return an object while this property is false.
				if (value && m_core == null)
					m_core = CreateDefaultCore();
			}
		}

		public bool? UseDefaultSslProtocolsForRequest
		{
			get { return m_useDefaultSslProtocolsForRequest; }
			set { m_useDefaultSslProtocolsForRequest = value; }
		}
		#endregion

		internal ISecureTransportCore Core
		{
			get { return m_core; }

			set
			{
				// Assigning null installs a fresh default core but marks the core as unused. For
				// example, Core = null leaves Core non-null and UseSecureTransportCore false.
				m_core = value ?? CreateDefaultCore();
				m_useSecureTransportCore = value != null;
			}
		}
		
		internal bool PreferTaskBasedCore
		{
			get { return m_preferTaskBasedCore ?? DefaultPreferences.PreferAsyncIO; }
			set { m_preferTaskBasedCore = value; }
		}

		internal Func<object, SecurityOptions, System.IO.Stream, System.IO.Stream> DefaultCustomSecureTransportLayerFunc
		{
			get { return m_customSecureTransportLayerFunc; }
			set { m_customSecureTransportLayerFunc = value; }
		}

		/// <summary>
		/// Gets or sets a value indicating whether to use the default domain.
		/// </summary>
		public bool UseDefaultDomain
		{
			get { return m_useDefaultDomain; }
			set { m_useDefaultDomain = value; }
		}

		object IGenericParametrizable.GetValue(string key)
		{
			return InternalGetValue(key);
		}

		void IGenericParametrizable.SetValue(string key, object value)
		{
			InternalSetValue(key, value);
		}

		/// <summary>
		/// An unknown key returns GenericValuesDefaults.SpecialDefault instead of throwing. The
		/// method is virtual so derived contexts can add keys and defer to this one for the rest.
		/// </summary>
		internal virtual object InternalGetValue(string key)
		{
			switch (key)
			{
				case GetCustomSecureTransportLayerFuncValue:
					return DefaultCustomSecureTransportLayerFunc;

				case GetSecurityOptionsValue:
					// Returns the template's raw flags, without the renegotiation and
					// request-protocol adjustments that CreateSecurityOptions applies.
					return this.m_securityOptions.MethodFlags;
				
				case GetTaskBasedPreferenceValue:
					return this.PreferTaskBasedCore;
				
				case GetUseDefaultDomainValue:
					return this.UseDefaultDomain;

				default:
					return GenericValuesDefaults.SpecialDefault;
			}
		}

		/// <summary>
		/// An unknown key throws InvalidOperationException, while a known key with a value of the
		/// wrong type falls through to an ArgumentException.
		/// </summary>
		internal virtual void InternalSetValue(string key, object value)
		{
			switch (key)
			{
				case GetCustomSecureTransportLayerFuncValue:
					// The cast runs before the null check, so a value of another type throws
					// InvalidCastException here. A null value passes the cast, skips the
					// assignment and ends in the ArgumentException, so this key cannot clear the
					// function.
					var casted = (Func<object, SecurityOptions, System.IO.Stream, System.IO.Stream>)value;
					if (value != null)
					{
						this.DefaultCustomSecureTransportLayerFunc = casted;
						return;
					}
					break;

				case GetSecurityOptionsValue:
					// The value must be the boxed enum itself; a plain boxed int fails this test.
					if (value is SecureTransportMethodFlags)
					{
						this.m_securityOptions.MethodFlags = (SecureTransportMethodFlags)value;
						return;
					}
					break;
				
				case GetTaskBasedPreferenceValue:
					if (value is bool)
					{
						this.PreferTaskBasedCore = (bool) value;
						return;
					}
					break;
				
				case GetUseDefaultDomainValue:
					if (value is bool)
					{
						this.UseDefaultDomain = (bool) value;
						return;
					}
					break;

				default:
					throw new InvalidOperationException("Unsupported option.");
			}

			throw new ArgumentException("Invalid argument.", nameof(value));
		}

		/// <summary>
		/// True only when the kernel uses a custom security module, the core is enabled and a core
		/// object exists.
		/// </summary>
		internal bool PrefersTokenCallback()
		{
			return Kernel.UseCustomSecurityModule &&
				this.UseSecureTransportCore && this.Core != null;
		}
	}
}
