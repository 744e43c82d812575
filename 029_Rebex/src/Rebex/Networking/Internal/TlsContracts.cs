/*
 * Declares the TLS contracts that sit between raw records and the handshake: message parsing,
 * transition checks, record encoding and decoding, sequence numbering, record encryption, key
 * agreement, ticket and session caching, hashing and certificate validation. The signatures link
 * them. A framer reads HandshakeFrame values that the parser accepts. IHandshakeState takes one
 * Process call per message type. The cipher factories build the RecordProtection and
 * OutgoingRecordProtection objects that record decoders and encoders take as optional arguments.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using Rebex.Net;
using Rebex.Net.Tls13;
using Rebex.Security.Cryptography;
using HandshakeStage = global::ojdnq.HandshakeStage;

namespace Rebex.Networking.Internal;

internal interface IHandshakeMessageParser
{
    /// <summary>
    /// The generic overloads constrain TMessage to TlsHandshakeMessage so the caller names the
    /// expected type, while the non-generic ones return the base type. Both byte input and
    /// HandshakeFrame input have forms with and without a MessageParseContext.
    /// </summary>
    ParseResult<TMessage> Parse<TMessage>(MemorySlice<byte> data) where TMessage : TlsHandshakeMessage;
    ParseResult<TlsHandshakeMessage> Parse(MemorySlice<byte> data);
    ParseResult<TlsHandshakeMessage> Parse(MemorySlice<byte> data, MessageParseContext context);
    ParseResult<TlsHandshakeMessage> Parse(HandshakeFrame frame, MessageParseContext context);
    ParseResult<TMessage> Parse<TMessage>(HandshakeFrame frame, MessageParseContext context) where TMessage : TlsHandshakeMessage;
    ParseResult<TlsHandshakeMessage> ParseRaw(MemorySlice<byte> data);
    ParseResult<TlsHandshakeMessage> ParseRaw(HandshakeFrame frame);
    /// <summary>
    /// Unlike every other member, ParseUnwrapped returns the message itself rather than a
    /// ParseResult.
    /// </summary>
    TlsHandshakeMessage ParseUnwrapped(HandshakeFrame frame, MessageParseContext context);
}

internal interface IHandshakeTransitionValidator
{
    /// <summary>
    /// The three overloads check the same move at different levels: bare stages with a message
    /// type, full states with a message type, or full states with the message itself.
    /// </summary>
    bool IsValidTransition(HandshakeStage from, HandshakeStage to, TlsHandshakeType messageType);
    bool IsValidTransition(IHandshakeState from, IHandshakeState to, TlsHandshakeType messageType);
    bool IsValidTransition(IHandshakeState from, IHandshakeState to, TlsHandshakeMessage message);
}

internal interface IRecordDecoder
{
    /// <summary>
    /// Takes two separate optional protections plus a sequence counter, and wraps the decoded
    /// record in a Result.
    /// </summary>
    Result<ReceivedRecord> Decode(MemorySlice<byte> data, Maybe<IncomingRecordProtection> incomingProtection, Maybe<RecordProtection> protection, ISequenceCounter counter);
}

internal interface IAntiReplayFilter : IDisposable
{
    bool TryRegister(MemorySlice<byte> data);
    bool IsActive();
}

internal interface ISequenceNumber
{
    ulong Value { get; }
}

/// <summary>
/// Lists IWaitable alongside its base interfaces. The repetition adds no members, since IWaitable
/// already brings IStatefulObject, ISessionObject, IDisposable and IAsyncCloseable.
/// </summary>
internal interface IProtocolConnection : IDataChannel, IChannelInfo, ISessionObject, IDisposable, IAsyncCloseable, IStatefulObject, IWaitable
{
    Task HandleRecordAsync(IRecordReceivedEvent recordEvent);
    Task HandleAlertAsync(IAlertEvent alertEvent);
    Task HandleSignalAsync(ConnectionSignal signal);
    /// <summary>
    /// The shorter overload omits the flush flag. Both take the read secret and the write secret as
    /// separate optional values.
    /// </summary>
    Task<int> SendAsync(OutgoingContent content, Maybe<Secret> readSecret, Maybe<Secret> writeSecret);
    Task<int> SendAsync(OutgoingContent content, Maybe<Secret> readSecret, Maybe<Secret> writeSecret, bool flush);
    Task<IncomingContent> ReceiveAsync();
    Task UpdateSecretAsync(Maybe<Secret> secret);
}

internal interface IHandshakeState : IDisposable
{
    TlsSide Side { get; }
    HandshakeStage Stage { get; }
    long Id { get; }
    IEnumerable<IHandshakeState> History { get; }
    Maybe<IHandshakeState> Parent { get; }
    IEnumerable<TlsHandshakeMessage> Messages { get; }
    Maybe<Secret> ResumptionSecret { get; }
    /// <summary>
    /// There is one Process overload per message type. C# picks the overload from the argument's
    /// compile-time type, so a caller holding a message typed as TlsHandshakeMessage must cast it
    /// or dispatch to the concrete type first, because no overload here accepts the base type.
    /// </summary>
    Result<HandshakeAction> Process(ClientHelloMessage message);
    Result<HandshakeAction> Process(ServerHelloMessage message);
    Result<HandshakeAction> Process(HelloRetryRequestMessage message);
    Result<HandshakeAction> Process(EncryptedExtensionsMessage message);
    Result<HandshakeAction> Process(CertificateRequestMessage message);
    Result<HandshakeAction> Process(CertificateMessage message);
    Result<HandshakeAction> Process(CertificateVerifyMessage message);
    Result<HandshakeAction> Process(FinishedMessage message);
    Result<HandshakeAction> Process(NewSessionTicketMessage message);
    Result<HandshakeAction> Process(EndOfEarlyDataMessage message);
    Result<HandshakeAction> Process(KeyUpdateMessage message);
    Result<HandshakeAction> Process(ChangeCipherSpecMessage message);
    Result<HandshakeAction> Process(AlertMessage message);
    Result<HandshakeAction> Process(ApplicationDataMessage message);
    Result<HandshakeAction> Process(ServerKeyExchangeMessage message);
    Result<HandshakeAction> Process(ClientKeyExchangeMessage message);
    Result<HandshakeAction> Process(ServerHelloDoneMessage message);
    /// <summary>
    /// Client and server secrets are fetched separately for a given key-schedule type, and both
    /// getters return Maybe.
    /// </summary>
    Maybe<Secret> GetClientSecret(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType type);
    Maybe<Secret> GetServerSecret(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType type);
    void Reset();
}

internal interface IAlertEvent : IConnectionEvent
{
    AlertInfo Alert { get; }
    int Severity { get; }
}

/// <summary>
/// Has the same member signatures as IClientSignatureProvider, but the two are distinct types, so
/// one object serves both roles only if it implements both interfaces.
/// </summary>
internal interface IServerSignatureProvider : IDisposable
{
    bool Verify(CertificateChainInfo chain, SignatureContext context, MemorySlice<byte> signature, HashingAlgorithmId hashId);
    MemorySlice<byte> Sign(CertificateChainInfo chain, SignatureContext context, HashingAlgorithmId hashId);
}

internal interface IClientSignatureProvider : IDisposable
{
    bool Verify(CertificateChainInfo chain, SignatureContext context, MemorySlice<byte> signature, HashingAlgorithmId hashId);
    MemorySlice<byte> Sign(CertificateChainInfo chain, SignatureContext context, HashingAlgorithmId hashId);
}

internal interface IRecordReceivedEvent : IConnectionEvent
{
    RecordHeader Header { get; }
    TlsContentType ContentType { get; }
    RecordPayload Payload { get; }
    bool IsEncrypted { get; }
    MemorySlice<byte> Data { get; }
    /// <summary>
    /// Actions is a mutable List, so code handling the event can add HandshakeAction entries to it.
    /// </summary>
    List<HandshakeAction> Actions { get; }
}

internal interface ITlsStream : IByteStream, ILoggable, IDisposable, IAsyncCloseable
{
    Task HandshakeAsync();
    /// <summary>
    /// Receive and send take ArraySegment&lt;byte&gt;, unlike the MemorySlice&lt;byte&gt; used by
    /// the other contracts in this file.
    /// </summary>
    Task<int> ReceiveAsync(ArraySegment<byte> buffer);
    Task<int> SendAsync(ArraySegment<byte> buffer);
    Task ShutdownAsync();
    Task<Result<TlsVersion>> GetNegotiatedVersionAsync();
    Task CloseAsync();
}

/// <summary>
/// Combines ticket storage with ITlsSessionCache, so one object serves both ticket lookups and
/// session-id lookups. Tickets is a ConcurrentDictionary keyed by Guid, which allows adds and
/// removals from several threads without an outside lock.
/// </summary>
internal interface ISessionTicketCache : ITicketStore, ITicketStoreBase, IDisposable, ITlsSessionCache
{
    ConcurrentDictionary<Guid, ResumptionTicket> Tickets { get; }
}

internal interface IKeyShareGenerator : IDisposable
{
    KeyShare Generate(TlsSide side, TlsNamedGroup group);
    bool Validate(TlsSide side, TlsNamedGroup group, MemorySlice<byte> peerKeyShare);
}

internal interface IKeyAgreementFactory : IDisposable
{
    TlsKeyAgreement Create(TlsSide side, TlsNamedGroup group, Maybe<AsymmetricKeyAlgorithm> algorithm);
    /// <summary>
    /// Builds an agreement in one of two ways: from a group with an optional asymmetric algorithm,
    /// or from an existing KeyShare such as one returned by IKeyShareGenerator.Generate.
    /// </summary>
    TlsKeyAgreement Create(TlsSide side, KeyShare keyShare);
    bool IsSupported(TlsNamedGroup group);
}

internal interface ISequenceCounter : ISequenceSource
{
    /// <summary>
    /// ISequenceCounter extends ISequenceSource, so a counter can be handed to
    /// IRecordEncryptor.SetSequenceSource as well as to IRecordDecoder.Decode.
    /// </summary>
    ulong Next();
}

internal interface ICipherSuiteProvider : IDisposable
{
    CipherSuiteDescriptor GetDescriptor(StandardCipherSuite suite);
    bool IsSupported(StandardCipherSuite suite);
    AeadAlgorithmInfo GetAeadInfo(StandardCipherSuite suite);
    HashAlgorithmInfo GetHashInfo(StandardCipherSuite suite);
    KeyScheduleInfo GetKeyScheduleInfo(StandardCipherSuite suite);
    MemorySlice<StandardCipherSuite> GetSupportedCipherSuites();
}

internal interface IRecordEncryptor : IAeadCipher, IDisposable
{
    /// <summary>
    /// The nonce, additional data, input, output and tag are separate slices, so the caller
    /// supplies and sizes each buffer.
    /// </summary>
    int Encrypt(MemorySlice<byte> nonce, MemorySlice<byte> additionalData, MemorySlice<byte> input, MemorySlice<byte> output, MemorySlice<byte> tag);
    void SetSequenceSource(ISequenceSource source);
}

internal interface ITlsSessionCache
{
    void Store(byte[] sessionId, TlsSession session);
    TlsSession Retrieve(byte[] sessionId);
}

internal interface IKeyedRecordEncryptor : IRecordEncryptor, IAeadCipher, IDisposable
{
    void SetKey(AeadKey key);
}

internal interface IKeyBlockRecordEncryptor : IRecordEncryptor, IAeadCipher, IDisposable
{
    void SetKeys(AeadKeyBlock keys);
}

/// <summary>
/// The three cipher factories share ICipherSuiteProvider and differ in what they take and build.
/// This one turns a KeyBlock into a LegacyRecordCipher or OutgoingRecordProtection.
/// ITrafficSecretCipherFactory turns a TrafficSecret into an IKeyedRecordEncryptor or
/// RecordProtection. IKeyBlockCipherFactory turns a KeyBlock into an IKeyBlockRecordEncryptor or
/// RecordProtection. Each Create method also has an overload without ProtectionOptions.
/// </summary>
internal interface ILegacyCipherFactory : ICipherSuiteProvider, IDisposable
{
    LegacyRecordCipher CreateCipher(StandardCipherSuite suite, KeyBlock keys, ProtectionOptions options);
    LegacyRecordCipher CreateCipher(StandardCipherSuite suite, KeyBlock keys);
    OutgoingRecordProtection CreateProtection(StandardCipherSuite suite, KeyBlock keys, ProtectionOptions options);
    OutgoingRecordProtection CreateProtection(StandardCipherSuite suite, KeyBlock keys);
}

internal interface IKeyedRecordDecryptor : IRecordDecryptor, IAeadCipher, IDisposable
{
    void SetKey(AeadKey key);
}

internal interface ITrafficSecretCipherFactory : ICipherSuiteProvider, IDisposable
{
    IKeyedRecordEncryptor CreateEncryptor(StandardCipherSuite suite, TrafficSecret secret, ProtectionOptions options);
    IKeyedRecordEncryptor CreateEncryptor(StandardCipherSuite suite, TrafficSecret secret);
    RecordProtection CreateProtection(StandardCipherSuite suite, TrafficSecret secret, ProtectionOptions options);
    RecordProtection CreateProtection(StandardCipherSuite suite, TrafficSecret secret);
}

internal interface IRecordEncoder
{
    /// <summary>
    /// The second overload adds an explicit TlsProtocolVersion; both take the protection as an
    /// optional value.
    /// </summary>
    Result<EncodedRecord> Encode(MemorySlice<byte> data, TlsContentType contentType, Maybe<OutgoingRecordProtection> protection, RecordSequence sequence);
    Result<EncodedRecord> Encode(MemorySlice<byte> data, TlsContentType contentType, TlsProtocolVersion version, Maybe<OutgoingRecordProtection> protection, RecordSequence sequence);
}

internal interface IHandshakeFramer : IDisposable
{
    void Write(HandshakeFrame frame);
    HandshakeFrame Read(MemorySlice<byte> data);
}

internal interface ITicketStore : ITicketStoreBase, IDisposable
{
    ResumptionTicket CreateTicket(HandshakeSummary summary, Secret secret);
    /// <summary>
    /// The longer overload takes TicketFlags such as Resumable, and both lookups return Maybe.
    /// </summary>
    ResumptionTicket CreateTicket(HandshakeSummary summary, Secret secret, TicketFlags flags);
    Maybe<ResumptionTicket> FindByIdentity(MemorySlice<byte> identity);
    Maybe<ResumptionTicket> FindByTicket(MemorySlice<byte> ticket);
}

internal interface IHandshakeStateFactory : IDisposable
{
    IHandshakeState CreateClient(int sessionId, SessionLogger logger);
    IHandshakeState CreateServer(int sessionId, SessionLogger logger);
    IHandshakeState CreateClient(int sessionId, HandshakeSettings settings, SessionLogger logger);
    IHandshakeState CreateServer(int sessionId, HandshakeSettings settings, SessionLogger logger);
    /// <summary>
    /// Transition takes an existing state and a target stage, optionally with settings, and returns
    /// an IHandshakeState.
    /// </summary>
    IHandshakeState Transition(IHandshakeState state, HandshakeStage stage);
    IHandshakeState Transition(IHandshakeState state, HandshakeStage stage, HandshakeSettings settings);
}

internal interface IHashProvider : IDisposable
{
    /// <summary>
    /// A transcript hash can be created from a cipher suite or directly from a hashing algorithm
    /// id, and GetHashId gives the id for a suite.
    /// </summary>
    TranscriptHash CreateTranscriptHash(StandardCipherSuite suite);
    TranscriptHash CreateTranscriptHash(HashingAlgorithmId hashId);
    bool IsSupported(StandardCipherSuite suite);
    HashingAlgorithm CreateHash(HashingAlgorithmId hashId);
    HashingAlgorithmId GetHashId(StandardCipherSuite suite);
}

internal interface IKeyBlockCipherFactory : ICipherSuiteProvider, IDisposable
{
    IKeyBlockRecordEncryptor CreateEncryptor(StandardCipherSuite suite, KeyBlock keys, ProtectionOptions options);
    IKeyBlockRecordEncryptor CreateEncryptor(StandardCipherSuite suite, KeyBlock keys);
    RecordProtection CreateProtection(StandardCipherSuite suite, KeyBlock keys, ProtectionOptions options);
    RecordProtection CreateProtection(StandardCipherSuite suite, KeyBlock keys);
}

internal interface IRecordDecryptor : IAeadCipher, IDisposable
{
    /// <summary>
    /// Decryptors take an ISequenceNumber through SetSequence, while encryptors take an
    /// ISequenceSource through SetSequenceSource.
    /// </summary>
    void SetSequence(ISequenceNumber sequence);
    int Decrypt(MemorySlice<byte> nonce, MemorySlice<byte> additionalData, MemorySlice<byte> input, MemorySlice<byte> output, MemorySlice<byte> tag);
}

internal interface ICertificateValidationContext
{
    bool IsValidationEnabled { get; }
    void ValidateCertificate(SslCertificateValidationEventArgs e);
    SslSettings Settings { get; }
}
