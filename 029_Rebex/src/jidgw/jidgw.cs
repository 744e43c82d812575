/*
 * Declares the shared vocabulary of the jidgw namespace: enums that carry SSH, TLS and SOCKS wire
 * codes, plus interfaces and delegates that split handshakes, key agreement, hashing, record
 * protection, certificates, authentication and server sessions into parts that can be swapped out.
 * No member here has a body, so all behaviour lives in the types that implement these contracts.
 * Enums backed by byte or ushort match one- or two-byte protocol fields, so a value read off the
 * wire can be cast straight to them. Several interfaces extend IDisposable or IAsyncDisposable, so
 * whoever creates an instance is responsible for releasing it.
 */
using Rebex;
using Rebex.Net;
using Rebex.Net.Tls13;
using Rebex.Security.Certificates;
using Rebex.Security.Cryptography;
using System;
using System.Collections.Generic;
using System.Net;
using System.Threading;
using System.Threading.Tasks;

namespace jidgw;

/// <summary>
/// Each value is the SSH message-number byte. Several names share a number because the standard
/// reuses 30-49 for each key-exchange method: 30 is KexDhInit, KexDhGexRequestOld, KexEcdhInit or
/// KexHybridInit depending on the negotiated exchange. A received byte cast to this enum cannot
/// tell the aliases apart, and ToString on 30 may print any of them.
/// </summary>
internal enum SshMessageType : byte
{
    Disconnect = 1,
    Ignore = 2,
    Unimplemented = 3,
    Debug = 4,
    ServiceRequest = 5,
    ServiceAccept = 6,
    ExtInfo = 7,
    KexInit = 20,
    NewKeys = 21,
    KexDhInit = 30,
    KexDhReply = 31,
    KexDhGexRequestOld = 30,
    KexDhGexGroup = 31,
    KexDhGexInit = 32,
    KexDhGexReply = 33,
    KexDhGexRequest = 34,
    KexEcdhInit = 30,
    KexEcdhReply = 31,
    KexHybridInit = 30,
    KexHybridReply = 31,
    UserAuthRequest = 50,
    UserAuthFailure = 51,
    UserAuthSuccess = 52,
    UserAuthBanner = 53,
    /// <summary>
    /// 60 and 61 are reused by the public-key, password, keyboard-interactive and GSSAPI methods,
    /// so the method of the pending request decides which name applies.
    /// </summary>
    UserAuthPkOk = 60,
    UserAuthPasswordChangeRequest = 60,
    UserAuthInfoRequest = 60,
    UserAuthInfoResponse = 61,
    UserAuthGssapiResponse = 60,
    UserAuthGssapiToken = 61,
    UserAuthGssapiExchangeComplete = 63,
    UserAuthGssapiError = 64,
    UserAuthGssapiErrorToken = 65,
    UserAuthGssapiMic = 66,
    GlobalRequest = 80,
    RequestSuccess = 81,
    RequestFailure = 82,
    ChannelOpen = 90,
    ChannelOpenConfirmation = 91,
    ChannelOpenFailure = 92,
    ChannelWindowAdjust = 93,
    ChannelData = 94,
    ChannelExtendedData = 95,
    ChannelEof = 96,
    ChannelClose = 97,
    ChannelRequest = 98,
    ChannelSuccess = 99,
    ChannelFailure = 100,
}

/// <summary>
/// Two-byte codes. From 0x0201 to 0x0603 the high byte is the hash and the low byte is the
/// signature algorithm: 0x0403 splits into hash 4 and algorithm 3, which is SHA-256 with ECDSA, and
/// 0x0201 is SHA-1 with RSA. 0x0807 and 0x0808 are single codes that do not split this way.
/// </summary>
internal enum TlsSignatureScheme : ushort
{
    None = 0,
    RsaPkcs1Sha256 = 0x0401,
    RsaPkcs1Sha384 = 0x0501,
    RsaPkcs1Sha512 = 0x0601,
    EcdsaSecp256r1Sha256 = 0x0403,
    EcdsaSecp384r1Sha384 = 0x0503,
    EcdsaSecp521r1Sha512 = 0x0603,
    Ed25519 = 0x0807,
    Ed448 = 0x0808,
    MlDsa44 = 0x0904,
    MlDsa65 = 0x0905,
    MlDsa87 = 0x0906,
    /// <summary>
    /// Declaration order is not preference order, because Enum.GetValues returns members sorted by
    /// value, so 0x0201 comes before 0x0401.
    /// </summary>
    RsaPkcs1Sha1 = 0x0201,
    EcdsaSha1 = 0x0203,
    DsaSha1 = 0x0202,
}

/// <summary>
/// A byte cast to this enum keeps its value even when no member is listed for it, so a switch over
/// received alerts needs a default branch.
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

internal enum MultiplexMode
{
    Undefined = 0,
    Mixed = 1,
    Server = 2,
    Client = 3,
    Standard = 4
}

/// <summary>
/// The only added member returns the distinguished names for a limmt context. Chain encoding,
/// selection and validation come from ICertificateHandler, so one implementation provides both, and
/// one Dispose releases it.
/// </summary>
internal interface ICertificateAuthorityProvider : ICertificateHandler, IDisposable
{
    afsog<DistinguishedName> GetCertificateAuthorities(limmt context);
}

/// <summary>
/// Attach is the only member added to IKeyAgreementInitiator. IKeyAgreement and IDisposable are
/// repeated in the base list but are already implied and add nothing.
/// </summary>
internal interface IKeyAgreementInitiatorWithContext : IKeyAgreementInitiator, IKeyAgreement, IDisposable
{
    void Attach(efbcv context);
}

/// <summary>
/// Update feeds afsog&lt;byte&gt; data, and Current and Initial expose vumpb values. Clone returns
/// another IHashContext, and because that is IDisposable too, each returned context must be
/// disposed on its own.
/// </summary>
internal interface IHashContext : IDisposable
{
    vumpb Current { get; }
    HashingAlgorithmId AlgorithmId { get; }
    vtbov Options { get; }
    void Update(afsog<byte> data);
    vumpb Initial { get; }
    IHashContext Clone();
}

/// <summary>
/// Derive takes four input buffers plus an output buffer and returns an int. It has the same
/// signature as IKeyAgreementResponder.Derive, so the two roles differ only in the argument type of
/// Initialize.
/// </summary>
internal interface IKeyAgreementInitiator : IKeyAgreement, IDisposable
{
    void Initialize(hwfaf parameters);
    int Derive(afsog<byte> first, afsog<byte> second, afsog<byte> third, afsog<byte> fourth, afsog<byte> output);
}

/// <summary>
/// Record content-type byte. Invalid = 0 gives default(TlsContentType) a name, which
/// TlsRecordContentType does not have.
/// </summary>
internal enum TlsContentType : byte
{
    Invalid = 0,
    ChangeCipherSpec = 20,
    Alert = 21,
    Handshake = 22,
    ApplicationData = 23,
}

/// <summary>
/// Sessions are released asynchronously, so callers use await using or await DisposeAsync rather
/// than a synchronous Dispose.
/// </summary>
internal interface IServerSession : IAsyncDisposable
{
    int Id { get; }
    object Tag { get; set; }
    object State { get; }
    EndPoint RemoteEndPoint { get; }
    string Name { get; }
    EndPoint LocalEndPoint { get; }
    ILogWriter LogWriter { get; set; }
    IServerConnection[] GetConnections();
    Task StartAsync();
    Task StopAsync();
    /// <summary>
    /// Handlers receive the sender and a grhsb&lt;Exception&gt;, and LastError is exposed next to
    /// it as a property.
    /// </summary>
    event EventHandler<grhsb<Exception>> Error;
    hhuyv Info { get; }
    DateTime StartTime { get; }
    DateTime LastActivity { get; }
    Task Completion { get; }
    Exception LastError { get; }
}

internal enum HeaderMode
{
    None = 0,
    Predefined = 1,
    Reuse = 2
}

internal enum TlsCertificateType : byte
{
    X509 = 0,
    OpenPgp = 1,
    RawPublicKey = 2,
}

/// <summary>
/// Same shape as Func&lt;TSource, TResult&gt; but a distinct delegate type. A lambda or method
/// group converts to either, but an existing Func instance does not convert implicitly and must be
/// wrapped, for example with new Selector&lt;TSource, TResult&gt;(f.Invoke).
/// </summary>
internal delegate TResult Selector<TSource, TResult>(TSource source);

internal interface IKeyAgreement : IDisposable
{
    ioxde Parameters { get; }
    esonr CreateExport();
    afsog<byte> PublicKey { get; }
    afsog<byte> PeerPublicKey { get; }
}

internal interface IAuthenticationHandler
{
    Task InitializeAsync();
    bool IsNoneAllowed();
    Task<bool> IsPublicKeyAcceptableAsync(SshPublicKey key, string algorithm);
    dfono GetBanner();
    Task<eudxn> AuthenticatePublicKeyAsync(SshPublicKey key, byte[] data, byte[] signature, string algorithm);
    Task<eudxn> AuthenticatePasswordAsync(string password);
    /// <summary>
    /// nint is native-sized, so the token is 32 bits in a 32-bit process and 64 bits in a 64-bit
    /// one.
    /// </summary>
    Task<eudxn> AuthenticateTokenAsync(nint token);
    IKeyboardInteractiveHandler CreateKeyboardInteractive();
    /// <summary>
    /// The chosen mechanism comes back through the out parameter, which the language requires every
    /// implementation to assign on each return path.
    /// </summary>
    Rebex.Security.Authentication.SspiAuthentication CreateGssapi(IEnumerable<ObjectIdentifier> mechanisms, out ObjectIdentifier selected);
    Task<bool> ChangePasswordAsync(string oldPassword, string newPassword);
    IEnumerable<string> GetAllowedMethods();
}

/// <summary>
/// RecordSizeLimit is nullable, so "not set" is kept apart from any number, while MaxFragmentLength
/// is a plain int whose unset value is 0.
/// </summary>
internal interface ITlsSessionOptions
{
    utoba<lfolq> Session { get; set; }
    utoba<TlsCipher> Cipher { get; set; }
    bugqd<kbtah> Items { get; }
    kbtah CurrentItem { get; set; }
    bool IsResumed { get; }
    string ServerName { get; set; }
    afsog<byte> ApplicationData { get; set; }
    int MaxFragmentLength { get; set; }
    int? RecordSizeLimit { get; set; }
    bool CanResume();
    bool IsValid();
}

internal enum ConnectionPhase
{
    None = 0,
    Phase1 = 1,
    Phase2 = 2,
    Phase3 = 3,
    Phase4 = 4,
    Phase5 = 5,
    Phase6 = 6,
}

/// <summary>
/// SOCKS address-type byte: 1 is followed by four address bytes, 3 by a length byte and that many
/// name bytes, and 4 by sixteen address bytes. Value 2 is not defined here.
/// </summary>
internal enum SocksAddressType : byte
{
    IPv4 = 1,
    DomainName = 3,
    IPv6 = 4,
}

internal interface IPrivateKeySource
{
    string Name { get; }
    string GetDescription();
    SshPrivateKey LoadKey();
}

/// <summary>
/// Numbered 0 to 19 with no meaning given here. IHandshakeStateFactory.Advance takes one of these
/// values to produce the next state.
/// </summary>
internal enum HandshakeStep
{
    Initial = 0,
    Step1 = 1,
    Step2 = 2,
    Step3 = 3,
    Step4 = 4,
    Step5 = 5,
    Step6 = 6,
    Step7 = 7,
    Step8 = 8,
    Step9 = 9,
    Step10 = 10,
    Step11 = 11,
    Step12 = 12,
    Step13 = 13,
    Step14 = 14,
    Step15 = 15,
    Step16 = 16,
    Step17 = 17,
    Step18 = 18,
    Step19 = 19,
}

internal interface ISocketHolder
{
    bool IsAvailable();
    ISocket Socket { get; }
}

internal interface IPendingResult
{
    Task<int> WaitAsync();
    string Description { get; }
}

internal enum ResolutionMode
{
    Default = 0,
    Primary = 1,
    Secondary = 2,
}

/// <summary>
/// Initialize takes an eglkn, and ISequenceSource derives from eglkn, so an ISequenceSource can be
/// passed in here.
/// </summary>
internal interface IKeyAgreementResponder : IKeyAgreement, IDisposable
{
    int Derive(afsog<byte> first, afsog<byte> second, afsog<byte> third, afsog<byte> fourth, afsog<byte> output);
    void Initialize(eglkn source);
}

/// <summary>
/// Two-byte named-group codes, within ushort's range of 0 to 65535. The hybrid entries are declared
/// out of numeric order (4588 before 4587), which does not affect their values.
/// </summary>
internal enum TlsNamedGroup : ushort
{
    None = 0,
    Secp256r1 = 23,
    Secp384r1 = 24,
    Secp521r1 = 25,
    X25519 = 29,
    X448 = 30,
    BrainpoolP256r1Tls13 = 31,
    BrainpoolP384r1Tls13 = 32,
    BrainpoolP512r1Tls13 = 33,
    Ffdhe2048 = 256,
    Ffdhe3072 = 257,
    Ffdhe4096 = 258,
    Ffdhe6144 = 259,
    Ffdhe8192 = 260,
    X25519MlKem768 = 4588,
    Secp256r1MlKem768 = 4587,
    Secp384r1MlKem1024 = 4589,
}

/// <summary>
/// Each factory method comes in two forms, with and without an iyevi log argument, for the same
/// StandardCipherSuite and fovzl key input.
/// </summary>
internal interface IRecordCipherFactory : ICipherSuiteProvider, IDisposable
{
    eijdx CreateEncryptor(StandardCipherSuite suite, fovzl keys, iyevi log);
    eijdx CreateEncryptor(StandardCipherSuite suite, fovzl keys);
    atalz CreateDecryptor(StandardCipherSuite suite, fovzl keys, iyevi log);
    atalz CreateDecryptor(StandardCipherSuite suite, fovzl keys);
}

internal enum TlsExtensionType : ushort
{
    ServerName = 0,
    MaxFragmentLength = 1,
    StatusRequest = 5,
    SupportedGroups = 10,
    SignatureAlgorithms = 13,
    UseSrtp = 14,
    Heartbeat = 15,
    ApplicationLayerProtocolNegotiation = 16,
    SignedCertificateTimestamp = 18,
    ClientCertificateType = 19,
    ServerCertificateType = 20,
    Padding = 21,
    PreSharedKey = 41,
    EarlyData = 42,
    SupportedVersions = 43,
    Cookie = 44,
    PskKeyExchangeModes = 45,
    CertificateAuthorities = 47,
    OidFilters = 48,
    PostHandshakeAuth = 49,
    SignatureAlgorithmsCert = 50,
    KeyShare = 51,
}

/// <summary>
/// Both are const, so their values are copied into the compiled callers, and changing them requires
/// rebuilding the code that uses them. The values are cast from int rather than taken from named
/// members.
/// </summary>
internal static class ExtendedDataModes
{
    public const SshChannelExtendedDataMode DefaultMode = (SshChannelExtendedDataMode)2;
    public const SshChannelExtendedDataMode SpecialMode = (SshChannelExtendedDataMode)42;
}

internal interface IHandshakeStateFactory : IDisposable
{
    IHandshakeState CreateClient(int id, yixxs log);
    IHandshakeState CreateServer(int id, yixxs log);
    IHandshakeState CreateClient(int id, nvzqc options, yixxs log);
    IHandshakeState CreateServer(int id, nvzqc options, yixxs log);
    IHandshakeState Advance(IHandshakeState state, HandshakeStep step);
    IHandshakeState Advance(IHandshakeState state, HandshakeStep step, nvzqc options);
}

/// <summary>
/// Single-bit flags: HasFlag(Enabled) is true for any odd value, not only for 1.
/// </summary>
[Flags]
internal enum SessionFlags
{
    None = 0,
    Enabled = 1,
}

internal interface ICipherSuiteProvider : IDisposable
{
    xlmmz GetParameters(StandardCipherSuite suite);
    bool IsSupported(StandardCipherSuite suite);
    vgaos GetKeyInfo(StandardCipherSuite suite);
    hsqrh GetHashInfo(StandardCipherSuite suite);
    ioxde GetAlgorithm(StandardCipherSuite suite);
    afsog<StandardCipherSuite> GetSupportedSuites();
}

/// <summary>
/// Pending is 0, so a field of this type that was never assigned reads as Pending.
/// </summary>
internal enum ReceiveState
{
    Pending = 0,
    Running = 1,
    Completed = 2,
    Failed = 3,
}

internal interface ISignatureCreator : IDisposable
{
    uyqco Sign(aulon key, afsog<byte> data, HashingAlgorithmId hashAlgorithm);
}

internal interface IReceiveOperation
{
    Task<int> Completion { get; }
    afsog<byte> Buffer { get; }
    long Position { get; }
    CancellationToken CancellationToken { get; }
    bool IsCompleted { get; }
    int BytesRequested { get; }
    int BytesTransferred { get; }
    ReceiveState State { get; }
    TimeSpan Timeout { get; }
    IEnumerable<Exception> Errors { get; }
    utoba<Exception> Error { get; }
    void SetHandler(qutjb<Exception, int> handler);
    void Fail(Exception error);
    void Complete(int bytesTransferred);
    void Cancel();
    void AddError(Exception error);
    bool TryStart();
    int Advance(int count);
    int GetRemaining();
    void Release();
}

/// <summary>
/// Every method returns a yvcxy, and all except CreateEarlySecret take one, so each result can be
/// passed into the next call. The default null for options in CreateEarlySecret is compiled into
/// each call site.
/// </summary>
internal interface ISecretDeriver : IDisposable
{
    yvcxy CreateEarlySecret(EndpointRole role, yvoxw preSharedKey, IHashContext hash, nzhhs options = null);
    yvcxy DeriveClientEarlyTraffic(yvcxy secret, IHashContext hash);
    yvcxy DeriveEarlyExporter(yvcxy secret, IHashContext hash);
    yvcxy DeriveHandshakeSecret(yvcxy secret, IHashContext hash, utoba<asjis> keyShare, TlsNamedGroup? group, StandardCipherSuite suite);
    yvcxy DeriveMasterSecret(yvcxy secret, IHashContext hash, utoba<asjis> keyShare, TlsNamedGroup? group, StandardCipherSuite suite);
    yvcxy Merge(yvcxy first, yvcxy second);
    yvcxy DeriveClientHandshakeTraffic(yvcxy secret);
    yvcxy DeriveServerHandshakeTraffic(yvcxy secret);
    yvcxy DeriveClientApplicationTraffic(yvcxy secret);
    yvcxy DeriveServerApplicationTraffic(yvcxy secret);
    yvcxy DeriveNextTraffic(yvcxy secret);
}

internal interface IPayloadMessage : lvugf
{
    tbxii Payload { get; }
    int Length { get; }
}

internal delegate Task<bool> PasswordValidator(string username, string password);

internal enum ValidationResult
{
    None = 0,
    Accepted = 1,
    Rejected = 2,
}

/// <summary>
/// The values are distinct bits, but the enum has no Flags attribute, so Inbound | Outbound gives
/// 6, which ToString prints as "6".
/// </summary>
internal enum Direction
{
    None = 0,
    Inbound = 2,
    Outbound = 4,
}

/// <summary>
/// The validator returns Task&lt;bool?&gt;, which has three outcomes: true, false or null. Extra
/// data comes back through the out dictionary, which implementers must assign.
/// </summary>
internal interface ICredentialValidatorFactory
{
    Func<string, Task<bool?>> CreateValidator(out IDictionary<string, object> properties);
}

internal interface ISignatureVerifier : IDisposable
{
    bool Verify(aulon key, vumpb hash, afsog<byte> signature, HashingAlgorithmId hashAlgorithm);
    afsog<byte> ComputeSignature(aulon key, vumpb hash, HashingAlgorithmId hashAlgorithm);
}

/// <summary>
/// The high byte is 3 and the low byte is the minor number: 0x0303 gives 3 and 3, which is TLS 1.2.
/// Because the values rise with the version, comparing the numbers orders the versions, so Tls12
/// &lt; Tls13.
/// </summary>
internal enum TlsProtocolVersion : ushort
{
    None = 0,
    Tls10 = 0x0301,
    Tls11 = 0x0302,
    Tls12 = 0x0303,
    Tls13 = 0x0304,
}

internal interface ISequenceSource : eglkn
{
    ulong NextSequence();
}

internal enum SessionState
{
    None = 0,
    Starting = 1,
    Running = 2,
    Stopped = 3,
}

/// <summary>
/// OnSocketConnectedAsync returns a ValueTask, which must be awaited only once and not stored for
/// reuse.
/// </summary>
internal interface ISocketCallbacks
{
    void OnSocketCreated(System.Net.Sockets.Socket socket);
    ValueTask OnSocketConnectedAsync(System.Net.Sockets.Socket socket);
    void Log(LogLevel level, string message, Exception error);
}

internal interface IServerConnection : IDataConnection
{
    string RemoteAddress { get; }
    DateTime ConnectedAt { get; }
    long BytesReceived { get; }
    long BytesSent { get; }
    juufq Info { get; }
}

internal interface IServerModule
{
    Task<zlrsh> AcceptAsync(IServerSession session, bool isNew);
    lvtve GetSettings();
    IAuthenticationHandler CreateAuthenticationHandler(IServerSession session, EndPoint endPoint, string userName, string service);
}

internal enum KeyUpdateRequest : byte
{
    NotRequested = 0,
    Requested = 1,
}

/// <summary>
/// Factories are released with DisposeAsync and create a channel from an owner, an id, a yixxs log
/// and tjlnm options.
/// </summary>
internal interface IChannelFactory : IAsyncDisposable
{
    nzxys CreateChannel(oahtk owner, int id, yixxs log, tjlnm options);
}

/// <summary>
/// The encryptor and decryptor arrive wrapped in utoba&lt;&gt;, and the sequence source is passed
/// explicitly, so the processor does not hold them between calls.
/// </summary>
internal interface IRecordProcessor
{
    wwfgi<oyqsw> Process(afsog<byte> data, utoba<wdzqx> encryptor, utoba<atalz> decryptor, ISequenceSource sequence);
}

/// <summary>
/// There is no member for 0, so default(TlsAlertLevel) is an unnamed value.
/// </summary>
internal enum TlsAlertLevel : byte
{
    Warning = 1,
    Fatal = 2,
}

/// <summary>
/// A hash can be created from a cipher suite or from a HashingAlgorithmId, and GetHashAlgorithmId
/// maps the first kind of input to the second.
/// </summary>
internal interface IHashProvider : IDisposable
{
    IHashContext CreateHash(StandardCipherSuite suite);
    IHashContext CreateHash(HashingAlgorithmId algorithmId);
    bool IsSupported(StandardCipherSuite suite);
    HashingAlgorithm CreateAlgorithm(HashingAlgorithmId algorithmId);
    HashingAlgorithmId GetHashAlgorithmId(StandardCipherSuite suite);
}

internal interface IHandshakeState : IDisposable
{
    EndpointRole Role { get; }
    HandshakeStep Step { get; }
    long Id { get; }
    IEnumerable<IHandshakeState> History { get; }
    utoba<IHandshakeState> Previous { get; }
    IEnumerable<rgbrz> Messages { get; }
    utoba<yvcxy> Secret { get; }
    /// <summary>
    /// The compiler picks a Handle overload from the static type of the message argument, not from
    /// its runtime type.
    /// </summary>
    wwfgi<jneci> Handle(mfzfa message);
    wwfgi<jneci> Handle(hoynm message);
    wwfgi<jneci> Handle(qddhs message);
    wwfgi<jneci> Handle(txuas message);
    wwfgi<jneci> Handle(etxwg message);
    wwfgi<jneci> Handle(atewf message);
    wwfgi<jneci> Handle(ydiwx message);
    wwfgi<jneci> Handle(laqte message);
    wwfgi<jneci> Handle(wjnkv message);
    wwfgi<jneci> Handle(ridtt message);
    wwfgi<jneci> Handle(qfwav message);
    wwfgi<jneci> Handle(cqbqy message);
    wwfgi<jneci> Handle(txzgk message);
    wwfgi<jneci> Handle(qshxx message);
    wwfgi<jneci> Handle(ptpwr message);
    wwfgi<jneci> Handle(jgcib message);
    wwfgi<jneci> Handle(hdfti message);
    /// <summary>
    /// Client and server secrets are looked up separately for each KeyScheduleType, and each comes
    /// back wrapped in utoba&lt;yvcxy&gt;.
    /// </summary>
    utoba<yvcxy> GetClientSecret(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType type);
    utoba<yvcxy> GetServerSecret(Rebex.Net.Tls13.CryptoServices.KeySchedule.KeyScheduleType type);
    void Clear();
}

internal enum EndpointRole
{
    None = 0,
    Client = 1,
    Server = 2,
}

internal enum RequestKind
{
    None = 0,
    Kind1 = 1,
    Kind2 = 2,
    Kind4 = 4,
}

internal interface IDataConnection
{
    bool IsConnected { get; }
    int Available { get; }
    Task<int> ReceiveAsync(byte[] buffer, int offset, int count);
    Task<int> ReceiveAsync(int flags, byte[] buffer, int offset, int count);
    /// <summary>
    /// The ValueTask-returning overloads must be awaited only once, whereas the Task-returning
    /// overloads can be awaited repeatedly.
    /// </summary>
    ValueTask<int> ReceiveAsync(int flags, afsog<byte> buffer);
    ValueTask<int> ReceiveAsync(int flags, afsog<byte> buffer, CancellationToken cancellationToken);
    ValueTask<int> ReceiveAsync(afsog<byte> buffer);
    ValueTask<int> ReceiveAsync(afsog<byte> buffer, CancellationToken cancellationToken);
    Task ShutdownAsync();
    /// <summary>
    /// A nullable timeout keeps "no timeout given" apart from every numeric value, including 0.
    /// </summary>
    Task CloseAsync(int? timeout);
    Task AbortAsync();
    string Name { get; }
}

/// <summary>
/// Single-bit values, so any combination of Option1, Option2 and Option4 fits in 0 to 7.
/// </summary>
[Flags]
internal enum ChannelOptions
{
    None = 0,
    Option1 = 1,
    Option2 = 2,
    Option4 = 4,
}

internal enum ConnectState
{
    Idle = 0,
    Connecting = 1,
    Connected = 2,
    Closed = 3,
}

internal enum NegotiationStage
{
    Initial = 0,
    Stage1 = 1,
    Stage2 = 2,
    Stage3 = 3,
    Stage4 = 4,
    Stage5 = 5,
    Stage6 = 6,
}

internal interface IAgentChannel : IDisposable
{
    void Open(SshAuthenticationAgentType agentType, int id);
    void Close();
    int Read(afsog<byte> buffer);
    int Write(afsog<byte> buffer);
}

internal interface ICertificateHandler : IDisposable
{
    afsog<hryia> EncodeChain(CertificateChain chain, cfzel options);
    afsog<hryia> EncodeChain(CertificateChain chain);
    oqmxz CreateSignature(Certificate certificate, IEnumerable<hcmlt> schemes, afsog<byte> data, EndpointRole role);
    utoba<CertificateChain> DecodeChain(afsog<hryia> entries);
    bool VerifySignature(Certificate certificate, afsog<byte> data, hcmlt scheme, afsog<byte> signature, EndpointRole role);
    utoba<CertificateChain> FindChain(afsog<DistinguishedName> issuers);
    utoba<CertificateChain> SelectChain(afsog<CertificateChain> chains, afsog<hcmlt> schemes, afsog<hcmlt> certificateSchemes);
    TlsCertificateAcceptance ValidateChain(CertificateChain chain, limmt context);
    bool IsSchemeSupported(hcmlt scheme);
    bool CanSign(CertificateChain chain, hcmlt scheme);
}

internal enum OperationResult
{
    None = 0,
    Result1 = 1,
    Result2 = 2,
    Result3 = 3,
    Result4 = 4,
    Result5 = 5,
    Result6 = 6,
}

internal enum AddressPreference
{
    Any = 0,
    First = 1,
    Second = 2,
}

internal enum ServerNameType : byte
{
    HostName = 0,
}

internal interface IKeyboardInteractiveHandler
{
    /// <summary>
    /// All four results are out parameters, so every implementation must assign each of them before
    /// returning.
    /// </summary>
    void GetPrompts(out string name, out string instructions, out string[] prompts, out bool[] echo);
    eudxn GetResult();
    Task<bool> ProcessResponsesAsync(string[] responses);
    void Reset();
}

internal interface IKeyAgreementResponderWithContext : IKeyAgreementResponder, IKeyAgreement, IDisposable
{
    void Attach(efbcv context);
}

internal delegate Task<mvxmv> ConnectionFactory(EndPoint targetEndPoint);

internal delegate bool ErrorHandler(yixxs log, int sessionObjectId, Exception error);

internal interface IKeyAgreementFactory : ICipherSuiteProvider, IDisposable
{
    IKeyAgreementInitiatorWithContext CreateInitiator(StandardCipherSuite suite, hhbmj parameters, iyevi log);
    IKeyAgreementInitiatorWithContext CreateInitiator(StandardCipherSuite suite, hhbmj parameters);
    jvhku CreateResponder(StandardCipherSuite suite, hhbmj parameters, iyevi log);
    jvhku CreateResponder(StandardCipherSuite suite, hhbmj parameters);
}

internal enum CloseReason
{
    None = 0,
    Local = 1,
    Remote = 2,
}

/// <summary>
/// Same codes as TlsContentType but without a zero member, so default(TlsRecordContentType) is
/// unnamed.
/// </summary>
internal enum TlsRecordContentType : byte
{
    ChangeCipherSpec = 20,
    Alert = 21,
    Handshake = 22,
    ApplicationData = 23,
}

internal enum KeyUpdateState
{
    None = 0,
    Pending = 1,
    Sent = 2,
    Received = 3,
}

/// <summary>
/// The members start at 1, so default(MessageKind) is 0, which has no name.
/// </summary>
internal enum MessageKind
{
    Kind1 = 1,
    Kind2 = 2,
    Kind3 = 3,
    Kind4 = 4,
    Kind5 = 5,
    Kind6 = 6,
    Kind7 = 7,
    Kind8 = 8,
    Kind9 = 9,
    Kind10 = 10,
    Kind11 = 11,
    Kind12 = 12,
    Kind13 = 13,
    Kind14 = 14,
    Kind15 = 15,
}
