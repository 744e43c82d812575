/*
 * Declares a certificate validation contract that receives a Rebex
 * SslCertificateValidationEventArgs and exposes a trust flag and the SslSettings used for TLS.
 * Also declares three plain enums that list features, connection phases and marker kinds. None is
 * marked [Flags], so their values are single choices, not bit sets.
 */
namespace FtpBridge
{
    using Rebex.Net;

    internal interface ICertificateValidator
    {
        void ValidateCertificate(SslCertificateValidationEventArgs e);

        bool IsTrusted { get; }

        SslSettings TlsSettings { get; }
    }

    internal enum Feature
    {
        Compression,
        Encryption,
        Authentication,
        Integrity,
        Caching = 4,
        Pipelining = 5,
        Streaming = 6,
        Chunking = 7,
        Resumption = 8,
        Renewal = 9,
        Pinning = 10,
        Revocation = 11,
        Logging = 12,
        Metrics = 13,
        Tracing = 14,
        Throttling = 15,
        Retry = 16
    }

    internal enum Phase
    {
        Header = 1,
        Body = 2,
        Trailer = 3,
        Checksum = 4,
        Padding = 5,
        Prefix = 6,
        Suffix = 7,
        Handshake = 8,
        Certificate = 9,
        Negotiation = 10,
        Renegotiation = 11,
        Shutdown = 12
    }

    internal enum Marker
    {
        Start,
        Literal,
        Match,
        Distance = 3,
        Length = 4,
        Window = 5,
        Dictionary = 6,
        Table = 7,
        Code = 8,
        Block = 9,
        Bits = 10,
        Flush = 11,
        End = 12
    }
}
