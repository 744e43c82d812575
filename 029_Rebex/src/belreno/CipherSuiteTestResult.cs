namespace belreno
{
  using Rebex;
  using Rebex.Net;

  /// <summary>
  /// Hold results for the Tls cipher suite
  /// </summary>
  internal class CipherSuiteTestResult
  {
    /// <summary>
    /// Return the CipherSuite
    /// </summary>
    public TlsCipherSuite CipherSuite { get; private set; }
    /// <summary>
    /// Return the ClientSupport
    /// </summary>
    public zflid ClientSupport { get; private set; }
    /// <summary>
    /// Return the ServerSupport
    /// </summary>
    public jipqd ServerSupport { get; private set; }
    /// <summary>
    /// Return the ClientSupportsCipher
    /// </summary>
    public bool ClientSupportsCipher { get; private set; }
    /// <summary>
    /// Return the ServerSupportsCipher
    /// </summary>
    public bool ServerSupportsCipher { get; private set; }
    /// <summary>
    /// Return the CipherSuiteSupported
    /// </summary>
    public bool CipherSuiteSupported { get; private set; }

    /// <summary>
    /// Constructor
    /// </summary>
    /// <param name="cipherSuite">The cipher suite to report on</param>
    /// <param name="clientSupport">The ClientSupport calculated based on client tests</param>
    /// <param name="serverSupport">The ServerSupport calculated based on server tests</param>
    /// <param name="clientSupportsCipher">Did the client technically test that this cipher works</param>
    /// <param name="serverSupportsCipher">Did the server technically test that this cipher works</param>
    /// <param name="cipherSuiteSupported">Overall did this cipher work between the client and server</param>
    public CipherSuiteTestResult(TlsCipherSuite cipherSuite, zflid clientSupport, jipqd serverSupport, bool clientSupportsCipher, bool serverSupportsCipher, bool cipherSuiteSupported)
    {
      // The result is fixed once built: every property has a private setter and only this
      // constructor assigns them, so a result cannot change after it is recorded.
      CipherSuite = cipherSuite;
      // ClientSupport and ServerSupport hold the calculated support levels, while the boolean
      // flags below record only whether each side confirmed the cipher works in practice.
      ClientSupport = clientSupport;
      ServerSupport = serverSupport;
      ClientSupportsCipher = clientSupportsCipher;
      ServerSupportsCipher = serverSupportsCipher;
      // CipherSuiteSupported is taken as given and is not computed from the two side flags, so
      // callers must pass the overall outcome themselves.
      CipherSuiteSupported = cipherSuiteSupported;
    }
  }
}
