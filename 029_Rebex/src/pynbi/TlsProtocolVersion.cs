namespace pynbi
{
    /// <summary>
    /// Specifies the TLS/SSL version.
    /// </summary>
    internal enum TlsProtocolVersion
    {
        /// <summary>
        /// TLS 1.2 protocol.
        /// </summary>
        Tls12 = 23,

        /// <summary>
        /// TLS 1.1 protocol.
        /// </summary>
        Tls11 = 24,

        /// <summary>
        /// TLS 1.0 protocol.
        /// </summary>
        Tls10 = 25,

        /// <summary>
        /// SSL 3.0 protocol.
        /// </summary>
        Ssl30 = 26,

        /// <summary>
        /// Allows to connect using the TLS protocol, or the SSL protocol if the server doesn't support TLS.
        /// </summary>
        TlsCompatible = 27,

        /// <summary>
        /// Allows to connect using any TLS/SSL protocol supported by the host system.
        /// </summary>
        System = 28,

        /// <summary>
        /// TLS 1.3 protocol draft version 18.
        /// </summary>
        Tls13Draft18 = 29
    }
}
