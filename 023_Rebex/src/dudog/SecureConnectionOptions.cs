namespace dudog
{
	/// <summary>
	/// Secure connection options.
	/// </summary>
	internal class SecureConnectionOptions
	{

		/// <summary>
		/// These bool fields start false unless the constructor sets them.
		/// </summary>
		bool verifySignature;
		bool checkKeyUsage;
		bool checkExpiration;
		bool checkCertificateStore;
		SslVersion minimumVersion;
		SslVersion maximumVersion;
		bool internalOption;

		/// <summary>
		/// Gets or sets whether the server certificate should be checked to have a correct signature.
		/// </summary>
		public bool VerifySignature
		{
			get { return verifySignature; }
			set { verifySignature = value; }
		}

		/// <summary>
		/// Gets or sets whether the server certificate should be checked to contain the purpose key usage.
		/// </summary>
		/// <remarks>The default value is true.</remarks>
		public bool CheckKeyUsage
		{
			get { return checkKeyUsage; }
			set { checkKeyUsage = value; }
		}

		/// <summary>
		/// Gets or sets whether the server certificate should be checked for expiration.
		/// </summary>
		/// <remarks>The default value is true.</remarks>
		public bool CheckExpiration
		{
			get { return checkExpiration; }
			set { checkExpiration = value; }
		}

		/// <summary>
		/// Gets or sets whether the server certificate should be checked to be listed in the Windows Certificate Store.
		/// </summary>
		public bool CheckCertificateStore
		{
			get { return checkCertificateStore; }
			set { checkCertificateStore = value; }
		}

		/// <summary>
		/// Gets or sets a value defining the minimum SSL version that will be used in SSL negotiations.
		/// </summary>
		/// <remarks>The default value is <see cref="SslVersion.DefaultMinimum"/>.</remarks>
		public SslVersion MinimumVersion
		{
			get { return minimumVersion; }
			set { minimumVersion = value; }
		}

		/// <summary>
		/// Gets or sets a value defining the maximum SSL version that will be used in SSL negotiations.
		/// </summary>
		/// <remarks>The default value is <see cref="SslVersion.DefaultMaximum"/>.</remarks>
		public SslVersion MaximumVersion
		{
			get { return maximumVersion; }
			set { maximumVersion = value; }
		}

		internal bool InternalOption
		{
			get { return internalOption; }
			set { internalOption = value; }
		}

		/// <summary>
		/// Only code in this assembly can create these options. Key usage and expiry checks start
		/// on, while the signature check, the certificate store check and InternalOption keep the
		/// field default of false.
		/// </summary>
		internal SecureConnectionOptions()
		{
			CheckKeyUsage = true;
			CheckExpiration = true;
			// Both version bounds start at SslVersion's own defaults. Setting one later leaves the
			// other unchanged.
			MinimumVersion = SslVersion.DefaultMinimum;
			MaximumVersion = SslVersion.DefaultMaximum;
		}
	}
}
