using System;
namespace sqjia
{    
	/// <summary>
	/// Represents server certificate validation settings to be used while establishing SSL/TLS connection.
	/// </summary>
	internal class CertificateValidationSettings
	{
		/// <summary>
		/// Plain backing fields: the setters do no validation, so any combination of flags is
		/// accepted as given.
		/// </summary>
		private Boolean allowExpired;
		private Boolean allowUntrustedIssuer;
		private Boolean allowMismatch;
		private Boolean overridePolicy;
		/// <summary>
		/// Both CRL fields share the sunsh type, so a value meant for one can be assigned to the
		/// other without a compile error.
		/// </summary>
		private sunsh crlCheck;
		private sunsh crlCacheScope;
		/// <summary>
		/// Exposed only through an internal property, so only code in this assembly can turn it on.
		/// </summary>
		private Boolean forceIfPolicyNotSet;

		/// <summary>
		/// Gets or sets whether accepted certificates can expire.
		/// </summary>
		/// <value>Whether accepted certificates can expire.</value>
		/// <remarks>New instances have value set to <b>false</b> by default.</remarks>
		public Boolean AllowExpired
		{
			get { return allowExpired; }
			set { allowExpired = value; }
		}

		/// <summary>
		/// Gets or sets whether to accept certificates signed by untrusted issuers.
		/// </summary>
		/// <value>Whether to accept certificates signed by untrusted issuers.</value>
		/// <remarks>New instances have value set to <b>false</b> by default.</remarks>
		public Boolean AllowUntrustedIssuer
		{
			get { return allowUntrustedIssuer; }
			set { allowUntrustedIssuer = value; }
		}

		/// <summary>
		/// Gets or sets whether to allow certificate mismatch.
		/// </summary>
		/// <value>Whether to allow certificate mismatch.</value>
		/// <remarks>New instances have value set to <b>false</b> by default.</remarks>
		public Boolean AllowMismatch
		{
			get { return allowMismatch; }
			set { allowMismatch = value; }
		}

		/// <summary>
		/// Gets or sets whether to use this instance's logic even if the policy prohibits it.
		/// </summary>
		/// <value>Whether to use this instance's logic even if the policy prohibits it.</value>
		/// <remarks>New instances have value set to <b>false</b> by default.</remarks>
		public Boolean OverridePolicy
		{
			get { return overridePolicy; }
			set { overridePolicy = value; }
		}

		/// <summary>
		/// Gets or sets where to check for CRL.
		/// </summary>
		/// <value>Where to check for CRL.</value>
		public sunsh CrlCheck
		{
			get { return crlCheck; }
			set { crlCheck = value; }
		}

		/// <summary>
		/// Gets or sets cache scope for CRL downloaded from network.
		/// </summary>
		/// <value>Cache scope for CRL downloaded from network.</value>
		public sunsh CrlCacheScope
		{
			get { return crlCacheScope; }
			set { crlCacheScope = value; }
		}

		/// <summary>
		/// Gets or sets whether to force use of this instance's settings if the policy is not set.
		/// </summary>
		/// <value>Whether to force use of this instance's settings if the policy is not set.</value>
		/// <remarks>New instances have value set to <b>false</b> by default.</remarks>
		internal Boolean ForceIfPolicyNotSet
		{
			get { return forceIfPolicyNotSet; }
			set { forceIfPolicyNotSet = value; }
		}

		/// <summary>
		/// Initializes a new instance.
		/// </summary>
		internal CertificateValidationSettings()
		{
			// AllowExpired, OverridePolicy and ForceIfPolicyNotSet are not assigned here, so they
			// start false as field defaults; the documented defaults of those properties depend on
			// that.
			AllowUntrustedIssuer = false;
			AllowMismatch = false;
			// The two CRL settings are the only members given a starting value that is not the
			// field default, so changing these lines changes how every new instance checks
			// revocation.
			CrlCheck = sunsh.fcblx;
			CrlCacheScope = sunsh.anlsc;
		}
	}
}
