using System;

#pragma warning disable 1591

namespace telvetec
{
    /// <summary>
    /// Initial TLS client handshake data.
    /// </summary>
    internal class TlsClientHelloData
    {
        /// <summary>
        /// Holds the hello message without its first 4 length bytes; the key below is expected to
        /// come from this message's 'key_share' extension, but nothing here checks that they match.
        /// </summary>
        private ekcry<byte> clientHelloRawData; // ClientHelloRawData
        private ekcry<byte> clientHandshakePublicKey; // ClientHandshakePublicKey

        /// <summary>
        /// Creates new instance of <see cref="T:telvetec.TlsClientHelloData"/> class.
        /// </summary>
        /// <param name="clientHelloRawData">TLS client hello message raw data as defined in <html:a href="https://datatracker.ietf.org/doc/html/rfc8446#section-3.1">RFC 8446 3.1</html:a> (excluding the first 4 bytes of 'client hello length'). </param>
        /// <param name="clientHandshakePublicKey">Client public handshake key extracted from 'key_share' client extension from <paramref name="clientHelloRawData"></paramref>.</param>
        /// <exception cref="T:System.ArgumentNullException"><paramref name="clientHelloRawData"></paramref> is null.</exception>
        public TlsClientHelloData(ekcry<byte> clientHelloRawData, ekcry<byte> clientHandshakePublicKey)
        {
            // Only the hello data is checked here; the public key is stored without a check, so
            // callers must not assume it is set just because construction succeeded.
            if (clientHelloRawData.rkcxk)
                throw new ArgumentNullException(nameof(clientHelloRawData));

            // Stored as given, without copying, so later changes to the underlying data by the
            // caller show through this property.
            this.ClientHelloRawData = clientHelloRawData;
            // Both setters are private, so these values stay fixed once the constructor finishes.
            this.ClientHandshakePublicKey = clientHandshakePublicKey;
        }

        /// <summary>
        /// Get raw data of hello message.
        /// </summary>
        /// <remarks>
        /// Returned value is TLS client hello message raw data as defined in <html:a href="https://datatracker.ietf.org/doc/html/rfc8446#section-3.1">RFC 8446 3.1</html:a> (excluding the first 4 bytes of 'client hello length').
        /// </remarks>
        public ekcry<byte> ClientHelloRawData { get { return this.clientHelloRawData; } private set { this.clientHelloRawData = value; } }

        /// <summary>
        /// Client public handshake key extracted from 'key_share' extension from TLS client hello message (available by calling <see cref="P:telvetec.TlsClientHelloData.ClientHelloRawData"></see>).
        /// </summary>
        public ekcry<byte> ClientHandshakePublicKey { get { return this.clientHandshakePublicKey; } private set { this.clientHandshakePublicKey = value; } }

        /// <summary>
        /// Sample client hello handshake message, can be used in tests.
        /// </summary>
        public static ekcry<byte> TestClientHello1 => zryef.uwvvq;

        /// <summary>
        /// Another sample client hello handshake message, can be used in tests.
        /// </summary>
        public static ekcry<byte> TestClientHello2 => zryef.lgsdr;
    }
}
