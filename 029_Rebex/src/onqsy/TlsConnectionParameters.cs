namespace onqsy
{
	/// <summary>
	/// The class provides an interface to access parameters of a valid and selected SSL or TLS connection.
	/// </summary>
    internal class TlsConnectionParameters
    {
        /// <summary>
        /// Arguments are stored exactly as given, with no null or consistency checks.
        /// </summary>
        public TlsConnectionParameters(rmuuv allowedSuites, gyhlm protocol, sieix version, bool secureRenegotiationEnabled, bool tls12ClientHelloExists)
        {
            this.AllowedSuites = allowedSuites;
            this.Protocol = protocol;
            this.Version = version;
            this.SecureRenegotiationEnabled = secureRenegotiationEnabled;
            this.Tls12ClientHelloExists = tls12ClientHelloExists;
        }

        #region Properties

        /// <summary>
        /// Only the constructor assigns these private setters, so the values stay fixed for the
        /// object's lifetime.
        /// </summary>
        public rmuuv AllowedSuites { get; private set; }
        public gyhlm Protocol { get; private set; }
        public sieix Version { get; private set; }
        public bool SecureRenegotiationEnabled { get; private set; }
        public bool Tls12ClientHelloExists { get; private set; }
        #endregion
    }
}
