namespace pynbi
{
    /// <summary>
    /// Type of the TLS handshake message.
    /// </summary>
    internal enum TlsHandshakeType : byte
    {
        /// <summary>
        /// Hello request message.
        /// </summary>
        HelloRequest = 0,

        /// <summary>
        /// Client hello message.
        /// </summary>
        ClientHello = 1,

        /// <summary>
        /// Server hello message.
        /// </summary>
        ServerHello = 2,

        /// <summary>
        /// Certificate message.
        /// </summary>
        Certificate = 11,

        /// <summary>
        /// Server key exchange message.
        /// </summary>
        ServerKeyExchange = 12,

        /// <summary>
        /// Certificate request message.
        /// </summary>
        CertificateRequest = 13,

        /// <summary>
        /// Server hello done message.
        /// </summary>
        ServerHelloDone = 14,

        /// <summary>
        /// Certificate verify message.
        /// </summary>
        CertificateVerify = 15,

        /// <summary>
        /// Client key exchange message.
        /// </summary>
        ClientKeyExchange = 16,

        /// <summary>
        /// Finished message.
        /// </summary>
        Finished = 20
    }
}
