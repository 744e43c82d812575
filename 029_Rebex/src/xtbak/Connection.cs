/*
 * Declares the contracts and enumerations that a TLS connection layer is assembled from. These
 * cover key agreement, record framing, ciphers, key derivation, transcript hashing, signatures,
 * certificate handling, session caching and dispatching messages to connection handlers. Only
 * member signatures appear here, so behavior, call order and shared state come from the classes
 * that implement these interfaces.
 */
using System;

namespace xtbak 
{

    /// <summary>
    /// IsSupported takes the same parameter type as CreateKeyAgreement, so a caller can check a
    /// parameter set before requesting an agreement for it.
    /// </summary>
    internal interface IKeyAgreementProvider : IDisposable
    {
        eackx CreateKeyAgreement(ihrpe parameters, Rebex.Security.Cryptography.AsymmetricKeyAlgorithm algorithm);

        bool IsSupported(ihrpe parameters);
    }

    internal interface IConnectionHandler
    {
        System.Threading.Tasks.Task HandleAsync(ITlsChannel channel);
    }

    internal interface ISequenceNumberSource : hyomn
    {
        ulong GetSequenceNumber();
    }

    /// <summary>
    /// Gathers record, message and handshake processing together with sending and receiving into
    /// one disposable channel. GetStateAsync yields the same oixia type that the Handlers
    /// dispatcher takes as its state argument. ReceiveCoreAsync repeats the ReceiveAsync parameters
    /// and adds one bool.
    /// </summary>
    internal interface ITlsChannel : bfjhm, igyon, vdumd, buwvf, nbvre, IDisposable, jyirf
    {
        System.Threading.Tasks.Task ProcessRecordAsync(pozoa record);
        System.Threading.Tasks.Task ProcessMessageAsync(gcexc message);
        System.Threading.Tasks.Task ProcessHandshakeAsync(IHandshakeHandler handler);
        System.Threading.Tasks.Task<int> ReceiveAsync(oleav context, tpyyr<vghwr> first, tpyyr<vghwr> second);
        System.Threading.Tasks.Task<int> ReceiveCoreAsync(oleav context, tpyyr<vghwr> first, tpyyr<vghwr> second, bool flag);
        System.Threading.Tasks.Task<oixia> GetStateAsync();
        IMessageDispatcher<hxorm<IConnectionHandler>> Handlers {get;}
        System.Threading.Tasks.Task SendAsync(tpyyr<vghwr> data);
    }

    internal interface ICipherFactory : mtaom, IDisposable
    {
        akraj CreateCipher(cuzmc parameters, uxkby keys, hkxqd options);
        akraj CreateDefaultCipher(cuzmc parameters, uxkby keys);
    }

    /// <summary>
    /// The numbers follow the TLS encoding, with server as 0 and client as 1. Because 0 is the enum
    /// default, an unassigned ConnectionEnd field reads as Server.
    /// </summary>
    internal enum ConnectionEnd : int
    {
        Server = 0,
        Client = 1,
    }

    internal interface ISocketProvider
    {
        bool IsConnected();
        Rebex.Net.ISocket Socket {get;}
    }

    /// <summary>
    /// Find is keyed by the same session identifier bytes that Store receives together with the
    /// session.
    /// </summary>
    internal interface ITlsSessionCache
    {
        void Store(byte[] sessionId, Rebex.Net.TlsSession session);
        Rebex.Net.TlsSession Find(byte[] sessionId);
    }

    internal interface ITranscriptHash : kwnqz, mgieq, IDisposable
    {
        void Attach(tymaa source);
    }

    /// <summary>
    /// Key derivation comes in client and server pairs, each with a variant that also takes a
    /// context. Update and UpdateWithContext accept an existing secret and return a new value of
    /// the same type.
    /// </summary>
    internal interface IKeyDerivation : IDisposable
    {
        gukav DeriveClientKey(int length, gkqpr label);
        gukav DeriveServerKey(int length, gkqpr label);
        gukav DeriveClientKeyWithContext(int length, tvgei context, gkqpr label);
        gukav DeriveServerKeyWithContext(int length, tvgei context, gkqpr label);
        gukav Update(gukav secret, aeltx info);
        gukav UpdateWithContext(gukav secret, aeltx info, tvgei context);
    }

    /// <summary>
    /// T0 is contravariant, so a dispatcher declared for a base message type can stand where one
    /// for a derived type is expected. CanHandle has the same arguments as Handle and HandleAsync,
    /// so a caller can test a message and state first.
    /// </summary>
    internal interface IMessageDispatcher<in T0> : kdibi
    {
        System.Threading.Tasks.Task HandleAsync(T0 message, oixia state);
        void Handle(T0 message, oixia state);
        bool CanHandle(T0 message, oixia state);
    }

    /// <summary>
    /// ParseRecords and ParseFragments both turn a raw byte sequence into the same result type that
    /// CreateRecord produces.
    /// </summary>
    internal interface IRecordLayer : pkwyg, IDisposable
    {
        bpdzc CreateRecord(qdvzp type, vghwr data);
        tpyyr<bpdzc> ParseRecords(msihl<byte> data);
        tpyyr<bpdzc> ParseFragments(msihl<byte> data);
    }

    /// <summary>
    /// Values 20 to 23 are the TLS record content type codes. None (0) is not a wire value, and as
    /// the enum default it marks a type that has not been set.
    /// </summary>
    internal enum TlsContentType : byte
    {
        None = 0,
        ChangeCipherSpec = 20,
        Alert = 21,
        Handshake = 22,
        ApplicationData = 23,
    }

    internal interface IServerCertificateProvider : ICertificateProvider, IDisposable
    {
        msihl<Rebex.Security.Certificates.DistinguishedName> GetAcceptableIssuers(rftob context);
    }

    /// <summary>
    /// Initial is 0, so a newly defaulted HandshakeState reads as Initial.
    /// </summary>
    internal enum HandshakeState : int
    {
        Initial = 0,
        InProgress = 1,
        Completed = 2,
        Failed = 3,
    }

    /// <summary>
    /// The values are the one-byte TLS alert description codes, which is why the underlying type is
    /// byte.
    /// </summary>
    internal enum TlsAlertDescription : byte
    {
        CloseNotify = 0,
        UnexpectedMessage = 10,
        BadRecordMac = 20,
        RecordOverflow = 22,
        HandshakeFailure = 40,
        BadCertificate = 42,
        UnsupportedCertificate = 43,
        CertificateRevoked = 44,
        CertificateExpired = 45,
        CertificateUnknown = 46,
        IllegalParameter = 47,
        UnknownCa = 48,
        AccessDenied = 49,
        DecodeError = 50,
        DecryptError = 51,
        ProtocolVersion = 70,
        InsufficientSecurity = 71,
        InternalError = 80,
        InappropriateFallback = 86,
        UserCanceled = 90,
        MissingExtension = 109,
        UnsupportedExtension = 110,
        UnrecognizedName = 112,
        BadCertificateStatusResponse = 113,
        UnknownPskIdentity = 115,
        CertificateRequired = 116,
        NoApplicationProtocol = 120,
    }

    internal interface IHandshakeHandler : IConnectionHandler
    {
        pukse Context {get;}
        jzzsv<int> Progress {get;}
        System.Threading.Tasks.Task CompleteAsync();
        void Cancel();
        oixia GetState();
    }

    /// <summary>
    /// These are the two values of the one-byte request_update field in a TLS 1.3 KeyUpdate
    /// message.
    /// </summary>
    internal enum KeyUpdateRequest : byte
    {
        UpdateNotRequested = 0,
        UpdateRequested = 1,
    }

    internal interface ISignatureProvider : IDisposable
    {
        bool VerifySignature(ucudi key, rgeyr data, msihl<byte> signature, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm);
        msihl<byte> CreateSignature(ucudi key, rgeyr data, Rebex.Security.Cryptography.HashingAlgorithmId hashAlgorithm);
    }

    /// <summary>
    /// Uses the same codes as TlsContentType but has no member for 0, so default(TlsRecordType)
    /// matches no named value.
    /// </summary>
    internal enum TlsRecordType : byte
    {
        ChangeCipherSpec = 20,
        Alert = 21,
        Handshake = 22,
        ApplicationData = 23,
    }

    internal interface ICertificateProvider : IDisposable
    {
        msihl<yuifl> GetCertificateEntries(Rebex.Security.Certificates.CertificateChain chain, megcn options);
        msihl<yuifl> GetCertificateEntries(Rebex.Security.Certificates.CertificateChain chain);
        ifirm Sign(Rebex.Security.Certificates.Certificate certificate, System.Collections.Generic.IEnumerable<pkvev> schemes, msihl<byte> data, hncnk context);
        tpyyr<Rebex.Security.Certificates.CertificateChain> DecodeChain(msihl<yuifl> entries);
        bool VerifySignature(Rebex.Security.Certificates.Certificate certificate, msihl<byte> data, pkvev scheme, msihl<byte> signature, hncnk context);
        tpyyr<Rebex.Security.Certificates.CertificateChain> FindChain(msihl<Rebex.Security.Certificates.DistinguishedName> issuers);
        tpyyr<Rebex.Security.Certificates.CertificateChain> SelectChain(msihl<Rebex.Security.Certificates.CertificateChain> chains, msihl<pkvev> schemes, msihl<pkvev> certificateSchemes);
        Rebex.Net.TlsCertificateAcceptance ValidateChain(Rebex.Security.Certificates.CertificateChain chain, rftob context);
        bool IsSchemeSupported(pkvev scheme);
        bool IsSchemeSupportedByChain(Rebex.Security.Certificates.CertificateChain chain, pkvev scheme);
    }

    internal interface IServerEndpoint
    {
        System.Threading.Tasks.Task<int> StartAsync();
        string Address {get;}
    }

    /// <summary>
    /// Created is 0, so a defaulted ConnectionState reads as Created rather than as one of the
    /// terminal states Closed or Failed.
    /// </summary>
    internal enum ConnectionState : int
    {
        Created = 0,
        Connecting = 1,
        Connected = 2,
        Closing = 3,
        Closed = 4,
        Failed = 5,
    }

    /// <summary>
    /// The values match the TLS 1.3 PSK key exchange modes: psk_ke (0) uses the pre-shared key
    /// alone, and psk_dhe_ke (1) combines it with a Diffie-Hellman exchange.
    /// </summary>
    internal enum PskKeyExchangeMode : byte
    {
        PskKe = 0,
        PskDheKe = 1,
    }
}
