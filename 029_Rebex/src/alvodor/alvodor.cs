/*
 * Declares the contracts and constants for a TLS and SSH networking layer: interfaces for signing,
 * hashing, ciphers, key derivation, randomness, session caching, channels and transports, plus
 * enums for wire code points and internal states. No member carries behavior; implementers supply
 * it through the interfaces. Several interfaces extend others, so an IAeadCipherProvider or
 * IRecordCipherProvider is also an ICipherSuiteProvider, and an ISessionCache is also a ticket
 * manager and a session store. The byte- and ushort-backed enums that mirror TLS and SOCKS5 fields
 * must keep their exact numbers, because those numbers are the encoded values.
 */
namespace alvodor {

 using Rebex.Net;
 using Rebex.Security.Certificates;
 using Rebex.Security.Cryptography;
 using System;

 /// <summary>
 /// Signing and verifying take the same key and parameter pair, and verification reports its
 /// outcome as a bool.
 /// </summary>
 internal interface IKeySignatureProvider : System.IDisposable {
  rpkdj CreateSignature(krhrc key, qnlnc parameters);
  bool VerifySignature(krhrc key, qnlnc parameters, badyu<byte> signature);
 }

 /// <summary>
 /// Values are TLS SignatureScheme code points, and the ushort backing matches the two-byte wire
 /// field. In the older ranges the high byte is the hash and the low byte is the algorithm, so 1025
 /// = 0x0401 is SHA-256 with RSA PKCS#1 and 1281 = 0x0501 is SHA-384 with it. Ed25519 (2055 =
 /// 0x0807) and Ed448 (2056 = 0x0808) do not follow that split.
 /// </summary>
 internal enum SignatureScheme : ushort {
  None = 0,
  RsaPkcs1Sha256 = 1025,
  RsaPkcs1Sha384 = 1281,
  RsaPkcs1Sha512 = 1537,
  EcdsaSecp256r1Sha256 = 1027,
  EcdsaSecp384r1Sha384 = 1283,
  EcdsaSecp521r1Sha512 = 1539,
  Ed25519 = 2055,
  Ed448 = 2056,
  /// <summary>
  /// The SHA-1 entries 513, 514 and 515 are 0x0201, 0x0202 and 0x0203, so they use hash byte 2 with
  /// RSA, DSA and ECDSA in turn.
  /// </summary>
  RsaPkcs1Sha1 = 513,
  EcdsaSha1 = 515,
  DsaSha1 = 514,
 }

 internal interface IMessageHandler {
  yuwob HandleAsync(kwclc message);
 }

 internal enum ProcessingMode : int {
  Default = 0,
  Alternate = 1,
 }

 /// <summary>
 /// The values are distinct bits (1, 2, 4), but unlike ChannelFlags this enum has no
 /// FlagsAttribute.
 /// </summary>
 internal enum PollEvents : int {
  None = 0,
  Read = 1,
  Write = 2,
  Error = 4,
 }

 /// <summary>
 /// A hash can be built from a cipher suite or directly from an algorithm id, and GetHashAlgorithm
 /// gives the id a suite maps to. IsSupported lets a caller test a suite before asking for its
 /// hash.
 /// </summary>
 internal interface IHashProvider : System.IDisposable {
  ITranscriptHash CreateHash(Rebex.Net.Tls13.StandardCipherSuite cipherSuite);
  ITranscriptHash CreateHash(Rebex.Security.Cryptography.HashingAlgorithmId algorithm);
  bool IsSupported(Rebex.Net.Tls13.StandardCipherSuite cipherSuite);
  Rebex.Security.Cryptography.HashingAlgorithm CreateHashingAlgorithm(Rebex.Security.Cryptography.HashingAlgorithmId algorithm);
  Rebex.Security.Cryptography.HashingAlgorithmId GetHashAlgorithm(Rebex.Net.Tls13.StandardCipherSuite cipherSuite);
 }

 /// <summary>
 /// ALPN identifiers are matched as exact byte strings, so these values are case-sensitive and must
 /// not be reworded.
 /// </summary>
 internal static class AlpnProtocols {
  public const string Http09 = "http/0.9";
  public const string Http10 = "http/1.0";
  public const string Http11 = "http/1.1";
  public const string Spdy1 = "spdy/1";
  public const string Spdy2 = "spdy/2";
  public const string Spdy3 = "spdy/3";
  public const string StunTurn = "stun.turn";
  public const string StunNatDiscovery = "stun.nat-discovery";
  public const string Http2 = "h2";
  public const string Http2Cleartext = "h2c";
  public const string WebRtc = "webrtc";
  public const string ConfidentialWebRtc = "c-webrtc";
  public const string Ftp = "ftp";
  public const string Imap = "imap";
  public const string Pop3 = "pop3";
  public const string ManageSieve = "managesieve";
  public const string Coap = "coap";
  public const string XmppClient = "xmpp-client";
  public const string XmppServer = "xmpp-server";
 }

 /// <summary>
 /// GetExtensions returns a collection for one TlsExtensionType rather than a single item, while
 /// Contains only answers whether that type is present.
 /// </summary>
 internal interface IExtensionCollection : System.IDisposable {
  System.Collections.Generic.IEnumerable<svzbq> Extensions { get; }
  piitq<svzbq> Items { get; }
  int Count { get; }
  piitq<svzbq> GetExtensions(TlsExtensionType type);
  int GetEncodedLength();
  bool Contains(TlsExtensionType type);
  void Add(svzbq extension);
  void Clear();
 }

 /// <summary>
 /// Informational, Warning and Fatal are 1, 2 and 4. The larger values group by the part above the
 /// low 12 bits: 0x11 for the Protocol members, 0x20 for Transport, 0x31 for Security and 0x40 for
 /// Internal.
 /// </summary>
 internal enum ErrorKind : int {
  Informational = 1,
  Warning = 2,
  Fatal = 4,
  /// <summary>
  /// Protocol is 0x11000 and ProtocolLast is 0x11FFF. Each numbered member sits inside that span at
  /// Protocol plus its suffix, so Protocol22 = 69632 + 22 = 69654.
  /// </summary>
  Protocol = 69632,
  Protocol1 = 69633,
  Protocol2 = 69634,
  Protocol11 = 69643,
  Protocol12 = 69644,
  Protocol13 = 69645,
  Protocol14 = 69646,
  Protocol15 = 69647,
  Protocol16 = 69648,
  Protocol20 = 69652,
  Protocol22 = 69654,
  ProtocolLast = 73727,
  /// <summary>
  /// Transport = 0x20001, Security1 to Security3 = 0x31001 to 0x31003, and Internal = 0x40001.
  /// </summary>
  Transport = 131073,
  Security1 = 200705,
  Security2 = 200706,
  Security3 = 200707,
  Internal = 262145,
 }

 /// <summary>
 /// Every factory method is keyed only by a StandardCipherSuite, and GetSupportedCipherSuites gives
 /// the suites those calls can take.
 /// </summary>
 internal interface ICipherSuiteProvider : System.IDisposable {
  tibwn GetSuiteInfo(Rebex.Net.Tls13.StandardCipherSuite cipherSuite);
  bool IsSupported(Rebex.Net.Tls13.StandardCipherSuite cipherSuite);
  uwhtp CreateKeyDerivation(Rebex.Net.Tls13.StandardCipherSuite cipherSuite);
  wgtev CreateRecordProtection(Rebex.Net.Tls13.StandardCipherSuite cipherSuite);
  knosn CreateNonceGenerator(Rebex.Net.Tls13.StandardCipherSuite cipherSuite);
  badyu<Rebex.Net.Tls13.StandardCipherSuite> GetSupportedCipherSuites();
 }

 internal interface ICertificateAuthorityProvider : ndccr, System.IDisposable {
  badyu<DistinguishedName> GetCertificateAuthorities(qwmqs request);
 }

 /// <summary>
 /// The hash algorithm is a parameter of each call, not fixed by the key.
 /// </summary>
 internal interface ISignatureCreator : System.IDisposable {
  xliwu CreateSignature(beaus key, badyu<byte> data, HashingAlgorithmId hashAlgorithm);
 }

 /// <summary>
 /// GetBytes returns a buffer of the requested count, and the two NextUInt32 overloads give a
 /// full-range value or one limited by maxValue.
 /// </summary>
 internal interface IRandomSource : System.IDisposable {
  badyu<byte> GetBytes(int count);
  uint NextUInt32();
  uint NextUInt32(uint maxValue);
 }

 /// <summary>
 /// Receives the target endpoint and an isjdh value passed as ct, and returns an xmcoh.
 /// </summary>
 internal delegate xmcoh SocketDraterior(System.Net.EndPoint remoteEndPoint, isjdh ct);

 /// <summary>
 /// The numbers skip 3, so KeyExchange is 4 and Finishing is 5.
 /// </summary>
 internal enum HandshakeStage : int {
  Initial = 0,
  Started = 1,
  Negotiating = 2,
  KeyExchange = 4,
  Finishing = 5,
  Completed = 6,
 }

 /// <summary>
 /// Pending is 0, so a field of this type that is never assigned reads as Pending.
 /// </summary>
 internal enum CompletionStatus : int {
  Pending = 0,
  Succeeded = 1,
  Failed = 2,
 }

 /// <summary>
 /// Each direction has two overloads, one with an explicit uefob iv and one with only the key.
 /// </summary>
 internal interface IAeadCipherProvider : ICipherSuiteProvider, System.IDisposable {
  mwenp CreateEncryptor(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, fkewi key, uefob iv);
  mwenp CreateEncryptor(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, fkewi key);
  fbuiz CreateDecryptor(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, fkewi key, uefob iv);
  fbuiz CreateDecryptor(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, fkewi key);
 }

 /// <summary>
 /// Update adds data, CurrentHash and EmptyHash are read as tqggw values, and Clone yields another
 /// ITranscriptHash.
 /// </summary>
 internal interface ITranscriptHash : System.IDisposable {
  tqggw CurrentHash { get; }
  HashingAlgorithmId Algorithm { get; }
  bfwec Info { get; }
  void Update(badyu<byte> data);
  tqggw EmptyHash { get; }
  ITranscriptHash Clone();
 }

 /// <summary>
 /// OpenAsync takes an isjdh token while CloseAsync takes none, and LogWriter can be replaced at
 /// any time through its setter.
 /// </summary>
 internal interface IChannel {
  dcyub State { get; }
  string Name { get; }
  yuwob OpenAsync(isjdh cancellationToken);
  yuwob CloseAsync();
  Rebex.ILogWriter LogWriter { get; set; }
 }

 /// <summary>
 /// Adds a rserx Router and an integer Priority to the single HandleAsync method of
 /// IMessageHandler.
 /// </summary>
 internal interface IMessageRouter : IMessageHandler {
  rserx Router { get; }
  int Priority { get; }
 }

 /// <summary>
 /// These are the SOCKS5 address type bytes; 2 is unassigned in that protocol, which is why the
 /// values jump from 1 to 3.
 /// </summary>
 internal enum ProxyAddressType : byte {
  IPv4 = 1,
  DomainName = 3,
  IPv6 = 4,
 }

 internal enum ConnectionPhase : int {
  None = 0,
  Connecting = 1,
  Negotiating = 2,
  Authenticating = 3,
  Connected = 4,
  Closed = 5,
 }

 /// <summary>
 /// Values are the TLS extension type code points, so the gaps (2 to 4, 6 to 9, 22 to 40, 46) are
 /// types this enum does not name.
 /// </summary>
 internal enum TlsExtensionType : ushort {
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

 internal interface ISequenced : cdvrp {
  ulong GetSequenceNumber();
 }

 /// <summary>
 /// Receive overloads differ in whether they take a timeout, a raw array with offset and count, or
 /// a badyu buffer with an isjdh token. ShutdownAsync accepts a null timeout.
 /// </summary>
 internal interface IAsyncTransport {
  bool Connected { get; }
  int Available { get; }
  rfkjr<int> ReceiveAsync(byte[] buffer, int offset, int count);
  rfkjr<int> ReceiveAsync(int timeout, byte[] buffer, int offset, int count);
  rfkjr<int> ReceiveAsync(int timeout, badyu<byte> buffer);
  rfkjr<int> ReceiveAsync(int timeout, badyu<byte> buffer, isjdh cancellationToken);
  rfkjr<int> SendAsync(badyu<byte> data);
  rfkjr<int> SendAsync(badyu<byte> data, isjdh cancellationToken);
  yuwob FlushAsync();
  yuwob ShutdownAsync(System.Nullable<int> timeout);
  yuwob CloseAsync();
  string Description { get; }
 }

 internal enum NegotiationResult : int {
  None = 0,
  Accepted = 1,
  Rejected = 2,
  Retry = 3,
 }

 /// <summary>
 /// Numerically Closed (3) equals SendClosed (1) plus ReceiveClosed (2), although the enum has no
 /// FlagsAttribute.
 /// </summary>
 internal enum ShutdownState : int {
  Open = 0,
  SendClosed = 1,
  ReceiveClosed = 2,
  Closed = 3,
 }

 /// <summary>
 /// Mirrors IAeadCipherProvider's overload shape but returns the record types awbum and njbck.
 /// </summary>
 internal interface IRecordCipherProvider : ICipherSuiteProvider, System.IDisposable {
  awbum CreateRecordEncryptor(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, fkewi key, uefob iv);
  awbum CreateRecordEncryptor(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, fkewi key);
  njbck CreateRecordDecryptor(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, fkewi key, uefob iv);
  njbck CreateRecordDecryptor(Rebex.Net.Tls13.StandardCipherSuite cipherSuite, fkewi key);
 }

 /// <summary>
 /// ResolveTickets takes several uzhis tickets together with binder bytes and a puouv context, and
 /// returns an elgji result for each set.
 /// </summary>
 internal interface ISessionTicketManager : System.IDisposable {
  uzhis CreateTicket(ptgqq session, zmqda secret, ivyym options);
  gnzqh<elgji> ResolveTickets(gnzqh<uzhis> tickets, badyu<byte> binderData, puouv context);
 }

 /// <summary>
 /// Marked as flags, so states combine: Readable | Writable is 3, and adding Closed gives 7.
 /// </summary>
 [System.FlagsAttribute]
 internal enum ChannelFlags : int {
  None = 0,
  Readable = 1,
  Writable = 2,
  Closed = 4,
 }

 /// <summary>
 /// Values are the one-byte TLS handshake message types. MessageHash 254 is the synthetic message
 /// that TLS 1.3 puts in the transcript in place of the first ClientHello after a
 /// HelloRetryRequest.
 /// </summary>
 internal enum TlsHandshakeType : byte {
  HelloRequest = 0,
  ClientHello = 1,
  ServerHello = 2,
  NewSessionTicket = 4,
  EndOfEarlyData = 5,
  EncryptedExtensions = 8,
  Certificate = 11,
  CertificateRequest = 13,
  CertificateVerify = 15,
  Finished = 20,
  KeyUpdate = 24,
  MessageHash = 254,
  Internal1 = 111,
  Internal2 = 112,
  Internal3 = 113,
  Internal4 = 114,
  Internal5 = 115,
  Internal6 = 116,
  Internal7 = 117,
  Internal8 = 118,
 }

 /// <summary>
 /// Exposes both the synchronous Socket-style calls and Begin/End pairs, each End call taking the
 /// IAsyncResult its Begin call returned.
 /// </summary>
 internal interface ITlsSocket : bwipf, System.IDisposable, grlhf {
  System.Net.Sockets.Socket UnderlyingSocket { get; }
  int Timeout { get; set; }
  System.Net.EndPoint RemoteEndPoint { get; }
  System.Net.EndPoint LocalEndPoint { get; }
  SocketInformation Information { get; }
  bool Connected { get; }
  int Available { get; }
  string RemoteHostName { get; }
  TlsSession Session { get; }
  TlsCipher Cipher { get; }
  byte[] GetChannelBindingData();
  string NegotiatedApplicationProtocol { get; }
  kjfvq<TlsVersion> GetSupportedVersions();
  CertificateChain ServerCertificateChain { get; }
  CertificateChain ClientCertificateChain { get; }
  bool IsSecured { get; }
  TlsConnectionEnd ConnectionEnd { get; }
  TlsCompressionMethod CompressionMethod { get; }
  TlsParameters Parameters { get; set; }
  Rebex.ILogWriter LogWriter { get; set; }
  ISocketFactory Factory { get; }
  SocketState GetConnectionState();
  bool Poll(int microSeconds, SocketSelectMode mode);
  int Send(byte[] buffer);
  int Send(byte[] buffer, System.Net.Sockets.SocketFlags socketFlags);
  int Send(byte[] buffer, int size, System.Net.Sockets.SocketFlags socketFlags);
  int Send(byte[] buffer, int offset, int size);
  int Send(System.ArraySegment<byte> buffer);
  int Receive(byte[] buffer);
  int Receive(byte[] buffer, System.Net.Sockets.SocketFlags socketFlags);
  int Receive(byte[] buffer, int size, System.Net.Sockets.SocketFlags socketFlags);
  int Receive(byte[] buffer, int offset, int size);
  int Receive(System.ArraySegment<byte> buffer);
  /// <summary>
  /// Negotiate and BeginNegotiate/EndNegotiate run the TLS handshake, Renegotiate repeats it, and
  /// Unprotect leaves TLS on the connection.
  /// </summary>
  void Negotiate();
  void Unprotect();
  void Renegotiate();
  void Connect(System.Net.EndPoint remoteEP);
  void Connect(string serverName, int serverPort);
  System.IAsyncResult BeginConnect(System.Net.EndPoint remoteEP, System.AsyncCallback callback, object state);
  System.IAsyncResult BeginConnect(string serverName, int serverPort, System.AsyncCallback callback, object state);
  void EndConnect(System.IAsyncResult asyncResult);
  int Send(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags);
  System.IAsyncResult BeginSend(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags, System.AsyncCallback callback, object state);
  int EndSend(System.IAsyncResult asyncResult);
  int Receive(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags);
  System.IAsyncResult BeginReceive(byte[] buffer, int offset, int size, System.Net.Sockets.SocketFlags socketFlags, System.AsyncCallback callback, object state);
  int EndReceive(System.IAsyncResult asyncResult);
  System.IAsyncResult BeginNegotiate(System.AsyncCallback callback, object state);
  void EndNegotiate(System.IAsyncResult asyncResult);
  void Shutdown(System.Net.Sockets.SocketShutdown how);
  void Close();
  string ServerName { get; set; }
 }

 /// <summary>
 /// GetInitialResponse takes no input, and each later server challenge is answered through
 /// GetResponse.
 /// </summary>
 internal interface IAuthenticationExchange {
  byte[] GetInitialResponse();
  byte[] GetResponse(byte[] challenge);
 }

 /// <summary>
 /// ConnectAsync and CreateAuthenticator both take the same qxsjy settings; the authenticator also
 /// needs the endpoint, server name and user name.
 /// </summary>
 internal interface ISshSessionFactory {
  rfkjr<hkvgo> ConnectAsync(qxsjy settings, bool keepAlive);
  ihphu GetInfo();
  ISshAuthenticator CreateAuthenticator(qxsjy settings, System.Net.EndPoint remoteEndPoint, string serverName, string userName);
 }

 internal delegate rfkjr<ueckf> EndPointDraterior(System.Net.EndPoint targetEndPoint);

 /// <summary>
 /// The steps run contiguously from 0 to 39.
 /// </summary>
 internal enum ConnectionStep : int {
  Step0 = 0,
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
  Step20 = 20,
  Step21 = 21,
  Step22 = 22,
  Step23 = 23,
  Step24 = 24,
  Step25 = 25,
  Step26 = 26,
  Step27 = 27,
  Step28 = 28,
  Step29 = 29,
  Step30 = 30,
  Step31 = 31,
  Step32 = 32,
  Step33 = 33,
  Step34 = 34,
  Step35 = 35,
  Step36 = 36,
  Step37 = 37,
  Step38 = 38,
  Step39 = 39,
 }

 internal enum ChannelType : byte {
  None = 0,
  Stream = 1,
  Datagram = 2,
 }

 /// <summary>
 /// Adds a Tickets map keyed by Guid to the ticket manager and session store contracts.
 /// </summary>
 internal interface ISessionCache : pirop, ISessionTicketManager, System.IDisposable, ISessionStore {
  jmype<System.Guid, uzhis> Tickets { get; }
 }

 internal enum ValidationMode : int {
  None = 0,
  Basic = 1,
  Strict = 2,
  Custom = 3,
 }

 /// <summary>
 /// The salt is an out value and can be null, so callers must check HasValue before reading it.
 /// </summary>
 internal interface IKeyDeriver : System.IDisposable {
  beaus DeriveKey(badyu<byte> secret, KeyDerivationParameters parameters, out System.Nullable<badyu<byte>> salt);
 }

 /// <summary>
 /// These are the SOCKS5 request command bytes CONNECT, BIND and UDP ASSOCIATE.
 /// </summary>
 internal enum ProxyCommand : byte {
  Connect = 1,
  Bind = 2,
  UdpAssociate = 3,
 }

 /// <summary>
 /// Validate receives data and returns a bool, while Complete takes no input and returns its own
 /// verdict.
 /// </summary>
 internal interface IDataValidator : System.IDisposable {
  bool Validate(badyu<byte> data);
  bool Complete();
 }

 /// <summary>
 /// Public-key login can be queried first with QueryPublicKeyAsync and then sent with data and a
 /// signature. GetAllowedMethods lists the method names that AuthenticateAsync accepts.
 /// </summary>
 internal interface ISshAuthenticator {
  yuwob StartAsync();
  bool IsAuthenticated();
  rfkjr<bool> QueryPublicKeyAsync(Rebex.Net.SshPublicKey publicKey, string algorithm);
  ivlbp GetBanner();
  rfkjr<rxhgm> AuthenticatePublicKeyAsync(Rebex.Net.SshPublicKey publicKey, byte[] data, byte[] signature, string algorithm);
  rfkjr<rxhgm> AuthenticateAsync(string method);
  cdwvl GetKeyboardInteractive();
  rfkjr<bool> AuthenticatePasswordAsync(string userName, string password);
  System.Collections.Generic.IEnumerable<string> GetAllowedMethods();
 }

 internal enum QueueState : int {
  Empty = 0,
  Pending = 1,
  Full = 2,
  Closed = 3,
 }

 /// <summary>
 /// These are the TLS record content type bytes 20 to 23.
 /// </summary>
 internal enum TlsContentType : byte {
  ChangeCipherSpec = 20,
  Alert = 21,
  Handshake = 22,
  ApplicationData = 23,
 }

 /// <summary>
 /// These are the TLS 1.3 psk_key_exchange_modes bytes: 0 for PSK alone and 1 for PSK with (EC)DHE.
 /// </summary>
 internal enum PskKeyExchangeMode : byte {
  PskOnly = 0,
  PskWithDhe = 1,
 }

 /// <summary>
 /// Sessions are stored and found by a byte[] session id.
 /// </summary>
 internal interface ISessionStore {
  void Store(byte[] sessionId, TlsSession session);
  TlsSession Find(byte[] sessionId);
 }

 /// <summary>
 /// Handshake transitions are checked with TlsHandshakeState and the message type, and message and
 /// content checks use hyjak states.
 /// </summary>
 internal interface IStateTransitionValidator {
  bool IsTransitionAllowed(TlsHandshakeState current, TlsHandshakeState next, TlsHandshakeType messageType);
  bool IsMessageAllowed(hyjak current, hyjak next, TlsHandshakeType messageType);
  bool IsContentAllowed(hyjak current, hyjak next, cnlbi contentType);
 }

 internal interface IAsyncSignal {
  yuwob SetAsync(object state);
  yuwob ResetAsync();
 }

 internal enum CertificateRequestMode : int {
  None = 0,
  Optional = 1,
  Required = 2,
 }

 /// <summary>
 /// The states run contiguously from 0 to 19.
 /// </summary>
 internal enum TlsHandshakeState : int {
  State0 = 0,
  State1 = 1,
  State2 = 2,
  State3 = 3,
  State4 = 4,
  State5 = 5,
  State6 = 6,
  State7 = 7,
  State8 = 8,
  State9 = 9,
  State10 = 10,
  State11 = 11,
  State12 = 12,
  State13 = 13,
  State14 = 14,
  State15 = 15,
  State16 = 16,
  State17 = 17,
  State18 = 18,
  State19 = 19,
 }

 /// <summary>
 /// This byte is the request_update field of a TLS 1.3 KeyUpdate message, where 1 asks the peer to
 /// update its own keys as well.
 /// </summary>
 internal enum KeyUpdateRequest : byte {
  NotRequested = 0,
  Requested = 1,
 }

}
