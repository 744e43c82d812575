namespace Rebex.Net;

/// <summary>
/// SSL/TLS handshake parameters.
/// </summary>
internal class SslHandshakeParameters
{
    [bsvfq]
    private aqyoe<string> _applicationProtocols;
    private string _serverName;
    private bool _isCertificateRequired;
    private ekhih<fewdl> _serverCertificates;
    private ekhih<fewdl> _clientCertificates;
    private string _hashAlgorithm;

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="serverName">Server name.</param>
    /// <param name="applicationProtocols">Supported application protocols.</param>
    /// <param name="isCertificateRequired">Certificate required?</param>
    public SslHandshakeParameters(string serverName, aqyoe<string> applicationProtocols, bool isCertificateRequired)
        : this(serverName, applicationProtocols, ekhih<fewdl>.zutdb, isCertificateRequired)
    {
    }

    /// <summary>
    /// Constructor.
    /// </summary>
    /// <param name="serverName">Server name.</param>
    /// <param name="applicationProtocols">Supported application protocols.</param>
    /// <param name="defaultServerCertificates">Default server certificates.</param>
    /// <param name="isCertificateRequired">Certificate required?</param>
    public SslHandshakeParameters(string serverName, aqyoe<string> applicationProtocols, ekhih<fewdl> defaultServerCertificates, bool isCertificateRequired)
    {
        // Values are set through the private setters, so after construction only the server
        // certificates (through SetServerCertificates) and the client certificates and hash
        // algorithm can change.
        ServerName = serverName;
        _applicationProtocols = applicationProtocols;
        IsCertificateRequired = isCertificateRequired;
        // The shorter constructor passes ekhih<fewdl>.zutdb here as the default server
        // certificates.
        ServerCertificates = defaultServerCertificates;
    }

    /// <summary>
    /// Overrides existing ServerCertificates.
    /// </summary>
    /// <param name="newCertificates">New collection of ServerCertificates</param>
    public void SetServerCertificates(ekhih<fewdl> newCertificates)
    {
        // Replaces the whole collection rather than adding to it.
        ServerCertificates = newCertificates;
    }

    /// <summary>
    /// Server name.
    /// </summary>
    public string ServerName
    {
        get { return _serverName; }
        private set { _serverName = value; }
    }

    /// <summary>
    /// Supported application protocols.
    /// </summary>
    public aqyoe<string> ApplicationProtocols => _applicationProtocols;

    /// <summary>
    /// Certificate required?
    /// </summary>
    public bool IsCertificateRequired
    {
        get { return _isCertificateRequired; }
        private set { _isCertificateRequired = value; }
    }

    /// <summary>
    /// Server certificates.
    /// </summary>
    public ekhih<fewdl> ServerCertificates
    {
        get { return _serverCertificates; }
        private set { _serverCertificates = value; }
    }

    /// <summary>
    /// Client certificates.
    /// </summary>
    public ekhih<fewdl> ClientCertificates
    {
        get { return _clientCertificates; }
        set { _clientCertificates = value; }
    }

    public string HashAlgorithm
    {
        get { return _hashAlgorithm; }
        set { _hashAlgorithm = value; }
    }
}
