/*
 * Declares the internal contracts of the TLS engine, from AEAD primitives up to channels. A cipher
 * suite provider maps each StandardCipherSuite to its hash, key derivation, AEAD and MAC
 * components. The record protection factory extends that provider to build record encryptors and
 * decryptors from a traffic secret. IHandshakeState has one Process method per handshake message
 * type, each returning an Outcome<HandshakeAction>, and gives out read and write keys per key
 * schedule type. The handshake and record channel interfaces list the same base interfaces and
 * differ only in the members they add.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Rebex.Net.Internal
{
    /// <summary>
    /// Transform takes the nonce, input, associated data, output and tag as separate spans and
    /// returns an int. Transform has no key parameter, so the key can come only from Initialize.
    /// </summary>
    internal interface IAeadTransform : ICryptoPrimitive, IDisposable
    {
        void Initialize(ICipherKey key);
        int Transform(BufferSpan<byte> nonce, BufferSpan<byte> input, BufferSpan<byte> associatedData, BufferSpan<byte> output, BufferSpan<byte> tag);
    }

    internal interface IConfigurableAeadTransform : IAeadTransform, ICryptoPrimitive, IDisposable
    {
        void Configure(AeadOptions options);
    }

    /// <summary>
    /// A ulong holds the full 64-bit TLS record sequence number.
    /// </summary>
    internal interface ISequencedKey : ICipherKey
    {
        ulong GetSequenceNumber();
    }

    /// <summary>
    /// Each per-suite getter takes the suite as an argument, so one provider serves many suites.
    /// IsSupported and GetSupportedCipherSuites let a caller check a suite before asking for its
    /// parts.
    /// </summary>
    internal interface ICipherSuiteProvider : IDisposable
    {
        IHashProvider GetHashProvider(Rebex.Net.Tls13.StandardCipherSuite suite);
        bool IsSupported(Rebex.Net.Tls13.StandardCipherSuite suite);
        IKeyDerivation GetKeyDerivation(Rebex.Net.Tls13.StandardCipherSuite suite);
        IAeadFactory GetAeadFactory(Rebex.Net.Tls13.StandardCipherSuite suite);
        IMacProvider GetMacProvider(Rebex.Net.Tls13.StandardCipherSuite suite);
        BufferSpan<Rebex.Net.Tls13.StandardCipherSuite> GetSupportedCipherSuites();
    }

    /// <summary>
    /// Each create method has an overload with RecordOptions and one without.
    /// </summary>
    internal interface IRecordProtectionFactory : ICipherSuiteProvider, IDisposable
    {
        IRecordEncryptor CreateEncryptor(Rebex.Net.Tls13.StandardCipherSuite suite, TrafficSecret secret, RecordOptions options);
        IRecordEncryptor CreateEncryptor(Rebex.Net.Tls13.StandardCipherSuite suite, TrafficSecret secret);
        IRecordDecryptor CreateDecryptor(Rebex.Net.Tls13.StandardCipherSuite suite, TrafficSecret secret, RecordOptions options);
        IRecordDecryptor CreateDecryptor(Rebex.Net.Tls13.StandardCipherSuite suite, TrafficSecret secret);
    }

    /// <summary>
    /// Set replaces every field in one call. It also takes a lifetime and ticket extensions, which
    /// have no matching property. Lifetime is read back only through GetLifetime. GetAgeOffset has
    /// no matching Set parameter. The extensions cannot be read back through this interface.
    /// </summary>
    internal interface ISessionState
    {
        int Version
        {
            get;
        }
        string ServerName
        {
            get;
        }
        ICipherInfo CipherInfo
        {
            get;
        }
        ISecret Secret
        {
            get;
        }
        bool IsResumable
        {
            get;
        }
        void Clear();
        void Set(int version, string serverName, ISecret secret, bool isResumable, ICipherInfo cipherInfo, int lifetime, ItemList<TicketExtension> extensions);
        int GetLifetime();
        int GetAgeOffset();
    }

    internal interface ICertificateValidationHost
    {
        bool HasValidationHandler
        {
            get;
        }
        void OnValidatingCertificate(Rebex.Net.SslCertificateValidationEventArgs e);
        Rebex.Net.SslSettings Settings
        {
            get;
        }
    }

    /// <summary>
    /// The Process methods cover TLS 1.3 messages (HelloRetryRequest, EncryptedExtensions,
    /// EndOfEarlyData, KeyUpdate) and also messages from earlier versions (ServerKeyExchange,
    /// ClientKeyExchange, ServerHelloDone), so one interface spans both protocol families. Next and
    /// Successors expose the states that follow this one.
    /// </summary>
    internal interface IHandshakeState : IDisposable
    {
        KeyPhase Phase
        {
            get;
        }
        HandshakeStage Stage
        {
            get;
        }
        long SequenceNumber
        {
            get;
        }
        IEnumerable<IHandshakeState> Successors
        {
            get;
        }
        Maybe<IHandshakeState> Next
        {
            get;
        }
        IEnumerable<HandshakeMessage> Messages
        {
            get;
        }
        Maybe<TrafficKey> CurrentKey
        {
            get;
        }
        Outcome<HandshakeAction> ProcessClientHello(ClientHello message);
        Outcome<HandshakeAction> ProcessServerHello(ServerHello message);
        Outcome<HandshakeAction> ProcessHelloRetryRequest(HelloRetryRequest message);
        Outcome<HandshakeAction> ProcessEncryptedExtensions(EncryptedExtensions message);
        Outcome<HandshakeAction> ProcessCertificateRequest(CertificateRequest message);
        Outcome<HandshakeAction> ProcessCertificate(CertificateMessage message);
        Outcome<HandshakeAction> ProcessCertificateVerify(CertificateVerify message);
        Outcome<HandshakeAction> ProcessFinished(Finished message);
        Outcome<HandshakeAction> ProcessNewSessionTicket(NewSessionTicket message);
        Outcome<HandshakeAction> ProcessEndOfEarlyData(EndOfEarlyData message);
        Outcome<HandshakeAction> ProcessKeyUpdate(KeyUpdate message);
        Outcome<HandshakeAction> ProcessAlert(AlertMessage message);
        Outcome<HandshakeAction> ProcessChangeCipherSpec(ChangeCipherSpec message);
        Outcome<HandshakeAction> ProcessApplicationData(ApplicationDataMessage message);
        Outcome<HandshakeAction> ProcessClientKeyExchange(ClientKeyExchange message);
        Outcome<HandshakeAction> ProcessServerKeyExchange(ServerKeyExchange message);
        Outcome<HandshakeAction> ProcessServerHelloDone(ServerHelloDone message);
        /// <summary>
        /// GetReadKey, GetWriteKey and CurrentKey all return Maybe&lt;TrafficKey&gt;, so a caller
        /// must handle the case where no key is present.
        /// </summary>
        Maybe<TrafficKey> GetReadKey(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType type);
        Maybe<TrafficKey> GetWriteKey(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType type);
        void Reset();
    }

    /// <summary>
    /// NegotiateAsync reports the agreed TlsVersion inside an Outcome. HandshakeCompletion is a
    /// separate task that resolves to a HandshakeStage. InnerChannel exposes a further ITlsChannel.
    /// </summary>
    internal interface ITlsHandshakeChannel : ITlsChannel, IRecordLayer, ITransport, IDisposable, IAsyncDisposable, IAlertSink, IEventSource
    {
        int MaxFragmentSize
        {
            get;
        }
        ITlsChannel InnerChannel
        {
            get;
        }
        Task Completion
        {
            get;
        }
        Task<HandshakeStage> HandshakeCompletion
        {
            get;
        }
        Task<Outcome<Rebex.Net.TlsVersion>> NegotiateAsync(HandshakeParameters parameters);
        Task ShutdownAsync();
    }

    /// <summary>
    /// ReadAsync takes a read key and a write key, each optional through Maybe. The second overload
    /// adds a peek flag. UpdateKeyAsync changes the key on its own.
    /// </summary>
    internal interface ITlsRecordChannel : ITlsChannel, IRecordLayer, ITransport, IDisposable, IAsyncDisposable, IAlertSink, IEventSource
    {
        Task QueueAsync(PendingOperation operation);
        Task WriteRecordAsync(IOutgoingRecord record);
        Task WriteAlertAsync(AlertRecord alert);
        Task<int> ReadAsync(RecordBuffer buffer, Maybe<TrafficKey> readKey, Maybe<TrafficKey> writeKey);
        Task<int> ReadAsync(RecordBuffer buffer, Maybe<TrafficKey> readKey, Maybe<TrafficKey> writeKey, bool peek);
        Task<ISessionState> GetSessionStateAsync();
        Task UpdateKeyAsync(Maybe<TrafficKey> key);
    }

    internal interface IOutgoingRecord : IRecord
    {
        RecordPayload Payload
        {
            get;
        }
        int Length
        {
            get;
        }
    }

    /// <summary>
    /// The Parse overloads accept raw bytes or a MessageReader, with or without a ParseContext. The
    /// generic forms restrict the result to a HandshakeMessage subtype. ParseUnchecked is offered
    /// for bytes or a reader. ReadMessage is the only member that returns a bare HandshakeMessage
    /// instead of a ParseResult.
    /// </summary>
    internal interface IMessageParser
    {
        ParseResult<TMessage> Parse<TMessage>(BufferSpan<byte> data) where TMessage : HandshakeMessage;
        ParseResult<HandshakeMessage> Parse(BufferSpan<byte> data);
        ParseResult<HandshakeMessage> Parse(BufferSpan<byte> data, ParseContext context);
        ParseResult<HandshakeMessage> Parse(MessageReader reader, ParseContext context);
        ParseResult<TMessage> Parse<TMessage>(MessageReader reader, ParseContext context) where TMessage : HandshakeMessage;
        ParseResult<HandshakeMessage> ParseUnchecked(BufferSpan<byte> data);
        ParseResult<HandshakeMessage> ParseUnchecked(MessageReader reader);
        HandshakeMessage ReadMessage(MessageReader reader, ParseContext context);
    }
}
