namespace snsrg
{
    /// <summary>
    /// Plain holder with no validation; any combination of flags and protocol values is accepted as
    /// set.
    /// </summary>
    class MailConnectionSettings
    {
        /// <summary>
        /// Gets or sets a value indicating whether a proxy server should be used.
        /// </summary>
        /// <value>
        /// Default value is <see langword="false" />.
        /// </value>
        public bool UseProxy
        {
            get { return useProxy; }
            set { useProxy = value; }
        }
        /// <summary>
        /// No constructor assignment, so the documented default of false comes only from the field
        /// default.
        /// </summary>
        bool useProxy;

        /// <summary>
        /// Default value is <see langword="true" />.
        /// </summary>
        public bool IsEnabled
        {
            get { return isEnabled; }
            set { isEnabled = value; }
        }

        bool isEnabled;

        /// <summary>
        /// Gets or sets a value indicating whether the mail client
        /// should automatically attempt to establish a non-encrypted
        /// connection if the server returns an error indicating rejection
        /// of secure connection request.
        /// <para>
        /// Default value is <b>false</b>, which means that client does not
        /// revert to standard, unsecured connection.
        /// </para>
        /// </summary>
        public bool AllowUnsecuredFallback
        {
            get { return allowUnsecuredFallback; }
            set { allowUnsecuredFallback = value; }
        }
        bool allowUnsecuredFallback;

        /// <summary>
        /// Gets or sets a value indicating whether the authentication data should
        /// be encrypted when authenticating using the APOP or
        /// CRAM-MD5 methods.
        /// <para>
        /// Default value is <see langword="false" />.
        /// </para>
        /// </summary>
        public bool EncryptAuthentication
        {
            get { return encryptAuthentication; }
            set { encryptAuthentication = value; }
        }
        bool encryptAuthentication;


        /// <summary>
        /// Gets or sets the security protocol to be used when establishing
        /// a secure connection.
        /// </summary>
        /// <value>A <see cref="hlgio">hlgio</see> indicating the
        /// secure connection protocol to use.</value>
        /// <remarks>Default value is <see
        /// cref="hlgio.rjgip">hlgio.rjgip</see>.</remarks>
        public hlgio SecurityProtocol
        {
            get { return securityProtocol; }
            set { securityProtocol = value; }
        }
        hlgio securityProtocol;

        /// <summary>
        /// Gets or sets the secure connection exchange protocol.
        /// </summary>
        /// <value>A <see cref="hlgio">hlgio</see> value that indicates
        /// the protocol to use.  The default value is
        /// <see cref="hlgio.crtbv">hlgio.crtbv</see>.</value>
        public hlgio ExchangeProtocol
        {
            get { return exchangeProtocol; }
            set { exchangeProtocol = value; }
        }
        hlgio exchangeProtocol;

        /// <summary>
        /// Indicates whether the connection to the server should be established as secure,
        /// using the security protocol specified in <see cref="SecurityProtocol"/>.
        /// </summary>
        /// <value>Indication of whether the client should make the connection secure
        /// (<b>true</b>) or not (<b>false</b>).  The default value is <b>false</b>.</value>
        internal bool UseSecureConnection
        {
            get { return useSecureConnection; }
            set { useSecureConnection = value; }
        }
        /// <summary>
        /// False by default, so connections are unsecured unless a caller in this assembly sets it;
        /// SecurityProtocol is applied only when this is true.
        /// </summary>
        bool useSecureConnection;


        /// <summary>
        /// Internal constructor, so only code in this assembly can create settings; every other
        /// caller works with an instance it is given.
        /// </summary>
        internal MailConnectionSettings()
        {
            // IsEnabled is the only flag set to true here; the remaining flags keep the field
            // default of false.
            IsEnabled = true;
            // Repeats the field default so the secure-only behaviour stays visible; removing it
            // leaves the value false anyway.
            AllowUnsecuredFallback = false;
            // SecurityProtocol and ExchangeProtocol share the hlgio type but start from different
            // members, so copying one default into the other changes behaviour.
            SecurityProtocol = hlgio.rjgip;
            ExchangeProtocol = hlgio.crtbv;
        }
    }
}
